/*
 * Holds the setup values that one CpG well analysis needs and exposes them through
 * ICpGWellAnalysisSetupParameters. The constructor copies every argument into a property. The
 * three Get methods at the end return the S2A, AnalyzePolymorphism and DispensationOrder
 * properties unchanged, so reading through the interface methods and reading the properties give
 * the same values. No value is checked or converted on the way in.
 */
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;

namespace Sellezo.PyroSmart.Gui.CpG
{
    public class CpGAssaySetupValues : ICpGWellAnalysisSetupParameters
    {
        #region CONSTRUCTOR

        // Parameters for CpG Analysis
        public CpGAssaySetupValues(
            // The Analysis Setup values:
             decimal aPeakReductionFactor,
             decimal rluCutOffCheckValue,
             decimal rluCutOffFailedValue,
             decimal[] nonSpecificSignalSubtraction,
             bool[] referencePeaks,
             StringencyValue sumStringencyLevel,
             StringencyValue patternStringencyLevel,
             decimal bisulfiteTreatmentControlCheckLevel,
             decimal bisulfiteTreatmentControlFailedLevel,
            // Variable specific data:
             string sequenceBeforeBisulfiteTreatment,
             int[]  analyzePolymorphism,
             string s2a,
             string dispensationOrder)
        {
            // Values are assigned exactly as passed, so nothing here requires the check level to
            // lie on either side of the failed level, or the arrays to be non-null or of matching
            // length.
            APeakReductionFactor = aPeakReductionFactor;
            RLUCutOffCheckValue = rluCutOffCheckValue;
            RLUCutOffFailedValue = rluCutOffFailedValue;
            // Arrays are reference types, so these properties keep the caller's own arrays.
            // Changing an element in the caller's array later changes what this object reports.
            NonSpecificSignalSubtraction = nonSpecificSignalSubtraction;
            ReferencePeaks = referencePeaks;
            CpGSumDistanceStringencyValue = sumStringencyLevel;
            CpGPatternDistanceStringencyValue = patternStringencyLevel;
            BisulfiteTreatmentControlCheckLevel = bisulfiteTreatmentControlCheckLevel;
            BisulfiteTreatmentControlFailedLevel = bisulfiteTreatmentControlFailedLevel;

            SequenceBeforeBisulfiteTreatment = sequenceBeforeBisulfiteTreatment;
            // AnalyzePolymorphism has a private setter, so within this class the constructor is
            // the only place it is assigned. All other properties can be replaced after
            // construction.
            AnalyzePolymorphism = analyzePolymorphism;
            S2A = s2a;
            DispensationOrder = dispensationOrder;
        }
        #endregion CONSTRUCTOR

        #region WellAnalysisSetupParameters Members

        public decimal APeakReductionFactor { get; set; }

        public decimal RLUCutOffCheckValue { get; set; }

        public decimal RLUCutOffFailedValue { get; set; }

        public decimal[] NonSpecificSignalSubtraction { get; set; }

        public bool[] ReferencePeaks { get; set; }

        #endregion WellAnalysisSetupParameters Members

        #region PolymorphismWellAnalysisSetupParameters Members

        public StringencyValue CpGSumDistanceStringencyValue { get; set; }
        public StringencyValue CpGPatternDistanceStringencyValue { get; set; }
        public decimal BisulfiteTreatmentControlCheckLevel { get; set; }
        public decimal BisulfiteTreatmentControlFailedLevel { get; set; }

        #endregion PolymorphismWellAnalysisSetupParameters Members

        #region IPolymorphismWellAnalysisSetupParameters Members

        public string SequenceBeforeBisulfiteTreatment { get; set; }
        /// <summary>
        /// Analyze Polymorphism Values, one entry for each variable position to analyze, determined during AssaySetup
        /// </summary>
        public int[] AnalyzePolymorphism { get; private set; }
        #endregion IPolymorphismWellAnalysisSetupParameters Members

        #region IWellAnalysisSetupParameters Members

        public string S2A { get; set; }

        public string DispensationOrder { get; set; }

        #endregion IWellAnalysisSetupParameters Members

        #region ICpGWellAnalysisSetupParameters Members

        public string GetS2A()
        {
            return this.S2A;
        }

        /// <summary>
        /// Returns the stored array, not a copy, so a caller that edits its elements edits this
        /// object's setup.
        /// </summary>
        public int[] GetAnalyzePolymorphisms()
        {
            return this.AnalyzePolymorphism;
        }

        public string GetDispOrder()
        {
            return this.DispensationOrder;
        }
        #endregion ICpGWellAnalysisSetupParameters Members
    }
}
