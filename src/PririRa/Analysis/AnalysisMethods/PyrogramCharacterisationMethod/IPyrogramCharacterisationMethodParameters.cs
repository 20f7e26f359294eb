#region using statements

using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;

#endregion

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    /// This interface describes the parameters that are required to if we want the PyrogramCharacterisationMethod to be run.
    /// </summary>
    public interface IPyrogramCharacterisationMethodParameters : IAnalysisMethodParameters
    {
        /// <summary>
        /// The parameters that need to be supplied to measure the base line of the intensity curve.
        /// </summary>
        MeasureBaseLineParameters MeasureBaseLineParameters { get; }
        /// <summary>
        /// The parameters that need to be supplied to find the peak maxima and their corresponding start and end points.
        /// </summary>
        PeakCharacterisationParameters PeakCharacterisationParameters { get; }
    }
}
