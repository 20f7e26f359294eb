namespace PririRa.Utils.Properties {
    /// <summary>
    ///   Messages shown to the user about the installation of the program.
    /// </summary>
    internal class LocalizedUserMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.Utils.Properties.LocalizedUserMessages", typeof(LocalizedUserMessages).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static string CouldNotFindUpgradeCode {
            get { return ResourceManager.GetString("CouldNotFindUpgradeCode"); }
        }
        
        internal static string FoundMoreThanOneMatchToUpgradeCode {
            get { return ResourceManager.GetString("FoundMoreThanOneMatchToUpgradeCode"); }
        }
    }
}
