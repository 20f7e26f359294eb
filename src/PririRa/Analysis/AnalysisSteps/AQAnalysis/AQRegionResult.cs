namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    using PririRa.Analysis.Structures;
	using System;

    /// <summary>
    /// Holds the region results for a variable position and/or conserved region.
    /// </summary>
    [Serializable]
    public class AQRegionResult : IRegionResult
    {
        /// <summary>
        /// The normalized result combination.
        /// </summary>
        private TheoreticalAlternative m_normalizedResultCombination;

        /// <summary>
        /// The results combination.
        /// </summary>
        private TheoreticalAlternative m_resultCombination;

        /// <summary>
        /// Initializes a new instance of the <see cref="AQRegionResult"/> class.
        /// </summary>
        public AQRegionResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AQRegionResult"/> class.
        /// </summary>
        /// <param name="resultCombination">The result combination.</param>
        /// <param name="normalizedResultCombination">The normalized result combination.</param>
        public AQRegionResult( TheoreticalAlternative resultCombination, TheoreticalAlternative normalizedResultCombination )
        {
            // Note the argument order: the constructor takes the raw combination first and the
            // normalized one second.
            m_normalizedResultCombination = normalizedResultCombination;
            m_resultCombination = resultCombination;
        }

        /// <summary>
        /// Gets or sets the normalized result combination.
        /// </summary>
        /// <value>The normalized result combination.</value>
        public TheoreticalAlternative NormalizedResultCombination
        {
            get
            {
                return m_normalizedResultCombination;
            }

            set
            {
                m_normalizedResultCombination = value;
            }
        }

        /// <summary>
        /// Gets or sets the result combination.
        /// </summary>
        /// <value>The result combination.</value>
        public TheoreticalAlternative ResultCombination
        {
            get
            {
                return m_resultCombination;
            }

            set
            {
                m_resultCombination = value;
            }
        }
    }
}
