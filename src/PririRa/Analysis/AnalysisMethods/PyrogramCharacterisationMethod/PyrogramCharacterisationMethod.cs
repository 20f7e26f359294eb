/*
 * Measures the baseline of one well's pyrogram, then characterises its peaks from that baseline,
 * storing both results on the PyrogramCharacterisationMethodResult passed in. Peak
 * characterisation is skipped when the baseline step gives null.
 */
using System;
using System.Reflection;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Exceptions;

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    /// Characterises one well's pyrogram without a sequence: the baseline measurement and the peak
    /// characterisation, the first two steps of every assay's method.
    /// </summary>
    public class PyrogramCharacterisationMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        /// <summary>
        /// As in the GT method, name and version come from the executing assembly.
        /// </summary>
        public PyrogramCharacterisationMethod()
        {
            m_name = Assembly.GetExecutingAssembly().GetName().Name;
            m_version = Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// Returns null when a raw array is empty; a PyroSmartException of a step is handled on the
        /// result, and the result is returned.
        /// </summary>
        public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData, IAnalysisMethodParameters analysisMethodParameters, IAnalysisMethodResult analysisMethodResult)
        {
            // Only the result and parameters types are checked, outside the try, so a mismatch
            // throws to the caller; the in-data needs no sequence or theoretical data.
            if (!(analysisMethodResult is PyrogramCharacterisationMethodResult))
            {
                throw new PyroSmartAnalysisException("Unsafe Cast: Unable to cast analysisMethodResult (Type: " + analysisMethodResult.GetType() + ") to PyrogramCharacterisationMethodResult.");
            }
            if (!(analysisMethodParameters is IPyrogramCharacterisationMethodParameters))
            {
                throw new PyroSmartAnalysisException("Unsafe Cast: Unable to cast analysisMethodParameters (Type: " + analysisMethodParameters.GetType() + ") to IPyrogramCharacterisationMethodParameters.");
            }
            PyrogramCharacterisationMethodResult result = (PyrogramCharacterisationMethodResult)analysisMethodResult;
            IPyrogramCharacterisationMethodParameters parameters = (IPyrogramCharacterisationMethodParameters)analysisMethodParameters;
            // Stamped before the try, so a result whose step threw still names the method and
            // version.
            result.AnalysisMethodVersion = Version;
            result.AnalysisMethodName = Name;
            try
            {
                // No assembly version check runs here; an empty raw array, for example zero time
                // stamps, gives null.
                if (analysisMethodInData.DispMoments.Length == 0 || analysisMethodInData.DispensationOrder.Length == 0 ||
                    analysisMethodInData.Intensities.Length == 0 || analysisMethodInData.TimeStamps.Length == 0)
                {
                    return null;
                }
                result.MeasureBaseLineAnalysisResult = MeasureBaseLineAnalysis.Calculate(
                    new MeasureBaseLineInData(analysisMethodInData), parameters.MeasureBaseLineParameters);
                if (result.MeasureBaseLineAnalysisResult != null)
                {
                    // The peak step takes the baseline result as input, hence the null check
                    // above.
                    result.PeakCharacterisationAnalysisResult = PeakCharacterisationAnalysis.Calculate(
                        new PeakCharacterisationInData(analysisMethodInData, result.MeasureBaseLineAnalysisResult),
                        parameters.PeakCharacterisationParameters);
                }
            }
            catch (PyroSmartException ex)
            {
                // Any baseline result already set stays, and the partly filled result is still
                // returned.
                HandleAnalysisException(result, ex);
            }
            return result;
        }

        Version IAnalysisMethod.Version
        {
            get { return Version; }
        }
    }
}
