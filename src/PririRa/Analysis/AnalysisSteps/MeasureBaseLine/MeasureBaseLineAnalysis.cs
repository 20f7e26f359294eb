/*
 * Runs the native baseline measurement. The input intensities, timestamps, dispensation indexes
 * and order, plus four integer parameters, are converted into native mx handles and passed to
 * mlfMeasureBaseLine through NativeMethods. The five outputs are turned into a
 * MeasureBaseLineResult. Initialize is called first; once the inputs pass the non-empty check, the
 * finally block destroys all thirteen handles and then calls Terminate. A nonzero native status, a
 * length mismatch between the outputs and the converted order, or any other exception ends the
 * call with an exception instead of a result.
 */
using System;
using PririRa.Analysis.MatlabWrapper;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MeasureBaseLine 
{
    /// <summary>
    /// All the work happens in the static Calculate method, so no instance is needed to run the
    /// step.
    /// </summary>
    public class MeasureBaseLineAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Requires Intensities, Timestamps, DispensationIndexes and DispensationOrder to be
        /// non-empty. The four parameters go to the native side as integer scalars.
        /// </summary>
        public static MeasureBaseLineResult Calculate(MeasureBaseLineInData inData, MeasureBaseLineParameters parameters)
        {
            // The native library is initialized before any handle is created. The matching
            // Terminate call sits in the finally block, after the handles are destroyed.
            NativeMethods.MatlabMeasureBaseLineInitialize();

            // Every handle starts as IntPtr.Zero so it has a defined value when the finally block
            // passes it to Destroy. This holds however far the try block got before an exception.
            IntPtr intensities = IntPtr.Zero;
            IntPtr timestamps = IntPtr.Zero;
            IntPtr dispIndexes = IntPtr.Zero;
            IntPtr dispOrder = IntPtr.Zero;
            IntPtr stopMoment = IntPtr.Zero;
            IntPtr defaultInterval = IntPtr.Zero; 
            IntPtr startMoment = IntPtr.Zero;
            IntPtr interpolationRange = IntPtr.Zero;            
            // These five outputs are not allocated here. The native call writes them through its
            // ref parameters.
            IntPtr filteredIntensities = IntPtr.Zero;
            IntPtr noiseValue = IntPtr.Zero;
            IntPtr baselineValues = IntPtr.Zero;
            IntPtr rmsESValue = IntPtr.Zero;
            IntPtr offset = IntPtr.Zero;
            
            // If any of the four inputs is empty, the native call is skipped and the else branch
            // throws.
            if (inData.Intensities.Length > 0 && 
                inData.Timestamps.Length > 0 && 
                inData.DispensationIndexes.Length > 0 &&
                inData.DispensationOrder.Length > 0)
            {
                try
                {
                    // Each conversion creates a native handle that the finally block releases. If
                    // one conversion throws, the handles not yet assigned are still IntPtr.Zero.
                    intensities = CMatlabWrapper.DoubleArrayToMxVector(inData.Intensities);
                    timestamps = CMatlabWrapper.IntegerArrayToMxVector(inData.Timestamps);
                    dispIndexes = CMatlabWrapper.IntegerArrayToMxVector(inData.DispensationIndexes);
                    dispOrder = CMatlabWrapper.StringToMxString(inData.DispensationOrder);
                    stopMoment = CMatlabWrapper.IntegerToMxScalar(parameters.StopMoment);
                    defaultInterval = CMatlabWrapper.IntegerToMxScalar(parameters.DefaultIntervalLength);
                    startMoment = CMatlabWrapper.IntegerToMxScalar(parameters.StartMoment);
                    interpolationRange = CMatlabWrapper.IntegerToMxScalar(parameters.BaselineDriftInterpolationRange);
                    
                    // The argument order must match the imported signature exactly: five ref
                    // outputs, then eight inputs. Passing them by position in another order would
                    // hand the wrong data to the native code.
                    IntPtr result = NativeMethods.mlfMeasureBaseLine(ref filteredIntensities, 
                                                                     ref noiseValue, 
                                                                     ref baselineValues,
                                                                     ref rmsESValue, 
                                                                     ref offset, 
                                                                     intensities, 
                                                                     timestamps, 
                                                                     dispIndexes, 
                                                                     dispOrder, 
                                                                     stopMoment, 
                                                                     defaultInterval, 
                                                                     startMoment, 
                                                                     interpolationRange);
                    // The returned handle is read as a status scalar. Any value other than 0.0 is
                    // treated as a native failure.
                    if (CMatlabWrapper.MxScalarToDouble(result) != 0.0)
                    {
                        throw new AnalysisException(AnalysisExceptions.MatlabExceptionInMeasureBaseline);
                    }

                    string orderWithES;
                    string orderWithoutES;                    
                    // Only orderWithES labels the outputs here; orderWithoutES is unused by this
                    // step.
                    AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out orderWithES, out orderWithoutES);                    
                    
                    double[] filteredIntensitiesArray = CMatlabWrapper.MxVectorToDoubleArray(filteredIntensities);
                    double noiseValueDouble = CMatlabWrapper.MxScalarToDouble(noiseValue);
                    double[] baselineValuesArray = CMatlabWrapper.MxVectorToDoubleArray(baselineValues);
                    double rmsESValueDouble = CMatlabWrapper.MxScalarToDouble(rmsESValue);
                    double[] offsetArray = CMatlabWrapper.MxVectorToDoubleArray(offset);

                    // Both the baseline vector and the offset vector must have one value per
                    // character of orderWithES. For example, a 12-character order with an
                    // 11-element offset vector throws.
                    if (orderWithES.Length != offsetArray.Length ||
                        orderWithES.Length != baselineValuesArray.Length)
                    {
                        throw new InconsistentDataException(AnalysisExceptions.InconsistentDataException);
                    }                    

                    // The baseline vector becomes baselineDriftOffsetValues and the offset vector
                    // becomes baselineDriftOffsetValuesWithES. Both are labelled by orderWithES.
                    Histogram baselineDriftOffsetValues = new Histogram(baselineValuesArray, orderWithES);
                    Histogram baselineDriftOffsetValuesWithES = new Histogram(offsetArray, orderWithES);
                    // The native side reports the RMS value as -1.0 when it has none; this is
                    // mapped to NaN. For example, -1.0 becomes NaN, while 0.37 is kept as 0.37.
                    rmsESValueDouble = ((rmsESValueDouble != -1.0) ? rmsESValueDouble : double.NaN);

                    // The constructor takes, in order: filtered intensities, offset histogram,
                    // noise, baseline histogram and RMS value.
                    return new MeasureBaseLineResult(filteredIntensitiesArray,
                                                     baselineDriftOffsetValuesWithES,
                                                     noiseValueDouble,
                                                     baselineDriftOffsetValues,
                                                     rmsESValueDouble);
                }
                catch (AnalysisException e)
                {
                    // AnalysisException, including a nonzero native status, is rethrown without
                    // being wrapped.
                    throw e;
                }
                catch (Exception e)
                {
                    // Any other failure, such as a conversion error, is wrapped with the baseline
                    // message and keeps the original as its inner exception.
                    throw new PyroSmartException(AnalysisExceptions.MatlabExceptionInMeasureBaseline, e);
                }
                finally
                {
                    // Inputs and outputs are all released here, whether the method returned or
                    // threw.
                    CMatlabWrapper.Destroy(intensities);
                    CMatlabWrapper.Destroy(timestamps);
                    CMatlabWrapper.Destroy(dispIndexes);
                    CMatlabWrapper.Destroy(dispOrder);
                    CMatlabWrapper.Destroy(stopMoment);
                    CMatlabWrapper.Destroy(defaultInterval);
                    CMatlabWrapper.Destroy(startMoment);
                    CMatlabWrapper.Destroy(interpolationRange);
                    CMatlabWrapper.Destroy(filteredIntensities);
                    CMatlabWrapper.Destroy(noiseValue);
                    CMatlabWrapper.Destroy(baselineValues);
                    CMatlabWrapper.Destroy(rmsESValue);
                    CMatlabWrapper.Destroy(offset);

                    // Terminate runs only after every handle has been passed to Destroy.
                    NativeMethods.MatlabMeasureBaseLineTerminate();
                }
            }
            else
            {
                // Reached when any required input is empty. Here no handle has been created and
                // the native call is never made.
                throw new PyroSmartException(AnalysisExceptions.InconsistentDataException);
            }
        }

        /// <summary>
        /// Adds nothing beyond the base constructor.
        /// </summary>
        public MeasureBaseLineAnalysis()
            : base()
        { }
    }
}
