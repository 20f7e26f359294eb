/*
 * Runs the SQA analysis as a fixed chain of steps: baseline measurement, peak characterisation,
 * peak adjustment, compensation and classification, then quality calculation. Each step's result
 * is stored on one shared SQAAnalysisMethodResult and feeds the later steps. A step runs only when
 * the results it needs are non-null. The constructor records the assembly versions that Run checks
 * before any step starts.
 */
using System;
using System.Reflection;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
    public class SQAAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        #region Member variables
        private Version m_demandedAnalysisStepsVersion = new Version(1, 0, 0);
        private Version m_demandedAQAnalysisStepsVersion = new Version(0, 0, 1);
        #endregion

        #region Constructors
        /// <summary>
        /// Takes the method name and version from the executing assembly. Every required assembly
        /// is registered against this same version, so the VerifyAssemblyVersions call in Run
        /// demands the step assemblies match it.
        /// </summary>
        public SQAAnalysisMethod()
        {
            m_name = Assembly.GetExecutingAssembly().GetName().Name;
            m_version = Assembly.GetExecutingAssembly().GetName().Version;

            m_requiredAssemblyVersions.Add("PyroSmartAnalysis", this.Version);
            m_requiredAssemblyVersions.Add("InitialAnalysisSteps", this.Version);
            m_requiredAssemblyVersions.Add("GeneralAnalysisSteps", this.Version);
            m_requiredAssemblyVersions.Add("SQAAnalysisSteps", this.Version);
        }
        #endregion

        #region Member functions
        /// <summary>
        /// The as-cast yields null if SQAAnalysisParameters does not implement
        /// ISetSQAAnalysisMethodParameters. Each call builds a new object, so changes made to one
        /// default set do not reach another.
        /// </summary>
        public ISetSQAAnalysisMethodParameters GetDefaultParameters()
        {
            SQAAnalysisParameters analysisParameters = new SQAAnalysisParameters();
            return analysisParameters as ISetSQAAnalysisMethodParameters;
        }


        /// <summary>
        /// Returns null, with no result, when any of the four run-data arrays (dispensation
        /// moments, dispensation order, intensities, time stamps) is empty. Otherwise it returns
        /// the same result object it was given, filled in as far as the chain got.
        /// </summary>
        public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData, IAnalysisMethodParameters analysisMethodParameters,
                                          IAnalysisMethodResult analysisMethodResult)
        {
            // The result is checked against the concrete class and the parameters only against the
            // interface, so any parameter implementation is accepted.
            if (!(analysisMethodResult is SQAAnalysisMethodResult))
            {
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodResult.GetType().ToString() + ") in SQA analysis method");
            }

            if (!(analysisMethodParameters is ISQAAnalysisMethodParameters))
            {
                throw new PyroSmartAnalysisException("Wrong parameter type (" + analysisMethodParameters.GetType().ToString() + ") in SQA analysis method");
            }

            // Both casts succeed here, because the type checks above have already thrown for any
            // other type.
            SQAAnalysisMethodResult analysisResult = analysisMethodResult as SQAAnalysisMethodResult;
            ISQAAnalysisMethodParameters SQAAnalysisParameters = analysisMethodParameters as ISQAAnalysisMethodParameters;

            // To be used for logging
            analysisResult.AnalysisMethodVersion = this.Version;
            // Set before the try block, so the name and version are present even when a step
            // throws.
            analysisResult.AnalysisMethodName = this.Name;

            // Only PyroSmartException is caught; HandleAnalysisException records it on the result,
            // which is still returned with every step that finished before the throw. Any other
            // exception type propagates to the caller.
            try
            {
                // Check your requited versions
                base.VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());

                // Continue the calculations
                if ((analysisMethodInData as IRunDataProvider).DispMoments.Length > 0 &&
                    (analysisMethodInData as IRunDataProvider).DispOrder.Length > 0 &&
                    (analysisMethodInData as IRunDataProvider).Intensities.Length > 0 &&
                    (analysisMethodInData as IRunDataProvider).TimeStamps.Length > 0)
                {

                    // Measure the base line
                    MeasureBaseLineInData measureBaseLineIn = new MeasureBaseLineInData(analysisMethodInData as IRunDataProvider);
                    // A null result from any Calculate skips every later step that depends on it.
                    // For example, a null peak characterisation result leaves adjustment,
                    // compensation and quality unset, and the returned result holds only the
                    // baseline.
                    analysisResult.MeasureBaseLineAnalysisResult = MeasureBaseLineAnalysis.Calculate(measureBaseLineIn, SQAAnalysisParameters.MeasureBaseLineParameters);

                    // Peak characterisation (if measured baseline)
                    if (analysisResult.MeasureBaseLineAnalysisResult != null)
                    {
                        // Peak characterisation works from the raw run data plus the measured
                        // baseline.
                        PeakCharacterisationInData peakCharacterisationIn = new PeakCharacterisationInData(analysisMethodInData as IRunDataProvider,
                                                                                                           analysisResult.MeasureBaseLineAnalysisResult);
                        analysisResult.PeakCharacterisationAnalysisResult = PeakCharacterisationAnalysis.Calculate(peakCharacterisationIn,
                                                                                                                   SQAAnalysisParameters.PeakCharacterisationParameters);
                    }

                  
                    // Adjust peaks (if calculated peak properties)
                    if (analysisResult.PeakCharacterisationAnalysisResult != null)
                    {
                        // Adjustment depends only on the peak characterisation result, not
                        // directly on the baseline.
                        AdjustPeaksInData adjustPeaksIn = new AdjustPeaksInData(analysisMethodInData as IRunDataProvider,
                                                                                analysisResult.PeakCharacterisationAnalysisResult);
                        analysisResult.AdjustPeaksResult = AdjustPeaksAnalysis.Calculate(adjustPeaksIn,
                                                                                         SQAAnalysisParameters.AdjustPeaksParameters);
                    }

                    // Compensate and classify (if inapmlitude measured AND peaks adjusted)
                    if (analysisResult.MeasureBaseLineAnalysisResult != null && 
                        analysisResult.AdjustPeaksResult != null)
                    {
                        // Needs both the baseline and the adjusted peaks. The peak
                        // characterisation result is passed as well, but only the other two are
                        // null-checked here.
                        SQACompensateAndClassifyInData SQACompensateAndClassifyIn = new SQACompensateAndClassifyInData(analysisMethodInData as IRunDataProvider,
                                                                                                                        analysisResult.MeasureBaseLineAnalysisResult,
                                                                                                                        analysisResult.AdjustPeaksResult,
                                                                                                                        analysisResult.PeakCharacterisationAnalysisResult);
                        analysisResult.CompensateAndClassifyResult = SQACompensateAndClassifyAnalysis.Calculate(SQACompensateAndClassifyIn,
                                                                                                                 SQAAnalysisParameters.CompensateAndClassifyParameters);
                    }
                    // Calculate Quality (IF compesated and classifed)
                    if (analysisResult.CompensateAndClassifyResult != null)
                    {
                        // Quality combines the baseline, the peak properties and the
                        // compensate-and-classify output, so all three earlier stages feed this
                        // last step.
                        SQACalculateQualityInData SQACalculateQualityIn = new SQACalculateQualityInData(analysisMethodInData as IRunDataProvider,
                                                                                                        analysisResult.MeasureBaseLineAnalysisResult,
                                                                                                        analysisResult.PeakCharacterisationAnalysisResult,
                                                                                                        analysisResult.CompensateAndClassifyResult);
                        analysisResult.SQACalculateQualityResult = SQACalculateQualityAnalysis.Calculate(SQACalculateQualityIn,
                                                                                                         SQAAnalysisParameters.CalculateQualityParameters);
                    }

                }
                else
                {
                    // If no run data - we have a critical error and should not return a result
                    return null;
                }
                // Handle known analysis exceptions
            }
            catch (PyroSmartException egwaException)
            {
                // Handling of known exceptions
                HandleAnalysisException(analysisResult, egwaException);
            }

            // Return results even if we have errors
            return analysisResult;
        }   
        #endregion

        #region Properties

        /// <summary>
        /// Explicit interface implementation that forwards to the base class, so callers holding
        /// IAnalysisMethod see the same version that was set from the assembly in the constructor.
        /// </summary>
        Version IAnalysisMethod.Version
        {
            get { return base.Version; }
        }
        #endregion
    }
}
