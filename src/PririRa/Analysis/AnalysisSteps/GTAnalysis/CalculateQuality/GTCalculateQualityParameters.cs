/*
 * Holds the genotype quality filter settings: lower and upper limits for the allele difference
 * (QDiff) and allele score, three stringency factors and the chosen stringency level, all copied
 * from a default provider when constructed. The two Get methods return new pairs scaled by the
 * factor for the chosen level and leave the stored limits unchanged. Score limits are multiplied
 * by the factor, while QDiff limits are multiplied by two minus the factor, clamped at zero, so
 * one factor moves the two pairs in opposite directions.
 */
#region usings

using System;
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Utils;

#endregion

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality {

    /// <summary>
    /// Parameters used by <see cref="GTCalculateQualityStep"/>.
    /// </summary>
    public class GTCalculateQualityParameters : VariablePositionCalculateQualityParameters 
    {
        #region fields and autoproperties
        
        private ValuePair<double, double> qDiffLimits;
        private ValuePair<double, double> qScoreLimits;
        /// <summary>
        /// Read by position: index 0 for Low, 2 for High and 1 for any other level; a null list or
        /// one without exactly three entries makes both Get methods return unscaled copies.
        /// </summary>
        private List<double> genotypeQualityStringencyFactors;
        private StringencyValue genotypeQualityStringencyLevel;

        /// <summary>
        /// Limits used for filtering the sample allele difference (QDiff) values in percent.
        /// </summary>
        public ValuePair<double, double> QDiffLimits 
        {
            get { return qDiffLimits; }
            set { qDiffLimits = value; }
        }

        /// <summary>
        /// Limits used for filtering the sample allele score values in percent.
        /// </summary>
        public ValuePair<double, double> QScoreLimits 
        {
            get { return qScoreLimits; }
            set { qScoreLimits = value; }
        }

        /// <summary>
        /// A list of three genotype quality stringency factors, one for each stringency level.
        /// </summary>
        public List<double> GenotypeQualityStringencyFactors 
        {
            get { return genotypeQualityStringencyFactors; }
            // Only the constructor assigns this, keeping the list reference the provider hands
            // over.
            private set { genotypeQualityStringencyFactors = value; }
        }

        /// <summary>
        /// The index of the stringency factor and user defined limits which were actually chosen.
        /// </summary>        
        public StringencyValue GenotypeQualityStringencyLevel
        {
            get { return genotypeQualityStringencyLevel; }
            set { genotypeQualityStringencyLevel = value; }
        }

        #endregion


        /// <summary>
        /// Constructor for <see cref="GTCalculateQualityParameters"/>.
        /// </summary>
        /// <param name="defaultValues">A data container providing all necessary default values.</param>
        public GTCalculateQualityParameters(IGTCalculateQualityDefaultParameterProvider defaultValues) : base(defaultValues) 
        {
            // These run after the base constructor has applied the shared defaults from the same
            // provider.
            QDiffLimits = defaultValues.QDiffLimits;
            QScoreLimits = defaultValues.QScoreLimits;
            GenotypeQualityStringencyFactors = defaultValues.GenotypingStringencyFactors;
            GenotypeQualityStringencyLevel = defaultValues.GenotypeQualityStringencyLevel;
        }


        /// <summary>
        /// Returns a fresh pair so that repeated calls never compound the scaling; for example,
        /// limits (10, 30) with factor 1.5 use the multiplier max(0, 2 - 1.5) = 0.5 and give (5,
        /// 15), while factor 1.0 leaves them at (10, 30).
        /// </summary>
        public ValuePair<double,double> GetStringencyAdaptedQDiffLimits() 
        {                     
            // copy old values
            ValuePair<double, double> adaptedLimits = new ValuePair<double, double>(QDiffLimits.Value1, QDiffLimits.Value2);
            // calculate adapted limits
            if (GenotypeQualityStringencyFactors != null && GenotypeQualityStringencyFactors.Count == 3) 
            {
                // The level selects one factor, and both bounds are scaled by the same multiplier.
                switch (GenotypeQualityStringencyLevel) 
                {                        
                    case StringencyValue.High:
                        // Math.Max stops factors above 2 from giving negative limits; for example,
                        // factor 2.5 gives a multiplier of 0 and limits (0, 0).
                        adaptedLimits.Value1 = QDiffLimits.Value1 * Math.Max(0, 2 - GenotypeQualityStringencyFactors[2]);
                        adaptedLimits.Value2 = QDiffLimits.Value2 * Math.Max(0, 2 - GenotypeQualityStringencyFactors[2]);
                        break;

                    case StringencyValue.Low:
                        adaptedLimits.Value1 = QDiffLimits.Value1 * Math.Max(0, 2 - GenotypeQualityStringencyFactors[0]);
                        adaptedLimits.Value2 = QDiffLimits.Value2 * Math.Max(0, 2 - GenotypeQualityStringencyFactors[0]);
                        break;

                    // Covers the middle level and any other enum value.
                    default:
                        adaptedLimits.Value1 = QDiffLimits.Value1 * Math.Max(0, 2 - GenotypeQualityStringencyFactors[1]);
                        adaptedLimits.Value2 = QDiffLimits.Value2 * Math.Max(0, 2 - GenotypeQualityStringencyFactors[1]);
                        break;
                }
            }            
            return adaptedLimits;
        }

        /// <summary>
        /// Scales the stored score limits directly by the chosen factor; for example, (40, 80) with
        /// factor 1.25 becomes (50, 100), the opposite direction from the QDiff adjustment for the
        /// same factor.
        /// </summary>
        public ValuePair<double, double> GetStringencyAdaptedQScoreLimits()
        {
            // copy old values
            ValuePair<double, double> adaptedLimits = new ValuePair<double, double>(QScoreLimits.Value1, QScoreLimits.Value2);
            // calculate adapted limits
            if (GenotypeQualityStringencyFactors != null && GenotypeQualityStringencyFactors.Count == 3)
            {
                switch (GenotypeQualityStringencyLevel)
                {
                    case StringencyValue.High:
                        // No clamping here, so the result follows the factor's sign and size as
                        // given.
                        adaptedLimits.Value1 = QScoreLimits.Value1 * GenotypeQualityStringencyFactors[2];
                        adaptedLimits.Value2 = QScoreLimits.Value2 * GenotypeQualityStringencyFactors[2];
                        break;

                    case StringencyValue.Low:
                        adaptedLimits.Value1 = QScoreLimits.Value1 * GenotypeQualityStringencyFactors[0];
                        adaptedLimits.Value2 = QScoreLimits.Value2 * GenotypeQualityStringencyFactors[0];
                        break;

                    default:
                        adaptedLimits.Value1 = QScoreLimits.Value1 * GenotypeQualityStringencyFactors[1];
                        adaptedLimits.Value2 = QScoreLimits.Value2 * GenotypeQualityStringencyFactors[1];
                        break;
                }
            }
            // The stored QScoreLimits are not modified, so callers get a new scaled pair on every
            // call.
            return adaptedLimits;
        }


    }
}
