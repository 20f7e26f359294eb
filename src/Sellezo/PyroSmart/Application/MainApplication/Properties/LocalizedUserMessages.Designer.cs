namespace Sellezo.PyroSmart.MainApplication.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class LocalizedUserMessages {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal LocalizedUserMessages() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Sellezo.PyroSmart.MainApplication.Properties.LocalizedUserMessages", typeof(LocalizedUserMessages).Assembly);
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

        public static string MoreThanOneVersionIsInstalled {
            get {
                return ResourceManager.GetString("MoreThanOneVersionIsInstalled", resourceCulture);
            }
        }

        public static string FailedToOpenFileMessage {
            get {
                return ResourceManager.GetString("FailedToOpenFileMessage", resourceCulture);
            }
        }

        public static string NoNameIsSpecifiedPlaceHolder {
            get {
                return ResourceManager.GetString("NoNameIsSpecifiedPlaceHolder", resourceCulture);
            }
        }

        public static string NoValidLicenseInDatFile {
            get {
                return ResourceManager.GetString("NoValidLicenseInDatFile", resourceCulture);
            }
        }

        public static string UnableToFindValidLicense {
            get {
                return ResourceManager.GetString("UnableToFindValidLicense", resourceCulture);
            }
        }
    }
}
