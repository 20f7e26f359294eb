/*
 * Computes the genotype results of one well by running a fixed chain of analysis steps, each
 * storing its result on the GTAnalysisMethodResult passed in. Two branches run side by side: the
 * sequence branch parses the sequence, then builds and compensates the theoretical histogram,
 * while the signal branch measures the baseline and characterises the peaks. The branches meet
 * where the peaks to use are chosen, and the scale and drop-off, genotype and quality steps
 * follow. Each step runs only when the results it reads are non-null, so a step that gives null
 * skips every step depending on it.
 */
using System;
using System.Reflection;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Exceptions;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
    /// <summary>
    /// The GT analysis method: the genotypes of the variable positions of one well's pyrogram.
    /// The steps run as in the AQ method, with the genotype calculation and GT quality in place of
    /// the frequency calculation and AQ quality.
    /// </summary>
    public class GTAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        /// <summary>
        /// m_name and m_version come from the assembly holding this class, not from the class
        /// itself.
        /// </summary>
        public GTAnalysisMethod()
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
            // These type checks run outside the try, so a mismatched result, in-data or parameters
            // object throws to the caller instead of being recorded by HandleAnalysisException.
            if (!(analysisMethodResult is GTAnalysisMethodResult))
            {
                throw new PyroSmartAnalysisException("Unsafe Cast: Unable to cast analysisMethodResult (Type: " + analysisMethodResult.GetType() + ") to GTAnalysisMethodResult.");
            }
            if (!(analysisMethodInData is ITheoreticalDataProvider))
            {
                throw new PyroSmartAnalysisException("Unsafe Cast: Unable to cast analysisMethodInData (Type: " + analysisMethodInData.GetType() + ") to ITheoreticalDataProvider.");
            }
            if (!(analysisMethodParameters is IGTAnalysisMethodParameters))
            {
                throw new PyroSmartAnalysisException("Unsafe Cast: Unable to cast analysisMethodParameters (Type: " + analysisMethodParameters.GetType() + ") to IGTAnalysisMethodParameters.");
            }
            GTAnalysisMethodResult result = (GTAnalysisMethodResult)analysisMethodResult;
            IGTAnalysisMethodParameters parameters = (IGTAnalysisMethodParameters)analysisMethodParameters;
            // Stamped before the try, so the result names the method and version even when a step
            // throws; when null is returned for empty input, the caller's object has still been
            // stamped.
            result.AnalysisMethodVersion = Version;
            result.AnalysisMethodName = Name;
            try
            {
                // Inside the try, so a PyroSmartException from the version check is recorded on
                // the result and no step runs.
                VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());
                // All four raw arrays must be non-empty; for example, a well with zero
                // dispensation moments gives null before any step result is set.
                if (analysisMethodInData.DispMoments.Length == 0 || analysisMethodInData.DispensationOrder.Length == 0 ||
                    analysisMethodInData.Intensities.Length == 0 || analysisMethodInData.TimeStamps.Length == 0)
                {
                    return null;
                }
                // A null parse result leaves the whole sequence branch unset, since the histogram
                // and its compensation depend on it.
                result.ParseSequenceAnalysisResult = ParseSequenceAnalysis.Calculate(
                    new ParseSequenceInData((ITheoreticalDataProvider)analysisMethodInData), parameters.ParseSequenceParameters);
                if (result.ParseSequenceAnalysisResult != null)
                {
                    result.CreateTheoreticalHistogramResult = CreateTheoreticalHistogramAnalysis.Calculate(
                        new CreateTheoreticalHistogramInData(analysisMethodInData, result.ParseSequenceAnalysisResult.ParsedS2A),
                        parameters.CreateTheoreticalHistogramParameters);
                }
                // The signal branch does not read the sequence branch, so baseline and peaks are
                // still computed when parsing gave null.
                result.MeasureBaseLineAnalysisResult = MeasureBaseLineAnalysis.Calculate(
                    new MeasureBaseLineInData(analysisMethodInData), parameters.MeasureBaseLineParameters);
                if (result.MeasureBaseLineAnalysisResult != null)
                {
                    result.PeakCharacterisationAnalysisResult = PeakCharacterisationAnalysis.Calculate(
                        new PeakCharacterisationInData(analysisMethodInData, result.MeasureBaseLineAnalysisResult),
                        parameters.PeakCharacterisationParameters);
                }
                if (result.CreateTheoreticalHistogramResult != null && result.PeakCharacterisationAnalysisResult != null)
                {
                    // The peaks to use are chosen from the uncompensated theoretical histogram and
                    // the characterised peaks.
                    result.DetermineUseOfPeaksResult = DetermineUseOfPeaksAnalysis.Calculate(
                        new DetermineUseOfPeaksInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram, result.PeakCharacterisationAnalysisResult),
                        parameters.DetermineUseOfPeaksParameters);
                }
                if (result.CreateTheoreticalHistogramResult != null)
                {
                    // Compensation reads the histogram plus the multi-shot dispensation order,
                    // taken by casting the in-data to IDispensationOrderProvider.
                    result.CompensateTheoreticalHistogramResult = CompensateTheoreticalHistogramAnalysis.Calculate(
                        new CompensateTheoreticalHistogramInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram,
                            ((IDispensationOrderProvider)analysisMethodInData).MultiShotDispensationOrder),
                        parameters.CompensateTheoreticalHistogramParameters);
                }
                if (result.CompensateTheoreticalHistogramResult != null && result.PeakCharacterisationAnalysisResult != null && result.DetermineUseOfPeaksResult != null)
                {
                    // Only the scale peaks picked by DetermineUseOfPeaks are passed on, together
                    // with the compensated histogram.
                    result.ComputeScaleAndDropOffResult = ComputeScaleAndDropOffAnalysis.Calculate(
                        new ComputeScaleAndDropOffInData(result.CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram,
                            result.PeakCharacterisationAnalysisResult, result.DetermineUseOfPeaksResult.ScalePeaks),
                        parameters.ComputeScaleAndDropOffParameters);
                }
                if (result.ComputeScaleAndDropOffResult != null && result.PeakCharacterisationAnalysisResult != null)
                {
                    // Takes the histogram as returned by the scale and drop-off step, not the one
                    // from the compensation step.
                    result.GenotypeCalculationResult = GenotypeCalculationAnalysis.Calculate(
                        new GenotypeCalculationInData(result.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram, result.PeakCharacterisationAnalysisResult),
                        parameters.GenotypeCalculationParameters);
                }
                if (result.GenotypeCalculationResult != null && result.MeasureBaseLineAnalysisResult != null &&
                    result.ComputeScaleAndDropOffResult != null && result.DetermineUseOfPeaksResult != null)
                {
                    // Reads the histogram returned by the genotype step plus the earlier baseline,
                    // peak, scale and peak-use results.
                    result.CalculateQualityResult = GTCalculateQualityAnalysis.Calculate(
                        new GTCalculateQualityInData(analysisMethodInData, result.GenotypeCalculationResult.TheoreticalHistogram,
                            result.MeasureBaseLineAnalysisResult, result.PeakCharacterisationAnalysisResult,
                            result.ComputeScaleAndDropOffResult, result.DetermineUseOfPeaksResult),
                        parameters.GTCalculateQualityParameters);
                }
                // Runs after the quality step and needs only the peaks and the uncompensated
                // histogram, so it runs even when later steps were skipped; its output is not
                // stored on the result, and its adjustment factor comes from the compensation
                // parameters.
                if (parameters.PeakStatistics && result.PeakCharacterisationAnalysisResult != null && result.CreateTheoreticalHistogramResult != null)
                {
                    VarPosPeakStatisticsAnalysis.Calculate(
                        new VarPosPeakStatisticsInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram, result.GetTotalQuality(0, 0), result.PeakCharacterisationAnalysisResult),
                        new PeakStatisticsParameters(parameters.RunName, parameters.WellNr, parameters.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor));
                }
            }
            catch (PyroSmartException ex)
            {
                // Step results set before the exception stay on the returned result; exception
                // types other than PyroSmartException reach the caller.
                HandleAnalysisException(result, ex);
            }
            return result;
        }

        /// <summary>
        /// Gives IAnalysisMethod callers the base class's Version.
        /// </summary>
        Version IAnalysisMethod.Version
        {
            get { return Version; }
        }
    }
}
