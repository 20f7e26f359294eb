/*
 * Holds the baseline and peak characterisation results and exposes read-only views of them. Array
 * properties return null and scalar properties return Double.NaN when the step result they read is
 * null, so a caller can tell a skipped step from a computed value.
 */
using System;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    /// Result of the pyrogram characterisation: the baseline and peak results and the pyrogram
    /// characteristics read from them, as the method results of the assays give them.
    /// </summary>
    public class PyrogramCharacterisationMethodResult : BaseAnalysisMethodResult, IPyrogramCharacterisationMethodResult
    {
        public MeasureBaseLineResult MeasureBaseLineAnalysisResult { get; set; }

        public PeakCharacterisationResult PeakCharacterisationAnalysisResult { get; set; }

        /// <summary>
        /// PeakCharacterisationAnalysisResult stays null when the baseline step gave null, since
        /// the method then skips peak characterisation, so the four peak arrays are null too.
        /// </summary>
        public double[] SignalValues
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities() : null; }
        }

        public double[] PeakAreas
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.PeakAreas.GetIntensities() : null; }
        }

        public double[] PeakWidths
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.PeakWidths.GetIntensities() : null; }
        }

        public double[] SignalToNoise
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities() : null; }
        }

        /// <summary>
        /// BaselineOffset and ESNoise read only the baseline result, so they stay available when
        /// peak characterisation was skipped.
        /// </summary>
        public double[] BaselineOffset
        {
            get { return MeasureBaseLineAnalysisResult != null ? MeasureBaseLineAnalysisResult.OffsetValues.GetIntensities() : null; }
        }

        public double ESNoise
        {
            get { return MeasureBaseLineAnalysisResult != null ? MeasureBaseLineAnalysisResult.RmsESValue : Double.NaN; }
        }

        /// <summary>
        /// The reagent peak values read the peak result, so they are NaN whenever SignalValues is
        /// null.
        /// </summary>
        public double ReagentPeakHeight
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakHeight : Double.NaN; }
        }

        public double ReagentPeakWidth
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakWidth : Double.NaN; }
        }

        public double ReagentPeakArea
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakArea : Double.NaN; }
        }

        public double ReagentPeakSignalToNoise
        {
            get { return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakSignalToNoise : Double.NaN; }
        }
    }
}
