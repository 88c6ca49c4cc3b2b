/*
 * Asks the server whether a newer logo image is available and, if the user agrees, starts
 * AutoUpdate.exe to fetch it. The local logo version is read from Update\Version.xml under the
 * start-up folder and sent in a protocol node. The first row of the reply table decides what
 * happens next. The helper process gets one quoted argument holding '@'-separated launch details.
 * Errors from the request and the launch are logged, not thrown, so the login check goes on.
 */
using System;
using TORTAVIA.NetView.Module;
using TORTAVIA.NetView.Proxy;
using System.Windows.Forms;
using ICSharpCode.Core;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Update
{
    public class GetIconResourceCommand : IAfterUserCreatedCommand, ICommand
    {
        private bool m_Result;

        /// <summary>
        /// 右下角的客戶LOGO是否需要更新。True即調用此命令的時候，不顯示客戶LOGO
        /// </summary>
        public bool Result
        {
            get { return m_Result; }
        }

        public void Run()
        {
            // The folder must exist first, because XMLHelper.InitVersion creates Version.xml
            // inside it when the file is missing.
            string autoDirectory = (Application.StartupPath + "\\" + "Update" + "\\");

            if (!Directory.Exists(autoDirectory))
            {
                Directory.CreateDirectory(autoDirectory);
            }

            ProtocolBuilder iconbuilder = new ProtocolBuilder(55705);
            ProtocolNode iconNode = iconbuilder.CreateNode("ENTERPRISE_NAME_LOGO_UPDATE");
            // This call sits outside the try, so an unreadable Version.xml throws out of Run
            // instead of being logged.
            iconNode.AddAttribute("logo_version", XMLHelper.InitVersion(autoDirectory + "Version.xml"));

            try
            {
                DataSet resultSet = DataService.Proxy.ProcessToDataSet(iconbuilder.GetXML());
                // Null when the reply has no table of that name, and the check below then skips
                // everything.
                DataTable result = resultSet.Tables["ENTERPRISE_NAME_LOGO_UPDATE"];

                if (result != null && result.Rows.Count > 0)
                {
                    // Because && short-circuits, the Yes/No box only appears when update_result is
                    // "1".
                    if (result.Rows[0]["update_result"].ToString() == "1"
                        && MessageBox.Show(StringParser.Parse("系统需要下载新的图片资源，确认下载?"), StringParser.Parse("询问"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        LoggingService.Info(resultSet.GetXml());
                        string updateFilePath = Application.ExecutablePath;
                        string parentProcessName = Process.GetCurrentProcess().ProcessName;
                        string parentProcessPid = Process.GetCurrentProcess().Id.ToString();
                        // Field order is executable path, process name, process id, server IP,
                        // port, logo file name and logo version, joined with '@'.
                        string arg = updateFilePath + "@" + parentProcessName + "@" + parentProcessPid
                            + "@" + ModuleManager.Instance.Context.IP + "@" + ModuleManager.Instance.Context.Port
                            + "@" + result.Rows[0]["logo_file_name"].ToString() + "@" + result.Rows[0]["logo_version"].ToString();
                        // The context user's name and password are appended as two more '@'
                        // fields.
                        arg += "@" + ModuleManager.Instance.Context.User.Name + "@" + ModuleManager.Instance.Context.User.RealPassword;
                        PropertyService.Save();

                        try
                        {
                            // QuoteArgument turns the whole joined string into a single
                            // command-line argument.
                            System.Diagnostics.Process.Start(Application.StartupPath + @"\" + "AutoUpdate.exe", QuoteArgument(arg));
                        }
                        catch (Exception se)
                        {
                            LoggingService.Error("打不开AutoUpdate.exe" + se.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //不影響登錄檢測，所以這個地方不應該拋出異常
                LoggingService.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Wraps the value in double quotes following the Windows argument rules. A run of
        /// backslashes is doubled (plus one) only before a quote, and left as is elsewhere.
        /// Examples: C:\x stays "C:\x", and a\"b becomes "a\\\"b".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                // For a quote after n backslashes, writes 2n+1: 2n give back the n literal
                // backslashes and one escapes the quote.
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);
                backslashes = 0;
                sb.Append(c);
            }
            // Trailing backslashes are doubled so they do not escape the closing quote, e.g.
            // C:\dir\ becomes "C:\dir\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }



        #region ICommand 成員

        /// <summary>
        /// Always returns null, and the setter discards any value.
        /// </summary>
        public object Owner
        {
            get
            {
                return null;
            }
            set
            {
                
            }
        }

        public event EventHandler OwnerChanged;

        #endregion
    }
}
