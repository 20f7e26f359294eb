/*
 * Builds the parameters of both pyrogram characterisation steps from one default provider, which
 * serves both because it inherits both their default interfaces.
 */
using PririRa.Analysis.AnalysisMethods.AQAnalysis;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    /// Parameters of the pyrogram characterisation: those of its two steps, from the defaults.
    /// </summary>
    public class PyrogramCharacterisationParameters : IPyrogramCharacterisationMethodParameters
    {
        public PyrogramCharacterisationParameters(IPyrogramCharacterisationDefaultParameterProvider defaultParameters)
        {
            // RunName starts empty rather than null; WellNr stays 0 until set.
            RunName = string.Empty;
            MeasureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
            PeakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
        }

        public MeasureBaseLineParameters MeasureBaseLineParameters { get; set; }

        public PeakCharacterisationParameters PeakCharacterisationParameters { get; set; }

        public string RunName { get; set; }

        public int WellNr { get; set; }
    }
}
