namespace PririRa.PlugIns
{
    /// <summary>
    /// File extensions (without the dot) of the plug-in files PlugInServices looks for.
    /// </summary>
    public static class PlugInUtils
    {
        public const string PlugInExtension = "dll";
        public const string PlugInReportExtension = "dll";
    }
}
