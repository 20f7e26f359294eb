/*
 * Measures the baseline of a run by passing intensities, timestamps, dispensation indexes, the
 * dispensation order and four interval parameters to a native MATLAB routine. The routine returns
 * filtered intensities, a noise value, per-dispensation offsets and drift values, and an RMSES
 * scalar. Calculate reads these back and checks that both per-dispensation vectors match the
 * converted dispensation order in length. It then packs them into a MeasureBaseLineResult. The
 * finally block destroys every native array and terminates the runtime. If any of the four inputs
 * is empty, the method throws a PyroSmartException instead of returning a result.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine {
	#region Using Directives (Framework first, then alphabetical)
	using System;

	using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;
	using Sellezo.PyroSmart.Analysis.MatlabWrapper;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Exceptions;
	using Sellezo.PyroSmart.Utils;
	#endregion

	public class MeasureBaseLineAnalysis : BaseAnalysisStep {
		public MeasureBaseLineAnalysis() { }

		public static MeasureBaseLineResult Calculate(MeasureBaseLineInData inData, MeasureBaseLineParameters parameters) {
			unsafe {
				// Initialize the MATLAB Compiler Runtime (MCR).
				NativeMethods.MatlabMeasureBaseLineInitialize();

				// Each handle starts at IntPtr.Zero, so every handle has a value when the finally
				// block passes it to Destroy, even if an exception stops the conversions partway.
				IntPtr nativeFilteredData = IntPtr.Zero;
				IntPtr nativeTimestamps = IntPtr.Zero;
				IntPtr nativeDispIntIndexes = IntPtr.Zero;
				IntPtr nativeDispIntOrder = IntPtr.Zero;
				IntPtr nativeStopMoment = IntPtr.Zero;
				IntPtr nativeNominalLength = IntPtr.Zero;
				IntPtr nativeStartMoment = IntPtr.Zero;
				IntPtr nativeDriftLogic = IntPtr.Zero;
				IntPtr nativeParReturn = IntPtr.Zero;
				IntPtr nativeOffset = IntPtr.Zero;
				IntPtr nativeNoise = IntPtr.Zero;
				IntPtr nativeBaselineDrift = IntPtr.Zero;
				IntPtr nativeRMSES = IntPtr.Zero;

				// convert to the expected data types
				if (inData.Intensities.Length > 0 && inData.Timestamps.Length > 0 && inData.DispensationIndexes.Length > 0 && inData.DispensationOrder.Length > 0) {
					try {
						// Shifts each dispensation index up by one because MATLAB indexes from
						// one: indexes 0, 57 and 113 become 1, 58 and 114.
						int[] data;
						data = new int[inData.DispensationIndexes.Length];
						for (int i = 0; i < inData.DispensationIndexes.Length; i++) {
							data[i] = inData.DispensationIndexes[i] + 1;
						}

						nativeFilteredData = CMatlabWrapper.DoubleArrayToMxVector(inData.Intensities);
						nativeTimestamps = CMatlabWrapper.IntegerArrayToMxVector(inData.Timestamps);
						nativeDispIntIndexes = CMatlabWrapper.IntegerArrayToMxVector(data);
						nativeDispIntOrder = CMatlabWrapper.StringToMxString(inData.DispensationOrder);
						// DefaultIntervalLength is sent as the nominal length argument, and
						// BaselineDriftInterpolationRange as the drift logic argument.
						nativeStopMoment = CMatlabWrapper.IntegerToMxScalar(parameters.StopMoment);
						nativeNominalLength = CMatlabWrapper.IntegerToMxScalar(parameters.DefaultIntervalLength);
						nativeStartMoment = CMatlabWrapper.IntegerToMxScalar(parameters.StartMoment);
						nativeDriftLogic = CMatlabWrapper.IntegerToMxScalar(parameters.BaselineDriftInterpolationRange);

						// The five outputs come back through the ref arguments. The returned
						// scalar is a status, and any non-zero value raises an AnalysisException.
						IntPtr result = NativeMethods.mlfMeasureBaseLine(ref nativeParReturn, ref nativeNoise, ref nativeOffset, ref nativeRMSES, ref nativeBaselineDrift,
							nativeFilteredData, nativeTimestamps, nativeDispIntIndexes, nativeDispIntOrder, nativeStopMoment, nativeNominalLength, nativeStartMoment, nativeDriftLogic);

						if (CMatlabWrapper.MxScalarToDouble(result) != 0) {
							throw new AnalysisException(ExceptionMessages.MatlabExceptionInMeasureBaseline);
						}

						string order;
						string order2;
						// The order is converted only after the native call succeeds; its first
						// form labels both per-dispensation histograms.
						AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out order, out order2);

						double[] filteredData = CMatlabWrapper.MxVectorToDoubleArray(nativeParReturn);
						double noise = CMatlabWrapper.MxScalarToDouble(nativeNoise);

						double[] detectedOffsets = CMatlabWrapper.MxVectorToDoubleArray(nativeOffset);
						double rmsesValue = CMatlabWrapper.MxScalarToDouble(nativeRMSES);
						double[] driftOffsets = CMatlabWrapper.MxVectorToDoubleArray(nativeBaselineDrift);

						// Each per-dispensation vector needs one value per character of the
						// converted order. With order "ACGT", four drift values and four offsets
						// pass, while three of either throw.
						if (order.Length != driftOffsets.Length || order.Length != detectedOffsets.Length) {
							throw new InconsistentDataException(ExceptionMessages.InconsistentDataException);
						} else {
							Histogram offsetValues = new Histogram(detectedOffsets, order);
							Histogram driftValues = new Histogram(driftOffsets, order);
							// A returned -1 is mapped to NaN; any other value passes through
							// unchanged.
							rmsesValue = rmsesValue == -1 ? double.NaN : rmsesValue;

							return new MeasureBaseLineResult(filteredData, driftValues, noise, offsetValues, rmsesValue);
						}
					} catch (AnalysisException ex) {
						throw ex;
					} catch (Exception ex) {
						throw new PyroSmartException(ExceptionMessages.MatlabExceptionInMeasureBaseline, ex);
					} finally {
						// Runs whether the call succeeded or threw. The outputs are read into
						// managed values above, before their native arrays are destroyed here.
						CMatlabWrapper.Destroy(nativeFilteredData);
						CMatlabWrapper.Destroy(nativeTimestamps);
						CMatlabWrapper.Destroy(nativeDispIntIndexes);
						CMatlabWrapper.Destroy(nativeDispIntOrder);
						CMatlabWrapper.Destroy(nativeStopMoment);
						CMatlabWrapper.Destroy(nativeNominalLength);
						CMatlabWrapper.Destroy(nativeStartMoment);
						CMatlabWrapper.Destroy(nativeDriftLogic);
						CMatlabWrapper.Destroy(nativeParReturn);
						CMatlabWrapper.Destroy(nativeOffset);
						CMatlabWrapper.Destroy(nativeNoise);
						CMatlabWrapper.Destroy(nativeBaselineDrift);
						CMatlabWrapper.Destroy(nativeRMSES);
						// Caling the application/library terminate method.
						NativeMethods.MatlabMeasureBaseLineTerminate();
					}
				}
				// Reached only when an input is empty, since every path inside the try block
				// returns or throws.
				throw new PyroSmartException(ExceptionMessages.InconsistentDataException);
			} 
		}
	}
}
