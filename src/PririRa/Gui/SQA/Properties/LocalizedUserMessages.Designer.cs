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

        /// <summary>
        ///   Looks up a localized string similar to Base-called sequence.
        /// </summary>
        internal static string BasecalledSequence
        {
            get { return ResourceManager.GetString("BasecalledSequence", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to An error occurred while generating the report.
        /// </summary>
        internal static string ExceptionWhileGeneratingReport
        {
            get { return ResourceManager.GetString("ExceptionWhileGeneratingReport", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Failed bases.
        /// </summary>
        internal static string FailedBases
        {
            get { return ResourceManager.GetString("FailedBases", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Method.
        /// </summary>
        internal static string Method
        {
            get { return ResourceManager.GetString("Method", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to No issues found.
        /// </summary>
        internal static string NoIssuesFound
        {
            get { return ResourceManager.GetString("NoIssuesFound", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Note.
        /// </summary>
        internal static string Note
        {
            get { return ResourceManager.GetString("Note", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Passed bases.
        /// </summary>
        internal static string PassedBases
        {
            get { return ResourceManager.GetString("PassedBases", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Possible issues.
        /// </summary>
        internal static string PossibleIssues
        {
            get { return ResourceManager.GetString("PossibleIssues", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quality list.
        /// </summary>
        internal static string QualityList
        {
            get { return ResourceManager.GetString("QualityList", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quality list symbols.
        /// </summary>
        internal static string QualityListSymbols
        {
            get { return ResourceManager.GetString("QualityListSymbols", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Legend.
        /// </summary>
        internal static string ReportLegend
        {
            get { return ResourceManager.GetString("ReportLegend", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The result has been edited.
        /// </summary>
        internal static string ResultHasBeenEdited
        {
            get { return ResourceManager.GetString("ResultHasBeenEdited", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The result has been edited.
        /// </summary>
        internal static string ResultHasBeenEdited2
        {
            get { return ResourceManager.GetString("ResultHasBeenEdited2", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Results.
        /// </summary>
        internal static string Results
        {
            get { return ResourceManager.GetString("Results", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to , .
        /// </summary>
        internal static string SHORT_WELL_SEPARATOR
        {
            get { return ResourceManager.GetString("SHORT_WELL_SEPARATOR", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The note could not be changed.
        /// </summary>
        internal static string SQAResultViewNoteXms
        {
            get { return ResourceManager.GetString("SQAResultViewNoteXms", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The name could not be changed.
        /// </summary>
        internal static string SQAResultViewRenameXms
        {
            get { return ResourceManager.GetString("SQAResultViewRenameXms", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sample.
        /// </summary>
        internal static string Sample
        {
            get { return ResourceManager.GetString("Sample", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sequence Quality Data.
        /// </summary>
        internal static string SequenceQualityData
        {
            get { return ResourceManager.GetString("SequenceQualityData", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string Type
        {
            get { return ResourceManager.GetString("Type", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Uncertain bases.
        /// </summary>
        internal static string UncertainBases
        {
            get { return ResourceManager.GetString("UncertainBases", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warnings are not calculated.
        /// </summary>
        internal static string WarningIsNotCalculated
        {
            get { return ResourceManager.GetString("WarningIsNotCalculated", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to The well was run with a locked assay.
        /// </summary>
        internal static string WellRunnedWithLockedAssay
        {
            get { return ResourceManager.GetString("WellRunnedWithLockedAssay", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to : .
        /// </summary>
        internal static string _Colon
        {
            get { return ResourceManager.GetString("_Colon", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to  Well .
        /// </summary>
        internal static string _Well_
        {
            get { return ResourceManager.GetString("_Well_", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Wells: .
        /// </summary>
        internal static string _Wells
        {
            get { return ResourceManager.GetString("_Wells", resourceCulture); }
        }
    }
}
