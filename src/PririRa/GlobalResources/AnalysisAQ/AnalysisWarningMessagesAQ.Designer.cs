namespace PririRa.GlobalResources.AnalysisAQ {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // To add or remove a member, edit your .ResX file then rerun ResGen
    // with the /str option, or rebuild your VS project.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class AnalysisWarningMessagesAQ {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AnalysisWarningMessagesAQ() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PririRa.GlobalResources.AnalysisAQ.AnalysisWarningMessagesAQ", typeof(AnalysisWarningMessagesAQ).Assembly);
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
        
        internal static string ID2000 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2000", resourceCulture);
            }
        }
        
        internal static string ID2001 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2001", resourceCulture);
            }
        }
        
        internal static string ID2002 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2002", resourceCulture);
            }
        }
        
        internal static string ID2003 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2003", resourceCulture);
            }
        }
        
        internal static string ID2004 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2004", resourceCulture);
            }
        }
        
        internal static string ID2005 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2005", resourceCulture);
            }
        }
        
        internal static string ID2006 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2006", resourceCulture);
            }
        }
        
        internal static string ID2007 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2007", resourceCulture);
            }
        }
        
        internal static string ID2008 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2008", resourceCulture);
            }
        }
        
        internal static string ID2009 {
            get {
                return ResourceManager.GetString("AnalysisWarningMessagesAQ.ID2009", resourceCulture);
            }
        }
    }
}
