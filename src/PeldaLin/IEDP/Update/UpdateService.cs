/*
 * Reads application settings from two XML files next to the executable, PeldaLin.System.Config and
 * PeldaLin.IEDP.Config, and exposes them as static members. The static constructor loads the
 * version, server addresses, database type and connection string, edition and client number once.
 * The proxy accessors reread the file on every call. All lookups go through GetConfigValue, which
 * returns an empty string on any failure, so missing settings usually appear as empty values
 * rather than exceptions.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace PeldaLin.IEDP.Update
{
    public class UpdateService
    {
        private static float _currentVersion;
        private static string _webServerHost;
        private static string _ftpServerAddr;
        private static string _dataConnecStr;
        private static string _dataBaseTypeStr;
        private static string _edtionType;
        private static int _fpClientID;

        /// <summary>
        /// GetDataBaseTypeStr must run before GetDatabaseConnectString, because the latter reads
        /// _dataBaseTypeStr to decide whether to rewrite the Access path.
        /// </summary>
        static UpdateService()
        {
            GetVersionInfo();
            
            GetGGServerInfo();
            GetRequestUriHeader();
            
            GetDataBaseTypeStr();
            GetDatabaseConnectString();
            GetEdtionType();
            GetFpClientID();

        }

		/// <summary>
		/// With issection true, returns attribute keyname of the element at sectionName under the
		/// root. Otherwise it scans appSettings for an element whose key attribute equals keyname
		/// and returns its value attribute. An unreadable file, a missing node or attribute, or an
		/// earlier element without a key attribute all yield an empty string.
		/// </summary>
		public static string GetConfigValue(string cfgfilename, string sectionName, string keyname,bool issection)
		{
			// Load the document from the file.
			string rtstr = string.Empty;

			XmlDocument document = new XmlDocument();
			try
			{
				document.Load(cfgfilename);
				if (issection)
				{
					// Get the configuration section and its children.
					System.Xml.XmlNode section =
						document.DocumentElement.SelectSingleNode(sectionName);
					rtstr = section.Attributes[keyname].Value;
				}
				else
				{
					System.Xml.XmlNode section =
						document.DocumentElement.SelectSingleNode("appSettings");
					foreach (XmlNode node in section.ChildNodes)
					{
						if (node.NodeType == XmlNodeType.Element && node.Attributes["key"].Value == keyname)
						{
							rtstr = node.Attributes["value"].Value;
							break;
						}

					}

				}

			}
			catch
			{

			}

			return rtstr;
		}
		/// <summary>
		/// 当前系统版本
		/// </summary>
		public static float CurrentVersion
		{
			get
			{
				return _currentVersion;
			}
		}
		/// <summary>
		/// 公告服务器地址
		/// </summary>
		public static string GGServerHostAddr
		{
			get { return _webServerHost; }
		}

		public static string FtpServerAddr
		{
			get { return _ftpServerAddr; }
		}
		/// <summary>
		/// 系统数据库连接字符串
		/// </summary>
		public static string DataBaseConecString
		{
			get { return _dataConnecStr; }
		}
		/// <summary>
		/// 系统数据库连接类型
		/// </summary>

		public static string DataBaseTypeString
		{
			get { return _dataBaseTypeStr; }
		}
		/// <summary>
		/// 版本类型
		/// </summary>
		public static string EdtionType
		{
			get { return _edtionType; }
		}

		public static int FP_CLIENTNUMBER
		{
			get { return _fpClientID; }
		}
		private static void GetVersionInfo()
		{
			_currentVersion = 0;
			string filename = Application.StartupPath + "\\PeldaLin.System.Config";
			string ver = GetConfigValue(filename, "ApplicationSection", "Version",true);
			// Parsing with the invariant culture reads "1.5" as 1.5 whatever decimal separator the
			// machine uses.
			_currentVersion = float.Parse(ver, System.Globalization.CultureInfo.InvariantCulture);
		}

		private static void GetGGServerInfo()
		{
			string filename = Application.StartupPath + "\\PeldaLin.IEDP.Config";

			_webServerHost = GetConfigValue(filename, "NetParamSection", "DataServer",true);

		}

        private static void GetEdtionType()
        {
			string filename = Application.StartupPath + "\\PeldaLin.System.Config";
	        _edtionType = GetConfigValue(filename, "ApplicationSection", "EditionType",true);
		}

        /// <summary>
        /// A missing or non-numeric FPClientID falls back to 0, which GGService treats as a client
        /// that keeps no read bit.
        /// </summary>
        private static void GetFpClientID()
        {
            string filename = Application.StartupPath + "\\PeldaLin.IEDP.Config";
			try
			{
				_fpClientID = int.Parse(GetConfigValue(filename, "LoginSection", "FPClientID",true));
			}
			catch
			{
				_fpClientID = 0;
			}
        }

        private static void GetRequestUriHeader()
		{

			string filename = Application.StartupPath + "\\PeldaLin.IEDP.Config";

			string ftpAddr = GetConfigValue(filename, "NetParamSection", "UpdateServer",true);
            if (string.IsNullOrEmpty(ftpAddr))
                return;
            if (ftpAddr.IndexOf("ftp://") == -1)
            {
                _ftpServerAddr = "ftp://" + ftpAddr;
                return;
            }
            _ftpServerAddr = ftpAddr;
		}

		/// <summary>
		/// Only the exact value "1" turns the proxy on; ISPROXYNEEDAUTH uses the same rule for
		/// authentication.
		/// </summary>
		public static bool ISUSEPROXY()
		{
			string proxyFlag = GetConfigValue(Application.StartupPath + "\\PeldaLin.IEDP.Config", "NetParamSection", "ProxyEnable",true);
			return proxyFlag == "1";
		}

		/// <summary>
		/// Splits "host:port" at ':'; GGService reads the host from element 0 and the port from
		/// element 1. An unset value returns null.
		/// </summary>
		public static string[] GetPROXYServer()
		{
			string proxyserv = GetConfigValue(Application.StartupPath + "\\PeldaLin.IEDP.Config", "NetParamSection", "ProxyServer",true);
			if (!string.IsNullOrEmpty(proxyserv))
				return proxyserv.Split(':');
			return null;
		}

		public static bool ISPROXYNEEDAUTH()
		{
			string authFlag = GetConfigValue(Application.StartupPath + "\\PeldaLin.IEDP.Config", "NetParamSection", "AuthEnable",true);
			return authFlag == "1";
		}

		/// <summary>
		/// Splits the Auth value at ':'; callers take element 0 as the user name and element 1 as
		/// the password. An unset value returns null.
		/// </summary>
		public static string[] GetProxyAuthInfo()
		{
			string inf = GetConfigValue(Application.StartupPath + "\\PeldaLin.IEDP.Config", "NetParamSection", "Auth",true);
			if (!string.IsNullOrEmpty(inf))
				return inf.Split(':');
			return null;

		}

		private static void GetDataBaseTypeStr()
		{
			string filename = Application.StartupPath + "\\PeldaLin.IEDP.Config";
			_dataBaseTypeStr = GetConfigValue(filename, "DataBaseSection", "DataBaseType",true);

		}

		/// <summary>
		/// Passes the stored connection string through DecryptString. For Access it then replaces
		/// the second ';'-separated part with a Data Source pointing at ..\Data\IEDP.MDB beside the
		/// application and keeps only the first three parts, e.g. "A;B;C;D" becomes "A;Data
		/// Source=...;C;".
		/// </summary>
		private static void GetDatabaseConnectString()
		{


			string cfgfilename = Application.StartupPath + "\\PeldaLin.IEDP.Config";

			string connectString = GetConfigValue(cfgfilename, "DataBaseSection", "ConnectionString",true);
			connectString = DecryptString(connectString);

			if (_dataBaseTypeStr.ToLower() == "access")
			{
				string[] temp = connectString.Split(';');
				temp[1] = "Data Source=" + Application.StartupPath + "\\..\\Data\\IEDP.MDB";
				connectString = temp[0] + ";" + temp[1] + ";" + temp[2] + ";";

			}
			_dataConnecStr = connectString;
		}
        /// <summary>
        /// Expects Base64 input; anything else makes Convert.FromBase64String throw, and
        /// GetDatabaseConnectString does not catch it. The returned text is read as ASCII and has
        /// one character per decoded byte.
        /// </summary>
        static string DecryptString(string toDecryptString)
        {
            string retString = toDecryptString;
            ASCIIEncoding ByteConverter = new ASCIIEncoding();
            System.Security.Cryptography.TripleDESCryptoServiceProvider DES = new
System.Security.Cryptography.TripleDESCryptoServiceProvider();
            byte[] key={0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08,0x09,0x0A,0x0B,0x0C,0x0D,0x0E,0x0F
            ,0x10 ,0x11,0x12,0x13,0x14,0x15,0x16,0x17,0x18};
            byte[] iv=  { 0x01, 0x02,0x03,0x04,0x05,0x06,0x07, 0x08};

            System.Security.Cryptography.ICryptoTransform desdecrypt =
DES.CreateDecryptor(key, iv);
            byte[] todecrypt = Convert.FromBase64String(retString);
            MemoryStream msdecrypt = new MemoryStream(todecrypt);
            System.Security.Cryptography.CryptoStream csdecrypt = new System.Security.Cryptography.CryptoStream(msdecrypt, desdecrypt,System.Security.Cryptography.CryptoStreamMode.Read);
            byte[] bytes = new byte[todecrypt.Length];
            msdecrypt.Read(bytes, 0, bytes.Length);
            retString = ByteConverter.GetString(bytes);
            return retString;
        }
    }
}
