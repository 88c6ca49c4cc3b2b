/*
 * Shows MainForm in its maintenance view as a modal dialog, then disposes it. The static
 * constructor first registers the module's resources unless another command already did.
 */
using ICSharpCode.Core;
using TORTAVIA.NetView.AddIn;

namespace Update
{
    public class MaintainCommand : CatchedExceptionCommand
    {
        static MaintainCommand()
        {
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
            form.DisplayMaintain();
            form.ShowDialog();
            form.Dispose();
        }
    }
}
