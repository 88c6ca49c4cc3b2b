// Stand-in of the host's TORTAVIA.NetView.AddIn: a command that shows what it throws.
using System;
using ICSharpCode.Core;

namespace TORTAVIA.NetView.AddIn
{
    public abstract class CatchedExceptionCommand : AbstractCommand
    {
        public override void Run()
        {
            try
            {
                InternalRun();
            }
            catch (Exception e)
            {
                LoggingService.Error(e);
                MessageService.ShowError(e.Message);
            }
        }

        protected abstract void InternalRun();
    }
}
