/*
 * Supplies the settings for dispensation order generation. The interface lists eight integer
 * defaults, and the parameter class copies each one into a field once, at construction. After
 * that, only ShortestDistanceBetweenBlanks can be changed. Two getters carry different names from
 * their sources: MinimalNumberOfReferencePeaks returns MinimalNumberOfConstantPeaks, and
 * MaximalNumberOfTrailingReferencePeaks returns MaximalNumberOfTrailingConstantPeaks.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    /// <summary>
    /// Read-only source of the eight integer defaults; the constructor below reads each property
    /// exactly once.
    /// </summary>
    public interface IDispensationOrderGenerationDefaultParameterProvider
    {
        int ShortestDistanceBetweenBlanks { get; }
        int MinimalNumberOfConstantPeaks { get; }
        int MaximalNumberOfTrailingConstantPeaks { get; }
        int MaxReferencePeakMultiplicity { get; }
        int MinPeakMultiplicityForDoubleDispensation { get; }
        int MaxNrOfOutOfPhaseAlleles { get; }
        int DispensationOrderLengthWarningLimit { get; }
        int LongOutOfPhaseStretchLimit { get; }
    }

    /// <summary>
    /// The fields hold copies of the provider's integer values, so later changes in the provider do
    /// not reach an instance that is already built.
    /// </summary>
    public class DispensationOrderGenerationParameters : IAnalysisStepParameters
    {
        int m_shortestDistanceBetweenBlanks;
        int m_minimalNumberOfConstantPeaks;
        int m_maximalNumberOfTrailingConstantPeaks;
        int m_maxReferencePeakMultiplicity;
        int m_minPeakMultiplicityForDoubleDispensation;
        int m_maxNrOfOutOfPhaseAlleles;
        int m_dispensationOrderLengthWarningLimit;
        int m_longOutOfPhaseStretchLimit;

        /// <summary>
        /// A null provider is accepted and leaves all eight settings at zero, the int default.
        /// </summary>
        public DispensationOrderGenerationParameters(IDispensationOrderGenerationDefaultParameterProvider defaultParameters)
        {
            if (defaultParameters != null)
            {
                m_shortestDistanceBetweenBlanks = defaultParameters.ShortestDistanceBetweenBlanks;
                m_minimalNumberOfConstantPeaks = defaultParameters.MinimalNumberOfConstantPeaks;
                m_maximalNumberOfTrailingConstantPeaks = defaultParameters.MaximalNumberOfTrailingConstantPeaks;
                m_maxReferencePeakMultiplicity = defaultParameters.MaxReferencePeakMultiplicity;
                m_minPeakMultiplicityForDoubleDispensation = defaultParameters.MinPeakMultiplicityForDoubleDispensation;
                m_maxNrOfOutOfPhaseAlleles = defaultParameters.MaxNrOfOutOfPhaseAlleles;
                m_dispensationOrderLengthWarningLimit = defaultParameters.DispensationOrderLengthWarningLimit;
                m_longOutOfPhaseStretchLimit = defaultParameters.LongOutOfPhaseStretchLimit;
            }
        }

        /// <summary>
        /// This is the only setting with a setter, so it can override the copied default after
        /// construction.
        /// </summary>
        public int ShortestDistanceBetweenBlanks
        {
            get { return m_shortestDistanceBetweenBlanks; }
            set { m_shortestDistanceBetweenBlanks = value; }
        }

        public int MinimalNumberOfReferencePeaks
        {
            get { return m_minimalNumberOfConstantPeaks; }
        }

        public int MaximalNumberOfTrailingReferencePeaks
        {
            get { return m_maximalNumberOfTrailingConstantPeaks; }
        }

        public int MaxReferencePeakMultiplicity
        {
            get { return m_maxReferencePeakMultiplicity; }
        }

        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return m_minPeakMultiplicityForDoubleDispensation; }
        }

        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return m_maxNrOfOutOfPhaseAlleles; }
        }

        public int DispensationOrderLengthWarningLimit
        {
            get { return m_dispensationOrderLengthWarningLimit; }
        }

        public int LongOutOfPhaseStretchLimit
        {
            get { return m_longOutOfPhaseStretchLimit; }
        }
    }
}
