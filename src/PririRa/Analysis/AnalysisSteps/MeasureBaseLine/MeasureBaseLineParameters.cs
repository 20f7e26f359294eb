/*
 * Holds the four integer settings of the baseline measurement step. It starts from built-in values
 * and replaces all four with a default provider's values when a provider is given.
 */
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MeasureBaseLine
{
    public class MeasureBaseLineParameters : IAnalysisStepParameters
    {
        #region constructor
        public MeasureBaseLineParameters(IMeasureBaseLineDefaultParameterProvider defaultParameters)
        {
            // These built-in values apply only when the provider is null. With a provider, all
            // four are overwritten together, so there is no fallback for individual values.
            DefaultIntervalLength = 50;
            StartMoment = 30;
            StopMoment = 30;
            BaselineDriftInterpolationRange = 10;

            if(defaultParameters != null)
            {
                DefaultIntervalLength = defaultParameters.DefaultIntervalLength;
                StartMoment = defaultParameters.StartMoment;
                StopMoment = defaultParameters.StopMoment;
                BaselineDriftInterpolationRange = defaultParameters.BaselineDriftInterpolationRange;
            }
        }
        #endregion

        #region public properties
        /// <summary>
        /// The setters stay public, so callers can change any value after construction.
        /// </summary>
        public int DefaultIntervalLength { get; set; }
        public int StartMoment { get; set; }
        public int StopMoment { get; set; }
        public int BaselineDriftInterpolationRange { get; set; }
        #endregion
    }
}
