namespace PririRa.GlobalResources.AnalysisAQ {
    /// <summary>
    ///   Messages of the AQ analysis steps.
    /// </summary>
    internal class AnalysisStepsAQ {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.AnalysisAQ.AnalysisStepsAQ", typeof(AnalysisStepsAQ).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string DispOrderIsNoText {
            get { return ResourceManager.GetString("DispOrderIsNoText", resourceCulture); }
        }
    }
}
