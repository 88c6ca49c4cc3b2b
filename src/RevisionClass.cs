// Version : 3.72.001.0517

internal static class RevisionClass
{
    public const string Major = "3";
    public const string Minor = "72";
    public const string Build = "001";
    public const string Revision = "0517";
    /// <summary>
    /// MainVersion and FullVersion repeat the parts above joined with dots, so changing one part
    /// means editing these by hand.
    /// </summary>
    public const string MainVersion = "3.72";
    public const string FullVersion = "3.72.001.0517";
}
