/*
 * Runs an update check once a user session exists and reports through Result whether the main
 * window should stay hidden. The static constructor registers the module's string and image
 * resources on first use, before any form is built. Run calls GeneralUpdate.NeedUpdate. Only when
 * it returns true is MainForm shown modally, and its quit and install flags are then mapped to
 * Result. Any exception is shown to the user and makes Result true, the same outcome as quitting.
 */
using System;
using TORTAVIA.NetView.Module;
using ICSharpCode.Core;

namespace Update
{
    public class AfterConnectCommand : IAfterUserCreatedCommand, ICommand
    {
        /// <summary>
        /// Stays false until Run assigns it, so reading Result before Run gives false.
        /// </summary>
        private bool m_Result;

        /// <summary>
        /// 消息框關閉後，回傳結果，TRUE表示Mainform不被顯示；FALSE表示Mainform顯示
        /// </summary>
        public bool Result
        {
            get { return m_Result; }
        }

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

        /// <summary>
        /// Runs once per process, before the type is first used. The flag check skips registration
        /// when another command's static constructor already did it.
        /// </summary>
        static AfterConnectCommand()
        {
            // 如果還沒註冊資源
            if (!ResourceRegister.IsResourceRegistered)
            {
                ResourceRegister.RegisterResource();
            }     
        }

        /// <summary>
        /// 執行升級檢測
        /// </summary>
        public void Run()
        {
            try
            {
                // 如果檢測到版本更新
                if( GeneralUpdate.NeedUpdate() )
                {
                    MainForm form = new MainForm();

                    form.DisplayReadytoDownloadTip();
                    // ShowDialog blocks until the form closes, so the flags read below are final.
                    form.ShowDialog();

                    // 此處僅用於回傳結果
                    // 檢查使用者狀態
                    if (!form.IsQuitUpdate)
                    {
                        // Mapping: unforced install gives false (main window shown), forced
                        // install gives true, and neither flag gives false.
                        if (form.IsInstallUnForcedVersion)
                            m_Result = false;
                        else if (form.IsInstallForcedVersion)
                            m_Result = true;
                        else
                            m_Result = false;
                    }
                    // 此方案為，狀態為取消安裝，關閉程序
                    else
                    {
                        m_Result = true;
                    }
                    form.Dispose();
                }
                // 如果不存在升級
                else
                    m_Result = false;
            }
            catch (Exception e)
            {
                MessageService.ShowError(e.Message);
                // A failed check is treated like quitting: true, main window not shown.
                m_Result = true;
            }
        }
    }
}
