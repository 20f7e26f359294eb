namespace PririRa.Gui.Meth
{
    /// <summary>
    /// Justification texts of the code-analysis suppressions in the methylation overview.
    /// </summary>
    internal static class MagicStrings
    {
        internal const string ControlLibarayFalsePositiveMessage = "Control library false positive.";
        internal const string IgnoreDesignerCode = "Designer generated code.";
    }
}
