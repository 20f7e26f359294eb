namespace PririRa.GlobalResources.AnalysisMeth {
    /// <summary>
    ///   Messages of the exceptions the methylation analysis steps throw.
    /// </summary>
    internal class AnalysisExceptionsMeth {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.AnalysisMeth.AnalysisExceptionsMeth", typeof(AnalysisExceptionsMeth).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string DirectionUnknown {
            get { return ResourceManager.GetString("DirectionUnknown", resourceCulture); }
        }
        
        internal static string WrongParamToDispOrder {
            get { return ResourceManager.GetString("WrongParamToDispOrder", resourceCulture); }
        }
    }
}
