using System;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    /// <summary>
    /// Represents a region result of a genotypingAnalysis. 
    /// </summary>
    [Serializable]
    public class GTRegionResult : IRegionResult
    {

        #region Private fields

        /// <summary>
        /// Stores the normalized result combination for the region <see cref="NormalizedResultCombination"/>.
        /// </summary>
        private TheoreticalAlternative normalizedResultCombination;


        /// <summary>
        /// Stores the region result combination for the region <see cref="ResultCombination"/>.
        /// </summary>
        private TheoreticalAlternative resultCombination;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GTRegionResult"/> class.
        /// </summary>
        public GTRegionResult()
        {
            // Do nothing
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GTRegionResult"/> class.
        /// </summary>
        /// <param name="resultCombination">The result combination.</param>
        /// <param name="normalizedResultCombination">The normalized result combination.</param>
        public GTRegionResult(
            TheoreticalAlternative resultCombination,
            TheoreticalAlternative normalizedResultCombination)
        {
            // Both combinations are stored as given; neither is checked for null.
            NormalizedResultCombination = normalizedResultCombination;
            ResultCombination = resultCombination;
        }
        #endregion

        #region Public accessors

        /// <summary>
        /// Gets or sets the normalized result combination of this object.
        /// </summary>
        public TheoreticalAlternative NormalizedResultCombination
        {
            get { return this.normalizedResultCombination; }
            set { this.normalizedResultCombination = value; }
        }

        /// <summary>
        /// Gets or sets the result combination of this object.
        /// </summary>
        public TheoreticalAlternative ResultCombination
        {
            get { return this.resultCombination; }
            set { this.resultCombination = value; }
        }
        #endregion;
    }
}
