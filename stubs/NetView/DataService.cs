// Plain stand-in of the host's server behind DataService.Proxy: answers the update protocol messages
// in-process from UpdateServer.xml in the host's data directory.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ICSharpCode.Core;

namespace TORTAVIA.NetView.Proxy
{
    public static class DataService
    {
        private static readonly DataProxy m_Proxy = new DataProxy();

        public static DataProxy Proxy
        {
            get { return m_Proxy; }
        }
    }

    public class DataProxy
    {
        private const int NoSuchVersion = 1;

        /// <summary>
        /// The versions (Version elements) and the logo record (Logo element, edited by hand).
        /// </summary>
        private static string DataFile
        {
            get { return Path.Combine(PropertyService.DataDirectory, "UpdateServer.xml"); }
        }

        public string GetErrorMessage(int errorCode)
        {
            switch (errorCode)
            {
                case NoSuchVersion:
                    return "版本信息不存在";
                default:
                    return "未知错误 " + errorCode;
            }
        }

        public DataSet ProcessToDataSet(string xml)
        {
            XElement message = XElement.Parse(xml);
            XElement request = message.Elements().First();
            XElement data = File.Exists(DataFile) ? XElement.Load(DataFile) : new XElement("UpdateServer");
            DataSet result = new DataSet("Result");
            switch ((int)message.Attribute("id"))
            {
                case 55119:
                    QueryVersions(data, request, result);
                    break;
                case 55121:
                    FindVersion(data, request).Remove();
                    data.Add(new XElement("Version", request.Attributes()));
                    data.Save(DataFile);
                    AddRow(result, "IE_RESULT", "ErrorCode", 0);
                    break;
                case 55123:
                    XElement[] found = FindVersion(data, request).ToArray();
                    if (found.Length > 0)
                    {
                        found.Remove();
                        data.Save(DataFile);
                    }
                    AddRow(result, "IE_RESULT", "ErrorCode", found.Length > 0 ? 0 : NoSuchVersion);
                    break;
                case 55705:
                    XElement logo = data.Element("Logo") ?? new XElement("Logo");
                    string version = (string)logo.Attribute("logo_version");
                    AddRow(result, "ENTERPRISE_NAME_LOGO_UPDATE",
                        "update_result", version != null && version != (string)request.Attribute("logo_version") ? 1 : 0,
                        "logo_file_name", (string)logo.Attribute("logo_file_name"),
                        "logo_version", version);
                    break;
            }
            return result;
        }

        /// <summary>
        /// The versions of the client type, newest first; with is_update=1 the newest only.
        /// </summary>
        private static void QueryVersions(XElement data, XElement request, DataSet result)
        {
            AddRow(result, "IE_RESULT", "ErrorCode", 0);
            var versions = data.Elements("Version")
                .Where(v => (string)v.Attribute("client_type") == (string)request.Attribute("client_type"))
                .OrderByDescending(v => ParseVersion((string)v.Attribute("version")));
            foreach (XElement v in versions.Take((string)request.Attribute("is_update") == "1" ? 1 : int.MaxValue))
            {
                AddRow(result, "IE_D_UPDATE_VERSION_QUERY_RES",
                    "client_type", (string)v.Attribute("client_type"),
                    "version_info", (string)v.Attribute("version"),
                    "download_link", (string)v.Attribute("download_link"),
                    "is_force_update", (string)v.Attribute("is_force_update"),
                    "description", (string)v.Attribute("description"),
                    "size", (string)v.Attribute("size"));
            }
        }

        private static IEnumerable<XElement> FindVersion(XElement data, XElement request)
        {
            return data.Elements("Version").Where(v =>
                (string)v.Attribute("client_type") == (string)request.Attribute("client_type")
                && (string)v.Attribute("version") == (string)request.Attribute("version"));
        }

        private static Version ParseVersion(string version)
        {
            Version parsed;
            return Version.TryParse(version, out parsed) ? parsed : new Version();
        }

        /// <summary>
        /// Adds a row of column names and values to the table, making both as needed.
        /// </summary>
        private static void AddRow(DataSet result, string tableName, params object[] namesAndValues)
        {
            DataTable table = result.Tables[tableName] ?? result.Tables.Add(tableName);
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                if (!table.Columns.Contains((string)namesAndValues[i]))
                {
                    table.Columns.Add((string)namesAndValues[i]);
                }
            }
            DataRow row = table.NewRow();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                row[(string)namesAndValues[i]] = namesAndValues[i + 1] ?? DBNull.Value;
            }
            table.Rows.Add(row);
        }
    }
}
