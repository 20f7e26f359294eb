using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
    /// <summary>
    /// A provider for all the default parameters needed by the quality calculation step.
    /// </summary>
    public interface IVariablePositionCalculateQualityDefaultParameterProvider : ICalculateQualityDefaultParameterProvider
    {
        /// <summary>
        /// Gets the lower peak error tolerance curves.
        /// </summary>
        /// <value>
        /// The lower peak error tolerance curves.
        /// </value>
        List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves { get; }

        /// <summary>
        /// Gets the higher peak error tolerance curves.
        /// </summary>
        /// <value>
        /// The higher peak error tolerance curves.
        /// </value>
        List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves { get; }

        /// <summary>
        /// Gets the polymorphism signal to noise limits.
        /// </summary>
        /// <value>
        /// The polymorphism signal to noise limits.
        /// </value>
        ValuePair<double, double> PolymorphismSignalToNoiseLimits { get; }

        /// <summary>
        /// Gets the normalization deviation limits.
        /// </summary>
        /// <value>
        /// The normalization deviation limits.
        /// </value>
        ValuePair<double, double> NormalizationDeviationLimits { get; }

        /// <summary>
        /// Gets the polymorphism SPF limits.
        /// </summary>
        /// <value>
        /// The polymorphism SPF limits.
        /// </value>
        ValuePair<double, double> PolymorphismSpfLimits { get; }

        /// <summary>
        /// Gets the surrounding SPF in del factor.
        /// </summary>
        /// <value>
        /// The surrounding SPF in del factor.
        /// </value>
        double SurroundingSpfInDelFactor { get; }

        /// <summary>
        /// Gets the surrounding SPF limits.
        /// </summary>
        /// <value>
        /// The surrounding SPF limits.
        /// </value>
        ValuePair<double, double> SurroundingSpfLimits { get; }

        /// <summary>
        /// Gets the surrounding score in del factor.
        /// </summary>
        /// <value>
        /// The surrounding score in del factor.
        /// </value>
        double SurroundingScoreInDelFactor { get; }

        /// <summary>
        /// Gets the surrounding score limits.
        /// </summary>
        /// <value>
        /// The surrounding score limits.
        /// </value>
        ValuePair<double, double> SurroundingScoreLimits { get; }

        /// <summary>
        /// Gets the nr of reference peaks limits.
        /// </summary>
        /// <value>
        /// The nr of reference peaks limits.
        /// </value>
        ValuePair<double, double> NrOfReferencePeaksLimits { get; }

        /// <summary>
        /// Gets the reference peak pattern limits.
        /// </summary>
        /// <value>
        /// The reference peak pattern limits.
        /// </value>
        ValuePair<double, double> ReferencePeakPatternLimits { get; }

        /// <summary>
        /// Gets Number of spf used for overall warning (percentage value).
        /// </summary>
        /// <value>
        /// The number of spf percentage for overall warning.
        /// </value>
        double NumberOfSpfPercentageForOverallWarning { get; }

        /// <summary>
        /// Gets Number of spf used for overall warning (absolute value).
        /// </summary>
        /// <value>
        /// The number of spf for overall warning.
        /// </value>
        double NumberOfSpfForOverallWarning { get; }

        /// <summary>
        /// Gets the q norm limits.
        /// </summary>
        /// <value>
        /// The QNorm limits.
        /// </value>
        ValuePair<double, double> QNormLimits { get; }

        /// <summary>
        /// Gets the q drop off limits.
        /// </summary>
        /// <value>
        /// The Q drop off limits.
        /// </value>
        ValuePair<double, double> QDropOffLimits { get; }

        /// <summary>
        /// Gets the normalization stringency factors.
        /// </summary>
        /// <value>
        /// The normalization stringency factors.
        /// </value>
        List<double> NormalizationStringencyFactors { get; }

        /// <summary>
        /// Gets the normalization deviation stringency level.
        /// </summary>
        /// <value>
        /// The normalization deviation stringency level.
        /// </value>
        StringencyValue NormalizationDeviationStringencyLevel { get; }

        /// <summary>
        /// Gets the in delhomopolymer warning limit. This limit specifies the homopolymer frequency size that should issue a warning if exceeded, since the quality of dispensation order generation decreases with increasing homopolymer sizes above the limit.
        /// </summary>
        /// <value>
        /// The in delhomopolymer warning limit.
        /// </value>
        int InDelHomopolymerWarningLimit { get; }

        /// <summary>
        /// Gets the a peak reduction factor.
        /// </summary>
        /// <value>
        /// The A peak reduction factor.
        /// </value>
        double APeakReductionFactor { get; }

        /// <summary>
        /// Gets the nr of included quality peaks after the end of the variable region. This is used to set the end of the sequence to analyse.
        /// </summary>
        /// <value>
        /// The nr of included quality peaks after variable region.
        /// </value>
        int NrOfIncludedQualityPeaksAfterVariableRegion { get; }

        /// <summary>
        /// Gets the minimum number of peaks, which must reside in a specified window in order to regard two consecutive peaks as belonging to the same homopolymer sequence.
        /// </summary>
        /// <value>
        /// The minimum number of peaks in window.
        /// </value>
        int MinimumNumberOfPeaksInWindow { get; }

        /// <summary>
        /// Gets the maximum height of a peak still to be considered for a quality peak.
        /// </summary>
        /// <value>
        /// The maximum height of a quality peak peak.
        /// </value>
        int MaxPeakHeightForQualityPeaks { get; }
    }
}
