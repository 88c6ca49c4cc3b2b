/*
 * Shows MainForm in its update view as a modal dialog and disposes it once closed. As in the other
 * commands, the static constructor registers the module's resources on first use unless the shared
 * flag says that already happened.
 */
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;
using TORTAVIA.NetView.Module;

namespace Update
{
    public class UpdateCommand : CatchedExceptionCommand
    {
        static UpdateCommand()
        {
            // 資源
            if (!ResourceRegister.IsResourceRegistered)
            {
                ResourceRegister.RegisterResource();
            }        
        }

        /// <summary>
        /// 代替Run從aCommand繼承下來
        /// </summary>
        protected override void InternalRun()
        {
            MainForm form = new MainForm();
            form.DisplayUpdate();
            form.ShowDialog();
            form.Dispose();
        }
    }
}
