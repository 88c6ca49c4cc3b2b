// Stand-in of the host's TORTAVIA.NetView.Module: the logged-in user and the server's address, set by the host.
namespace TORTAVIA.NetView.Module
{
    /// <summary>
    /// A command the host runs after the user logged in.
    /// </summary>
    public interface IAfterUserCreatedCommand
    {
        bool Result { get; }
    }

    public class ModuleManager
    {
        private static readonly ModuleManager m_Instance = new ModuleManager();
        private readonly ModuleContext m_Context = new ModuleContext();

        public static ModuleManager Instance
        {
            get { return m_Instance; }
        }

        public ModuleContext Context
        {
            get { return m_Context; }
        }
    }

    public class ModuleContext
    {
        private readonly User m_User = new User();

        public string IP { get; set; }

        public int Port { get; set; }

        public User User
        {
            get { return m_User; }
        }
    }

    public class User
    {
        public string Name { get; set; }

        public string RealPassword { get; set; }
    }
}
