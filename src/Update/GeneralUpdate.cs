/*
 * Defines the update vocabulary (client kinds, protocol and force-update flags) and a base class
 * that raises transfer progress events and talks to the version server. Each server call builds
 * one XML request with ProtocolBuilder and sends it through DataService.Proxy.ProcessToDataSet.
 * The reply's IE_RESULT table, read by the ErrorCode of its first row, decides success. NeedUpdate
 * ties these together: it loads the local Config, queries the latest version for the client type
 * derived from the data directory, and compares the two version strings. The base transfer methods
 * do nothing; real transfers come from the FTP and HTTP subclasses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using TORTAVIA.NetView.Proxy;
using ICSharpCode.Core;

namespace Update
{
    /// <summary>
    /// 客户端类型
    /// </summary>
    public enum ClientType
    {
        /// <summary>
        /// 服务器
        /// </summary>
        Server = 1,
        /// <summary>
        /// 数据库
        /// </summary>
        Database,
        /// <summary>
        /// 客户端
        /// </summary>
        GALNOLIO_Ver_36Mon,
        /// <summary>
        /// 客户端
        /// </summary>
        GALNOLIO_Ver_32,
        /// <summary>
        /// 客户端
        /// </summary>
        GALNOLIO_Ver_33,
        /// <summary>
        /// 客户端
        /// </summary>
        GALNOLIO_36Man
    }

    /// <summary>
    /// 升级包下载协议类型
    /// </summary>
    public enum ProtocolType
    {
        /// <summary>
        /// Ftp协议
        /// </summary>
        Ftp = 0,
        /// <summary>
        /// Http协议
        /// </summary>
        Http
    }

    /// <summary>
    /// 是否强制升级
    /// </summary>
    public enum ForceUpdateType
    {
        /// <summary>
        /// 否
        /// </summary>
        UnForceUpdate = 0,
        /// <summary>
        /// 是
        /// </summary>
        ForceUpdate = 1
    }

    /// <summary>
    /// 版本操作类型
    /// </summary>
    public enum VersionOperateType
    {
        /// <summary>
        /// 维护升级信息
        /// </summary>
        Maintain,
        /// <summary>
        /// 获取升级信息
        /// </summary>
        Update
    }
    /// <summary>
    /// 升级类
    /// </summary>
    public class GeneralUpdate
    {
        /// <summary>
        /// 下载进度事件
        /// </summary>
        public event EventHandler<System.Net.DownloadProgressChangedEventArgs> DownloadProgressChanged;
        /// <summary>
        /// 下载进度触发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnDownloadProgressChanged(Object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot leave it null.
            EventHandler<System.Net.DownloadProgressChangedEventArgs> handler = DownloadProgressChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// 上传进度事件
        /// </summary>
        public event EventHandler<System.Net.UploadProgressChangedEventArgs> UploadProgressChanged;
        /// <summary>
        /// 上传进度触发函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnUploadProgressChanged(Object sender, System.Net.UploadProgressChangedEventArgs e)
        {
            // Same copy-then-check pattern as the download event.
            EventHandler<System.Net.UploadProgressChangedEventArgs> handler = UploadProgressChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="serverUri">文件URI</param>
        /// <param name="localFileName">本地存储文件名</param>
        public virtual void DownloadFileAsync(Uri serverUri, string localFileName)
        {
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="serverUri">文件URI</param>
        /// <param name="localFileName">本地文件名</param>
        public virtual void UploadFileAsync(Uri serverUri, string localFileName, ICredentials credentials)
        {
        }

        /// <summary>
        /// 获取指定客户端的版本信息列表
        /// </summary>
        /// <param name="isGetLatestVersionInfo">true 有最新升级包即返回;false无最新升级包也返回</param>
        /// <returns></returns>
        public static IList<VersionInfo> GetVersionList(bool isGetLatestVersionInfo)
        {
            // The client type comes from the data directory name, see GetClientType.
            return GetVersionList(isGetLatestVersionInfo, GetClientType());
        }
        /// <summary>
        /// 获取指定客户端的版本信息列表
        /// </summary>
        /// <param name="isGetLatestVersionInfo">true 有最新升级包即返回;false无最新升级包也返回</param>
        /// <param name="type">客户端类型：36网管</param>
        /// <returns></returns>
        public static IList<VersionInfo> GetVersionList(bool isGetLatestVersionInfo, ClientType type)
        {
            ProtocolBuilder protocol = new ProtocolBuilder(55119);
            ProtocolNode ieUpdateNode = protocol.CreateNode("IE_D_UPDATE_VERSION_QUERY");
            // The enum is sent as its integer; Server starts at 1, so GALNOLIO_Ver_36Mon goes out
            // as 3.
            ieUpdateNode.AddAttribute("client_type", (int)type);
            // The flag travels as 1 or 0 rather than as a boolean.
            if (isGetLatestVersionInfo)
                ieUpdateNode.AddAttribute("is_update", 1);
            else
                ieUpdateNode.AddAttribute("is_update", 0);

            string xml = protocol.GetXML();
            DataSet resultDataSet = DataService.Proxy.ProcessToDataSet(xml);
            IList<VersionInfo> infoList = new List<VersionInfo>();
            // Only reading the reply is guarded; an exception thrown while sending the request
            // above reaches the caller.
            try
            {
                if (resultDataSet != null)
                {
                    DataTable resultTable = resultDataSet.Tables["IE_RESULT"];
                    if (resultTable != null)
                    {
                        // Only the first row's ErrorCode is read; an IE_RESULT with no rows throws
                        // here and ends in the no-data entry below.
                        int errorCode = Convert.ToInt32(resultTable.Rows[0]["ErrorCode"]);
                        if (errorCode == 0)
                        {
                            resultTable = resultDataSet.Tables["IE_D_UPDATE_VERSION_QUERY_RES"];
                            if (resultTable != null)
                            {
                                // Each row becomes one VersionInfo whose ErrorInfo is empty, which
                                // is how callers recognise a real record.
                                for (int i = 0; i < resultTable.Rows.Count; i++)
                                {
                                    VersionInfo version = new VersionInfo();
                                    // The integer is cast without checking that it names a defined
                                    // ClientType.
                                    version.ClientType = (ClientType)Convert.ToInt32(resultTable.Rows[i]["client_type"]);
                                    version.Version = resultTable.Rows[i]["version_info"].ToString();
                                    version.DownloadLink = resultTable.Rows[i]["download_link"].ToString();
                                    version.ForceUpdateType = (ForceUpdateType)Convert.ToInt32(resultTable.Rows[i]["is_force_update"]);
                                    version.UpdateDescription = resultTable.Rows[i]["description"].ToString();
                                    // A DBNull in any converted column makes Convert throw, and
                                    // the whole result falls back to the no-data entry.
                                    version.Size = Convert.ToInt32(resultTable.Rows[i]["size"]);
                                    version.ErrorInfo = string.Empty;
                                    infoList.Add(version);
                                }
                                // A result table with zero rows returns an empty list here, not
                                // the no-data placeholder.
                                return infoList;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                LoggingService.Debug("有错误情况"+ex.ToString());
                // Records added before the failure are discarded, so partial results never reach
                // the caller.
                infoList.Clear();
            }
            // A null data set, a missing table, a nonzero ErrorCode and a caught exception all end
            // here with a one-item list whose ErrorInfo is ReturnNoData. Server error codes are
            // not turned into messages on this path.
            VersionInfo noUpdateInfo = new VersionInfo();
            noUpdateInfo.ErrorInfo = UpdateString.ReturnNoData;
            infoList.Add(noUpdateInfo);
            return infoList;
        }


        /// <summary>
        /// 添加/修改升级信息
        /// </summary>
        /// <param name="vi">待添加/修改的升级信息</param>
        /// <returns>添加/修改成功与否，成功为string.Empty</returns>
        public static string SetVersionInfo(VersionInfo vi)
        {
            // Success gives an empty string. A server error gives the text from GetErrorMessage, a
            // missing IE_RESULT gives ReturnNoXML, and no data set gives ReturnNoData. There is no
            // try here, so an empty IE_RESULT throws to the caller.
            string retString;
            ProtocolBuilder protocol = new ProtocolBuilder(55121);
            ProtocolNode ieUpdateNode = protocol.CreateNode("IE_D_UPDATE_VERSION_SAVE");
            // All six VersionInfo fields are sent; ClientType and ForceUpdateType go out as
            // integers, e.g. ForceUpdate as 1.
            ieUpdateNode.AddAttribute("client_type", (int)vi.ClientType);
            ieUpdateNode.AddAttribute("version", vi.Version);
            ieUpdateNode.AddAttribute("download_link", vi.DownloadLink);
            ieUpdateNode.AddAttribute("is_force_update", (int)vi.ForceUpdateType);
            ieUpdateNode.AddAttribute("description", vi.UpdateDescription);
            ieUpdateNode.AddAttribute("size", vi.Size);

            string xml = protocol.GetXML();
            DataSet resultDataSet = DataService.Proxy.ProcessToDataSet(xml);
            if (resultDataSet != null)
            {
                DataTable resultTable = resultDataSet.Tables["IE_RESULT"];
                if (resultTable != null)
                {
                    int errorCode = Convert.ToInt32(resultTable.Rows[0]["ErrorCode"]);
                    if (errorCode == 0)
                    {
                        retString = string.Empty;
                    }
                    else 
                        retString = DataService.Proxy.GetErrorMessage(errorCode);
                }
                else
                    retString = UpdateString.ReturnNoXML;
            }
            else
                retString = UpdateString.ReturnNoData;
            return retString;
        }

        /// <summary>
        /// 删除升级信息
        /// </summary>
        /// <param name="vi">待删除的升级信息</param>
        /// <returns>删除成功与否，成功为string.Empty</returns>
        public static string DeleteVersionInfo(VersionInfo vi)
        {
            // Same result handling as SetVersionInfo, with the same empty-string-means-success
            // rule.
            string retString;
            ProtocolBuilder protocol = new ProtocolBuilder(55123);
            ProtocolNode ieUpdateNode = protocol.CreateNode("IE_D_UPDATE_VERSION_DELETE");
            // The record is identified only by client type and version; the other VersionInfo
            // fields are ignored.
            ieUpdateNode.AddAttribute("client_type", (int)vi.ClientType);
            ieUpdateNode.AddAttribute("version", vi.Version);
            string xml = protocol.GetXML();
            DataSet resultDataSet = DataService.Proxy.ProcessToDataSet(xml);
            if (resultDataSet != null)
            {
                DataTable resultTable = resultDataSet.Tables["IE_RESULT"];
                if (resultTable != null)
                {
                    int errorCode = Convert.ToInt32(resultTable.Rows[0]["ErrorCode"]);
                    if (errorCode == 0)
                    {
                        retString = string.Empty;
                    }
                    else
                        retString = DataService.Proxy.GetErrorMessage(errorCode);
                }
                else
                    retString = UpdateString.ReturnNoXML;
            }
            else
                retString = UpdateString.ReturnNoData;
            return retString;
        }

        /// <summary>
        /// 是否需要更新
        /// </summary>
        /// <returns></returns>
        public static bool NeedUpdate()
        {
            bool ret = false;
            Config cfg = new Config();
            // The local version is read from the loaded config before the server is queried.
            cfg.LoadConfig();
            IList<VersionInfo> vi = GetVersionList(true);
            // The count check matters because GetVersionList can return an empty list when the
            // result table has no rows.
            if (vi != null && vi.Count > 0)
            {
                // Only the first entry is compared, so the answer depends on the order in which
                // the server returns rows.
                VersionInfo info = vi[0];
                // A no-data placeholder has non-empty ErrorInfo, so any query failure yields false
                // rather than an update.
                if (info.ErrorInfo == string.Empty)
                {
                    LoggingService.Debug(string.Format("Latest version on db: {0}, current version: {1}",info.Version,cfg.Version));
                    if (IsVersionNewer(info.Version, cfg.Version))
                    {
                        ret = true;
                    }
                }
            }
            return ret;         
        }
        /// <summary>
        /// 比较是否是较新的版本
        /// </summary>
        /// <param name="remoteVersion"></param>
        /// <param name="localVersion"></param>
        /// <returns></returns>
        public static bool IsVersionNewer(string remoteVersion,string localVersion)
        {
            try
            {
                Version newVersion = new Version(remoteVersion);
                Version version = new Version(localVersion);
                // Equal versions compare as 0 and give false, so only a strictly higher remote
                // version counts. Missing parts rank lower, so "3.72.1" is newer than "3.72".
                if (newVersion.CompareTo(version)>0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Null, empty, single-part or non-numeric strings throw while parsing and are
                // treated as not newer.
                return false;
            }
        }
        /// <summary>
        /// 获取客户端类型
        /// </summary>
        /// <returns></returns>
        public static ClientType GetClientType()
        {
            ClientType ct;
            // The suffix test is case-sensitive. "Data_Mini" maps to Ver_33, "DataManager" to
            // 36Man, and anything else to 36Mon; Server, Database and Ver_32 are never chosen
            // here.
            if (PropertyService.DataDirectory.EndsWith("Data_Mini"))
            {
                ct = ClientType.GALNOLIO_Ver_33;
            }
            else if (PropertyService.DataDirectory.EndsWith("DataManager"))
            {
                ct = ClientType.GALNOLIO_36Man;
            }
            else
            {
                ct = ClientType.GALNOLIO_Ver_36Mon;
            }
            return ct;
        }
    }
}
