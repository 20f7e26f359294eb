namespace PririRa.GlobalResources.AnalysisMeth {
    /// <summary>
    ///   The solutions of the Meth analysis warnings, keyed "ID" + warning number, read by WarningMessageServices.
    /// </summary>
    internal class AnalysisWarningSolutionsMeth {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.AnalysisMeth.AnalysisWarningSolutionsMeth", typeof(AnalysisWarningSolutionsMeth).Assembly);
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
