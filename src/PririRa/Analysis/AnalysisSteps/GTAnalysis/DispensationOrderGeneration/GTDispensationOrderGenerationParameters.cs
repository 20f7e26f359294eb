#region usings

using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

#endregion

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration 
{
    /// <summary>
    /// Parameters used by <see cref="GTDispensationOrderGenerationStep"/>.
    /// </summary>
    public class GTDispensationOrderGenerationParameters : DispensationOrderGenerationParameters 
    {
        #region fields and autoproperties


        private string preferredBlankOrder;

        /// <summary>
        /// A string that indicates a user preferred blank order. 
        /// Can be null (in this case the default blank order will be chosen) or "NBNB" or "NBBN".
        /// </summary>
        public string PreferredBlankOrder
        {
            get { return preferredBlankOrder; }
            set { preferredBlankOrder = value; }
        }

        #endregion

        /// <summary>
        /// Constructor for <see cref="GTDispensationOrderGenerationParameters"/>.
        /// </summary>
        /// <param name="defaultParameters">A data container providing all necessary default values.</param>
        public GTDispensationOrderGenerationParameters(IGTDispensationOrderGenerationDefaultParameterProvider defaultParameters) : base(defaultParameters) 
        {
            // The provider value is stored without checks, so any string, including null, goes
            // through unchanged. The setter does not enforce the null, "NBNB" or "NBBN" rule
            // either, so the step that uses this value must deal with anything else.
            PreferredBlankOrder = defaultParameters.PreferredBlankOrder;
        }

    }
}
