/*
 * Bundles the two inputs the peak-adjustment step needs: the histogram of signal values from an
 * earlier step and the run's dispensation order. Both are read once when the object is
 * constructed.
 */
using PririRa.Analysis.Structures;
using System;

namespace PririRa.Analysis.AnalysisSteps.AdjustPeaks
{
    public class AdjustPeaksInData : IAnalysisStepInData
    {
        // Fields.
        // Histogram of signal values.
        private Histogram _signalValues;
        // Dispensation sequence.
        private string _dispensationOrder;
        #region Constructor.
        public AdjustPeaksInData(IRunDataProvider analysisInData, ISignalValuesProvider signalValues)
		{
            // Both providers are required. The signal provider is checked first, so if both are
            // null the exception names signalValues.
            if (signalValues == null)
                throw new ArgumentNullException("signalValues");
            if (analysisInData == null)
                throw new ArgumentNullException("analysisInData");
            // The provider properties are read only here, and the getters below return these
            // stored values without asking the providers again.
            _signalValues = signalValues.SignalValues;
            _dispensationOrder = analysisInData.DispensationOrder; // Dispensation order.
		}
        #endregion

        #region Analysis step input properties.
        // Signal values.
        public Histogram SignalValues { get { return _signalValues; } }
        // Dispensation sequence.
        public string DispensationOrder { get { return _dispensationOrder; } }
        #endregion
    }
}
