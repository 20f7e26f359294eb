namespace PririRa.Gui.Meth.Reports {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.Gui.Meth.Reports.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ANALYSIS_SETUP {
            get {
                return ResourceManager.GetString("ANALYSIS_SETUP", resourceCulture);
            }
        }

        public static string ANALYSIS_VERSION_NUMBER {
            get {
                return ResourceManager.GetString("ANALYSIS_VERSION_NUMBER", resourceCulture);
            }
        }

        public static string AllWellsUsedInAnalysisAreEmpty {
            get {
                return ResourceManager.GetString("AllWellsUsedInAnalysisAreEmpty", resourceCulture);
            }
        }

        public static string AndWithoutBadForBad {
            get {
                return ResourceManager.GetString("AndWithoutBadForBad", resourceCulture);
            }
        }

        public static string AndWithoutNotBriefForUnbrief {
            get {
                return ResourceManager.GetString("AndWithoutNotBriefForUnbrief", resourceCulture);
            }
        }

        public static string BoxShowsMedian {
            get {
                return ResourceManager.GetString("BoxShowsMedian", resourceCulture);
            }
        }

        public static string CPG {
            get {
                return ResourceManager.GetString("CPG", resourceCulture);
            }
        }

        public static string CPG_NAME {
            get {
                return ResourceManager.GetString("CPG_NAME", resourceCulture);
            }
        }

        public static string GroupByTabAndMeasurementName {
            get {
                return ResourceManager.GetString("GroupByTabAndMeasurementName", resourceCulture);
            }
        }

        public static string GroupedBy {
            get {
                return ResourceManager.GetString("GroupedBy", resourceCulture);
            }
        }

        public static string ImpossibleToCreateStatisticsReportDifferentMethsiteNames {
            get {
                return ResourceManager.GetString("ImpossibleToCreateStatisticsReportDifferentMethsiteNames", resourceCulture);
            }
        }

        public static string ImpossibleToCreateStatisticsReportDifferentMethsites {
            get {
                return ResourceManager.GetString("ImpossibleToCreateStatisticsReportDifferentMethsites", resourceCulture);
            }
        }

        public static string ImpossibleToCreateStatisticsReportDifferentS2A {
            get {
                return ResourceManager.GetString("ImpossibleToCreateStatisticsReportDifferentS2A", resourceCulture);
            }
        }

        public static string InconsistentSequenceType {
            get {
                return ResourceManager.GetString("InconsistentSequenceType", resourceCulture);
            }
        }

        public static string METH {
            get {
                return ResourceManager.GetString("METH", resourceCulture);
            }
        }

        public static string METH_ORIGINAL_QUALITY {
            get {
                return ResourceManager.GetString("METH_ORIGINAL_QUALITY", resourceCulture);
            }
        }

        public static string METH_QUALITY {
            get {
                return ResourceManager.GetString("METH_QUALITY", resourceCulture);
            }
        }

        public static string METH_WARNING {
            get {
                return ResourceManager.GetString("METH_WARNING", resourceCulture);
            }
        }

        public static string Max {
            get {
                return ResourceManager.GetString("Max", resourceCulture);
            }
        }

        public static string Median {
            get {
                return ResourceManager.GetString("Median", resourceCulture);
            }
        }

        public static string Min {
            get {
                return ResourceManager.GetString("Min", resourceCulture);
            }
        }

        public static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }

        public static string NoAnalysisResultsAvailable {
            get {
                return ResourceManager.GetString("NoAnalysisResultsAvailable", resourceCulture);
            }
        }

        public static string NrOfWells {
            get {
                return ResourceManager.GetString("NrOfWells", resourceCulture);
            }
        }

        public static string POSITION {
            get {
                return ResourceManager.GetString("POSITION", resourceCulture);
            }
        }

        public static string SAMPLE_NOTE {
            get {
                return ResourceManager.GetString("SAMPLE_NOTE", resourceCulture);
            }
        }

        public static string SETUP {
            get {
                return ResourceManager.GetString("SETUP", resourceCulture);
            }
        }

        public static string StandardDeviation {
            get {
                return ResourceManager.GetString("StandardDeviation", resourceCulture);
            }
        }

        public static string StatisticsEmpty {
            get {
                return ResourceManager.GetString("StatisticsEmpty", resourceCulture);
            }
        }

        public static string StatisticsPosition {
            get {
                return ResourceManager.GetString("StatisticsPosition", resourceCulture);
            }
        }

        public static string TOTAL_MAX {
            get {
                return ResourceManager.GetString("TOTAL_MAX", resourceCulture);
            }
        }

        public static string TOTAL_METH {
            get {
                return ResourceManager.GetString("TOTAL_METH", resourceCulture);
            }
        }

        public static string TOTAL_MIN {
            get {
                return ResourceManager.GetString("TOTAL_MIN", resourceCulture);
            }
        }

        public static string TOTAL_NR_CPGS {
            get {
                return ResourceManager.GetString("TOTAL_NR_CPGS", resourceCulture);
            }
        }

        public static string TOTAL_STD {
            get {
                return ResourceManager.GetString("TOTAL_STD", resourceCulture);
            }
        }

        public static string Tab {
            get {
                return ResourceManager.GetString("Tab", resourceCulture);
            }
        }

        public static string WELL_NOTE {
            get {
                return ResourceManager.GetString("WELL_NOTE", resourceCulture);
            }
        }

        public static string WellInfo {
            get {
                return ResourceManager.GetString("WellInfo", resourceCulture);
            }
        }

        public static string WithoutOKForOk {
            get {
                return ResourceManager.GetString("WithoutOKForOk", resourceCulture);
            }
        }

        public static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }

        public static string commaWithOneDigit {
            get {
                return ResourceManager.GetString("commaWithOneDigit", resourceCulture);
            }
        }

        public static string wellNumbersUsedWhenCalculatingMedian {
            get {
                return ResourceManager.GetString("wellNumbersUsedWhenCalculatingMedian", resourceCulture);
            }
        }
    }
}
