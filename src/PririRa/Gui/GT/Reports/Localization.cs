/*
 * Holds the GT result report's headings and cell texts as fixed English constants rather than
 * resource lookups, so they do not change with the culture.
 */
namespace PririRa.Gui.GT.Reports
{
    /// <summary>
    /// Column headings and cell texts of the GT analysis result report.
    /// </summary>
    internal static class Localization
    {
        internal const string SampleTag = "Well";
        internal const string PositionControllerId = "Sample ID";
        internal const string PositionNoteHeading = "Sample Note";
        internal const string AnalysisVersionHeader = "Analysis Version";
        internal const string AnalysisVersionSeparator = ".";
        internal const string DetectedDispensationHeader = "Assay";
        internal const string DISP_LIST_SETTING_UITP_DISP_COL_NAME_1 = "SNP Name";
        internal const string DetectedPattern = "Genotype";
        internal const string IsEditedBy = "Quality Edited";
        internal const string SetupChangedTag = "Assay Setup Changed";
        internal const string ToMatchReference = "Alleles";
        /// <summary>
        /// These two texts stand for true and false in the report's yes/no cells.
        /// </summary>
        internal const string True = "Yes";
        internal const string False = "No";
    }
}
