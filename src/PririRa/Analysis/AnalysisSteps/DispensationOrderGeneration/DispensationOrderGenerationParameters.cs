
/*
 * Holds the integer limits and one flag used to set up dispensation order generation, all of them
 * filled once from a default provider when the object is built. Of the integers, only
 * ShortestDistanceBetweenBlanks can be changed afterwards. The other nine are read-only, so any
 * change to them has to come from the provider. IncludeBlankDispensation is never read from the
 * provider: it starts false and only its setter changes it.
 */
namespace PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration
{
	public class DispensationOrderGenerationParameters : IAnalysisStepParameters
	{
		private int m_shortestDistanceBetweenBlanks;

		private int m_minimalNumberOfReferencePeaks;

		private int m_maximalNumberOfTrailingReferencePeaks;

		private int m_MaxReferencePeakMultiplicity;

		private int m_MinPeakMultiplicityForDoubleDispensation;

		private int m_maxNrOfOutOfPhaseAlleles;

		private int m_DispensationOrderLengthWarningLimit;

		private int m_LongOutOfPhaseStretchLimit;

		private int m_nrOfUniqueDispensationInLongInDels;

		private int m_inDelHomopolymerWarningLimit;

		/// <summary>
		/// Not assigned in the constructor, so it stays false until IncludeBlankDispensation is
		/// set, whatever the provider holds.
		/// </summary>
		private bool m_includeBlankDispensation;

		/// <summary>
		/// Every field is copied from the provider once, here; a null provider leaves them 0.
		/// </summary>
		public DispensationOrderGenerationParameters(IDispensationOrderGenerationDefaultParameterProvider defaultParameters)
		{
			if (defaultParameters != null)
			{
				m_shortestDistanceBetweenBlanks = defaultParameters.ShortestDistanceBetweenBlanks;
				// The provider's MinimalNumberOfConstantPeaks and
				// MaximalNumberOfTrailingConstantPeaks values feed the
				// MinimalNumberOfReferencePeaks and MaximalNumberOfTrailingReferencePeaks
				// properties, so they appear under different names on each side.
				m_minimalNumberOfReferencePeaks = defaultParameters.MinimalNumberOfConstantPeaks;
				m_maximalNumberOfTrailingReferencePeaks = defaultParameters.MaximalNumberOfTrailingConstantPeaks;
				m_MaxReferencePeakMultiplicity = defaultParameters.MaxReferencePeakMultiplicity;
				m_MinPeakMultiplicityForDoubleDispensation = defaultParameters.MinPeakMultiplicityForDoubleDispensation;
				m_maxNrOfOutOfPhaseAlleles = defaultParameters.MaxNrOfOutOfPhaseAlleles;
				m_DispensationOrderLengthWarningLimit = defaultParameters.DispensationOrderLengthWarningLimit;
				m_LongOutOfPhaseStretchLimit = defaultParameters.LongOutOfPhaseStretchLimit;
				m_nrOfUniqueDispensationInLongInDels = defaultParameters.NrOfUniqueDispensationInLongInDels;
				m_inDelHomopolymerWarningLimit = defaultParameters.InDelHomopolymerWarningLimit;
			}
		}

		/// <summary>
		/// One of only two members with a setter, so callers can override the provider's default
		/// after construction.
		/// </summary>
		public int ShortestDistanceBetweenBlanks
		{
			get
			{
				return m_shortestDistanceBetweenBlanks;
            }
            set
			{
                m_shortestDistanceBetweenBlanks = value;
            }
        }

        /// <summary>
        /// Read-only, like every int property below, so the value fixed by the constructor holds
        /// for the object's whole lifetime.
        /// </summary>
        public int MinimalNumberOfReferencePeaks
        {
            get
            {
                return m_minimalNumberOfReferencePeaks;
            }
        }

        public int MaximalNumberOfTrailingReferencePeaks
        {
            get
            {
                return m_maximalNumberOfTrailingReferencePeaks;
            }
        }

        public int MaxReferencePeakMultiplicity
        {
            get
            {
                return m_MaxReferencePeakMultiplicity;
            }
        }

        public int MinPeakMultiplicityForDoubleDispensation
        {
            get
            {
                return m_MinPeakMultiplicityForDoubleDispensation;
            }
        }

        public int MaxNrOfOutOfPhaseAlleles
        {
            get
            {
                return m_maxNrOfOutOfPhaseAlleles;
            }
        }

        public int DispensationOrderLengthWarningLimit
        {
            get
            {
                return m_DispensationOrderLengthWarningLimit;
            }
        }

        public int LongOutOfPhaseStretchLimit
        {
            get
            {
                return m_LongOutOfPhaseStretchLimit;
            }
        }

        public int NrOfUniqueDispensationInLongInDels
        {
            get
            {
                return m_nrOfUniqueDispensationInLongInDels;
            }
        }

        public int InDelHomopolymerWarningLimit
        {
            get
            {
                return m_inDelHomopolymerWarningLimit;
            }
        }

        #region Blank dispensation

        /// <summary>
        /// Settable at any time, independently of the provider; the constructor leaves it at false.
        /// </summary>
        public bool IncludeBlankDispensation
        {
            get
            {
                return m_includeBlankDispensation;
            }
            set
            {
                m_includeBlankDispensation = value;
            }

        }

        #endregion
	}
}
