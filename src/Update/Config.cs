/*
 * Holds three update switches in memory and moves them to and from PropertyService under fixed
 * "Update.*" keys. Version is read straight from RevisionClass and is never stored. A fresh
 * instance has all three flags false, so call LoadConfig before reading them and SaveConfig to
 * write changes back.
 */
using System;
using ICSharpCode.Core;

namespace Update
{
    /// <summary>
    /// 配置信息參數類
    /// </summary>
    public class Config
    {
        private bool m_UpdateEnabled;
        private bool m_UpdateManually;
        private bool m_UpdateWhenStart;

        /// <summary>
        /// 版本號
        /// </summary>
        public string Version
        {
            // Computed on each read and has no setter, so LoadConfig and SaveConfig never touch
            // it.
            get { return RevisionClass.FullVersion; }
        }

        /// <summary>
        /// 更新是否可用
        /// </summary>
        public bool UpdateEnabled
        {
            get { return m_UpdateEnabled; }
            set { m_UpdateEnabled = value; }
        }

        /// <summary>
        /// 手動升級
        /// </summary>
        public bool UpdateManually
        {
            get { return m_UpdateManually; }
            set { m_UpdateManually = value; }
        }

        /// <summary>
        /// 軟體啟動時升級(始終為True)
        /// </summary>
        public bool UpdateWhenStart
        {
            get { return m_UpdateWhenStart; }
            set { m_UpdateWhenStart = value; }
        }

        /// <summary>
        /// 讀取某些配置資訊
        /// </summary>
        public void LoadConfig()
        {
            // Defaults apply when a key is absent. Enabled and manual default to false, while the
            // start-up check defaults to true.
            m_UpdateEnabled = PropertyService.Get("Update.UpdateEnabled", false);
            m_UpdateManually = PropertyService.Get("Update.UpdateManually", false);
            m_UpdateWhenStart = PropertyService.Get("Update.UpdateWhenStart", true);
        }

        /// <summary>
        /// 保存某些配置資訊
        /// </summary>
        public void SaveConfig()
        {
            // All three flags are written every time, whether or not they changed.
            PropertyService.Set("Update.UpdateEnabled", m_UpdateEnabled);
            PropertyService.Set("Update.UpdateManually", m_UpdateManually);
            PropertyService.Set("Update.UpdateWhenStart", m_UpdateWhenStart);
        }
    }
}
