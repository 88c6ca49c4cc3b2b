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
            foreach (ResourceManager strings in m_Strings)
            {
                string value = strings.GetString(name);
                if (value != null)
                {
                    return value;
                }
            }
            return name;
        }

        public static Bitmap GetBitmap(string name)
        {
            return GetImage(name) as Bitmap;
        }

        public static Icon GetIcon(string name)
        {
            return GetImage(name) as Icon;
        }

        private static object GetImage(string name)
        {
            foreach (ResourceManager images in m_Images)
            {
                object image = images.GetObject(name);
                if (image != null)
                {
                    return image;
                }
            }
            return null;
        }
    }
}
