namespace PririRa.Gui.SQA
{
    /// <summary>
    /// Change-log texts the SQA entry controller writes when a well setup is saved.
    /// </summary>
    internal static class Language
    {
        internal const string Strings_WellAnalysis_Setup = "Well analysis setup";
        internal const string Strings_APeakReductionFactor_Label = "A-peak reduction factor";
        internal const string Strings_RLUCutOffCheckValue_Label = "RLU cut-off check value";
        internal const string Strings_RLUCutOffFailedValue_Label = "RLU cut-off failed value";
        internal const string Strings_FollowingNonIncoporatedDispensation_Label = "Following non-incorporated dispensation";
        internal const string Strings_QualityControlWindow_Label = "Quality control window";
        internal const string Strings_Plus1EvaluationOption_Label = "+1 evaluation";
        internal const string Strings_Minus1EvaluationOption_Label = "-1 evaluation";
        internal const string Strings_HomopolymerReportOption_Label = "Homopolymer report";
        internal const string Strings_WellAnalysisSetup_DispensationOrder_Title = "Well analysis setup dispensation order";
        internal const string Strings_DispensationOrder_ChangeLog_WellSetup = "Dispensation order";
        internal const string Strings_ChangeLog_Locked = "Locked";
        internal const string Strings_ChangeLog_Unlocked = "Unlocked";
    }

    /// <summary>
    /// Short texts of the base-called sequence panel.
    /// </summary>
    internal static class Strings
    {
        /// <summary>Prefix of the tool tip that counts the marked bases.</summary>
        internal const string Num = "Number of bases: ";
    }
}
