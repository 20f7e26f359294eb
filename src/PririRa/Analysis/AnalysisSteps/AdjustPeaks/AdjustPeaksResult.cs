/*
 * Holds the histogram of adjusted signal values from peak adjustment and exposes it through
 * ISignalValuesProvider, so a later step can read it like any other signal source.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AdjustPeaks
{
    public class AdjustPeaksResult : IAnalysisStepResult, ISignalValuesProvider
    {
        // Fields.
        private Histogram _adjustedValues;
        #region Constructors.
        /// <summary>
        /// The parameterless form gives an empty histogram rather than null.
        /// </summary>
        public AdjustPeaksResult()
        {
            _adjustedValues = new Histogram(); // Default.
        }

        public AdjustPeaksResult(Histogram adjustedSignalValues)
        {
            _adjustedValues = new Histogram(); // Default.
            // The given histogram replaces the default, so passing null leaves SignalValues null.
            _adjustedValues = adjustedSignalValues;
        }
        #endregion

        #region Analysis step properties.
        // Adjusted signal values.
        public Histogram SignalValues { get { return _adjustedValues; } }
        #endregion
    }
}
