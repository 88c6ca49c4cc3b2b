// Stand-in of the host's logo updater AutoUpdate.exe: writes the one argument it was started with
// to AutoUpdate.log beside itself, and ends.
using System;
using System.IO;

namespace AutoUpdate
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // the add-in starts it by a path written with '\'
            string directory = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            File.AppendAllText(Path.Combine(directory, "AutoUpdate.log"), args[0] + Environment.NewLine);
        }
    }
}
