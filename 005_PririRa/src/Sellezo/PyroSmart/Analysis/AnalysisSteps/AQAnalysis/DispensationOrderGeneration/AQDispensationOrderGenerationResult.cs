namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    using System.Collections.Generic;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

    /// <summary>
    /// Contains results for genererated dispensation order.
    /// </summary>
    public class AQDispensationOrderGenerationResult : DispensationOrderGenerationResult
    {
        #region Constructors (2)

        /// <summary>
        /// Initializes a new instance of the <see cref="AQDispensationOrderGenerationResult"/> class.
        /// </summary>
        /// <param name="dispensationOrder">The dispensation order.</param>
        public AQDispensationOrderGenerationResult(string dispensationOrder) :
            base(dispensationOrder)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AQDispensationOrderGenerationResult"/> class.
        /// </summary>
        /// <param name="dispensationOrder">The dispensation order.</param>
        /// <param name="messages">The messages.</param>
        public AQDispensationOrderGenerationResult(string dispensationOrder, List<string> messages) :
            base(dispensationOrder, messages)
        {

        }

        #endregion Constructors 
    }
}
