namespace PririRa.GlobalResources.Analysis {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AnalysisWarningDescriptions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AnalysisWarningDescriptions() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PririRa.GlobalResources.Analysis.AnalysisWarningDescriptions", typeof(AnalysisWarningDescriptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ID1000 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1000", resourceCulture);
            }
        }
        
        internal static string ID1001 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1001", resourceCulture);
            }
        }
        
        internal static string ID1002 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1002", resourceCulture);
            }
        }
        
        internal static string ID1003 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1003", resourceCulture);
            }
        }
        
        internal static string ID1004 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1004", resourceCulture);
            }
        }
        
        internal static string ID1005 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1005", resourceCulture);
            }
        }
        
        internal static string ID1006 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1006", resourceCulture);
            }
        }
        
        internal static string ID1007 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1007", resourceCulture);
            }
        }
        
        internal static string ID1008 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1008", resourceCulture);
            }
        }
        
        internal static string ID1009 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1009", resourceCulture);
            }
        }
        
        internal static string ID1010 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1010", resourceCulture);
            }
        }
        
        internal static string ID1014 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1014", resourceCulture);
            }
        }
        
        internal static string ID1015 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1015", resourceCulture);
            }
        }
        
        internal static string ID1016 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1016", resourceCulture);
            }
        }
        
        internal static string ID1018 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1018", resourceCulture);
            }
        }
        
        internal static string ID1019 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1019", resourceCulture);
            }
        }
        
        internal static string ID1020 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1020", resourceCulture);
            }
        }
        
        internal static string ID1021 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1021", resourceCulture);
            }
        }
        
        internal static string ID1022 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1022", resourceCulture);
            }
        }
        
        internal static string ID1023 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1023", resourceCulture);
            }
        }
        
        internal static string ID1024 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1024", resourceCulture);
            }
        }
        
        internal static string ID1025 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1025", resourceCulture);
            }
        }
        
        internal static string ID1026 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1026", resourceCulture);
            }
        }
        
        internal static string ID1027 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1027", resourceCulture);
            }
        }
        
        internal static string ID1028 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1028", resourceCulture);
            }
        }
        
        internal static string ID1029 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1029", resourceCulture);
            }
        }
        
        internal static string ID1031 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1031", resourceCulture);
            }
        }
        
        internal static string ID1033 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1033", resourceCulture);
            }
        }
        
        internal static string ID1034 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1034", resourceCulture);
            }
        }
        
        internal static string ID1035 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1035", resourceCulture);
            }
        }
        
        internal static string ID1036 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1036", resourceCulture);
            }
        }
        
        internal static string ID1037 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1037", resourceCulture);
            }
        }
        
        internal static string ID1038 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1038", resourceCulture);
            }
        }
        
        internal static string ID1039 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1039", resourceCulture);
            }
        }
        
        internal static string ID1040 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1040", resourceCulture);
            }
        }
        
        internal static string ID1044 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1044", resourceCulture);
            }
        }
        
        internal static string ID1045 {
            get {
                return ResourceManager.GetString("AnalysisWarningDescriptions.ID1045", resourceCulture);
            }
        }
    }
}
