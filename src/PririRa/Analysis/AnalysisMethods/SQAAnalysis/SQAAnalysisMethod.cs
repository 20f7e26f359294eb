/*
 * Runs a single pyrogram through a chain of analysis steps: baseline measurement, peak
 * characterisation, peak adjustment, compensation and classification, quality calculation and,
 * optionally, peak statistics. Each step stores its output on the caller's result object, and each
 * later step runs only when the outputs it checks are non-null, so a null output skips the steps
 * that depend on it. The caller must pass an SQAAnalysisMethodResult and
 * ISQAAnalysisMethodParameters. The method returns null when any input array is empty. A
 * PyroSmartException raised inside the pipeline is handed to HandleAnalysisException, and the
 * partly filled result is still returned.
 */
using System;
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Exceptions;
using PririRa.Utils;
using CompensateAndClassifyResult = PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify.SQACompensateAndClassifyResult;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
    ///<summary>
    ///This class defines the SQAAnalysisMethod-Class, which handles the analysis of a single pyrogram.
    ///</summary>
    public class SQAAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        private Version _pririRaAnalysisMinVersion;

        private Version _pririRaUtilsMinVersion;

        /// <summary>
        /// Initializes a new instance of the <see cref="SQAAnalysisMethod" /> class, named and
        /// versioned after its assembly like its siblings.
        /// </summary>
        public SQAAnalysisMethod()
        {
            // The name and version come from the assembly that contains this class, and Run stamps
            // them onto every result it handles.
            m_name = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            m_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
        }

        #region Public Methods

        /// <summary>
        /// The single analysis method.
        /// </summary>
        /// <param name="analysisMethodInData">Analysis method input data</param>
        /// <param name="analysisMethodParameters">The analysis method parameters.</param>
        /// <param name="analysisMethodResult">The pre initialized analysis method result. This object allows to add already existing results to the output.</param>
        /// <returns>The result of the analysis method.</returns>
        public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData, IAnalysisMethodParameters analysisMethodParameters, IAnalysisMethodResult analysisMethodResult)
        {
            // These type checks sit outside the try block, so a PyroSmartAnalysisException thrown
            // here reaches the caller directly instead of going through HandleAnalysisException.
            if (!(analysisMethodResult is SQAAnalysisMethodResult))
            {
                throw new PyroSmartAnalysisException("Given parameter analysisMethodResult of Run method is wrong type : " + analysisMethodResult.GetType() + ", expected AnalysisMethodResult");
            }

            if (!(analysisMethodParameters is ISQAAnalysisMethodParameters))
            {
                throw new PyroSmartAnalysisException("Given parameter analysisMethodParameters of Run method is wrong type : " + analysisMethodParameters.GetType() + ", expected AnalysisMethodParameters");
            }

            SQAAnalysisMethodResult sqaAnalysisMethodResult = (SQAAnalysisMethodResult) analysisMethodResult;
            ISQAAnalysisMethodParameters sqaAnalysisMethodParameters = (ISQAAnalysisMethodParameters) analysisMethodParameters;

            // The name and version are stamped before any step runs, so they are present even when
            // a step later fails and the exception is handled.
            sqaAnalysisMethodResult.AnalysisMethodVersion = Version;
            sqaAnalysisMethodResult.AnalysisMethodName = Name;

            try
            {
                // This call is inside the try block, so a PyroSmartException it raises is handled
                // the same way as a failing step.
                VerifyAssemblyVersions(System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies());

                // All four inputs must have at least one element. Otherwise Run returns null
                // rather than the result object, and the name and version stamped above do not
                // reach the caller.
                if ((analysisMethodInData.DispMoments.Length > 0) &&
                    (analysisMethodInData.DispensationOrder.Length > 0) &&
                    (analysisMethodInData.Intensities.Length > 0) &&
                    (analysisMethodInData.TimeStamps.Length > 0))
                {
                    
                    //Measure Baseline
                    var measureBaseLineInData = new MeasureBaseLineInData(analysisMethodInData);
                    // The baseline result feeds peak characterisation, compensation and quality
                    // calculation, so a null here skips both of the next two steps directly.
                    sqaAnalysisMethodResult.MeasureBaseLineAnalysisResult = PririRa.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineAnalysis.Calculate(measureBaseLineInData, sqaAnalysisMethodParameters.MeasureBaseLineParameters);

                    //Peak characterisation
                    if (sqaAnalysisMethodResult.MeasureBaseLineAnalysisResult != null)
                    {
                        // The result object may arrive pre-filled, so a skipped step leaves any
                        // earlier value of its property in place, and the null checks further down
                        // see that value.
                        var peakCharacterisationInData = new PririRa.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationInData(analysisMethodInData, sqaAnalysisMethodResult.MeasureBaseLineAnalysisResult);
                        sqaAnalysisMethodResult.PeakCharacterisationAnalysisResult = PririRa.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationAnalysis.Calculate(peakCharacterisationInData, sqaAnalysisMethodParameters.PeakCharacterisationParameters);
                    }

                    //Adjust Peaks
                    if (sqaAnalysisMethodResult.PeakCharacterisationAnalysisResult != null)
                    {
                        // Peak adjustment works on the characterised peaks, so it depends only on
                        // the previous step's result.
                        var adjustPeaksInData = new AdjustPeaksInData(analysisMethodInData, sqaAnalysisMethodResult.PeakCharacterisationAnalysisResult);
                        sqaAnalysisMethodResult.AdjustPeaksResult = PririRa.Analysis.AnalysisSteps.AdjustPeaks.AdjustPeaksAnalysis.Calculate(adjustPeaksInData, sqaAnalysisMethodParameters.AdjustPeaksParameters);
                    }

                    //Compensate And Classify
                    if ((sqaAnalysisMethodResult.MeasureBaseLineAnalysisResult != null) && 
                        (sqaAnalysisMethodResult.AdjustPeaksResult != null))
                    {
                        // Only the baseline and adjusted-peak results are checked here. The peak
                        // characterisation result is passed along as it stands on the result
                        // object.
                        var compensateAndClassifyInData = new SQACompensateAndClassifyInData(analysisMethodInData, sqaAnalysisMethodResult.MeasureBaseLineAnalysisResult, sqaAnalysisMethodResult.AdjustPeaksResult, sqaAnalysisMethodResult.PeakCharacterisationAnalysisResult);
                        sqaAnalysisMethodResult.CompensateAndClassifyResult = PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify.SQACompensateAndClassifyAnalysis.Calculate(compensateAndClassifyInData, sqaAnalysisMethodParameters.CompensateAndClassifyParameters);
                    }

                    //Calculate Quality
                    if (sqaAnalysisMethodResult.CompensateAndClassifyResult != null)
                    {
                        // Quality runs whenever a classification exists. It also receives the
                        // baseline and peak characterisation results, which this branch does not
                        // check again.
                        var calculateQualityData = new SQACalculateQualityInData(analysisMethodInData, sqaAnalysisMethodResult.MeasureBaseLineAnalysisResult, sqaAnalysisMethodResult.PeakCharacterisationAnalysisResult, sqaAnalysisMethodResult.CompensateAndClassifyResult);
                        sqaAnalysisMethodResult.SQACalculateQualityResult = PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality.SQACalculateQualityAnalysis.Calculate(calculateQualityData, sqaAnalysisMethodParameters.CalculateQualityParameters);
                    }

                    //Peak Statistics
                    if (sqaAnalysisMethodParameters.PeakStatistics && sqaAnalysisMethodResult.PeakCharacterisationAnalysisResult != null && sqaAnalysisMethodResult.CompensateAndClassifyResult != null)
                    {
                        // The quality value is looked up using the configured quality window size
                        // as the position. AnalysisUtils returns a default when the base-called
                        // sequence has no entry at that position.
                        var peakStatisticsInData = new SQAPeakStatisticsInData(sqaAnalysisMethodResult.CompensateAndClassifyResult.Classification,
                            sqaAnalysisMethodResult.GetQualityAtPosition(sqaAnalysisMethodParameters.CalculateQualityParameters.QualityWindowSize),
                            sqaAnalysisMethodResult.PeakCharacterisationAnalysisResult);
                        // The factor passed here is the A-peak reduction factor, which the
                        // parameter class forwards into AdjustPeaksParameters.Factor.
                        var peakStatisticsParameters = new PeakStatisticsParameters(sqaAnalysisMethodParameters.RunName, sqaAnalysisMethodParameters.WellNr, sqaAnalysisMethodParameters.AdjustPeaksParameters.Factor);
                        // The return value of this call is not stored on the result object.
                        SQAPeakStatisticsAnalysis.Calculate(peakStatisticsInData, peakStatisticsParameters);
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (PyroSmartException exc)
            {
                // The steps that finished before the exception keep their outputs on the result,
                // and control falls through to return it.
                HandleAnalysisException(sqaAnalysisMethodResult, exc);
            }

            return sqaAnalysisMethodResult;
        }

        #region IAnalysisMethod Members

        /// <summary>Analysis version. This is set by the analysis assembly ad cannot be modified by e.g. the UI.</summary>
        Version IAnalysisMethod.Version { get { return Version; } }
        #endregion
        #endregion
    }
}
