// Prints every value UpdateService reads from PeldaLin.System.Config and PeldaLin.IEDP.Config beside this program.
using System;
using System.IO;
using PeldaLin.IEDP.Update;

namespace PeldaLinExample
{
    internal static class Program
    {
        private static void Main()
        {
            // UpdateService takes its values from the settings files when its type is first
            // initialized, and the tests re-run that initializer to make it read a changed file.
            // So what prints here is what the files held when the type was first used.
            Console.WriteLine("CurrentVersion      " + UpdateService.CurrentVersion);
            Console.WriteLine("GGServerHostAddr    " + UpdateService.GGServerHostAddr);
            Console.WriteLine("FtpServerAddr       " + UpdateService.FtpServerAddr);
            Console.WriteLine("DataBaseTypeString  " + UpdateService.DataBaseTypeString);
            Console.WriteLine("DataBaseConecString " + UpdateService.DataBaseConecString);
            Console.WriteLine("EdtionType          " + UpdateService.EdtionType);
            Console.WriteLine("FP_CLIENTNUMBER     " + UpdateService.FP_CLIENTNUMBER);
            Console.WriteLine("ISUSEPROXY          " + UpdateService.ISUSEPROXY());
            Console.WriteLine("GetPROXYServer      " + Join(UpdateService.GetPROXYServer()));
            Console.WriteLine("ISPROXYNEEDAUTH     " + UpdateService.ISPROXYNEEDAUTH());
            Console.WriteLine("GetProxyAuthInfo    " + Join(UpdateService.GetProxyAuthInfo()));
            // The language comes straight from the appSettings of PeldaLin.IEDP.Config; in the
            // tests a key that is not there gives an empty string, not null.
            Console.WriteLine("Language            " + UpdateService.GetConfigValue(
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PeldaLin.IEDP.Config"), null, "Language", false));
        }

        private static string Join(string[] parts)
        {
            return parts == null ? "(none)" : string.Join(" | ", parts);
        }
    }
}
