/*
 * Fits a template scale factor and a per-dispensation drop-off by passing a theoretical histogram
 * and measured intensities to a native MATLAB routine, then writes the fitted factors into a clone
 * of that histogram. Calculate first calls CreateInData, which gathers the values of the peaks
 * flagged as scale peaks and the peak sums of usable constant-sum regions. It then calls
 * CalculateScaleAndDropOff, which checks the array lengths with VerifyInData and converts the
 * arrays to MATLAB values. That method calls mlfCalcScaleAndDropOff between the Initialize and
 * Terminate calls and frees every native value in its finally block.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.MatlabWrapper;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
	/// <summary>
    /// Class containing analysis method for the  analysis step
    /// for the hetero/homozygosity method.
	/// </summary>
	public class ComputeScaleAndDropOffAnalysis : BaseAnalysisStep
	{
        /// <summary>
        /// Constructor of the ComputeScaleAndDropOffAnalysis class.
        /// </summary>
        public ComputeScaleAndDropOffAnalysis()
        {
        }

		/// <summary>
        /// Create in-data to the Matlab parts in the computation.
        /// </summary>
        private static void CreateInData(ComputeScaleAndDropOffInData inData, ComputeScaleAndDropOffParameters parameters, out double[] theoreticalValues, out double[] measuredValues, out double[] measuredPeakSums, out double[] theoreticalPeakSums, out double[] peakSumIndexes, out int[] scalePeaks)
        {
            // Holds one 0/1 flag per measured dispensation.
            scalePeaks = new int[inData.MeasuredIntensities.Length];
            if (scalePeaks.Length < inData.MeasuredIntensities.Length)
            {
                throw new AnalysisException(AnalysisExceptions.ScalePeakLengthNotMatching);
            }

            // Despite its name, this list collects the measured peak sum of each used region and
            // is copied into measuredPeakSums, while the next list holds the theoretical sums.
            List<double> theoreticalPeakSumsList = new List<double>();
            List<double> theoreticalPeakSumsFirstList = new List<double>();
            List<double> peakSumIndexesList = new List<double>();
            List<double> scalePeakCompensatedIntensityList = new List<double>();
            List<double> scalePeakMeasuredIntensityList = new List<double>();
            
            // Only ConstantSumRegion regions supply peak sums; all other region types are skipped.
            foreach (SequenceRegion subSequence in inData.TheoreticalHistogram.Regions)
            {
                if (subSequence is ConstantSumRegion)
                {
                    // A region is kept only if every polymorphism in its sequence has Analyze set,
                    // so one excluded polymorphism drops the whole region, while a region without
                    // polymorphisms is kept.
                    bool useRegion = true;
                    foreach (SubSequence subSubSequence in subSequence.Sequence.SubSequences)
                    {
                        Polymorphism polymorphism = subSubSequence as Polymorphism;
                        if (polymorphism != null)
                        {
                            useRegion &= polymorphism.Analyze;
                        }
                    }
                    if (useRegion)
                    {
                        double peakSum = subSequence.GetPeakSum();
                        // Regions whose theoretical peak sum is above MaxPeakHeight are left out
                        // of all three peak-sum lists, so the lists stay parallel.
                        if (peakSum <= parameters.MaxPeakHeight)
                        {
                            // Index is start plus half the length plus one half, for example start
                            // 4 and length 3 gives 4 + 1.5 + 0.5 = 6.0, and start 4 and length 1
                            // gives 5.0.
                            peakSumIndexesList.Add(subSequence.GetDispensationStartPosition() + subSequence.Length * 0.5 + 0.5);
                            theoreticalPeakSumsFirstList.Add(peakSum);
                            // Sums the measured intensities over the same dispensation range that
                            // the theoretical sum covers, so both sums of a region compare like
                            // with like.
                            theoreticalPeakSumsList.Add(inData.MeasuredIntensities.GetRange(subSequence.GetDispensationStartPosition(), subSequence.Length).GetPeakSum());
                        }
                    }
                }
            }

            // Walks every measured dispensation and expects UsedAsScalePeaks and
            // TheoreticalHistogram to have at least as many entries as MeasuredIntensities.
            for (int i = 0; i < inData.MeasuredIntensities.Length; i++)
            {
                scalePeaks[i] = inData.UsedAsScalePeaks[i] ? 1 : 0;
                if (inData.UsedAsScalePeaks[i])
                {
                    // Only flagged dispensations add a pair, so theoreticalValues and
                    // measuredValues come out parallel and of equal length.
                    scalePeakCompensatedIntensityList.Add(inData.TheoreticalHistogram[i].GetCompensatedIntensity());
                    scalePeakMeasuredIntensityList.Add(inData.MeasuredIntensities[i]);
                }
            }

            // The lists are copied into plain arrays because the MATLAB conversion helpers take
            // double arrays.
            theoreticalValues = new double[scalePeakCompensatedIntensityList.Count];
            scalePeakCompensatedIntensityList.CopyTo(theoreticalValues);

            measuredValues = new double[scalePeakMeasuredIntensityList.Count];
            scalePeakMeasuredIntensityList.CopyTo(measuredValues);

            measuredPeakSums = new double[theoreticalPeakSumsList.Count];
            theoreticalPeakSumsList.CopyTo(measuredPeakSums);

            theoreticalPeakSums = new double[theoreticalPeakSumsFirstList.Count];
            theoreticalPeakSumsFirstList.CopyTo(theoreticalPeakSums);

            peakSumIndexes = new double[peakSumIndexesList.Count];
            peakSumIndexesList.CopyTo(peakSumIndexes);
        }

		/// <summary>
		/// Calculate and estimate the template scale factor and the quality of fit.
		/// </summary>
        /// <returns>An object containing the calculated scale factors and the quality of fit</returns>
        public static ComputeScaleAndDropOffResult Calculate(ComputeScaleAndDropOffInData inData, ComputeScaleAndDropOffParameters parameters)
        {
            int[] scalePeaks; double[] theoreticalValues, measuredValues, measuredPeakSums, theoreticalPeakSums, peakSumIndexes;
            CreateInData(inData, parameters, out theoreticalValues, out measuredValues, out measuredPeakSums, out theoreticalPeakSums, out peakSumIndexes, out scalePeaks);
            ComputeScaleAndDropOffResult result = CalculateScaleAndDropOff(
                inData.TheoreticalHistogram,
                inData.TheoreticalHistogram.GetDispensationOrder(), 
                scalePeaks,
                theoreticalValues,
                measuredValues,
                measuredPeakSums,
                theoreticalPeakSums, 
                peakSumIndexes, 
                inData.RealPeakLevel,
                parameters);
            return result;
        }

        /// <summary>
        /// Calculate the template scale factor and the quality of fit.
        /// </summary>
        public unsafe static ComputeScaleAndDropOffResult CalculateScaleAndDropOff(
            TheoreticalHistogram theoreticalHistogram,
            string dispensationOrder,
            int[] usedAsScalePeaks, 
            double[] theoreticalValues, double[] measuredValues, 
            double[] measuredPeakSums, double[] theoreticalPeakSums, 
            double[] peakSumIndexes, double realPeakLevel,
            ComputeScaleAndDropOffParameters parameters)
        {
            // Native initialization must come before any call into the MATLAB library and is
            // paired with the Terminate call in the finally block.
            NativeMethods.MatlabComputeScaleAndDropOffInitialize();
            // Scale factors are written to this clone rather than to the histogram passed in.
            TheoreticalHistogram theoreticalHistogramToBeCompensated = (TheoreticalHistogram)theoreticalHistogram.Clone();

            // Every handle starts as zero so the finally block can pass each one to Destroy
            // whether or not it was assigned before a failure.
            IntPtr pTemplateScaleFactor = IntPtr.Zero;
            IntPtr pQualityOfRegression = IntPtr.Zero;
            IntPtr pConditionNumber = IntPtr.Zero;
            IntPtr pDropOff = IntPtr.Zero;
            IntPtr pMarginalDropOffDecrease = IntPtr.Zero;
            IntPtr pEstimatedNormAmp = IntPtr.Zero;
            IntPtr pTheoreticalValues = IntPtr.Zero;
            IntPtr pTheoPeakSums = IntPtr.Zero;
            IntPtr pMeasPeakSums = IntPtr.Zero;
            IntPtr pPeakSumsIndices = IntPtr.Zero;
            IntPtr pMeasValues = IntPtr.Zero;
            IntPtr pUsedAsScalePeaks = IntPtr.Zero;
            IntPtr pNPeakSums = IntPtr.Zero;
            IntPtr pNTemplates = IntPtr.Zero;
            IntPtr pNScalePeaks = IntPtr.Zero;
            IntPtr pNDisps = IntPtr.Zero;
            IntPtr pRealPeakLevel = IntPtr.Zero;

            // Lengths are checked before any native values are allocated.
            VerifyInData(dispensationOrder, usedAsScalePeaks, theoreticalValues, measuredValues, measuredPeakSums, theoreticalPeakSums, peakSumIndexes);

            // After VerifyInData both lengths are equal, so this rejects the case where both are
            // empty.
            if (dispensationOrder.Length <= 0 || usedAsScalePeaks.Length <= 0)
            {
                throw new PyroSmartException(AnalysisExceptions.InconsistantDataInCompScaleAndDropoff);
            }

            try
            {
                pTheoreticalValues = CMatlabWrapper.DoubleArrayToMxVector(theoreticalValues);
                pTheoPeakSums = CMatlabWrapper.DoubleArrayToMxVector(theoreticalPeakSums);
                pMeasPeakSums = CMatlabWrapper.DoubleArrayToMxVector(measuredPeakSums);
                pPeakSumsIndices = CMatlabWrapper.DoubleArrayToMxVector(peakSumIndexes);
                pMeasValues = CMatlabWrapper.DoubleArrayToMxVector(measuredValues);
                pUsedAsScalePeaks = CMatlabWrapper.IntegerArrayToMxVector(usedAsScalePeaks);
                // The peak-sum count comes from the index array, the template count is fixed at
                // one, and the scale-peak count is the number of flagged peaks, not the number of
                // dispensations.
                pNPeakSums = CMatlabWrapper.IntegerToMxScalar(peakSumIndexes.Length);
                pNTemplates = CMatlabWrapper.IntegerToMxScalar(1);
                pNScalePeaks = CMatlabWrapper.IntegerToMxScalar(measuredValues.Length);
                pNDisps = CMatlabWrapper.IntegerToMxScalar(dispensationOrder.Length);
                pRealPeakLevel = CMatlabWrapper.DoubleToMxScalar(realPeakLevel);

                // The output handles are passed by ref and filled by the native routine. The
                // positional order of the inputs must match the native signature, so the measured
                // scale-peak values go into its inScalePeaks slot.
                IntPtr retval = NativeMethods.mlfCalcScaleAndDropOff(
                            ref pTemplateScaleFactor, ref pQualityOfRegression, ref pConditionNumber,
                            ref pDropOff, ref pMarginalDropOffDecrease, ref pEstimatedNormAmp,
                            pTheoreticalValues, pTheoPeakSums, pMeasPeakSums, pPeakSumsIndices,
                            pMeasValues, pUsedAsScalePeaks, pNPeakSums, pNTemplates,
                            pNScalePeaks, pNDisps, pRealPeakLevel);

                // A non-zero return value from the routine is treated as a failure, and no outputs
                // are read in that case.
                if( CMatlabWrapper.MxScalarToDouble( retval ) != 0.0 )
                {
                    throw new AnalysisException(AnalysisExceptions.MatlabExceptionInCompScaleAndDropoff);
                }

                double templateScaleFactor = CMatlabWrapper.MxScalarToDouble(pTemplateScaleFactor);
                double qualityOfRegression = CMatlabWrapper.MxScalarToDouble(pQualityOfRegression);
                double conditionNumber = CMatlabWrapper.MxScalarToDouble(pConditionNumber);
                // The drop-off vector is wrapped with the dispensation order, one value per
                // dispensation.
                Histogram histogram = new Histogram(CMatlabWrapper.MxVectorToDoubleArray(pDropOff), dispensationOrder);
                double marginalDropOffDecrease = CMatlabWrapper.MxScalarToDouble(pMarginalDropOffDecrease);
                double estimatedNormAmp = CMatlabWrapper.MxScalarToDouble(pEstimatedNormAmp);

                // The drop-off vector must match the histogram length entry for entry before the
                // element-wise scaling below.
                if (theoreticalHistogramToBeCompensated.Length != histogram.Length)
                {
                    throw new InconsistentDataException(AnalysisExceptions.InconsistantDataInCompScaleAndDropoff);
                }

                for (int i = 0; i < theoreticalHistogramToBeCompensated.Length; ++i)
                {
                    // Each entry gets the template factor times its own drop-off value, for
                    // example 2.0 × 0.9 = 1.8.
                    theoreticalHistogramToBeCompensated[i].SetScaleFactor(templateScaleFactor * histogram[i]);
                }
                theoreticalHistogramToBeCompensated.TemplateScaleFactor = templateScaleFactor;

                ComputeScaleAndDropOffResult result = new ComputeScaleAndDropOffResult(theoreticalHistogramToBeCompensated, templateScaleFactor, qualityOfRegression, conditionNumber, histogram, marginalDropOffDecrease);
                
                return result;
            }
            catch (AnalysisException e)
            {
                // AnalysisException passes through unwrapped, keeping its specific message.
                throw(e);
            }
            catch (Exception e)
            {
                // Any other failure, including one from the conversion helpers, is wrapped with
                // the MATLAB error message and the original exception as its inner exception.
                throw new PyroSmartException(AnalysisExceptions.MatlabExceptionInCompScaleAndDropoff, e);
            }
            finally
            {
                // Frees the native inputs and outputs on every path, including the error paths,
                // since each one was created for this call only.
                CMatlabWrapper.Destroy(pTheoreticalValues);
                CMatlabWrapper.Destroy(pTheoPeakSums);
                CMatlabWrapper.Destroy(pMeasPeakSums);
                CMatlabWrapper.Destroy(pPeakSumsIndices);
                CMatlabWrapper.Destroy(pMeasValues);
                CMatlabWrapper.Destroy(pUsedAsScalePeaks);
                CMatlabWrapper.Destroy(pNPeakSums);
                CMatlabWrapper.Destroy(pNTemplates);
                CMatlabWrapper.Destroy(pNScalePeaks);
                CMatlabWrapper.Destroy(pNDisps);
                CMatlabWrapper.Destroy(pRealPeakLevel);
                CMatlabWrapper.Destroy(pTemplateScaleFactor);
                CMatlabWrapper.Destroy(pQualityOfRegression);
                CMatlabWrapper.Destroy(pConditionNumber);
                CMatlabWrapper.Destroy(pDropOff);
                CMatlabWrapper.Destroy(pMarginalDropOffDecrease);
                CMatlabWrapper.Destroy(pEstimatedNormAmp);
                // Terminate is the last step and runs after all the native values are destroyed.
                NativeMethods.MatlabComputeScaleAndDropOffTerminate();
            }
        }

        /// <summary>
        /// Checks that the parallel arrays handed to the native routine agree in length.
        /// </summary>
        private static void VerifyInData( string dispensationOrder, int[] usedAsScalePeaks, double[] theoreticalValues, double[] measuredValues, double[] measuredPeakSums, double[] theoreticalPeakSums, double[] peakSumIndexes)
        {
            // Each scale-peak theoretical value needs a measured counterpart.
            if (theoreticalValues.Length != measuredValues.Length)
            {
                throw new AnalysisException(AnalysisExceptions.InconsistantDataInCompScaleAndDropoff);
            }
            // Each region contributes one theoretical sum and one measured sum.
            if (theoreticalPeakSums.Length != measuredPeakSums.Length)
            {
                throw new AnalysisException(AnalysisExceptions.InconsistantDataInCompScaleAndDropoff);
            }
            if (theoreticalPeakSums.Length != peakSumIndexes.Length)
            {
                throw new AnalysisException(AnalysisExceptions.InconsistantDataInCompScaleAndDropoff);
            }
            // The flag array holds one entry per dispensation, so it must match the length of the
            // dispensation order.
            if (usedAsScalePeaks.Length != dispensationOrder.Length)
            {
                throw new AnalysisException(AnalysisExceptions.InconsistantDataInCompScaleAndDropoff);
            }
        }

	}

    /// <summary>
    /// Wrapper for the unmanaged MATLAB calls.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Entry points of the native MATLAB library use the cdecl calling convention.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MatlabComputeScaleAndDropOff.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void MatlabComputeScaleAndDropOffInitialize();

        [System.Runtime.InteropServices.DllImport("MatlabComputeScaleAndDropOff.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern void MatlabComputeScaleAndDropOffTerminate();

        /// <summary>
        /// Six output handles come first, then eleven inputs, and the return value is a MATLAB
        /// scalar status.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("MatlabComputeScaleAndDropOff.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern System.IntPtr mlfCalcScaleAndDropOff(ref System.IntPtr outTemplateScaleFactor, ref System.IntPtr outQualityOfRegression, ref System.IntPtr outConditionNumber, ref System.IntPtr outDropOff, ref System.IntPtr outMarginalDropOffDecrease, ref System.IntPtr outEstimatedNormAmp, System.IntPtr inTemplatePeakHeights, System.IntPtr inTheoreticalPeakSums, System.IntPtr inHistogramPeakSums, System.IntPtr inPeakSumIndices, System.IntPtr inScalePeaks, System.IntPtr inUsedAsScalePeaks, System.IntPtr inNrOfPeakSums, System.IntPtr inNrOfTemplates, System.IntPtr inNrOfScalePeaks, System.IntPtr inNrOfDisps, System.IntPtr inRealPeakLevel);
    }
}
