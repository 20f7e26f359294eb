using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// Output of peak characterisation. Each measure comes in two forms: the InclES histograms
    /// cover all dispensations, the plain ones only regular dispensations.
    /// </summary>
    public class PeakCharacterisationResult : IAnalysisStepResult, IPeakPropertiesProvider, ISignalValuesProvider
    {
        // Fields.
        // The original histogram, all dispensations.
        private Histogram _unModifiedValues;
        // The original histogram, only regular dispensations.
        private Histogram _unModifiedValuesExclES;
        // Signal values.
        private Histogram _signalValues;
        // ************** Peak Parameters **********************************
        // Max dispensation interval values.
        private Histogram _dispIntervalMaxValuesInclES;
        /// <summary>
        /// Regular-dispensation form of the maximum values; its InclES pair above covers all
        /// dispensations.
        /// </summary>
        private Histogram _dispIntervalMaxValues;
        // Peak width.
        private Histogram _peakWidthsInclES;
        /// <summary>
        /// Regular-dispensation form of the peak widths.
        /// </summary>
        private Histogram _peakWidths;
        // Peak area.
        private Histogram _peakAreasInclES;
        /// <summary>
        /// Regular-dispensation form of the peak areas.
        /// </summary>
        private Histogram _peakAreas;
        // Signal to noise values.
        private Histogram _signalToNoiseValuesInclES;
        /// <summary>
        /// Regular-dispensation form of the signal-to-noise values.
        /// </summary>
        private Histogram _signalToNoiseValues;
        // Gets vector identifying the DROPPED_PEAK_VALUE value that corresponds to a real peak value.
        private int[] _realPeaksInclES;
        /// <summary>
        /// Regular-dispensation form of the real-peak vector; RealPeaksInclES covers all
        /// dispensations.
        /// </summary>
        private int[] _realPeaks;
        // Real Peak characterisation (same for all).
        private double _realPeakLevel;
        // Reagent Peak characterisation (same for all).
        // Height.
        private double _reagentHeight;
        // Signal to Noise.
        private double _reagentSignalToNoise;
        // Width.
        private double _reagentPeakWidth;
        // Area.
        private double _reagentPeakArea;

        /// <summary>
        /// Stores the peak properties; the reagent peak's area, width and signal to noise are the
        /// second ES entries when the ES histograms hold two more values than the others.
        /// </summary>
        public PeakCharacterisationResult(Histogram modifiedSignalValues, Histogram unModifiedSignalValues, Histogram unModifiedSignalValuesInclES, Histogram dispIntervalMaxValuesInclES, Histogram dispIntervalMaxValues, Histogram peakWidthsInclES, Histogram peakWidths, Histogram peakAreasInclES, Histogram peakAreas, Histogram signalNoiseValuesInclES, Histogram signalNoiseValues, int[] realPeaksInclES, int[] realPeaks, double reagentPeakHeight, double realPeakLevel)
        {
            _signalValues = modifiedSignalValues;
            _unModifiedValuesExclES = unModifiedSignalValues;
            _unModifiedValues = unModifiedSignalValuesInclES;
            _dispIntervalMaxValuesInclES = dispIntervalMaxValuesInclES;
            _dispIntervalMaxValues = dispIntervalMaxValues;
            _peakWidthsInclES = peakWidthsInclES;
            _peakWidths = peakWidths;
            _peakAreasInclES = peakAreasInclES;
            _peakAreas = peakAreas;
            _signalToNoiseValuesInclES = signalNoiseValuesInclES;
            _signalToNoiseValues = signalNoiseValues;
            _realPeaksInclES = realPeaksInclES;
            _realPeaks = realPeaks;
            _reagentHeight = reagentPeakHeight;
            _realPeakLevel = realPeakLevel;
            if (peakAreasInclES != null && peakAreas != null && peakAreasInclES.Length - peakAreas.Length == 2)
                _reagentPeakArea = peakAreasInclES[1];
            if (peakWidthsInclES != null && peakWidths != null && peakWidthsInclES.Length - peakWidths.Length == 2)
                _reagentPeakWidth = peakWidthsInclES[1];
            if (signalNoiseValuesInclES != null && signalNoiseValues != null && signalNoiseValuesInclES.Length - signalNoiseValues.Length == 2)
                _reagentSignalToNoise = signalNoiseValuesInclES[1];
        }

        #region Analysis step properties.
        // Max dispensation interval values.
        public Histogram DispIntervalMaxValuesInclES { get { return _dispIntervalMaxValuesInclES; } }
        // Max dispensation interval values.
        public Histogram DispIntervalMaxValues { get { return _dispIntervalMaxValues; } }
        // Peak width.
        public Histogram PeakWidthsInclES { get { return _peakWidthsInclES; } }
        // Peak width.
        public Histogram PeakWidths { get { return _peakWidths; } }
        // Peak area.
        public Histogram PeakAreasInclES { get { return _peakAreasInclES; } }
        // Peak area.
        public Histogram PeakAreas { get { return _peakAreas; } }
        // Signal to noise values.
        public Histogram SignalToNoiseValuesInclES { get { return _signalToNoiseValuesInclES; } }
        // Signal to noise values.
        public Histogram SignalToNoiseValues { get { return _signalToNoiseValues; } }
        // Gets vector identifying the DROPPED_PEAK_VALUE value that corresponds to a real peak value.
        public int[] RealPeaksInclES { get { return _realPeaksInclES; } }
        // Gets vector identifying the DROPPED_PEAK_VALUE value that corresponds to a real peak value.
        public int[] RealPeaks { get { return _realPeaks; } }
        // Real Peak level.
        public double RealPeakLevel { get { return _realPeakLevel; } }
        // Reagent Peak height.
        public double ReagentPeakHeight { get { return _reagentHeight; } }
        // Reagent Peak signal to noise.
        public double ReagentPeakSignalToNoise { get { return _reagentSignalToNoise; } }
        // Reagent Peak width.
        public double ReagentPeakWidth { get { return _reagentPeakWidth; } }
        // Reagent Peak area.
        public double ReagentPeakArea { get { return _reagentPeakArea; } }
        // The original histogram (only regular dispensations).
        public Histogram UnModifiedSignalValues { get { return _unModifiedValuesExclES; } }
        // The original histogram, including extra dispensations .
        public Histogram UnModifiedSignalValuesInclES { get { return _unModifiedValues ; } }
        // Signal values.
        public Histogram SignalValues { get { return _signalValues; } }
        #endregion
    }
}
