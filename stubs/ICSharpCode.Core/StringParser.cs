// Stand-in of ICSharpCode.Core's StringParser: expands ${res:key} with the resource's text.
using System.Text.RegularExpressions;

namespace ICSharpCode.Core
{
    public static class StringParser
    {
        public static string Parse(string input)
        {
            return Regex.Replace(input, @"\$\{res:([^}]+)\}", m => ResourceService.GetString(m.Groups[1].Value));
        }
    }
}
