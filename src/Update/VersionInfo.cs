/*
 * Plain data holder for one available client version: its client type, version string, download
 * link, force-update kind, description, size and error text. Every member is a get/set pair over a
 * private field with no checks. A new instance therefore carries null strings, zero size and each
 * enum's default value until set.
 */
using System;

namespace Update
{
    /// <summary>
    /// 版本資訊
    /// </summary>
    public class VersionInfo
    {
        private ClientType m_ClientType;
        private string m_Version;
        private string m_DownloadLink;
        private ForceUpdateType m_ForceUpdateType;
        private string m_UpdateDescription;
        /// <summary>
        /// Stored exactly as given. Nothing here checks its range or sign.
        /// </summary>
        private int m_Size;
        /// <summary>
        /// Set on its own. Nothing here clears it when other fields change.
        /// </summary>
        private string m_ErrorInfo;

        /// <summary>
        /// 客戶端類型
        /// </summary>
        public ClientType ClientType
        {
            get { return m_ClientType; }
            set { m_ClientType = value; }
        }

        /// <summary>
        /// 版本號
        /// </summary>
        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// <summary>
        /// 更新地址
        /// </summary>
        public string DownloadLink
        {
            get { return m_DownloadLink; }
            set { m_DownloadLink = value; }
        }

        /// <summary>
        /// 強制升級類型
        /// </summary>
        public ForceUpdateType ForceUpdateType
        {
            get { return m_ForceUpdateType; }
            set { m_ForceUpdateType = value; }
        }

        /// <summary>
        /// 更新描述
        /// </summary>
        public string UpdateDescription
        {
            get { return m_UpdateDescription; }
            set { m_UpdateDescription = value; }
        }

        /// <summary>
        /// 更新的檔案的大小
        /// </summary>
        public int Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        /// <summary>
        /// 錯誤資訊
        /// </summary>
        public string ErrorInfo
        {
            get { return m_ErrorInfo; }
            set { m_ErrorInfo = value; }
        }
    }
}
