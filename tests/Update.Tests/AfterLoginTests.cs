using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TORTAVIA.NetView.Module;
using Xunit;

namespace Update.Tests
{
    public class AfterLoginTests
    {
        [Fact]
        public void AfterConnectWithoutANewerVersionLetsTheHostOpen()
        {
            Host.Start("Data");
            Host.SaveVersion("3.72.001.0517", "http://127.0.0.1/setup.exe", ForceUpdateType.ForceUpdate, "同一版本", 1);
            AfterConnectCommand command = new AfterConnectCommand();
            Ui.Drive(command.Run);
            Assert.False(command.Result);
        }

        [Fact]
        public void AfterConnectWithAForcedVersionClosedWithNoKeepsTheHostClosed()
        {
            Host.Start("Data");
            Host.SaveVersion("3.73.0.0", "http://127.0.0.1/setup373.exe", ForceUpdateType.ForceUpdate, "必须升级", 10);
            AfterConnectCommand command = new AfterConnectCommand();
            // Each step is one && chain, so Cancel is clicked only after the OK button reads
            // DownloadNow and the tip holds the forced-update text; the second step answers No to
            // the question that follows.
            Ui.Drive(command.Run,
                () => Ui.Text("btnOk") == UpdateString.DownloadNow
                    && Ui.Text("rtbTip").Contains(UpdateString.NeedForceUpdate)
                    && Ui.Click("btnCancel"),
                () => Ui.Answer("No"));
            // Closing a forced update is expected to raise exactly one message,
            // ForceUpdateDescription, and Result true is what the test's name reads as keeping the
            // host closed.
            Assert.Equal(new[] { UpdateString.ForceUpdateDescription }, Ui.Messages);
            Assert.True(command.Result);
        }

        [Fact]
        public void ReadyToDownloadShowsTheErrorTipWhenTheServerHasNoVersion()
        {
            Host.Start("Data");
            using (MainForm form = new MainForm())
            {
                // With no version on the server the form is expected to show the error tip, the
                // no-data text as its description and a disabled OK button, so nothing can be
                // downloaded.
                form.DisplayReadytoDownloadTip();
                Assert.Equal(UpdateString.ErrorTip, form.Controls.Find("lblTip", true)[0].Text);
                Assert.Equal(UpdateString.ReturnNoData, form.Controls.Find("rtbDescription", true)[0].Text);
                Assert.False(form.Controls.Find("btnOk", true)[0].Enabled);
            }
        }

        [Fact]
        public void LogoCheckStartsNothingWhenTheLogoIsCurrent()
        {
            string log = StartLogoCheck("5");
            Ui.Drive(new GetIconResourceCommand().Run);
            // The server's logo version 5 matches the 5 in Version.xml, so no logo update is
            // expected; the pause gives a wrongly started updater time to write its log before the
            // test checks that the log is absent.
            Thread.Sleep(1000);
            Assert.False(File.Exists(log));
        }

        [Fact]
        public void LogoCheckStartsAutoUpdateWithTheWholeArgument()
        {
            string log = StartLogoCheck("6");
            ModuleContext context = ModuleManager.Instance.Context;
            context.IP = "127.0.0.1";
            context.Port = 8000;
            context.User.Name = "admin";
            // The password holds a space and a quote, to check that the whole argument string
            // still reaches AutoUpdate as a single argument.
            context.User.RealPassword = "pa ss\"word";
            Ui.Drive(new GetIconResourceCommand().Run, () => Ui.Answer("Yes"));
            // AutoUpdate runs as its own process, so the log is polled up to 100 times at 100 ms,
            // about 10 seconds in all.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
            {
                Thread.Sleep(100);
            }
            Process current = Process.GetCurrentProcess();
            // One line means one argument, made of fields joined by @: executable path, process
            // name, process id, server IP, port, logo file name, server logo version, user name
            // and password.
            Assert.Equal(new[] { Application.ExecutablePath + "@" + current.ProcessName + "@" + current.Id
                + "@127.0.0.1@8000@logo.png@6@admin@pa ss\"word" }, File.ReadAllLines(log));
        }

        /// <summary>
        /// Version.xml holds logo version 5, the server's logo record the given one; answers Yes to a question.
        /// </summary>
        private static string StartLogoCheck(string serverLogoVersion)
        {
            string directory = Host.Start("Data");
            string update = Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Update")).FullName;
            File.WriteAllText(Path.Combine(update, "Version.xml"), "<IconVersionList><IconVersion name=\"5\" /></IconVersionList>");
            // UpdateServer.xml is the file the stub data proxy answers from; its Logo record gives
            // the logo file name and the server's logo version.
            File.WriteAllText(Path.Combine(directory, "UpdateServer.xml"),
                "<UpdateServer><Logo logo_file_name=\"logo.png\" logo_version=\"" + serverLogoVersion + "\" /></UpdateServer>");
            string log = Path.Combine(Application.StartupPath, "AutoUpdate.log");
            // Deleting the old log keeps a run of an earlier test from making this one pass.
            File.Delete(log);
            return log;
        }
    }
}
