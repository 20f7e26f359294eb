/*
 * Runs the peak-adjustment step on a histogram of signal values. It sends the values, the
 * dispensation order and three tuning parameters to a native MATLAB routine, then wraps the
 * adjusted values in a new result. Calculate converts each managed input to a native MATLAB array,
 * calls the routine and reads the output back. Its finally block frees the native arrays. If the
 * dispensation order or the signal values are empty, the native call is skipped and the input
 * values come back under the converted order.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks {
	#region Using Directives (Framework first, then alphabetical)
	using System;

	using Sellezo.PyroSmart.Analysis.MatlabWrapper;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Exceptions;
	using Sellezo.PyroSmart.Utils;

	using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;
	#endregion

	public class AdjustPeaksAnalysis : BaseAnalysisStep {
		public AdjustPeaksAnalysis() { }

		/// <summary>
		/// Copies the histogram element by element into a new double array of the same length, the
		/// form that DoubleArrayToMxVector takes.
		/// </summary>
		private static double[] ConvertHistogramToDoubleArray(Histogram histogram) {
			double[] result = new double[histogram.Length];

			for (int i = 0; i < histogram.Length; i++) {
				result[i] = histogram[i];
			}

			return result;
		}

		public static AdjustPeaksResult Calculate(AdjustPeaksInData inData, AdjustPeaksParameters parameters) {
			unsafe {
				// Initialize the MATLAB Compiler Runtime (MCR).
				NativeMethods.MatlabAdjustPeaksInitialize();

				IntPtr nativeSignalData = IntPtr.Zero;
				IntPtr nativeDispOrder = IntPtr.Zero;
				IntPtr nativeBase = IntPtr.Zero;
				IntPtr nativeFactor = IntPtr.Zero;
				IntPtr nativeLevel = IntPtr.Zero;
				IntPtr nativeAdjustedSignalData = IntPtr.Zero;

				string order2;
				string order;
				// Only the first converted order is passed to MATLAB and used to label the result
				// histogram.
				AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out order, out order2);

				// Both inputs must be non-empty for the native call. Otherwise control falls
				// through to the final return, which gives back the input values under the
				// converted order.
				if (inData.DispensationOrder.Length > 0 && inData.SignalValues.Length > 0) {
					try {
						nativeSignalData = CMatlabWrapper.DoubleArrayToMxVector(ConvertHistogramToDoubleArray(inData.SignalValues));
						nativeDispOrder = CMatlabWrapper.StringToMxString(order);
						// The base character is sent as a one-character string, so 'A' becomes
						// "A".
						nativeBase = CMatlabWrapper.StringToMxString(parameters.Base.ToString());
						nativeFactor = CMatlabWrapper.DoubleToMxScalar(parameters.Factor);
						nativeLevel = CMatlabWrapper.IntegerToMxScalar(parameters.CompensationLevel);

						// The routine writes the adjusted vector through the ref argument. Its
						// return value is a status scalar, and any non-zero value is treated as
						// failure.
						IntPtr result = NativeMethods.mlfAdjustPeaks(ref nativeAdjustedSignalData, nativeSignalData, nativeDispOrder, nativeBase, nativeFactor, nativeLevel);
						if (CMatlabWrapper.MxScalarToDouble(result) != 0) {
							throw new AnalysisException(ExceptionMessages.MatlabExceptionInAdjustPeaks);
						}

						// The output is read here, before the finally block destroys
						// nativeAdjustedSignalData.
						double[] adjustedData = CMatlabWrapper.MxVectorToDoubleArray(nativeAdjustedSignalData);

						return new AdjustPeaksResult(new Histogram(adjustedData, order));
					} catch (AnalysisException ex) {
						throw ex;
					} catch (Exception ex) {
						throw new PyroSmartException(ExceptionMessages.MatlabExceptionInAdjustPeaks, ex);
					} finally {
						// Runs on success and on failure, so native arrays created before an
						// exception are still destroyed. The runtime is terminated only after the
						// result has been read.
						CMatlabWrapper.Destroy(nativeSignalData);
						CMatlabWrapper.Destroy(nativeDispOrder);
						CMatlabWrapper.Destroy(nativeBase);
						CMatlabWrapper.Destroy(nativeFactor);
						CMatlabWrapper.Destroy(nativeLevel);
						CMatlabWrapper.Destroy(nativeAdjustedSignalData);
						// Caling the application/library terminate method.
						NativeMethods.MatlabAdjustPeaksTerminate();
					}
				}
				return new AdjustPeaksResult(new Histogram(ConvertHistogramToDoubleArray(inData.SignalValues), order));
			}
		}
	}
}
