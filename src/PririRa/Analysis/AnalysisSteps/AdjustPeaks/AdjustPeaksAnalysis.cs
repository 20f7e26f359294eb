/*
 * Runs a native peak-adjustment routine over a histogram of signal values. The histogram, the
 * prompted dispensation order and the step parameters are converted into native array handles, the
 * routine is called, and the returned vector is wrapped as a new histogram labelled with the same
 * prompted order. A non-zero status from the routine becomes an AnalysisException, and any other
 * failure is wrapped in a PyroSmartException. A finally block releases every handle and then
 * terminates the native library.
 */
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.MatlabWrapper;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources.Analysis;
using PririRa.Utils;
using System;
using PririRa.Analysis;
using PririRa.Exceptions;

namespace PririRa.Analysis.AnalysisSteps.AdjustPeaks
{
    public class AdjustPeaksAnalysis : BaseAnalysisStep
    {
        #region public methods
        public static AdjustPeaksResult Calculate(AdjustPeaksInData inData, AdjustPeaksParameters parameters)
        {
            // This must run before the native call below; the matching terminate call sits in the
            // finally block of the non-empty branch.
            NativeMethods.MatlabAdjustPeaksInitialize();

            // Every handle starts as IntPtr.Zero so that the finally block receives a zero handle,
            // rather than an unassigned one, for any conversion that was never reached.
            IntPtr infSignalValues = IntPtr.Zero;
            IntPtr insDispOrder = IntPtr.Zero;
            IntPtr insBase = IntPtr.Zero;
            IntPtr infFactor = IntPtr.Zero;
            IntPtr infCompLevel = IntPtr.Zero;
            IntPtr voutResult = IntPtr.Zero;
            IntPtr retValPtr = IntPtr.Zero;

            String strPromptedDispOrder;
            String strActualDispOrder;

            // The prompted order is both the input to the native call and the label set of the
            // result histogram; the actual order is not used in this method.
            AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out strPromptedDispOrder,
                                                    out strActualDispOrder);
            // If either the dispensation order or the signal values are empty, the native call is
            // skipped and the signal values are returned unadjusted in a new histogram.
            if (inData.DispensationOrder.Length > 0 && inData.SignalValues.Length > 0)
            {
                try
                {
                    infSignalValues = CMatlabWrapper.DoubleArrayToMxVector(ConvertHistogramToDoubleArray(inData.SignalValues));
                    insDispOrder = CMatlabWrapper.StringToMxString(strPromptedDispOrder);
                    insBase = CMatlabWrapper.StringToMxString(parameters.Base.ToString());
                    infFactor = CMatlabWrapper.DoubleToMxScalar(parameters.Factor);
                    infCompLevel = CMatlabWrapper.IntegerToMxScalar(parameters.CompensationLevel);

                    // The adjusted vector comes back through the ref argument, while the return
                    // value is a scalar handle that is read as a status.
                    retValPtr = NativeMethods.mlfAdjustPeaks(ref voutResult, infSignalValues, insDispOrder, insBase, infFactor, infCompLevel);

                    double dblretVal = CMatlabWrapper.MxScalarToDouble(retValPtr);
                    // Any non-zero status counts as a failure, so the output vector is never read
                    // in that case.
                    if (dblretVal != 0.0) throw new AnalysisException(AnalysisExceptions.MatlabExceptionInAdjustPeaks);
                    double[] doubleArray = CMatlabWrapper.MxVectorToDoubleArray(voutResult);
                    return new AdjustPeaksResult(new Histogram(doubleArray, strPromptedDispOrder));
                }
                catch (AnalysisException ae)
                {
                    // This catch is placed before the general one so that the status failure above
                    // reaches the caller as it is, instead of being wrapped.
                    throw ae;
                }
                catch (Exception e)
                {
                    // Conversion or native-call failures are wrapped with the same message
                    // resource that the status failure uses.
                    throw new PyroSmartException(AnalysisExceptions.MatlabExceptionInAdjustPeaks, e);
                }
                finally
                {
                    // The output handle is released along with the inputs, which is safe because
                    // its values were already copied into a managed array.
                    CMatlabWrapper.Destroy(infSignalValues);
                    CMatlabWrapper.Destroy(insDispOrder);
                    CMatlabWrapper.Destroy(insBase);
                    CMatlabWrapper.Destroy(infFactor);
                    CMatlabWrapper.Destroy(infCompLevel);
                    CMatlabWrapper.Destroy(voutResult);

                    NativeMethods.MatlabAdjustPeaksTerminate();
                }
            }
            else
            {
                return new AdjustPeaksResult(new Histogram(ConvertHistogramToDoubleArray(inData.SignalValues), strPromptedDispOrder));
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Copies the histogram by index into a new array, so an empty histogram yields an empty
        /// array.
        /// </summary>
        private static double[] ConvertHistogramToDoubleArray(Histogram histogram)
        {
            double[] dblArray = new double[histogram.Length];
            for (int i = 0; i < histogram.Length; i++)
                dblArray[i] = histogram[i];
            return dblArray;
        }
        #endregion
    }
}
