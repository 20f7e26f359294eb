/*
 * Gathers the inputs for the compensate-and-classify step from several providers into one object,
 * reading each value once in the constructor.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    public class SQACompensateAndClassifyInData
    {
        public SQACompensateAndClassifyInData(IRunDataProvider analysisInData,
            IFilteredPyrogramProvider filteredPyrogram,
            ISignalValuesProvider signalValues, 
            IPeakPropertiesProvider peakProperties)
        {
            // The two histograms come from different providers: ModifiedSignalValues from the
            // peak-properties provider and AdjustedSignalValues from the signal-values provider,
            // and they are kept separate.
            ModifiedSignalValues = peakProperties.SignalValues;
            AdjustedSignalValues = signalValues.SignalValues;
            ReagentPeakHeight = peakProperties.ReagentPeakHeight; 
            RealPeaks = peakProperties.RealPeaks;
            RealPeakLevel = peakProperties.RealPeakLevel;
            DispensationOrder = analysisInData.DispensationOrder;
        }

        /// <summary>
        /// With private setters, these values can change only in the constructor;
        /// MinusShiftRluLimit is the only one a caller can set afterwards.
        /// </summary>
        public Histogram ModifiedSignalValues { get; private set; }
        public Histogram AdjustedSignalValues { get; private set; }
        public double ReagentPeakHeight { get; private set; }
        public int[] RealPeaks { get; private set; }
        public double RealPeakLevel { get; private set; }
        public string DispensationOrder { get; private set; }
        // Stands nowhere in either version; left 0 (no RLU limit for the minus shift).
        public double MinusShiftRluLimit { get; set; }
    }
}
