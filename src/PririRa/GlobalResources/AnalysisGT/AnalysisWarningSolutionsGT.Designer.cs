namespace PririRa.GlobalResources.AnalysisGT {
    /// <summary>
    ///   The solutions of the GT analysis warnings, keyed "ID" + warning number, read by WarningMessageServices.
    /// </summary>
    internal class AnalysisWarningSolutionsGT {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.AnalysisGT.AnalysisWarningSolutionsGT", typeof(AnalysisWarningSolutionsGT).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
    }
}
