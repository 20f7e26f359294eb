/*
 * Runs native peak characterisation. Filtered intensities, timestamps, dispensation indexes and
 * order, the noise value and three parameters are converted into mx handles and passed to
 * mlfPeakCharacterisation. The fifteen outputs become Histograms labelled by the converted
 * dispensation orders, plus integer arrays and two scalars, collected in a
 * PeakCharacterisationResult. Initialize runs first. Once the inputs pass the non-empty check, the
 * finally block destroys all twenty-three handles and then calls Terminate. A nonzero native
 * status or any exception during conversion ends the call with an exception.
 */
using System;
using PririRa.Analysis.MatlabWrapper;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.PeakCharacterisation
{
    /// <summary>
    /// The instance carries no state; the static Calculate method does all the work.
    /// </summary>
    public class PeakCharacterisationAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Requires FilteredIntensities, DispensationIndexes and DispensationOrder to be non-empty.
        /// NoiseValue, EndFactor and NoiseLimit are sent as double scalars, and IntegrationInterval
        /// as an integer scalar.
        /// </summary>
        public static PeakCharacterisationResult Calculate(PeakCharacterisationInData inData, PeakCharacterisationParameters parameters)
        {
            // Initialized before any handle exists. The matching Terminate call is the last step
            // of the finally block.
            NativeMethods.MatlabPeakCharacterisationInitialize();

            // Every handle starts as IntPtr.Zero so the finally block can pass each one to
            // Destroy. This holds even when an exception stops the try block before that handle is
            // assigned.
            IntPtr filteredIntensities = IntPtr.Zero;
            IntPtr timestamps = IntPtr.Zero;
            IntPtr dispIndexes = IntPtr.Zero;
            IntPtr dispensationOrders = IntPtr.Zero;
            IntPtr noiseValue = IntPtr.Zero;
            IntPtr intervalLength = IntPtr.Zero;
            IntPtr endFactor = IntPtr.Zero;
            IntPtr noiseLimit = IntPtr.Zero;
            // The fifteen output handles below are assigned by the native call through ref
            // parameters, not by this method.
            IntPtr signalValuesInclES = IntPtr.Zero;
            IntPtr signalValues = IntPtr.Zero;
            IntPtr modifiedSignalValues = IntPtr.Zero;
            IntPtr dispIntervalMaxValuesInclES = IntPtr.Zero;
            IntPtr dispIntervalMaxValues = IntPtr.Zero;
            IntPtr peakWidthsInclES = IntPtr.Zero;
            IntPtr peakWidths = IntPtr.Zero;
            IntPtr peakAreasInclES = IntPtr.Zero;
            IntPtr peakAreas = IntPtr.Zero;
            IntPtr signalNoiseValuesInclES = IntPtr.Zero;
            IntPtr signalNoiseValues = IntPtr.Zero;
            IntPtr realPeaksInclES = IntPtr.Zero;
            IntPtr realPeaks = IntPtr.Zero;
            IntPtr reagentPeakHeight = IntPtr.Zero;            
            IntPtr realPeakLevel = IntPtr.Zero;           
            
            // Only these three inputs are checked. If any one is empty, the else branch throws
            // before the native call.
            if (inData.FilteredIntensities.Length > 0 && 
                inData.DispensationIndexes.Length > 0 &&
                inData.DispensationOrder.Length > 0)
            {
                try
                {
                    // Each conversion allocates a native handle that is released in the finally
                    // block. This includes the noise value taken from inData rather than from
                    // parameters.
                    filteredIntensities = CMatlabWrapper.DoubleArrayToMxVector(inData.FilteredIntensities);
                    timestamps = CMatlabWrapper.IntegerArrayToMxVector(inData.Timestamps);
                    dispIndexes = CMatlabWrapper.IntegerArrayToMxVector(inData.DispensationIndexes);
                    dispensationOrders = CMatlabWrapper.StringToMxString(inData.DispensationOrder);
                    noiseValue = CMatlabWrapper.DoubleToMxScalar(inData.NoiseValue);
                    intervalLength = CMatlabWrapper.IntegerToMxScalar(parameters.IntegrationInterval);
                    endFactor = CMatlabWrapper.DoubleToMxScalar(parameters.EndFactor);
                    noiseLimit = CMatlabWrapper.DoubleToMxScalar(parameters.NoiseLimit);
                    
                    // The argument order mirrors the imported signature: fifteen ref outputs, then
                    // the eight inputs. Reordering either list here or in NativeMethods would
                    // misroute data.
                    IntPtr result = NativeMethods.mlfPeakCharacterisation(
                                                                            ref signalValuesInclES, 
                                                                            ref signalValues,
                                                                            ref modifiedSignalValues,
                                                                            ref dispIntervalMaxValuesInclES,
                                                                            ref dispIntervalMaxValues,
                                                                            ref peakWidthsInclES,
                                                                            ref peakWidths,
                                                                            ref peakAreasInclES,
                                                                            ref peakAreas,
                                                                            ref signalNoiseValuesInclES,
                                                                            ref signalNoiseValues,
                                                                            ref realPeaksInclES,
                                                                            ref realPeaks,
                                                                            ref reagentPeakHeight,                                                                            
                                                                            ref realPeakLevel,
                                                                            filteredIntensities, 
                                                                            timestamps, 
                                                                            dispIndexes, 
                                                                            dispensationOrders, 
                                                                            noiseValue, 
                                                                            intervalLength, 
                                                                            endFactor, 
                                                                            noiseLimit);
                    // A status other than 0.0 means the native routine failed. That failure
                    // surfaces as an AnalysisException, which is rethrown below without wrapping.
                    if (CMatlabWrapper.MxScalarToDouble(result) != 0.0)
                    {
                        throw new AnalysisException(AnalysisExceptions.MatlabExceptionInPeakCharacterization);
                    }

                    string orderWithES;
                    string orderWithoutES;
                    // The conversion yields one order string with ES and one without. Each
                    // histogram below is labelled with one of the two.
                    AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out orderWithES, out orderWithoutES);
                    // Each MxVectorToDoubleArray call copies a native vector into a managed array
                    // before the finally block destroys the handle. The Histograms therefore hold
                    // managed data only.
                    Histogram peakSignalValuesWithES = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(signalValuesInclES), orderWithoutES);
                    Histogram peakSignalValues = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(signalValues), orderWithES);
                    Histogram peakModifiedSignalValues = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(modifiedSignalValues), orderWithES);

                    Histogram dispMaxWithES = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(dispIntervalMaxValuesInclES), orderWithoutES);
                    Histogram dispMax = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(dispIntervalMaxValues), orderWithES);
                    
                    Histogram peakWidthsInclESValues = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(peakWidthsInclES), orderWithoutES);
                    Histogram peakWidthsValues = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(peakWidths), orderWithES);
                                        
                    Histogram peakAreasInclESValues = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(peakAreasInclES), orderWithoutES);
                    Histogram peakAreasValues = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(peakAreas), orderWithES);

                    Histogram signalNoiseRatioWithES = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(signalNoiseValuesInclES), orderWithoutES);
                    Histogram signalNoiseRatio = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(signalNoiseValues), orderWithES);                    

                    // The real-peak outputs are read as integer arrays rather than histograms and
                    // are passed on without labels.
                    int[] realPeaksInclESValues = CMatlabWrapper.MxVectorToIntegerArray(realPeaksInclES);
                    int[] realPeaksValues = CMatlabWrapper.MxVectorToIntegerArray(realPeaks);
                    // The reagent peak height and real peak level are single scalars read straight
                    // from their handles.
                    double reagentPeakHeightValue = CMatlabWrapper.MxScalarToDouble(reagentPeakHeight);                    
                    double realPeakLevelValue = CMatlabWrapper.MxScalarToDouble(realPeakLevel);                    

                    // The constructor order differs from the order in which the histograms were
                    // built. Check each position against the PeakCharacterisationResult parameters
                    // before changing either side.
                    return new PeakCharacterisationResult(peakModifiedSignalValues, peakSignalValues, peakSignalValuesWithES, dispMaxWithES, dispMax, peakWidthsInclESValues, peakWidthsValues, peakAreasInclESValues, peakAreasValues, signalNoiseRatioWithES, signalNoiseRatio, realPeaksInclESValues, realPeaksValues, reagentPeakHeightValue, realPeakLevelValue);
                }
                catch (AnalysisException e)
                {
                    // A native-status AnalysisException passes through unchanged.
                    throw e;
                }
                catch (Exception e)
                {
                    // Any other exception, such as a failed conversion, is wrapped with the peak
                    // characterisation message, with the original kept as the inner exception.
                    throw new PyroSmartException(AnalysisExceptions.MatlabExceptionInPeakCharacterization, e);
                }
                finally
                {
                    // All input and output handles are destroyed here, whether the method returns
                    // a result or throws.
                    CMatlabWrapper.Destroy(filteredIntensities);
                    CMatlabWrapper.Destroy(timestamps);
                    CMatlabWrapper.Destroy(dispIndexes);
                    CMatlabWrapper.Destroy(dispensationOrders);
                    CMatlabWrapper.Destroy(noiseValue);
                    CMatlabWrapper.Destroy(intervalLength);
                    CMatlabWrapper.Destroy(endFactor);
                    CMatlabWrapper.Destroy(noiseLimit);
                    CMatlabWrapper.Destroy(signalValuesInclES);
                    CMatlabWrapper.Destroy(signalValues);
                    CMatlabWrapper.Destroy(modifiedSignalValues);
                    CMatlabWrapper.Destroy(dispIntervalMaxValuesInclES);
                    CMatlabWrapper.Destroy(dispIntervalMaxValues);
                    CMatlabWrapper.Destroy(peakWidthsInclES);
                    CMatlabWrapper.Destroy(peakWidths);
                    CMatlabWrapper.Destroy(peakAreasInclES);
                    CMatlabWrapper.Destroy(peakAreas);
                    CMatlabWrapper.Destroy(signalNoiseValuesInclES);
                    CMatlabWrapper.Destroy(signalNoiseValues);
                    CMatlabWrapper.Destroy(realPeaksInclES);
                    CMatlabWrapper.Destroy(realPeaks);
                    CMatlabWrapper.Destroy(reagentPeakHeight);                    
                    CMatlabWrapper.Destroy(realPeakLevel);                    

                    // Runs only after every handle has been passed to Destroy.
                    NativeMethods.MatlabPeakCharacterisationTerminate();
                }
            }
            else
            {
                // Reached when a required input is empty. No handle has been created and the
                // native routine is not called.
                throw new PyroSmartException(AnalysisExceptions.InconsistentDataException);
            }
        }

        /// <summary>
        /// Adds nothing beyond the base constructor.
        /// </summary>
        public PeakCharacterisationAnalysis()
            : base()
        { }
    }
}
