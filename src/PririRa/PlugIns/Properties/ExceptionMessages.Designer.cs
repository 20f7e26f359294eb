namespace PririRa.PlugIns.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class ExceptionMessages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ExceptionMessages() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.PlugIns.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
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

        public static string PlugInNotLoaded {
            get {
                return ResourceManager.GetString("PlugInNotLoaded", resourceCulture);
            }
        }

        public static string PlugInNotLoadedReason_WrongRequiredHostVersion {
            get {
                return ResourceManager.GetString("PlugInNotLoadedReason_WrongRequiredHostVersion", resourceCulture);
            }
        }

        public static string PlugInNotLoadedReason_InstalledMoreTimes {
            get {
                return ResourceManager.GetString("PlugInNotLoadedReason_InstalledMoreTimes", resourceCulture);
            }
        }

        public static string PluginLoadErrorHeadline {
            get {
                return ResourceManager.GetString("PluginLoadErrorHeadline", resourceCulture);
            }
        }
    }
}
