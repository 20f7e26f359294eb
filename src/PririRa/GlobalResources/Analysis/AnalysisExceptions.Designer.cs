namespace PririRa.GlobalResources.Analysis {
    /// <summary>
    ///   Messages of the exceptions the analysis structures and steps throw.
    /// </summary>
    internal class AnalysisExceptions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PririRa.GlobalResources.Analysis.AnalysisExceptions", typeof(AnalysisExceptions).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string ActiveAlleleOutOfRange {
            get { return ResourceManager.GetString("ActiveAlleleOutOfRange", resourceCulture); }
        }
        
        internal static string CouldNotCreateSnp {
            get { return ResourceManager.GetString("CouldNotCreateSnp", resourceCulture); }
        }
        
        internal static string DispOrderLengthNotMatching {
            get { return ResourceManager.GetString("DispOrderLengthNotMatching", resourceCulture); }
        }
        
        internal static string ErrorCreatingTheoHist {
            get { return ResourceManager.GetString("ErrorCreatingTheoHist", resourceCulture); }
        }
        
        internal static string IllegalTypeInTheoHist {
            get { return ResourceManager.GetString("IllegalTypeInTheoHist", resourceCulture); }
        }
        
        internal static string InconsistantDataInCompScaleAndDropoff {
            get { return ResourceManager.GetString("InconsistantDataInCompScaleAndDropoff", resourceCulture); }
        }
        
        internal static string InconsistentCompressionFactors {
            get { return ResourceManager.GetString("InconsistentCompressionFactors", resourceCulture); }
        }
        
        internal static string InconsistentDataException {
            get { return ResourceManager.GetString("InconsistentDataException", resourceCulture); }
        }
        
        internal static string InconsistentDispOrderInTheoComb {
            get { return ResourceManager.GetString("InconsistentDispOrderInTheoComb", resourceCulture); }
        }
        
        internal static string InconsistentIndataToHistogram {
            get { return ResourceManager.GetString("InconsistentIndataToHistogram", resourceCulture); }
        }
        
        internal static string InconsistentInDataToTheoComb {
            get { return ResourceManager.GetString("InconsistentInDataToTheoComb", resourceCulture); }
        }
        
        internal static string InconsistentScaleFactors {
            get { return ResourceManager.GetString("InconsistentScaleFactors", resourceCulture); }
        }
        
        internal static string IndexOutOfRangeInSequence {
            get { return ResourceManager.GetString("IndexOutOfRangeInSequence", resourceCulture); }
        }
        
        internal static string IndexOutOfRangeInSequenceDispensation {
            get { return ResourceManager.GetString("IndexOutOfRangeInSequenceDispensation", resourceCulture); }
        }
        
        internal static string IndexOutOfRangeInSequenceIterator {
            get { return ResourceManager.GetString("IndexOutOfRangeInSequenceIterator", resourceCulture); }
        }
        
        internal static string IndexOutOfRangeInTheoHist {
            get { return ResourceManager.GetString("IndexOutOfRangeInTheoHist", resourceCulture); }
        }
        
        internal static string InvalidAlleleSum {
            get { return ResourceManager.GetString("InvalidAlleleSum", resourceCulture); }
        }
        
        internal static string InvalidNucleotide {
            get { return ResourceManager.GetString("InvalidNucleotide", resourceCulture); }
        }
        
        internal static string InvalidRegionPosition {
            get { return ResourceManager.GetString("InvalidRegionPosition", resourceCulture); }
        }
        
        internal static string InvalidSequence {
            get { return ResourceManager.GetString("InvalidSequence", resourceCulture); }
        }
        
        internal static string MatlabExceptionInAdjustPeaks {
            get { return ResourceManager.GetString("MatlabExceptionInAdjustPeaks", resourceCulture); }
        }
        
        internal static string MatlabExceptionInCalcQuality {
            get { return ResourceManager.GetString("MatlabExceptionInCalcQuality", resourceCulture); }
        }
        
        internal static string MatlabExceptionInCompScaleAndDropoff {
            get { return ResourceManager.GetString("MatlabExceptionInCompScaleAndDropoff", resourceCulture); }
        }
        
        internal static string MatlabExceptionInMeasureBaseline {
            get { return ResourceManager.GetString("MatlabExceptionInMeasureBaseline", resourceCulture); }
        }
        
        internal static string MatlabExceptionInPeakCharacterization {
            get { return ResourceManager.GetString("MatlabExceptionInPeakCharacterization", resourceCulture); }
        }
        
        internal static string MaximumNumberOfAllelesReached {
            get { return ResourceManager.GetString("MaximumNumberOfAllelesReached", resourceCulture); }
        }
        
        internal static string NegativeIncrementDecrementError {
            get { return ResourceManager.GetString("NegativeIncrementDecrementError", resourceCulture); }
        }
        
        internal static string NoTheoAltInRegion {
            get { return ResourceManager.GetString("NoTheoAltInRegion", resourceCulture); }
        }
        
        internal static string NotValidConstantRegion {
            get { return ResourceManager.GetString("NotValidConstantRegion", resourceCulture); }
        }
        
        internal static string NotValidVariableRegion {
            get { return ResourceManager.GetString("NotValidVariableRegion", resourceCulture); }
        }
        
        internal static string RepeatedPolyInSequence {
            get { return ResourceManager.GetString("RepeatedPolyInSequence", resourceCulture); }
        }
        
        internal static string RepeatedSlashInSequence {
            get { return ResourceManager.GetString("RepeatedSlashInSequence", resourceCulture); }
        }
        
        internal static string ScalePeakLengthNotMatching {
            get { return ResourceManager.GetString("ScalePeakLengthNotMatching", resourceCulture); }
        }
        
        internal static string SequenceIteratorDecrementError {
            get { return ResourceManager.GetString("SequenceIteratorDecrementError", resourceCulture); }
        }
        
        internal static string SequenceIteratorIncrementError {
            get { return ResourceManager.GetString("SequenceIteratorIncrementError", resourceCulture); }
        }
        
        internal static string UnrecogizedRegionType {
            get { return ResourceManager.GetString("UnrecogizedRegionType", resourceCulture); }
        }
        
        internal static string VariablePositionDesignationsDontMatch {
            get { return ResourceManager.GetString("VariablePositionDesignationsDontMatch", resourceCulture); }
        }
    }
}
