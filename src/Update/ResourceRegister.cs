/*
 * Registers this assembly's string and image resource tables with ResourceService and sets a
 * public flag. Each command's static constructor checks that flag before calling.
 */
using ICSharpCode.Core;

namespace Update
{
    public class ResourceRegister
    {
        public static bool IsResourceRegistered = false;

        public static void RegisterResource()
        {
            // 資源檔
            ResourceService.RegisterStrings("Update.StringResources", typeof(ResourceRegister).Assembly);
            ResourceService.RegisterImages("Update.BitmapResources", typeof(ResourceRegister).Assembly);

            IsResourceRegistered = true;
        }
    }
}
