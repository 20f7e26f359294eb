/*
 * Holds the settings for the SQA quality calculation, filled once from an
 * ISQACalculateQualityDefaultParameterProvider. The constructor passes the provider to the base
 * class and copies the SQA-specific switches, counts, limits and SFP lists. The substrate, width,
 * dispensation-error and missing-peak limits and KnownDispensations are not set there, so they
 * stay at 0 or null until a caller assigns them. The four SFP lists are private and are read only
 * through the public getters, which all use one shared lookup by multiplicity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.Properties;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    public class SQACalculateQualityParameters : CalculateQualityParameters
    {
        public SQACalculateQualityParameters(ISQACalculateQualityDefaultParameterProvider defaultValues)
            : base(defaultValues)
        {
            StrictHomopolymerScoring = defaultValues.HomopolymerWarningOn;
            WidePeaksWarningOn = defaultValues.WidePeaksWarningOn;
            SpuriousPeaksWarningOn = defaultValues.SpuriousPeaksWarningOn;
            DispErrorWarningOn = defaultValues.DispErrorWarningOn;
            RPHWarningOn = defaultValues.RPHWarningOn;
            InitialBaselineWarningOn = defaultValues.InitialBaselineWarningOn;
            PeakHeightVarWarningOn = defaultValues.PeakHeightVarWarningOn;
            SPFWarningOn = defaultValues.SPFWarningOn;
            SNWarningOn = defaultValues.SNWarningOn;
            BackgroundWarningOn = defaultValues.BackgroundWarningOn;
            WarningDetectionOn = defaultValues.WarningDetectionOn;
            MinNoOfPeaksAllowed = defaultValues.MinNoOfPeaksAllowed;
            QualityWindowSize = defaultValues.QualityWindowSize;
            this.RluCutoffLimits = defaultValues.RluCutoffLimits;
            OverallBaselineDriftLimits = defaultValues.OverallBaselineDriftLimits;
            // This second assignment replaces the one made from HomopolymerWarningOn, so after
            // construction StrictHomopolymerScoring equals StringentHomopolymerScoringOn.
            StrictHomopolymerScoring = defaultValues.StringentHomopolymerScoringOn;
            // The lists are stored by reference, so later changes to the provider's lists also
            // show up through these getters.
            DefaultUpperSFPLimits = defaultValues.DefaultUpperSFPLimits;
            DefaultLowerSFPLimits = defaultValues.DefaultLowerSFPLimits;
            AdjustedUpperSFPLimits = defaultValues.AdjustedUpperSFPLimits;
            AdjustedLowerSFPLimits = defaultValues.AdjustedLowerSFPLimits;
        }

        public double SubstratePeakSNLimit { get; set; }
        public ValuePair<double, double> SubstratePeaksLimits { get; set; }
        public ValuePair<double, double> MeanPeakWidthLimits { get; set; }
        public ValuePair<double, double> DispensationErrorLimits { get; set; }
        public ValuePair<double, double> MissingPeaksInCycleLimits { get; set; }
        public ValuePair<double, double> OverallBaselineDriftLimits { get; set; }
        public double MissingPeaksInCycleDetectionLimit { get; set; }
        public bool WidePeaksWarningOn { get; set; }
        public bool SpuriousPeaksWarningOn { get; set; }
        public bool DispErrorWarningOn { get; set; }
        /// <summary>
        /// Only the constructor sets this, so it always matches the provider's RPHWarningOn.
        /// </summary>
        public bool RPHWarningOn { get; private set; }
        public bool InitialBaselineWarningOn { get; set; }
        public bool PeakHeightVarWarningOn { get; set; }
        public bool SPFWarningOn { get; set; }
        public bool SNWarningOn { get; set; }
        public bool BackgroundWarningOn { get; set; }
        public bool WarningDetectionOn { get; set; }
        public int MinNoOfPeaksAllowed { get; set; }
        public int[] KnownDispensations { get; set; }
        public int QualityWindowSize { get; set; }
        public bool StrictHomopolymerScoring { get; set; }
        private List<double> AdjustedUpperSFPLimits { get; set; }
        private List<double> AdjustedLowerSFPLimits { get; set; }
        private List<double> DefaultUpperSFPLimits { get; set; }
        private List<double> DefaultLowerSFPLimits { get; set; }

        /// <summary>
        /// All four public getters delegate to the private static overload, each passing its own
        /// list.
        /// </summary>
        public double GetAdjustedUpperSFPLimit(int multiplicity)
        {
            return GetDefaultLowerSFPLimit(multiplicity, AdjustedUpperSFPLimits);
        }

        public double GetAdjustedLowerSFPLimit(int multiplicity)
        {
            return GetDefaultLowerSFPLimit(multiplicity, AdjustedLowerSFPLimits);
        }

        public double GetDefaultUpperSFPLimit(int multiplicity)
        {
            return GetDefaultLowerSFPLimit(multiplicity, DefaultUpperSFPLimits);
        }

        public double GetDefaultLowerSFPLimit(int multiplicity)
        {
            return GetDefaultLowerSFPLimit(multiplicity, DefaultLowerSFPLimits);
        }

        /// <summary>
        /// Returns the entry at index multiplicity, or the last entry when multiplicity lies beyond
        /// the list: for limits [1.0, 0.8, 0.6], multiplicity 1 gives 0.8 and multiplicity 5 gives
        /// 0.6. An empty list throws PyroSmartAnalysisException, and a negative multiplicity passes
        /// the first test and then makes the list indexer throw ArgumentOutOfRangeException.
        /// </summary>
        private static double GetDefaultLowerSFPLimit(int multiplicity, List<double> spfLimits)
        {
            if (multiplicity < spfLimits.Count)
            {
                return spfLimits[multiplicity];
            }
            if (spfLimits.Count > 0)
            {
                return spfLimits[spfLimits.Count - 1];
            }

            throw new PyroSmartAnalysisException(ExceptionMessages.MissingSPFLimits);
        }
    }
}
