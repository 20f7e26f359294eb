using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.PeakStatistics
{
    /// <summary>
    /// In-data of the SQA peak statistics: the base calls (classification) stand for the ideal
    /// peak heights.
    /// </summary>
    public class SQAPeakStatisticsInData : IAnalysisStepInData
    {
        public SQAPeakStatisticsInData(Histogram classification, Quality totalQuality, IPeakPropertiesProvider peakProperties)
        {
            Classification = classification;
            TotalQuality = totalQuality;
            SignalValues = peakProperties.SignalValues;
        }

        public Histogram Classification { get; set; }

        public Histogram SignalValues { get; set; }

        public Quality TotalQuality { get; set; }
    }

    /// <summary>
    /// Peak statistics of an SQA analysis, as VarPosPeakStatisticsAnalysis does them for the
    /// variable position analyses.
    /// </summary>
    public class SQAPeakStatisticsAnalysis : PeakStatisticsAnalysis
    {
        public static PeakStatisticsResult Calculate(SQAPeakStatisticsInData inData, PeakStatisticsParameters parameters)
        {
            GetSinglePeakStatistics(parameters, inData.SignalValues, inData.Classification, inData.TotalQuality);
            GetHomopolymerStatistics(parameters, inData.SignalValues, inData.Classification, inData.TotalQuality);
            return new PeakStatisticsResult();
        }
    }
}
