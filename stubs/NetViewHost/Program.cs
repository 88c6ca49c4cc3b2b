// Stand-in of the host program: sets the folders, the logged-in user and the server's address,
// then runs the one command of the Update add-in named on its command line.
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ICSharpCode.Core;
using TORTAVIA.NetView.Module;

namespace NetViewHost
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: NetViewHost.exe Update.UpdateCommand | Update.MaintainCommand | Update.AfterConnectCommand | Update.GetIconResourceCommand");
                return 2;
            }
            string dataDirectory = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["DataDirectory"]);
            Directory.CreateDirectory(dataDirectory);
            PropertyService.InitializeService(dataDirectory, dataDirectory);
            ResourceService.RegisterImages(new HostImages());

            ModuleContext context = ModuleManager.Instance.Context;
            context.IP = ConfigurationManager.AppSettings["ServerIP"];
            context.Port = int.Parse(ConfigurationManager.AppSettings["ServerPort"]);
            context.User.Name = ConfigurationManager.AppSettings["UserName"];
            context.User.RealPassword = ConfigurationManager.AppSettings["Password"];

            ICommand command = (ICommand)Activator.CreateInstance(Type.GetType(args[0] + ", Update", true));
            command.Run();
            IAfterUserCreatedCommand afterCommand = command as IAfterUserCreatedCommand;
            if (afterCommand != null)
            {
                Console.WriteLine("Result: " + afterCommand.Result);
            }
            PropertyService.Save();
            return 0;
        }

        /// <summary>
        /// The host's own icons.
        /// </summary>
        private class HostImages : ResourceManager
        {
            public override object GetObject(string name)
            {
                switch (name)
                {
                    case "Icons.32x32.Error":
                        return SystemIcons.Error.ToBitmap();
                    case "Icons.32x32.Information":
                        return SystemIcons.Information.ToBitmap();
                    default:
                        return null;
                }
            }
        }
    }
}
