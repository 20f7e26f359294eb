/*
 * Extends the shared dispensation order parameters with a preferred blank order. Its starting
 * value is taken from the default provider, and it can be changed afterwards through the property.
 */
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public class AQDispensationOrderGenerationParameters : DispensationOrderGenerationParameters
    {
        private string preferredBlankOrder;
        
        #region Constructor
        public AQDispensationOrderGenerationParameters(IAQDispensationOrderGenerationDefaultParameterProvider defaultParameters)
            : base(defaultParameters)
        {
            // Unlike FrequencyCalculationParameters, this constructor does not check the provider
            // for null.
            preferredBlankOrder = defaultParameters.PreferredBlankOrder;
        }
        #endregion

        #region Properties

        public string PreferredBlankOrder
        {
            get { return preferredBlankOrder; }
            set { preferredBlankOrder = value; }
        }
        
        #endregion
    }
}
