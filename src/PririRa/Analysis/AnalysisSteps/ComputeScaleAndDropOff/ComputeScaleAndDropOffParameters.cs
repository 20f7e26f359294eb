using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps;

namespace PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    /// <summary>
    /// Contains all needed parameters for the ComputeScaleAndDropOff analysis step.
    /// </summary>
    /// <since>2007-06-15</since>
    public class ComputeScaleAndDropOffParameters : IAnalysisStepParameters
    {
        /// <summary>
        /// Creates an instance of the ComputeScaleAndDropOffParameters class
        /// setting default parameter values to zero.
        /// </summary>
        /// <since>2007-06-15</since>
        public ComputeScaleAndDropOffParameters() : base()
        {
        }

        /// <summary>
        /// Creates an instance of the ComputeScaleAndDropOffParameters class
        /// using the provided default parameter provider for default parameter 
        /// values.
        /// </summary>
        /// <param name="defaultParameters">The default parameter values.</param>
        /// <since>2007-06-15</since>
        public ComputeScaleAndDropOffParameters(IComputeScaleAndDropOffDefaultParameterProvider defaultParameters)
            : base()
        {
            // The provider is dereferenced without a null check, so a null defaultParameters
            // throws NullReferenceException, not ArgumentNullException.
            this.maxPeakHeight = defaultParameters.MaxPeakHeight;
        }

        /// <summary>
        /// Get and set the maxPeakHeight parameter.
        /// </summary>
        /// <since>2007-06-15</since>
        public double MaxPeakHeight
        {
            // Left at 0.0 when the parameterless constructor is used, so callers must set it
            // before the step runs.
            get { return this.maxPeakHeight; }
            set { this.maxPeakHeight = value; }
        }
        
        private double maxPeakHeight;
    }
}
