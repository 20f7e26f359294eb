using PririRa.Analysis;

namespace PririRa.Analysis.AnalysisSteps.MeasureBaseLine
{
    /// <summary>
    /// Input for the baseline step, copied from the run data provider when the step is built;
    /// properties are read-only.
    /// </summary>
    public class MeasureBaseLineInData : IAnalysisStepInData
    {
        // Fields.
        // Intensity values.
        private double[] _intensities;
        // Time stamp values.
        private int[] _timestamps;
        // Dispensation indexes vector.
        private int[] _dispensationIndexes;
        // Dispensation sequence.
        private string _dispensationOrder;
        #region Constructor.
        public MeasureBaseLineInData(IRunDataProvider analysisInData)
		{
			// A null provider is accepted and leaves every field null, so consumers of this step
			// must handle null arrays and a null order.
			if (analysisInData != null)
			{
				_intensities = analysisInData.Intensities; // Pyrogram intensity values.
				// Indexes are fetched once here, so later changes to the provider are not seen by
				// this step.
				_dispensationIndexes = analysisInData .GetDispIndexes(); // Dispensation indexes.
				_dispensationOrder = analysisInData.DispensationOrder; // Dispensation order.
                _timestamps = analysisInData.TimeStamps; // Timestamps.
			}
		}
        #endregion

        #region Analysis step input properties.
        // Intensity values.
        public double[] Intensities { get { return _intensities; } }
        // Time stamps.
        public int[] Timestamps { get { return _timestamps; } }
        // Dispensation indexes vector .
		public int[] DispensationIndexes { get { return _dispensationIndexes; } }
        // Dispensation sequence.
        public string DispensationOrder { get { return _dispensationOrder; } }
        #endregion
    }
}
