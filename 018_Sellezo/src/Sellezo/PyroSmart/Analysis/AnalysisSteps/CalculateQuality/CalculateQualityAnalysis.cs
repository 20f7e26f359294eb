/*
 * Offers static helpers for a quality analysis step: a bridge to a native MATLAB-built pyrogram
 * quality check, plus plain numeric rules. The bridge initializes the native library, turns the
 * input arrays and parameters into mx arrays, calls mlfCheckPyrogramQuality, and reads back
 * dispensation-error and missing-peak positions. A finally block then destroys every mx handle and
 * terminates the library. The other helpers take the peak baseline drift over a range divided by
 * normAmp, test whether the initial substrate peak clears two limits, and map a value to Pass,
 * Warn or Fail.
 */
using System;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    /// <summary>
    /// Implementation of CalculateQuality analysis module.
    /// </summary>
    public class CalculateQualityAnalysis : BaseAnalysisStep
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculateQualityAnalysis"/> class.
        /// </summary>
        public CalculateQualityAnalysis()
        {
        }
        #endregion // Constructors

        #region Helper functions
        /// <summary>
        /// Calls the matlab wrapper check pyrogram quality.
        /// </summary>
        /// <param name="inData">The in data.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="detectedPeaks">The detected peaks.</param>
        /// <param name="dispErrorPositions">The disp error positions.</param>        
        protected static void CallCheckPyrogramQuality(CalculateQualityInData inData, IPyrogramAnalysisParameters parameters, 
                                                       int[] detectedPeaks, out int[] dispErrorPositions)
        {
            // Receives the missing-peak positions, which this overload discards for callers that
            // need only the dispensation error positions.
            int[] temp;
            CallCheckPyrogramQuality(inData, parameters, detectedPeaks, out dispErrorPositions, out temp);
        }

        /// <summary>
        /// Calls the matlab wrapper check pyrogram quality.
        /// </summary>
        /// <param name="inData">The in data.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="detectedPeaks">The detected peaks.</param>
        /// <param name="dispErrorPositions">The disp error positions.</param>
        /// <param name="missingPeakPositions">The missing peak positions.</param>
        protected unsafe static void CallCheckPyrogramQuality(CalculateQualityInData inData, IPyrogramAnalysisParameters parameters,
                                                               int[] detectedPeaks, out int[] dispErrorPositions, out int[] missingPeakPositions)
        {
            // Paired with the terminate call at the end of the finally block; initialization sits
            // outside the try, so a failure here skips that cleanup.
            NativeMethods.MatlabCheckPyrogramQualityInitialize();

            // Every handle starts at zero because the finally block passes all of them to Destroy,
            // including any left unassigned by the empty-input path or an early throw.
            IntPtr filteredIntensityPtr = (IntPtr)0;
            IntPtr timestampPtr = (IntPtr)0;
            IntPtr dispensationIndexPtr = (IntPtr)0;
            IntPtr dispOrderPtr = (IntPtr)0;
            IntPtr detectedPeaksPtr = (IntPtr)0;
            IntPtr noiseValuePtr = (IntPtr)0;
            IntPtr normalizedAmplitudePtr = (IntPtr)0;
            IntPtr integrationIntervalPtr = (IntPtr)0;
            IntPtr stopMomentPtr = (IntPtr)0;
            IntPtr minNoiseFactorType1Ptr = (IntPtr)0;
            IntPtr minNoiseFactorType2Ptr = (IntPtr)0;
            IntPtr minHeightFactorPtr = (IntPtr)0;
            IntPtr qualityResultPtr = (IntPtr)0;
            // This handle and the next are filled by reference by the native call and are
            // destroyed along with the inputs.
            IntPtr dispErrorPosPtr = (IntPtr)0;
            IntPtr missingPeaksPosPtr = (IntPtr)0;

            try
            {
                // If any of these four arrays is empty, the native check is skipped and both
                // outputs become empty arrays; a null array throws here and is rewrapped by the
                // catch block.
                if (inData.DispensationIndexes.Length > 0 &&
                    inData.DispensationOrder.Length > 0 &&
                    inData.FilteredIntensities.Length > 0 &&
                    inData.RealPeaks.Length > 0)
                {
                    // Find dispensation order which corresponds to the real peaks in the disporder.
                    string dispOrderA;
                    string dispOrderB;
                    // Only dispOrderB, the first out value, is passed to the native check.
                    AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out dispOrderB, out dispOrderA);

                    // The order string and index array must have one entry each; this exception is
                    // caught below and rewrapped as a PyroSmartException.
                    if (inData.DispensationOrder.Length != inData.DispensationIndexes.Length)
                    {
                        throw new PyroSmartAnalysisException(Properties.ExceptionMessages.DispOrderLengthNotMatching);
                    }
                    int[] dispensationIndexes = inData.DispensationIndexes;
                    // When the order starts with "ES", the first two indexes are dropped; for
                    // example, an order "ESACGT" with 6 indexes sends 4 indexes. The length check
                    // above still uses the full arrays.
                    if (inData.DispensationOrder.Length > 1 && inData.DispensationOrder[0] == 'E' && inData.DispensationOrder[1] == 'S')
                    {
                        dispensationIndexes = new int[inData.DispensationIndexes.Length - 2];
                        for (int i = 0; i < dispensationIndexes.Length; i++)
                        {
                            dispensationIndexes[i] = inData.DispensationIndexes[i + 2];
                        }
                    }

                    // Intensities and dispensation indexes go as column vectors, while timestamps
                    // and detected peaks use IntegerArrayToMxVector.
                    filteredIntensityPtr = CMatlabWrapper.DoubleArrayToMxColVector(inData.FilteredIntensities);
                    timestampPtr = CMatlabWrapper.IntegerArrayToMxVector(inData.Timestamps);
                    dispensationIndexPtr = CMatlabWrapper.IntegerArrayToMxColVector(dispensationIndexes);
                    dispOrderPtr = CMatlabWrapper.StringToMxString(dispOrderB);
                    detectedPeaksPtr = CMatlabWrapper.IntegerArrayToMxVector(detectedPeaks);
                    noiseValuePtr = CMatlabWrapper.DoubleToMxScalar(inData.NoiseValue);
                    normalizedAmplitudePtr = CMatlabWrapper.DoubleToMxScalar(inData.NormAmp);
                    integrationIntervalPtr = CMatlabWrapper.IntegerToMxScalar(parameters.IntegrationInterval);
                    stopMomentPtr = CMatlabWrapper.IntegerToMxScalar(parameters.StopMoment);
                    minNoiseFactorType1Ptr = CMatlabWrapper.DoubleToMxScalar(parameters.MinNoiseFactorType1);
                    minNoiseFactorType2Ptr = CMatlabWrapper.DoubleToMxScalar(parameters.MinNoiseFactorType2);
                    minHeightFactorPtr = CMatlabWrapper.DoubleToMxScalar(parameters.MinHeightFactor);

                    // The return value is a status scalar; the two position arrays come back
                    // through the ref handles.
                    qualityResultPtr = NativeMethods.mlfCheckPyrogramQuality(ref dispErrorPosPtr, ref missingPeaksPosPtr, filteredIntensityPtr, 
                                                                  timestampPtr, dispensationIndexPtr, dispOrderPtr, detectedPeaksPtr, 
                                                                  noiseValuePtr, normalizedAmplitudePtr, integrationIntervalPtr, 
                                                                  stopMomentPtr, minNoiseFactorType1Ptr, minNoiseFactorType2Ptr, 
                                                                  minHeightFactorPtr);

                    // Any non-zero status counts as failure.
                    if (CMatlabWrapper.MxScalarToDouble(qualityResultPtr) != 0)
                    {
                        throw new AnalysisException(Properties.ExceptionMessages.MatlabExceptionInCalcQuality);
                    }

                    // Copied into managed arrays here, before the finally block destroys the mx
                    // arrays they came from.
                    dispErrorPositions = CMatlabWrapper.MxVectorToIntegerArray(dispErrorPosPtr);
                    missingPeakPositions = CMatlabWrapper.MxVectorToIntegerArray(missingPeaksPosPtr);
                }
                else
                {
                    dispErrorPositions = new int[0];
                    missingPeakPositions = new int[0];
                }
            }
            catch (Exception ex)
            {
                // Every exception from the try block, including the ones thrown above, is
                // rewrapped with this message and the original as inner exception, so callers only
                // see PyroSmartException.
                throw new PyroSmartException(Properties.ExceptionMessages.MatlabExceptionInCalcQuality, ex);
            }
            finally
            {
                // Runs on success and on failure, releasing all fourteen mx handles.
                CMatlabWrapper.Destroy(filteredIntensityPtr);
                CMatlabWrapper.Destroy(timestampPtr);
                CMatlabWrapper.Destroy(dispensationIndexPtr);
                CMatlabWrapper.Destroy(dispOrderPtr);
                CMatlabWrapper.Destroy(detectedPeaksPtr);
                CMatlabWrapper.Destroy(noiseValuePtr);
                CMatlabWrapper.Destroy(normalizedAmplitudePtr);
                CMatlabWrapper.Destroy(integrationIntervalPtr);
                CMatlabWrapper.Destroy(stopMomentPtr);
                CMatlabWrapper.Destroy(minNoiseFactorType1Ptr);
                CMatlabWrapper.Destroy(minNoiseFactorType2Ptr);
                CMatlabWrapper.Destroy(minHeightFactorPtr);
                CMatlabWrapper.Destroy(dispErrorPosPtr);
                CMatlabWrapper.Destroy(missingPeaksPosPtr);
                // Terminate comes last, after every mx array from the library has been destroyed.
                NativeMethods.MatlabCheckPyrogramQualityTerminate();
            }
        }


        /// <summary>
        /// Calculates the over all base line drift quality.
        /// </summary>
        /// <param name="normAmp">The norm amp.</param>
        /// <param name="baselineDriftValues">The baseline drift values.</param>
        /// <param name="start">The start.</param>
        /// <param name="end">The end.</param>
        /// <returns>System.Double.</returns>
        protected static double CalculateOverallBaseLineDriftQuality(double normAmp, Structures.Histogram baselineDriftValues,
                                                                     int start, int end)
        {
            // Starting at zero means negative drifts never lower the maximum.
            double maxDrift = 0.0;
            // If end runs past the histogram, the loop is skipped and the result is 0; start is
            // not checked. Example: drifts [0.2, 0.5, 0.1], start 0, end 3, normAmp 10 gives 0.5 /
            // 10 = 0.05.
            if (end <= baselineDriftValues.Length)
            {
                for (int i = start; i < end; i++)
                {
                    maxDrift = Math.Max(baselineDriftValues[i], maxDrift);
                }
            }
            // With normAmp 0 the double division gives NaN for zero drift and positive infinity
            // otherwise.
            return maxDrift / normAmp;
        }

        /// <summary>
        /// Calculates the initial substrate peak quality.
        /// </summary>
        /// <param name="templateScaleFactor">The template scale factor.</param>
        /// <param name="reagentPeakHeight">The reagent peak height.</param>
        /// <param name="noiseValue">The noise value.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        protected static bool CalculateInitialSubstratePeakHeight(double templateScaleFactor, 
            double reagentPeakHeight, double noiseValue, 
            CalculateQualityParameters parameters)
        {
            // Scales the reagent peak by the template factor; reagent height 30 and factor 2 give
            // 15.
            double compensatedSubstratePeakHeight = (reagentPeakHeight) / templateScaleFactor;
            // With noise 3 the ratio is 30 / 3 = 10.
            double substratePeakSN = reagentPeakHeight / noiseValue;
            // Both tests are strict, and only Value1 of the limit pair is used, as a lower bound.
            // With an S/N limit of 5 and Value1 of 10, the example above passes since 10 > 5 and
            // 15 > 10.
            if (substratePeakSN > parameters.SubstratePeakSNLimit && 
                compensatedSubstratePeakHeight > parameters.SubstratePeaksLimits.Value1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the quality.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="checkLimit">The check limit.</param>
        /// <param name="failLimit">The fail limit.</param>
        /// <param name="warnForHighValues">if set to <c>true</c> [warn for high values].</param>
        /// <returns></returns>
        protected static Quality GetQuality(double value, double checkLimit, double failLimit, bool warnForHighValues)
        {
            // Stays Pass when neither limit is reached.
            Quality quality = Quality.Pass;
            // In high mode larger values are worse, and the fail limit is tested first, so a value
            // past both limits is Fail. With check 0.1 and fail 0.2: 0.15 gives Warn, 0.2 and 0.25
            // give Fail, 0.05 gives Pass.
            if (warnForHighValues)
            {
                if (value >= failLimit)
                {
                    quality = Quality.Fail;
                }
                else if (value >= checkLimit)
                {
                    quality = Quality.Warn;
                }
            }
            else
            {
                // Low mode mirrors this with inclusive lower bounds. With check 10 and fail 5: 7
                // gives Warn, 5 gives Fail, 12 gives Pass.
                if (value <= failLimit)
                {
                    quality = Quality.Fail;
                }
                else if (value <= checkLimit)
                {
                    quality = Quality.Warn;
                }
            }
            return quality;
        }

        #endregion Helper functions
    }
}
