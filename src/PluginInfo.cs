/*
 * Holds the name, identifier and version that Plugin registers under.
 */
namespace H3VRMod
{
    internal static class PluginInfo
    {
        internal const string NAME = "md5r";
        internal const string GUID = "dll.zalrivex.md5r";
        internal const string VERSION = "1.0.0";
    }
}
