// Stand-in of ICSharpCode.Core's PropertyService: the host's folders and its properties, kept in a file.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ICSharpCode.Core
{
    public static class PropertyService
    {
        private static readonly Dictionary<string, string> m_Properties = new Dictionary<string, string>();
        private static string m_ConfigDirectory;
        private static string m_DataDirectory;

        public static string DataDirectory
        {
            get { return m_DataDirectory; }
        }

        private static string PropertiesFile
        {
            get { return Path.Combine(m_ConfigDirectory, "NetViewProperties.xml"); }
        }

        /// <summary>
        /// Sets the folders and reads the properties saved in the config folder.
        /// </summary>
        public static void InitializeService(string configDirectory, string dataDirectory)
        {
            m_ConfigDirectory = configDirectory;
            m_DataDirectory = dataDirectory;
            m_Properties.Clear();
            if (File.Exists(PropertiesFile))
            {
                foreach (XElement property in XDocument.Load(PropertiesFile).Root.Elements())
                {
                    m_Properties[(string)property.Attribute("key")] = (string)property.Attribute("value");
                }
            }
        }

        public static T Get<T>(string key, T defaultValue)
        {
            string value;
            if (!m_Properties.TryGetValue(key, out value))
            {
                return defaultValue;
            }
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
        }

        public static void Set<T>(string key, T value)
        {
            m_Properties[key] = TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(value);
        }

        public static void Save()
        {
            new XElement("Properties", m_Properties.Select(p => new XElement("Property",
                new XAttribute("key", p.Key), new XAttribute("value", p.Value)))).Save(PropertiesFile);
        }
    }
}
