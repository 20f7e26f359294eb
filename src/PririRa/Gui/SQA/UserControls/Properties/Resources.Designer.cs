namespace PririRa.Gui.SQA.UserControls.Properties {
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
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.Gui.SQA.UserControls.Properties.Resources", typeof(Resources).Assembly);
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

        public static string priorFragmentBIsUnter {
            get {
                return ResourceManager.GetString("priorFragmentBIsUnter", resourceCulture);
            }
        }

        public static string numericControlVariableBFopensS {
            get {
                return ResourceManager.GetString("numericControlVariableBFopensS", resourceCulture);
            }
        }

        public static string assignedPositionWouldNot {
            get {
                return ResourceManager.GetString("assignedPositionWouldNot", resourceCulture);
            }
        }

        public static string whichNeedsTheseElements {
            get {
                return ResourceManager.GetString("whichNeedsTheseElements", resourceCulture);
            }
        }

        public static string priorChoosingTheOutput {
            get {
                return ResourceManager.GetString("priorChoosingTheOutput", resourceCulture);
            }
        }

        public static string optimalWillDescribeed {
            get {
                return ResourceManager.GetString("optimalWillDescribeed", resourceCulture);
            }
        }
    }
}
