namespace PririRa.GlobalResources.General {
    /// <summary>
    ///   General texts: the key prefix of the message tables and the texts for missing messages.
    /// </summary>
    internal class GeneralStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.General.GeneralStrings", typeof(GeneralStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string MessageId {
            get { return ResourceManager.GetString("MessageId", resourceCulture); }
        }
        
        internal static string MessageNotFound {
            get { return ResourceManager.GetString("MessageNotFound", resourceCulture); }
        }
        
        internal static string NoInfoAvailable {
            get { return ResourceManager.GetString("NoInfoAvailable", resourceCulture); }
        }
    }
}
