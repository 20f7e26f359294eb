/*
 * Stores the assay setup settings in one object that implements the GT well-analysis setup
 * parameters interface, so the settings can be handed to analysis code. The constructor fills
 * every field through its property setters, and each property and Get method only reads or writes
 * a backing field, with no checks or conversion. Arrays are kept by reference, so later changes to
 * a caller's array show up here.
 */
using PririRa.Utils;

namespace PririRa.Gui.GT
{
    /// <summary>
    /// Holds those values which the user sets in the Assay Setup form.
    /// </summary>
    public class GTAssaySetupValues : BusinessLayer.Analysis.GT.GT_1_0.IGTWellAnalysisSetupParameters
    {
        /// <summary>
        /// Backing fields for the public properties below; the constructor and the Get methods
        /// reach them only through those properties.
        /// </summary>
        private decimal aPeakReductionFactor;
        private decimal rluCutOffCheckValue;
        private decimal rluCutOffFailedValue;
        private decimal[] nonSpecificSignalSubtraction;
        private bool[] referencePeaks;
        private StringencyValue sNpSumDistanceStringencyValue;
        private StringencyValue genotypeStringencyValue;
        private string s2A;
        private string dispensationOrder;
        private int[] analyzePolymorphism;

        /// <summary>
        /// Arguments are stored as given with no validation, so null arrays or strings are accepted
        /// and fail only when a reader uses them. The parameter order differs from the field order:
        /// analyzePolymorphism comes before s2a and dispensationOrder, and sumStringencyLevel fills
        /// SNPSumDistanceStringencyValue.
        /// </summary>
        public GTAssaySetupValues(decimal aPeakReductionFactor, decimal rluCutOffCheckValue, decimal rluCutOffFailedValue, decimal[] nonSpecificSignalSubtraction, bool[] referencePeaks, StringencyValue sumStringencyLevel, StringencyValue genotypeStringencyLevel, int[] analyzePolymorphism, string s2a, string dispensationOrder)
        {
            APeakReductionFactor = aPeakReductionFactor;
            RLUCutOffCheckValue = rluCutOffCheckValue;
            RLUCutOffFailedValue = rluCutOffFailedValue;
            NonSpecificSignalSubtraction = nonSpecificSignalSubtraction;
            ReferencePeaks = referencePeaks;
            SNPSumDistanceStringencyValue = sumStringencyLevel;
            GenotypeStringencyValue = genotypeStringencyLevel;
            AnalyzePolymorphism = analyzePolymorphism;
            S2A = s2a;
            DispensationOrder = dispensationOrder;
        }

        public decimal APeakReductionFactor
        {
            get { return aPeakReductionFactor; }
            set { aPeakReductionFactor = value; }
        }

        public decimal RLUCutOffCheckValue
        {
            get { return rluCutOffCheckValue; }
            set { rluCutOffCheckValue = value; }
        }

        public decimal RLUCutOffFailedValue
        {
            get { return rluCutOffFailedValue; }
            set { rluCutOffFailedValue = value; }
        }

        /// <summary>
        /// The setter stores the array itself rather than a copy, so any code holding the same
        /// array shares its contents with this object.
        /// </summary>
        public decimal[] NonSpecificSignalSubtraction
        {
            get { return nonSpecificSignalSubtraction; }
            set { nonSpecificSignalSubtraction = value; }
        }

        public bool[] ReferencePeaks
        {
            get { return referencePeaks; }
            set { referencePeaks = value; }
        }

        public StringencyValue SNPSumDistanceStringencyValue
        {
            get { return sNpSumDistanceStringencyValue; }
            set { sNpSumDistanceStringencyValue = value; }
        }

        public StringencyValue GenotypeStringencyValue
        {
            get { return genotypeStringencyValue; }
            set { genotypeStringencyValue = value; }
        }

        public string S2A
        {
            get { return s2A; }
            set { s2A = value; }
        }

        public string DispensationOrder
        {
            get { return dispensationOrder; }
            set { dispensationOrder = value; }
        }

        public int[] AnalyzePolymorphism
        {
            get { return analyzePolymorphism; }
            set { analyzePolymorphism = value; }
        }

        /// <summary>
        /// Returns the same value as the S2A property; the three Get methods give method-style
        /// access to properties that are already public.
        /// </summary>
        public string GetS2A()
        {
            return S2A;
        }

        public int[] GetAnalyzePolymorphisms()
        {
            return AnalyzePolymorphism;
        }

        public string GetDispOrder()
        {
            return DispensationOrder;
        }
    }
}
