/*
 * Exposes each text of the update module as a static read-only property. Every getter calls
 * ResourceService.GetString afresh with a key made of one shared prefix plus the property's own
 * name, so nothing is cached here. The lookups depend on the Update.StringResources table that
 * ResourceRegister.RegisterResource adds.
 */
using System;
using System.Text;
using ICSharpCode.Core;

namespace Update
{
    public static class UpdateString
    {
        ///<summary>
        ///取得資源字串 基本
        ///</summary>
        public static String Basic
        {
            get
            {
                // Here and in every getter below, the key suffix equals the property name; keep
                // that pattern when adding entries.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Basic");
            }

        }

        ///<summary>
        ///取得資源字串 浏览
        ///</summary>
        public static String Browse
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Browse");
            }

        }

        ///<summary>
        ///取得資源字串 取消
        ///</summary>
        public static String Cancel
        {
            get
            {
                // Each access repeats the lookup, so a caller that stores the result keeps the
                // text returned at that moment.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Cancel");
            }

        }

        ///<summary>
        ///取得資源字串 检测更新
        ///</summary>
        public static String Check
        {
            get
            {
                // Check and CheckUpdates read different keys, even though their doc comments show
                // the same text.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Check");
            }

        }

        ///<summary>
        ///取得資源字串 检测完毕
        ///</summary>
        public static String CheckCompleted
        {
            get
            {
                // Looked up separately from CheckFailed; the two keys share only their prefix.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.CheckCompleted");
            }

        }

        ///<summary>
        ///取得資源字串 检测失败
        ///</summary>
        public static String CheckFailed
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.CheckFailed");
            }

        }

        ///<summary>
        ///取得資源字串 检测更新
        ///</summary>
        public static String CheckUpdates
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.CheckUpdates");
            }

        }

        ///<summary>
        ///取得資源字串 请点击"下一步"继续
        ///</summary>
        public static String ClickNext
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ClickNext");
            }

        }

        ///<summary>
        ///取得資源字串 客戶端类型
        ///</summary>
        public static String ClientType
        {
            get
            {
                // Shares its name with the ClientType type that VersionInfo uses. Qualify one of
                // them where both are in scope.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ClientType");
            }

        }

        ///<summary>
        ///取得資源字串 通用配置
        ///</summary>
        public static String CommonConfig
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.CommonConfig");
            }

        }

        ///<summary>
        ///取得資源字串 設定
        ///</summary>
        public static String Config
        {
            get
            {
                // Same name as the Config settings class, but this member only returns a resource
                // string.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Config");
            }

        }

        ///<summary>
        ///取得資源字串 确定要删除么?
        ///</summary>
        public static String ConfirmDelete
        {
            get
            {
                // Grouped by name with Delete, DeleteFailed, DeleteSucceed and SelectDelete, and
                // each has its own key.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ConfirmDelete");
            }

        }

        ///<summary>
        ///取得資源字串 连接服务器
        ///</summary>
        public static String ConnectServer
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ConnectServer");
            }

        }

        ///<summary>
        ///取得資源字串 FTP数据库配置
        ///</summary>
        public static String Database
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Database");
            }

        }

        ///<summary>
        ///取得資源字串 删除
        ///</summary>
        public static String Delete
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Delete");
            }

        }

        ///<summary>
        ///取得資源字串 删除记录失败，原因: 
        ///</summary>
        public static String DeleteFailed
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.DeleteFailed");
            }

        }

        ///<summary>
        ///取得資源字串 删除记录成功!
        ///</summary>
        public static String DeleteSucceed
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.DeleteSucceed");
            }

        }

        ///<summary>
        ///取得資源字串 升级说明
        ///</summary>
        public static String Description
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Description");
            }

        }

        ///<summary>
        ///取得資源字串 更新程式已下载，可退出当前软体进行更新安装。
        ///</summary>
        public static String DownloadCompleted
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.DownloadCompleted");
            }

        }

        ///<summary>
        ///取得資源字串 正在下载
        ///</summary>
        public static String Downloading
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Downloading");
            }

        }

        ///<summary>
        ///取得資源字串 下载链接
        ///</summary>
        public static String DownloadLink
        {
            get
            {
                // Distinct from VersionInfo.DownloadLink, a settable field of the same name that
                // involves no resource lookup.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.DownloadLink");
            }

        }

        ///<summary>
        ///取得資源字串 立即下载
        ///</summary>
        public static String DownloadNow
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.DownloadNow");
            }

        }

        ///<summary>
        ///取得資源字串 允许更新
        ///</summary>
        public static String EnableUpdate
        {
            get
            {
                // Resource text only. The stored switch is Config.UpdateEnabled, under the
                // separate property key Update.UpdateEnabled.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.EnableUpdate");
            }

        }

        ///<summary>
        ///取得資源字串 请先选择"允许更新"
        ///</summary>
        public static String EnableUpdateFirst
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.EnableUpdateFirst");
            }

        }

        ///<summary>
        ///取得資源字串 FTP路径格式错误
        ///</summary>
        public static String ErrorFtpAddress
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ErrorFtpAddress");
            }

        }

        ///<summary>
        ///取得資源字串 发生错误
        ///</summary>
        public static String ErrorInfo
        {
            get
            {
                // Distinct from VersionInfo.ErrorInfo, which holds per-instance text instead of
                // looking it up.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ErrorInfo");
            }

        }

        ///<summary>
        ///取得資源字串 错误
        ///</summary>
        public static String ErrorTip
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ErrorTip");
            }

        }

        ///<summary>
        ///取得資源字串 可执行檔安装包路径：
        ///</summary>
        public static String FileForUpload
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.FileForUpload");
            }

        }

        ///<summary>
        ///取得資源字串 发现新版本：
        ///</summary>
        public static String FindNewVersion
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.FindNewVersion");
            }

        }

        ///<summary>
        ///取得資源字串 强制
        ///</summary>
        public static String Force
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Force");
            }

        }

        ///<summary>
        ///取得資源字串 强制升级说明
        ///</summary>
        public static String ForceUpdateDescription
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ForceUpdateDescription");
            }

        }

        ///<summary>
        ///取得資源字串 强制升级类型 
        ///</summary>
        public static String ForceUpdateType
        {
            get
            {
                // Shares its name with the ForceUpdateType type and the VersionInfo property of
                // that type, but this one returns a string.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ForceUpdateType");
            }

        }

        ///<summary>
        ///取得資源字串 发生错误: {0}
        ///</summary>
        public static String GeneralErrorInfo
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.GeneralErrorInfo");
            }

        }

        ///<summary>
        ///取得資源字串 请输入升级说明
        ///</summary>
        public static String InputUpdateDescription
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.InputUpdateDescription");
            }

        }

        ///<summary>
        ///取得資源字串 请输入URL
        ///</summary>
        public static String InputURL
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.InputURL");
            }

        }

        ///<summary>
        ///取得資源字串 安装包路径：
        ///</summary>
        public static String InstallationFileType
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.InstallationFileType");
            }

        }

        ///<summary>
        ///取得資源字串 马上安装
        ///</summary>
        public static String InstallNow
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.InstallNow");
            }

        }

        ///<summary>
        ///取得資源字串 Internet数据库配置
        ///</summary>
        public static String Internet
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Internet");
            }

        }

        ///<summary>
        ///取得資源字串 了解详情
        ///</summary>
        public static String LearnMore
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.LearnMore");
            }

        }

        ///<summary>
        ///取得資源字串 此版本强制升级
        ///</summary>
        public static String NeedForceUpdate
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.NeedForceUpdate");
            }

        }

        ///<summary>
        ///取得資源字串 该升级需要较长时间，
        ///</summary>
        public static String NeedLongTime
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.NeedLongTime");
            }

        }

        ///<summary>
        ///取得資源字串 该升级不需要很长时间，
        ///</summary>
        public static String NeedShortTime
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.NeedShortTime");
            }

        }

        ///<summary>
        ///取得資源字串 此版本非强制升级
        ///</summary>
        public static String NeedUnforceUpdate
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.NeedUnforceUpdate");
            }

        }

        ///<summary>
        ///取得資源字串 网络或FTP配置错误
        ///</summary>
        public static String NetworkError
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.NetworkError");
            }

        }

        ///<summary>
        ///取得資源字串 新建
        ///</summary>
        public static String New
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.New");
            }

        }

        ///<summary>
        ///取得資源字串 下一步
        ///</summary>
        public static String Next
        {
            get
            {
                // Paired by name with ClickNext, but each reads its own key.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Next");
            }

        }

        ///<summary>
        ///取得資源字串 不存在可用的更新版本!
        ///</summary>
        public static String NoAvailableUpdate
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.NoAvailableUpdate");
            }

        }

        ///<summary>
        ///取得資源字串 确定
        ///</summary>
        public static String Ok
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Ok");
            }

        }

        ///<summary>
        ///取得資源字串 在线更新
        ///</summary>
        public static String OnlineUpdate
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.OnlineUpdate");
            }

        }

        ///<summary>
        ///取得資源字串 操作
        ///</summary>
        public static String Operate
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Operate");
            }

        }

        ///<summary>
        ///取得資源字串 连接密码
        ///</summary>
        public static String Password
        {
            get
            {
                // Returns a resource string from the table, not any stored credential.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Password");
            }

        }

        ///<summary>
        ///取得資源字串 下载进度:{0}%
        ///</summary>
        public static String ProgressPercentage
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ProgressPercentage");
            }

        }

        ///<summary>
        ///取得資源字串 未能从FTP服务器返回任何数据!
        ///</summary>
        public static String ReturnNoData
        {
            get
            {
                // One of three ReturnNo* texts, each read from its own key.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ReturnNoData");
            }

        }

        ///<summary>
        ///取得資源字串 更新配置信息文件错误：未能返回任何版本信息
        ///</summary>
        public static String ReturnNoVersion
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ReturnNoVersion");
            }

        }

        ///<summary>
        ///取得資源字串 发生错误：未能返回有效XML数据
        ///</summary>
        public static String ReturnNoXML
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.ReturnNoXML");
            }

        }

        ///<summary>
        ///取得資源字串 保存
        ///</summary>
        public static String Save
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Save");
            }

        }

        ///<summary>
        ///取得資源字串 保存记录失败，原因：
        ///</summary>
        public static String SaveFailed
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.SaveFailed");
            }

        }

        ///<summary>
        ///取得資源字串 保存记录成功!
        ///</summary>
        public static String SaveSucceed
        {
            get
            {
                // Save, SaveFailed and SaveSucceed are independent keys, and Config.SaveConfig
                // uses none of them.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.SaveSucceed");
            }

        }

        ///<summary>
        ///取得資源字串 请先选择要删除的记录
        ///</summary>
        public static String SelectDelete
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.SelectDelete");
            }

        }

        ///<summary>
        ///取得資源字串 选择文件
        ///</summary>
        public static String SelectFile
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.SelectFile");
            }

        }

        ///<summary>
        ///取得資源字串 服务器
        ///</summary>
        public static String Server
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Server");
            }

        }

        ///<summary>
        ///取得資源字串 更新档案大小: {0} MB。
        ///</summary>
        public static String Size
        {
            get
            {
                // Distinct from VersionInfo.Size, which is an int field; this getter returns text.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Size");
            }

        }

        ///<summary>
        ///取得資源字串 感谢您使用网管新产品。
        ///</summary>
        public static String Thanks
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Thanks");
            }

        }

        ///<summary>
        ///取得資源字串 不强制
        ///</summary>
        public static String UnForce
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UnForce");
            }

        }

        ///<summary>
        ///取得資源字串 手动升级
        ///</summary>
        public static String UpdateManually
        {
            get
            {
                // Same name as Config.UpdateManually, which is a stored bool rather than a
                // resource string.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UpdateManually");
            }

        }

        ///<summary>
        ///取得資源字串 发现新的版本，更新程式会自动检测更新并提示。如果更新过程中出现问题，请重新安装软体进行更新。
        ///</summary>
        public static String UpdateTip
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UpdateTip");
            }

        }

        ///<summary>
        ///取得資源字串 启动时检查更新
        ///</summary>
        public static String UpdateWhenStart
        {
            get
            {
                // Same name as Config.UpdateWhenStart, whose value comes from the
                // Update.UpdateWhenStart property and not from this table.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UpdateWhenStart");
            }

        }

        ///<summary>
        ///取得資源字串 升级ZTE.NetView产品
        ///</summary>
        public static String UpdateTORTAVIANetViewProduct
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UpdateTORTAVIANetViewProduct");
            }

        }

        ///<summary>
        ///取得資源字串 上传
        ///</summary>
        public static String Upload
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Upload");
            }

        }

        ///<summary>
        ///取得資源字串 上载完毕
        ///</summary>
        public static String UploadCompleted
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UploadCompleted");
            }

        }

        ///<summary>
        ///取得資源字串 请先上载新文件
        ///</summary>
        public static String UploadFirst
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UploadFirst");
            }

        }

        ///<summary>
        ///取得資源字串 正在上载
        ///</summary>
        public static String Uploading
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Uploading");
            }

        }

        ///<summary>
        ///取得資源字串 URL地址：
        ///</summary>
        public static String URL
        {
            get
            {
                // A different key from InputURL and DownloadLink, despite the related names.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.URL");
            }

        }

        ///<summary>
        ///取得資源字串 连接用户名
        ///</summary>
        public static String UserName
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.UserName");
            }

        }

        ///<summary>
        ///取得資源字串 版本号
        ///</summary>
        public static String Version
        {
            get
            {
                // Config.Version and VersionInfo.Version share this name but return version data,
                // not a resource string.
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Version");
            }

        }

        ///<summary>
        ///取得資源字串 已有版本记录
        ///</summary>
        public static String VersionList
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.VersionList");
            }

        }

        ///<summary>
        ///取得資源字串 版本维护
        ///</summary>
        public static String VersionMaintain
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.VersionMaintain");
            }

        }

        ///<summary>
        ///取得資源字串 版本信息解析错误
        ///</summary>
        public static String VersionParsingError
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.VersionParsingError");
            }

        }

        ///<summary>
        ///取得資源字串 正在下载更新程式,下载完毕后请关闭软体进行安装。
        ///</summary>
        public static String WaitForDownload
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.WaitForDownload");
            }

        }

        ///<summary>
        ///取得資源字串 Update模組歡迎您!
        ///</summary>
        public static String Welcome
        {
            get
            {
                return ResourceService.GetString("TORTAVIA.NetView.Zxvnms.Update.Welcome");
            }

        }

    }
}
