namespace PririRa.GlobalResources.Shared {
    /// <summary>
    ///   Pieces of text shared by several messages.
    /// </summary>
    internal class SharedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.Shared.SharedStrings", typeof(SharedStrings).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string In {
            get { return ResourceManager.GetString("In", resourceCulture); }
        }
        
        internal static string InAre {
            get { return ResourceManager.GetString("InAre", resourceCulture); }
        }
        
        internal static string CharacterExchangedWith {
            get { return ResourceManager.GetString("CharacterExchangedWith", resourceCulture); }
        }
        
        internal static string ObjectDescriptionDash {
            get { return ResourceManager.GetString("ObjectDescriptionDash", resourceCulture); }
        }
        
        internal static string ObjectDescriptionDushStop {
            get { return ResourceManager.GetString("ObjectDescriptionDushStop", resourceCulture); }
        }
    }
}
