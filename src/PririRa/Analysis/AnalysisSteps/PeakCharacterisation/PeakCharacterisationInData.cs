/*
 * Collects the inputs for peak characterisation: filtered intensities and the noise value from the
 * filtering step, plus timestamps, dispensation indexes and dispensation order from the run data.
 * Both sources must be non-null, and each value is read once in the constructor and returned
 * unchanged by the getters.
 */
using System;

namespace PririRa.Analysis.AnalysisSteps.PeakCharacterisation
{
    public class PeakCharacterisationInData : IAnalysisStepInData
    {
        // Fields.
        // Filtered intensity values.
        private double[] _intensities;
        // Dispensation indexes vector.
        private int[] _dispensationIndexes;
        // Time stamp values.
        private int[] _timestamps;
        // Dispensation sequence.
        private string _dispensationOrder;
        // Noise value
        private double _noiseValue;
        #region Constructor.
        public PeakCharacterisationInData(IRunDataProvider analysisInData, IFilteredPyrogramProvider adjustedPyrogramData)
		{
            // The filtered provider is checked before the run data, so when both are null the
            // exception names adjustedPyrogramData.
            if (adjustedPyrogramData == null)
            {
                throw new ArgumentNullException("adjustedPyrogramData");
            }
            if (analysisInData == null)
            {
                throw new ArgumentNullException("analysisInData");
            }
            // The intensities come from the filtered pyrogram, not from the raw run intensities,
            // so peaks are characterised on the filtered signal.
            _intensities = adjustedPyrogramData.FilteredIntensities;
            _timestamps = analysisInData.TimeStamps; // Timestamps vector.
            // The noise value comes from the same provider as the filtered intensities, not from
            // the run data.
            _noiseValue = adjustedPyrogramData.NoiseValue; // calculated noise. 
            // GetDispIndexes is called once here, and the property returns that same array
            // afterwards.
            _dispensationIndexes = analysisInData.GetDispIndexes(); // Dispensation indexes.
            _dispensationOrder = analysisInData.DispensationOrder; // Dispensation order.
        }
        #endregion

        #region Analysis step input properties.
        // Intensity values.
        public double[] FilteredIntensities { get { return _intensities; } }
        // time stamp values.
        public int[] Timestamps { get { return _timestamps; } }
        // Dispensation indexes vector.
        public int[] DispensationIndexes { get { return _dispensationIndexes; } }
        // Dispensation sequence.
        public string DispensationOrder { get { return _dispensationOrder; } }
        // Noise value.
        public double NoiseValue { get { return _noiseValue; } }
        #endregion
    }
}
