/*
 * Exercises the update and maintenance windows end to end through UpdateCommand and
 * MaintainCommand, each test starting with Host.Start for new settings and scripting the dialogs
 * through Ui.Drive. The update tests store a version with Host.SaveVersion, or none, and check
 * which page and texts appear, with the newer-version case downloading from a local HttpServer.
 * The maintenance tests save, filter, replace and delete versions and upload a file to a local
 * FtpServer, checking the message box texts collected in Ui.Messages. The last test checks that
 * update options survive saving and reloading PropertyService.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.Core;
using Xunit;

namespace Update.Tests
{
    public class WindowTests
    {
        [Fact]
        public void UpdateFindsANewerVersionAndDownloadsItOverHttp()
        {
            // 50,000 bytes of 'x', served for any path and compared byte for byte after the
            // download.
            byte[] setup = Encoding.ASCII.GetBytes(new string('x', 50000));
            using (HttpServer http = new HttpServer(setup))
            {
                Host.Start("Data");
                Host.SaveVersion("3.73.0.0", http.Url + "setup373.exe", ForceUpdateType.UnForceUpdate, "修正若干问题", setup.Length);
                // The file is deleted first so a copy from an earlier run cannot satisfy the final
                // byte comparison.
                string local = Path.Combine(Application.StartupPath, "Update", "setup373.exe");
                File.Delete(local);

                // btnOk starts the check, then starts the download once the description and tip
                // show, and btnCancel closes the window on the completed page instead of
                // installing.
                Ui.Drive(() => new UpdateCommand().Run(),
                    () => Ui.Click("btnOk"),
                    () => Ui.Text("rtbDescription") == "修正若干问题"
                        && Ui.Text("rtbTip").Contains(UpdateString.NeedUnforceUpdate)
                        && Ui.Text("btnOk") == UpdateString.DownloadNow
                        && Ui.Click("btnOk"),
                    () => Ui.Text("lblCheckProgress") == UpdateString.DownloadCompleted
                        && Ui.Text("btnOk") == UpdateString.InstallNow
                        && Ui.Click("btnCancel"));
                Assert.Equal(setup, File.ReadAllBytes(local));
            }
        }

        [Fact]
        public void UpdateWithoutANewerVersionEndsOnTheNoUpdatePage()
        {
            Host.Start("Data");
            // 3.72.001.0517 is expected to match the running version, so even a forced update
            // leads to the end page.
            Host.SaveVersion("3.72.001.0517", "http://127.0.0.1/setup.exe", ForceUpdateType.ForceUpdate, "同一版本", 1);
            Ui.Drive(() => new UpdateCommand().Run(),
                () => Ui.Click("btnOk"),
                () => Ui.Get<Panel>("plEnd").Visible && Ui.Text("btnOk") == UpdateString.Ok && Ui.Click("btnOk"));
        }

        [Fact]
        public void UpdateWithoutAnyVersionShowsTheErrorTipThenTheEndPage()
        {
            Host.Start("Data");
            // With no version stored the check reports ReturnNoData as the description under the
            // error tip, and a second btnOk moves to the end page.
            Ui.Drive(() => new UpdateCommand().Run(),
                () => Ui.Click("btnOk"),
                () => Ui.Text("lblTip") == UpdateString.ErrorTip
                    && Ui.Text("rtbDescription") == UpdateString.ReturnNoData
                    && Ui.Click("btnOk"),
                () => Ui.Get<Panel>("plEnd").Visible && Ui.Click("btnOk"));
        }

        [Fact]
        public void MaintenanceSavesListsReplacesAndDeletesVersions()
        {
            Host.Start("Data");
            // Captured inside a step so later steps can check its item count without looking it up
            // again.
            ListView list = null;
            Ui.Drive(() => new MaintainCommand().Run(),
                () => Ui.SetText("tbVersion", "3.75.0.0") && Ui.SetText("tbSize", "10") && Ui.Click("btnSave"),
                () => Ui.Answer("OK"),
                () => Ui.SetText("tbDownloadLink", "http://127.0.0.1/setup375.exe") && Ui.Click("btnSave"),
                () => Ui.Answer("OK"),
                () => Ui.SetText("rtbUpdateDescription", "3.75 说明") && Ui.Click("btnSave"),
                () => Ui.Answer("OK"),
                () => (list = Ui.Get<ListView>("lvVersionList")).Items.Count == 1
                    && (Ui.Get<ComboBox>("cbClientType").SelectedIndex = 1) == 1,
                () => list.Items.Count == 0 && (Ui.Get<ComboBox>("cbClientType").SelectedIndex = 0) == 0,
                () => list.Items.Count == 1
                    && (list.Items[0].Selected = true)
                    && Ui.Text("tbDownloadLink") == "http://127.0.0.1/setup375.exe"
                    && Ui.SetText("tbVersion", "3.76.0.0")
                    && Ui.Click("btnSave"),
                () => Ui.Answer("OK"),
                () => list.Items.Count == 1 && list.Items[0].SubItems[1].Text == "3.76.0.0"
                    && (list.Items[0].Selected = true) && Ui.Click("btnDelete"),
                () => Ui.Answer("Yes"),
                () => Ui.Answer("OK"),
                () => list.Items.Count == 0 && Ui.Click("btnDelete"),
                () => Ui.Answer("OK"),
                () => Ui.Click("btnCancel"));
            // Messages[4] is the delete confirmation, which holds more than the fixed prefix, so
            // it is compared on its own with StartsWith below.
            Assert.Equal(new[]
                {
                    UpdateString.UploadFirst, UpdateString.InputUpdateDescription, UpdateString.SaveSucceed,
                    UpdateString.SaveSucceed, Ui.Messages[4], UpdateString.DeleteSucceed, UpdateString.SelectDelete
                }, Ui.Messages);
            Assert.StartsWith(UpdateString.ConfirmDelete, Ui.Messages[4]);
            // After the delete, GetVersionList returns a single entry carrying ReturnNoData as its
            // error.
            Assert.Equal(UpdateString.ReturnNoData, GeneralUpdate.GetVersionList(false).Single().ErrorInfo);
        }

        [Fact]
        public void UploadSendsTheFileToTheFtpServer()
        {
            string directory = Host.Start("Data");
            // The FTP root sits inside the test's data directory, so each run starts with an empty
            // one.
            string served = Directory.CreateDirectory(Path.Combine(directory, "ftp")).FullName;
            string file = Path.Combine(directory, "setup380.exe");
            File.WriteAllBytes(file, Encoding.ASCII.GetBytes(new string('y', 30000)));
            using (FtpServer ftp = new FtpServer(served))
            {
                string uploaded = Path.Combine(served, "setup380.exe");
                // Tab 1 holds the upload fields; an empty URL gives the InputURL box, then the
                // filled URL and credentials upload the 30,000-byte file, and the last step waits
                // until the whole file exists on the server.
                Ui.Drive(() => new MaintainCommand().Run(),
                    () => (Ui.Get<TabControl>("tcMaintain").SelectedIndex = 1) == 1
                        && Ui.SetText("tbFileForUpload", file)
                        && Ui.SetText("tbURL", "")
                        && Ui.Click("btnUpload"),
                    () => Ui.Answer("OK"),
                    () => Ui.SetText("tbURL", ftp.Url)
                        && Ui.SetText("tbUserName", "Anonymous")
                        && Ui.SetText("tbPassword", "Anonymous@Anonymous.com")
                        && Ui.Click("btnUpload"),
                    () => File.Exists(uploaded) && new FileInfo(uploaded).Length == 30000 && Ui.Click("btnCancel"));
                // Only the missing-URL box is answered, so it is the only recorded message.
                Assert.Equal(new[] { UpdateString.InputURL }, Ui.Messages);
            }
        }

        [Fact]
        public void UpdateSettingsAreKeptAcrossWindowsAndHostRestarts()
        {
            string directory = Host.Start("Data");
            bool[] first = null;
            bool[] second = null;
            Ui.Drive(() => new UpdateCommand().Run(),
                () => Ui.Click("btnConfig"),
                () => (first = Settings()) != null
                    && (Ui.Get<CheckBox>("checkBoxEnabled").Checked = true)
                    && (Ui.Get<RadioButton>("rbManual").Checked = true)
                    && Ui.Click("btnCancel"));
            // Saving and then reinitializing on the same directory reloads the settings from disk,
            // as a host restart would.
            PropertyService.Save();
            PropertyService.InitializeService(directory, directory);
            Ui.Drive(() => new UpdateCommand().Run(),
                () => Ui.Click("btnConfig"),
                () => (second = Settings()) != null && Ui.Click("btnCancel"));
            // Defaults are disabled with rbWhenStart chosen; the changes made before clicking
            // btnCancel still show in the second window.
            Assert.Equal(new[] { false, false, true }, first);
            Assert.Equal(new[] { true, true, false }, second);
        }

        private static bool[] Settings()
        {
            // Reads the three option controls in a fixed order: enabled, manual, when start.
            return new[]
            {
                Ui.Get<CheckBox>("checkBoxEnabled").Checked,
                Ui.Get<RadioButton>("rbManual").Checked,
                Ui.Get<RadioButton>("rbWhenStart").Checked
            };
        }
    }
}
