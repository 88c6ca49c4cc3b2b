// Stand-in of ICSharpCode.Core's LoggingService: appends to NetView.log beside the program.
using System;
using System.IO;

namespace ICSharpCode.Core
{
    public static class LoggingService
    {
        public static void Info(object message)
        {
            Write("INFO", message);
        }

        public static void Debug(object message)
        {
            Write("DEBUG", message);
        }

        public static void Error(object message)
        {
            Write("ERROR", message);
        }

        private static void Write(string level, object message)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetView.log"),
                DateTime.Now.ToString("s") + " " + level + " " + message + Environment.NewLine);
        }
    }
}
