// Stand-in of ICSharpCode.Core's commands: what the host runs.
using System;

namespace ICSharpCode.Core
{
    public interface ICommand
    {
        object Owner { get; set; }

        event EventHandler OwnerChanged;

        void Run();
    }

    public abstract class AbstractCommand : ICommand
    {
        private object m_Owner;

        public object Owner
        {
            get { return m_Owner; }
            set
            {
                m_Owner = value;
                OwnerChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler OwnerChanged;

        public abstract void Run();
    }
}
