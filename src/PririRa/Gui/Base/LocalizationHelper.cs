using PririRa.Gui.Base.Properties;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Report and log texts looked up by (area, group, name); they stand in LocalizedUserMessages as
    /// "area_group_name".
    /// </summary>
    public static class LocalizationHelper
    {
        public static string GetString(string area, string group, string name)
        {
            return LocalizedUserMessages.ResourceManager.GetString(area + "_" + group + "_" + name, LocalizedUserMessages.Culture);
        }
    }

    /// <summary>
    /// Texts of the change log (audit trail) entries the analysis views write.
    /// </summary>
    public static class AuditTrailLocalizer
    {
        public static string AssayParametersChanged
        {
            get { return LocalizationHelper.GetString("AuditTrail", "ChangeLog", "AssayParametersChanged"); }
        }

        public static string MethodChanged
        {
            get { return LocalizationHelper.GetString("AuditTrail", "ChangeLog", "MethodChanged"); }
        }

        public static string MethodRegionChanged
        {
            get { return LocalizationHelper.GetString("AuditTrail", "ChangeLog", "MethodRegionChanged"); }
        }

        public static string MethodRegionSummaryChanged
        {
            get { return LocalizationHelper.GetString("AuditTrail", "ChangeLog", "MethodRegionSummaryChanged"); }
        }
    }
    /// <summary>
    /// Texts of the assay setup storage (saving an assay setup to a file).
    /// </summary>
    public static class AssaySetupStorageUserMessages
    {
        public static string SetupLabel
        {
            get { return LocalizationHelper.GetString("AssaySetupStorage", "SaveDialog", "SetupLabel"); }
        }
    }

    /// <summary>
    /// Messages of errors the analysis setup view reports.
    /// </summary>
    public static class AppExceptionMessages
    {
        public static string UnableToSaveAssaySetup
        {
            get { return LocalizationHelper.GetString("AppException", "AnalysisSetup", "UnableToSaveAssaySetup"); }
        }

        public static string UnableToShowReferencePeaks
        {
            get { return LocalizationHelper.GetString("AppException", "AnalysisSetup", "UnableToShowReferencePeaks"); }
        }
    }
}
