/*
 * Tests two parts of the library: how UpdateService reads the PeldaLin.IEDP.Config settings
 * (version, server addresses, database connection string, client number, proxy), and how
 * SystemUpdate compares and downloads file lists. The UpdateService tests feed it settings written
 * as raw XML attributes and re-run its static initializer to read them. The SystemUpdate tests use
 * in-memory item lists, keyed by the path in value and stamped with a time.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PeldaLin.IEDP.Update;
using Xunit;

namespace Update.Tests
{
    /// <summary>
    /// UpdateService reads the settings files beside the program once: each test writes its own
    /// PeldaLin.IEDP.Config there, reads it again, and puts the shipped one back.
    /// </summary>
    public class UpdateServiceTests : IDisposable
    {
        /// <summary>
        /// The settings file beside the test program is the one UpdateService reads.
        /// </summary>
        private static readonly string m_File = Path.Combine(Application.StartupPath, "PeldaLin.IEDP.Config");
        /// <summary>
        /// xUnit makes a new instance for each test, so the shipped file is captured before every
        /// test and Dispose puts it back after it.
        /// </summary>
        private readonly string m_Shipped = File.ReadAllText(m_File);

        public void Dispose()
        {
            File.WriteAllText(m_File, m_Shipped);
            // Running the static initializer again makes UpdateService re-read the restored file,
            // so later tests see the shipped values.
            typeof(UpdateService).TypeInitializer.Invoke(null, null);
        }

        private static void Load(string netParam, string dataBase, string login)
        {
            // Each argument is pasted as raw attributes into its section; an empty string leaves
            // that section without attributes.
            File.WriteAllText(m_File, "<configuration><NetParamSection " + netParam + " /><DataBaseSection " + dataBase
                + " /><LoginSection " + login + " /><appSettings><add key=\"Language\" value=\"zh-CN\" /></appSettings></configuration>");
            typeof(UpdateService).TypeInitializer.Invoke(null, null);
        }

        private static string Base64(string text)
        {
            // The connection string is stored Base64-encoded, and the tests expect
            // DataBaseConecString to give back the decoded text.
            return "ConnectionString=\"" + Convert.ToBase64String(Encoding.ASCII.GetBytes(text)) + "\"";
        }

        [Fact]
        public void ShippedSettingsAreRead()
        {
            // Re-reading here makes the check independent of what was loaded before.
            typeof(UpdateService).TypeInitializer.Invoke(null, null);
            Assert.Equal(3.72f, UpdateService.CurrentVersion);
            Assert.Equal("Standard", UpdateService.EdtionType);
            Assert.Equal("127.0.0.1:8000", UpdateService.GGServerHostAddr);
            Assert.Equal("ftp://127.0.0.1:2121", UpdateService.FtpServerAddr);
            Assert.Equal("zh-CN", UpdateService.GetConfigValue(m_File, null, "Language", false));
            // A key missing from appSettings gives an empty string, not null.
            Assert.Equal(string.Empty, UpdateService.GetConfigValue(m_File, null, "Missing", false));
        }

        [Fact]
        public void VersionIsReadTheSameUnderACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so 3.72 would read differently if the version
            // were parsed with the current culture. The culture is set back in finally so that
            // other tests are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                typeof(UpdateService).TypeInitializer.Invoke(null, null);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The value was read while de-DE was current and must still be 3.72.
            Assert.Equal(3.72f, UpdateService.CurrentVersion);
        }

        [Fact]
        public void FtpPrefixIsAddedOnce()
        {
            Load("UpdateServer=\"ftp://10.0.0.9\"", "DataBaseType=\"SqlServer\" " + Base64("Server=a;Database=b"), "");
            Assert.Equal("ftp://10.0.0.9", UpdateService.FtpServerAddr);
            Assert.Equal("Server=a;Database=b", UpdateService.DataBaseConecString);
        }

        [Fact]
        public void AccessDataSourceIsTheDatabaseBesideTheProgram()
        {
            Load("UpdateServer=\"10.0.0.9\"", "DataBaseType=\"Access\" " + Base64("Provider=Jet;Data Source=x.mdb;Persist Security Info=False"), "");
            // For Access, the stored Data Source is replaced by IEDP.MDB in the Data folder beside
            // the program's parent folder, the other parts are kept, and a semicolon ends the
            // result: Data Source=x.mdb becomes Data Source=<startup>\..\Data\IEDP.MDB.
            Assert.Equal("Provider=Jet;Data Source=" + Application.StartupPath + "\\..\\Data\\IEDP.MDB;Persist Security Info=False;",
                UpdateService.DataBaseConecString);
        }

        [Theory]
        [InlineData("FPClientID=\"7\"", 7)]
        [InlineData("FPClientID=\"seven\"", 0)]
        [InlineData("", 0)]
        public void ClientIdIsZeroWhenMissingOrNotANumber(string login, int expected)
        {
            Load("", "DataBaseType=\"SqlServer\" " + Base64("Server=a"), login);
            // An FPClientID of 7 gives 7; seven, which is not a number, and a missing attribute
            // both give 0.
            Assert.Equal(expected, UpdateService.FP_CLIENTNUMBER);
        }

        [Fact]
        public void ProxySettings()
        {
            Load("ProxyEnable=\"1\" ProxyServer=\"10.0.0.1:3128\" AuthEnable=\"2\" Auth=\"user:secret\"", "DataBaseType=\"SqlServer\" " + Base64("Server=a"), "");
            Assert.True(UpdateService.ISUSEPROXY());
            // ProxyServer is split at the colon into host and port.
            Assert.Equal(new[] { "10.0.0.1", "3128" }, UpdateService.GetPROXYServer());
            // AuthEnable 2 is expected to read as no authentication, yet the Auth value is still
            // split at the colon into user and password.
            Assert.False(UpdateService.ISPROXYNEEDAUTH());
            Assert.Equal(new[] { "user", "secret" }, UpdateService.GetProxyAuthInfo());
            Load("ProxyEnable=\"0\"", "DataBaseType=\"SqlServer\" " + Base64("Server=a"), "");
            // With ProxyEnable 0 and no server or auth given, both lists come back null.
            Assert.False(UpdateService.ISUSEPROXY());
            Assert.Null(UpdateService.GetPROXYServer());
            Assert.Null(UpdateService.GetProxyAuthInfo());
        }
    }

    public class SystemUpdateTests
    {
        /// <summary>
        /// Four server items, each with a name, a file, a path under value and a time; the local
        /// list below has only value and time.
        /// </summary>
        private const string List = "<UpdateList>"
            + "<item><name>new</name><file>new.dll</file><value>bin/new.dll</value><time>2026-03-01 10:00:00</time></item>"
            + "<item><name>newer</name><file>newer.dll</file><value>bin/newer.dll</value><time>2026-03-01 10:00:00</time></item>"
            + "<item><name>older</name><file>older.dll</file><value>bin/older.dll</value><time>2026-01-01 10:00:00</time></item>"
            + "<item><name>same</name><file>same.dll</file><value>bin/same.dll</value><time>2026-02-01 10:00:00</time></item>"
            + "</UpdateList>";

        [Fact]
        public void ContrastXmlKeepsFilesThatAreNewOrNewer()
        {
            DataSet server = new DataSet();
            server.ReadXml(new StringReader(List));
            DataSet local = new DataSet();
            local.ReadXml(new StringReader("<UpdateList>"
                + "<item><value>bin/newer.dll</value><time>2026-02-01 10:00:00</time></item>"
                + "<item><value>bin/older.dll</value><time>2026-02-01 10:00:00</time></item>"
                + "<item><value>bin/same.dll</value><time>2026-02-01 10:00:00</time></item>"
                + "</UpdateList>"));
            // Files are matched by value. newer.dll is older locally than on the server, older.dll
            // is newer locally, same.dll has equal times and new.dll has no local entry. Only new
            // and newer are kept, so an item is wanted when it is missing locally or strictly
            // newer on the server.
            DataSet wanted = new SystemUpdate().ContrastXML(server, local);
            Assert.Equal(new[] { "new", "newer" }, wanted.Tables[0].Rows.Cast<DataRow>().Select(r => r["name"]));
        }

        [Fact]
        public void DownloadWritesTheLocalListOnTheFirstRun()
        {
            string directory = Host.Start("Data");
            string localList = Path.Combine(directory, "LocalUpdate.xml");
            object[] lists = null;
            using (HttpServer http = new HttpServer(Encoding.UTF8.GetBytes(List)))
            {
                // Download is expected to return the server list and the local list as the two
                // elements of an object array.
                Ui.Drive(() => lists = new SystemUpdate().Download(http.Url + "SystemUpdate.xml", directory, null, localList));
            }
            DataTable remote = ((DataSet)lists[0]).Tables[0];
            DataTable local = ((DataSet)lists[1]).Tables[0];
            Assert.Equal(4, remote.Rows.Count);
            Assert.True(remote.Columns.Contains("file"));
            // The local list keeps only the value and time columns of the server's items, in the
            // server's order, so row 2 is older.dll.
            Assert.Equal(new[] { "value", "time" }, local.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("bin/older.dll", local.Rows[2]["value"]);
            // The local file written to disk holds no name elements either.
            Assert.DoesNotContain("<name>", File.ReadAllText(localList));
        }
    }
}
