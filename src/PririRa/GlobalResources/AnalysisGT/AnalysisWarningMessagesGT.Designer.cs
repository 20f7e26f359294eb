namespace PririRa.GlobalResources.AnalysisGT {
    /// <summary>
    ///   The messages of the GT analysis warnings, keyed "ID" + warning number, read by WarningMessageServices.
    /// </summary>
    internal class AnalysisWarningMessagesGT {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.AnalysisGT.AnalysisWarningMessagesGT", typeof(AnalysisWarningMessagesGT).Assembly);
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
