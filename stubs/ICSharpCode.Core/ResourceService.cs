// Stand-in of ICSharpCode.Core's ResourceService: keeps the registered resources and looks keys up in them.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;

namespace ICSharpCode.Core
{
    public static class ResourceService
    {
        private static readonly List<ResourceManager> m_Strings = new List<ResourceManager>();
        private static readonly List<ResourceManager> m_Images = new List<ResourceManager>();

        public static void RegisterStrings(string baseResourceName, Assembly assembly)
        {
            m_Strings.Add(new ResourceManager(baseResourceName, assembly));
        }

        public static void RegisterImages(string baseResourceName, Assembly assembly)
        {
            RegisterImages(new ResourceManager(baseResourceName, assembly));
        }

        /// <summary>
        /// Images of the host program.
        /// </summary>
        public static void RegisterImages(ResourceManager images)
        {
            m_Images.Add(images);
        }

        /// <summary>
        /// The text of the key, or the key itself when no resource holds it.
        /// </summary>
        public static string GetString(string name)
        {
            return Find(m_Strings, name) as string ?? name;
        }

        public static Bitmap GetBitmap(string name)
        {
            return Find(m_Images, name) as Bitmap;
        }

        public static Icon GetIcon(string name)
        {
            return Find(m_Images, name) as Icon;
        }

        /// <summary>
        /// The object of the key in the first resource that holds it.
        /// </summary>
        private static object Find(List<ResourceManager> resources, string name)
        {
            foreach (ResourceManager resource in resources)
            {
                object value = resource.GetObject(name);
                if (value != null)
                {
                    return value;
                }
            }
            return null;
        }
    }
}
