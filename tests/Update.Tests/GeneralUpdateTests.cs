/*
 * Tests GeneralUpdate's version logic: number-by-number comparison of version strings, choosing
 * the client type from the data directory's name, and saving, listing and deleting versions on the
 * server through the stub data proxy. It also covers the single error entry returned when the
 * server holds no version.
 */
using System.Linq;
using Xunit;

namespace Update.Tests
{
    public class GeneralUpdateTests
    {
        [Theory]
        [InlineData("3.73", "3.72.001.0517", true)]
        [InlineData("3.72.1.517", "3.72.001.0517", false)]
        [InlineData("3.71.9", "3.72.001.0517", false)]
        [InlineData("3.x", "3.72.001.0517", false)]
        public void IsVersionNewerComparesVersionNumbers(string remote, string local, bool newer)
        {
            Assert.Equal(newer, GeneralUpdate.IsVersionNewer(remote, local));
        }

        [Theory]
        [InlineData("Data_Mini", ClientType.GALNOLIO_Ver_33)]
        [InlineData("DataManager", ClientType.GALNOLIO_36Man)]
        [InlineData("Data", ClientType.GALNOLIO_Ver_36Mon)]
        public void GetClientTypeFollowsTheDataDirectory(string dataDirectoryName, ClientType expected)
        {
            Host.Start(dataDirectoryName);
            // The client type is expected to follow only the name of the data directory given to
            // Host.Start.
            Assert.Equal(expected, GeneralUpdate.GetClientType());
        }

        [Fact]
        public void VersionsAreSavedListedNewestFirstAndDeleted()
        {
            Host.Start("Data");
            Host.SaveVersion("3.80", "http://127.0.0.1/setup380.exe", ForceUpdateType.ForceUpdate, "3.80 说明", 380);
            Host.SaveVersion("3.100", "http://127.0.0.1/setup3100.exe", ForceUpdateType.UnForceUpdate, "3.100 说明", 3100);
            VersionInfo other = new VersionInfo();
            // A version of another client type must not show up in the GALNOLIO_Ver_36Mon list
            // below, though it is saved on the same server.
            other.ClientType = ClientType.Server;
            other.Version = "9.0";
            other.DownloadLink = "http://127.0.0.1/server.exe";
            other.UpdateDescription = "server";
            Assert.Equal(string.Empty, GeneralUpdate.SetVersionInfo(other));

            VersionInfo[] all = GeneralUpdate.GetVersionList(false, ClientType.GALNOLIO_Ver_36Mon).ToArray();
            // Newest first by number: 3.100 comes before 3.80 because 100 > 80, though as text
            // 3.80 would sort first.
            Assert.Equal(new[] { "3.100", "3.80" }, all.Select(v => v.Version));
            Assert.Equal(ClientType.GALNOLIO_Ver_36Mon, all[1].ClientType);
            Assert.Equal("http://127.0.0.1/setup380.exe", all[1].DownloadLink);
            Assert.Equal(ForceUpdateType.ForceUpdate, all[1].ForceUpdateType);
            Assert.Equal("3.80 说明", all[1].UpdateDescription);
            Assert.Equal(380, all[1].Size);
            Assert.Equal(string.Empty, all[1].ErrorInfo);
            // With the first argument true, only the newest version is listed.
            Assert.Equal(new[] { "3.100" }, GeneralUpdate.GetVersionList(true, ClientType.GALNOLIO_Ver_36Mon).Select(v => v.Version));

            Assert.Equal(string.Empty, GeneralUpdate.DeleteVersionInfo(all[0]));
            // Without a client type, the list is expected to use the one for the Data directory,
            // GALNOLIO_Ver_36Mon, so only 3.80 remains and the 9.0 server version stays out.
            Assert.Equal(new[] { "3.80" }, GeneralUpdate.GetVersionList(false).Select(v => v.Version));
            // Deleting the same version again yields the stub data proxy's text for error code 1
            // instead of an empty string.
            Assert.Equal("版本信息不存在", GeneralUpdate.DeleteVersionInfo(all[0]));
        }

        [Fact]
        public void NoVersionGivesTheNoDataError()
        {
            Host.Start("Data");
            // An empty server list still yields one entry, which carries the no-data error, and no
            // update is needed.
            VersionInfo only = GeneralUpdate.GetVersionList(true).Single();
            Assert.Equal(UpdateString.ReturnNoData, only.ErrorInfo);
            Assert.False(GeneralUpdate.NeedUpdate());
        }
    }
}
