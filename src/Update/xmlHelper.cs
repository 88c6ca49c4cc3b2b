/*
 * Reads and writes a logo version kept in a small XML file, as the name attribute of an
 * IconVersion element under the root. Both public methods go through LoadXML, which creates the
 * file with an empty IconVersionList root and a UTF-8 declaration when it does not exist, so even
 * a first read writes to disk. InitVersion returns the first match. SaveVersion replaces all the
 * root's children with one IconVersion, so repeated saves keep a single entry.
 */
using System.IO;
using System.Xml;

namespace Update
{
    internal class XMLHelper
    {
        /// <summary>
        /// 獲取Icon版本號
        /// </summary>
        /// <param name="path">影象檔案夾下的Version.xml</param>
        public static string InitVersion(string path)
        {
            XmlDocument xmldoc = LoadXML(path);

            foreach (XmlNode xn in xmldoc.DocumentElement.ChildNodes)
            {
                if (xn.Name == "IconVersion")
                {
                    // Throws if the element lacks a name attribute, because the indexer then
                    // returns null.
                    return xn.Attributes["name"].Value;
                }
            }

            return "";
        }



        public static void SaveVersion(string version, string path)
        {
            XmlDocument xmld = LoadXML(path);
            XmlNode root = xmld.DocumentElement;
            //刪除根節點下的子節點
            root.RemoveAll();

            XmlDocument doc = root.OwnerDocument;
            XmlNode versionNode = doc.CreateNode(XmlNodeType.Element, "IconVersion", "");
            XmlAttribute nameAttr = doc.CreateAttribute("name");

            nameAttr.Value = version;

            versionNode.Attributes.Append(nameAttr);
            root.AppendChild(versionNode);

            xmld.Save(path);
        }

        private static XmlDocument LoadXML(string path)
        {
            XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops external DTDs and entities from being fetched during Load.
            xmldoc.XmlResolver = null;

            if (File.Exists(path) == false)
            {
                xmldoc.LoadXml("<IconVersionList></IconVersionList>");
                XmlNode root = xmldoc.DocumentElement;
                // The declaration is inserted before the root so it becomes the first node of the
                // saved file.
                xmldoc.InsertBefore(xmldoc.CreateXmlDeclaration("1.0", "utf-8", "yes"), root);

                xmldoc.Save(path);
            }
            else
            {
                xmldoc.Load(path);
            }

            return xmldoc;
        }
    }
}
