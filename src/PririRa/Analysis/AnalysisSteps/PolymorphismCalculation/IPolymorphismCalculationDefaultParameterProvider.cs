using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.PolymorphismCalculation
{
    /// <summary>
    /// A provider for all the default parameters needed by the polymorphism step.
    /// </summary>
    public interface IPolymorphismCalculationDefaultParameterProvider
    {
        /// <summary>
        /// Gets the polymorphism signal to noise limit.
        /// </summary>
        /// <value>
        /// The polymorphism signal to noise limit.
        /// </value>
        double PolymorphismSignalToNoiseLimit { get; }

        /// <summary>
        /// Gets a value indicating whether to [use alternative homopolymer frequency calculation].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use alternative homopolymer frequency calculation] which does not take the responsibility for signal to noise into account, otherwise <c>false</c>.
        /// </value>
        bool UseAlternativeHomopolymerFrequencyCalculation { get; }

        /// <summary>
        /// Gets the homopolymer multiplicity.
        /// </summary>
        /// <value>
        /// The homopolymer multiplicity.
        /// </value>
        int HomopolymerMultiplicity { get; }

        /// <summary>
        /// Gets the nr of insufficient data dispensations.
        /// </summary>
        /// <value>
        /// The nr of insufficient data dispensations.
        /// </value>
        int NrOfInsufficientDataDispensations { get; }

        /// <summary>
        /// Gets the insufficient data warning percentage.
        /// </summary>
        /// <value>
        /// The insufficient data warning percentage.
        /// </value>
        double InsufficientDataWarningPercentage { get; }

        /// <summary>
        /// Gets the peak detection limit.
        /// </summary>
        /// <value>
        /// The peak detection limit.
        /// </value>
        double PeakDetectionLimit { get; }

        /// <summary>
        /// Gets the analyzable template sn limit.
        /// </summary>
        /// <value>
        /// The analyzable template sn limit.
        /// </value>
        double AnalyzableTemplateSNLimit { get; }
    }
}
