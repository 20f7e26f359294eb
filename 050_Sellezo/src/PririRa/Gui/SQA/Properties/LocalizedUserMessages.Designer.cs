namespace PririRa.Gui.SQA.Properties
{
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LocalizedUserMessages
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedUserMessages()
        {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PyroMark.Gui.SQA.Properties.LocalizedUserMessages", typeof(LocalizedUserMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen unter Verwendung dieser stark typisierten Ressourcenklasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt wie Generally, it is required to re-evaluate quality plugin settings for replicates if you have modified sample information for the analysis of polymorphisms. Do you want to proceed and modify sample information for the analysis of polymorphisms?.
        /// </summary>
        internal static string AnalysisParametersChanged {
            get {
                return ResourceManager.GetString("AnalysisParametersChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt wie The SNP base to be analyzed must not be dispensed three times .. Do you want to turn off the check?.
        /// </summary>
        internal static string KnownBasesWillBeRemoved {
            get {
                return ResourceManager.GetString("KnownBasesWillBeRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt wie No valid instrument setup for PyroMark Instrument(s) &apos;{0}&apos; available..
        /// </summary>
        internal static string NoValidSetupToTransfer {
            get {
                return ResourceManager.GetString("NoValidSetupToTransfer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt wie Histogram data.
        /// </summary>
        internal static string SQAHistogramData {
            get {
                return ResourceManager.GetString("SQAHistogramData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt wie The dispensation order does not fulfill requirements for SNP analysis. To perform analysis, please apply a setup with AT/AC for SNP dispensations.
        ///Do you want to proceed with the current setup and disable SQA analysis?.
        /// </summary>
        internal static string SQAIncompleteDispensationOrder {
            get {
                return ResourceManager.GetString("SQAIncompleteDispensationOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt wie Polished and unpolished Pyrogram.
        /// </summary>
        internal static string SQAPyrogramTitle {
            get {
                return ResourceManager.GetString("SQAPyrogramTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt wie Sequence is not compatible with DispensationOrder..
        /// </summary>
        internal static string SQAReportHelper_CheckBaseCalledSequenceAndQualityList_BasecalledSequence_NotCompatible {
            get {
                return ResourceManager.GetString("SQAReportHelper_CheckBaseCalledSequenceAndQualityList_BasecalledSequence_NotCom" +
                        "patible", resourceCulture);
            }
        }
    }
}
