/*
 * Scales a theoretical histogram to a measured one by passing peak data to a native numeric
 * library and applying the factors it returns. Calculate first uses CreateInData to gather two
 * sets of data: the intensities of the flagged scale peaks, and one peak sum for each analyzable
 * out-of-phase region. It then hands them to CalculateScaleAndDropOff. That method checks the
 * array lengths, converts every array and count into native matrix handles, calls the native
 * routine, and writes the returned template scale factor and per-dispensation amplitudes into a
 * clone of the histogram. Handle destruction and native termination happen together in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.MatlabWrapper;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    /// <summary>
    /// All the work happens in static methods that receive their inputs as arguments.
    /// </summary>
    public class ComputeScaleAndDropOffAnalysis : BaseAnalysisStep
    {
        public ComputeScaleAndDropOffAnalysis()
        {
        }

        /// <summary>
        /// Splits the step input into the parallel arrays the native routine expects. The first
        /// group holds values for each dispensation flagged as a scale peak. The second holds one
        /// sum per out-of-phase region whose polymorphisms are all marked for analysis. scalePeaks
        /// gets one 0/1 entry per measured intensity, and VerifyInData later requires that count to
        /// equal the dispensation order length.
        /// </summary>
        private static void CreateInData(ComputeScaleAndDropOffInData inData, 
                                         out double[] theoreticalValues, 
                                         out double[] measuredValues, 
                                         out double[] measuredPeakSums, 
                                         out double[] theoreticalPeakSums, 
                                         out double[] peakSumIndexes, 
                                         out int[] scalePeaks)
        {
            scalePeaks = new int[inData.MeasuredIntensities.Length];
            if (!(scalePeaks.Length >= inData.MeasuredIntensities.Length))
                throw new AnalysisException(ExceptionMessages.ScalePeakLengthNotMatching);

            List<double> measuredPeakSumsList = new List<double>();
            List<double> theoreticalPeakSumsList = new List<double>();
            List<double> peakSumIndexesList = new List<double>();
            List<double> theoreticalValuesList = new List<double>();
            List<double> measuredValuesList = new List<double>();

            // An out-of-phase region contributes only if every Polymorphism among its subsequences
            // has Analyze set. Because analyze starts true, a region with no polymorphisms counts,
            // while one excluded polymorphism drops the whole region.
            foreach (SequenceRegion region in inData.TheoreticalHistogram.Regions)
            {
                if (region is OutOfPhaseRegion)
                {
                    bool analyze = true;
                    foreach (SubSequence subseq in region.Sequence.SubSequences)
                    {
                        Polymorphism poly = subseq as Polymorphism;
                        if (poly != null)
                        {
                            analyze &= poly.Analyze;
                        }
                    }
                    if (analyze)
                    {
                        // The index is the region's centre on the dispensation axis plus one half;
                        // a region starting at dispensation 4 with length 3 gives 4 + 1.5 + 0.5 =
                        // 6.0. The measured sum covers the same span of measured intensities, so
                        // theoretical and measured sums stay paired by list position.
                        peakSumIndexesList.Add(region.GetDispensationStartPosition() + region.Length * 0.5 + 0.5);
                        theoreticalPeakSumsList.Add(region.GetPeakSum());
                        measuredPeakSumsList.Add(inData.MeasuredIntensities.GetRange(region.GetDispensationStartPosition(), region.Length).GetPeakSum());
                    }
                }
            }
            // A single pass fills the 0/1 flag vector for every position. Only for flagged
            // positions does it append the ideal theoretical intensity and the measured intensity
            // together, so theoreticalValues and measuredValues always end up the same length. The
            // same index i is used on the measured intensities, the flags and the histogram.
            for (int i = 0; i < inData.MeasuredIntensities.Length; i++)
            {
                scalePeaks[i] = inData.UsedAsScalePeaks[i] ? 1 : 0;
                if (inData.UsedAsScalePeaks[i])
                {
                    theoreticalValuesList.Add(inData.TheoreticalHistogram[i].GetIdealIntensity());
                    measuredValuesList.Add(inData.MeasuredIntensities[i]);
                }
            }

            // Each list is copied into an exact-size array for the matrix conversion; an empty
            // list gives a zero-length array.
            theoreticalValues = new double[theoreticalValuesList.Count];
            theoreticalValuesList.CopyTo(theoreticalValues);
            measuredValues = new double[measuredValuesList.Count];
            measuredValuesList.CopyTo(measuredValues);
            measuredPeakSums = new double[measuredPeakSumsList.Count];
            measuredPeakSumsList.CopyTo(measuredPeakSums);
            theoreticalPeakSums = new double[theoreticalPeakSumsList.Count];
            theoreticalPeakSumsList.CopyTo(theoreticalPeakSums);
            peakSumIndexes = new double[peakSumIndexesList.Count];
            peakSumIndexesList.CopyTo(peakSumIndexes);
        }

        /// <summary>
        /// Entry point of the step: derives the native inputs from inData and passes on the
        /// histogram, its dispensation order and the real peak level.
        /// </summary>
        public static ComputeScaleAndDropOffResult Calculate(ComputeScaleAndDropOffInData inData, ComputeScaleAndDropOffParameters parameters)
        {
            int[] scalePeaks;
            double[] theoreticalValues, measuredValues, measuredPeakSums, theoreticalPeakSums, peakSumIndexes;
            CreateInData(inData, out theoreticalValues, out measuredValues, out measuredPeakSums, out theoreticalPeakSums, out peakSumIndexes, out scalePeaks);
            return CalculateScaleAndDropOff(inData.TheoreticalHistogram, inData.TheoreticalHistogram.GetDispensationOrder(),
                                            scalePeaks, theoreticalValues, measuredValues, measuredPeakSums, theoreticalPeakSums, peakSumIndexes, inData.RealPeakLevel, parameters);
        }

        /// <summary>
        /// Throws AnalysisException when array lengths disagree or the routine reports failure.
        /// Throws PyroSmartException when the flag vector is empty or when any other exception
        /// occurs inside the call. A length mismatch between the returned amplitudes and the
        /// histogram raises InconsistentDataException; it leaves the method unchanged only if it
        /// derives from AnalysisException, and is otherwise wrapped in PyroSmartException.
        /// </summary>
        public static unsafe ComputeScaleAndDropOffResult CalculateScaleAndDropOff(TheoreticalHistogram theoreticalHistogram, string dispensationOrder, 
                                                                    int[] usedAsScalePeaks, double[] theoreticalValues, double[] measuredValues,
                                                                    double[] measuredPeakSums, double[] theoreticalPeakSums, double[] peakSumIndexes, 
                                                                    double realPeakLevel, ComputeScaleAndDropOffParameters parameters)
        {
            // The native library is initialized before any of its routines run; the finally block
            // below terminates it after the call.
            NativeMethods.MatlabComputeScaleAndDropOffInitialize();

            // The scale factors are written into this clone, and the clone is the histogram the
            // result returns.
            TheoreticalHistogram compTheoreticalHistogram = (TheoreticalHistogram)theoreticalHistogram.Clone();

            // Every handle starts as IntPtr.Zero so that each has a defined value when the finally
            // block destroys them all, even if a conversion throws before later handles exist. The
            // six output handles are filled by the native call through ref.
            IntPtr x_Template = IntPtr.Zero;
            IntPtr x_TheoreticalSums = IntPtr.Zero;
            IntPtr x_NewSums = IntPtr.Zero;
            IntPtr x_Sum_indices = IntPtr.Zero;
            IntPtr x_Steady_points = IntPtr.Zero;
            IntPtr x_Regular = IntPtr.Zero;
            IntPtr x_Np = IntPtr.Zero;
            IntPtr x_Nt = IntPtr.Zero;
            IntPtr x_Nst = IntPtr.Zero;
            IntPtr x_Nd = IntPtr.Zero;
            IntPtr x_Abs_val = IntPtr.Zero;

            IntPtr x_OutTemplate_scale_factor = IntPtr.Zero;
            IntPtr x_OutQualityOfRegression = IntPtr.Zero;
            IntPtr x_OutConditionNumber = IntPtr.Zero;
            IntPtr x_OutDropOff = IntPtr.Zero;
            IntPtr x_OutMarginalDropOffDecrease = IntPtr.Zero;
            IntPtr x_OutEstimated_norm_amp = IntPtr.Zero;

            VerifyInData(dispensationOrder, usedAsScalePeaks, theoreticalValues, measuredValues,
                            measuredPeakSums, theoreticalPeakSums, peakSumIndexes);
            
            // VerifyInData has already forced the flag vector and the dispensation order to the
            // same length, so they are either both empty or both non-empty; the empty case goes to
            // the else branch.
            if (dispensationOrder.Length > 0 && usedAsScalePeaks.Length > 0)
            {
                try
                {
                    x_Template = CMatlabWrapper.DoubleArrayToMxVector(theoreticalValues);
                    x_TheoreticalSums = CMatlabWrapper.DoubleArrayToMxVector(theoreticalPeakSums);
                    x_NewSums = CMatlabWrapper.DoubleArrayToMxVector(measuredPeakSums);
                    x_Sum_indices = CMatlabWrapper.DoubleArrayToMxVector(peakSumIndexes);
                    x_Regular = CMatlabWrapper.DoubleArrayToMxVector(measuredValues);
                    x_Steady_points = CMatlabWrapper.IntegerArrayToMxVector(usedAsScalePeaks);

                    // These counts accompany the vectors: Np is the number of region peak sums,
                    // Nst the number of flagged scale peaks, Nd the number of dispensations, and
                    // Nt is fixed at 1. For example, 20 dispensations with 12 flagged and 2
                    // analyzable regions give Np 2, Nst 12 and Nd 20.
                    x_Np = CMatlabWrapper.IntegerToMxScalar(peakSumIndexes.Length);
                    x_Nt = CMatlabWrapper.IntegerToMxScalar(1);
                    x_Nst = CMatlabWrapper.IntegerToMxScalar(measuredValues.Length);
                    x_Nd = CMatlabWrapper.IntegerToMxScalar(dispensationOrder.Length);
                    x_Abs_val = CMatlabWrapper.DoubleToMxScalar(realPeakLevel);

                    // Arguments are positional and must follow the export's parameter order. The
                    // six output slots come first, then the inputs; among the inputs, the 0/1 flag
                    // vector is fifth and the measured scale-peak intensities sixth.
                    IntPtr result = NativeMethods.mlfCalcScaleAndDropOff(ref x_OutTemplate_scale_factor,
                                                                         ref x_OutQualityOfRegression,
                                                                         ref x_OutConditionNumber,
                                                                         ref x_OutDropOff,
                                                                         ref x_OutMarginalDropOffDecrease,
                                                                         ref x_OutEstimated_norm_amp,
                                                                         x_Template,
                                                                         x_TheoreticalSums,
                                                                         x_NewSums,
                                                                         x_Sum_indices,
                                                                         x_Steady_points,
                                                                         x_Regular,
                                                                         x_Np,
                                                                         x_Nt,
                                                                         x_Nst,
                                                                         x_Nd,
                                                                         x_Abs_val);

                    // A non-zero status scalar from the routine is treated as failure.
                    if (CMatlabWrapper.MxScalarToDouble(result) != 0)
                    {
                        throw new AnalysisException(ExceptionMessages.MatlabExceptionInCompScaleAndDropoff);
                    }

                    double templateScaleFactor = CMatlabWrapper.MxScalarToDouble(x_OutTemplate_scale_factor);
                    double conditionNumber = CMatlabWrapper.MxScalarToDouble(x_OutConditionNumber);
                    double qualityOfRegression = CMatlabWrapper.MxScalarToDouble(x_OutQualityOfRegression);
                    // The amplitudes are wrapped as a Histogram over the dispensation order and
                    // compared by length with the clone below.
                    double[] estimated_norm_amp = CMatlabWrapper.MxVectorToDoubleArray(x_OutEstimated_norm_amp);
                    Histogram estimatedNormAmp = new Histogram(estimated_norm_amp, dispensationOrder);
                    double dropOff = CMatlabWrapper.MxScalarToDouble(x_OutDropOff);
                    double marginalDropOffDecrease = CMatlabWrapper.MxScalarToDouble(x_OutMarginalDropOffDecrease);

                    // Each dispensation's scale factor is the template scale factor times its
                    // estimated amplitude; a template factor of 2.0 and an amplitude of 0.9 give
                    // 1.8. The template factor itself is also stored on the histogram.
                    if (compTheoreticalHistogram.Length == estimatedNormAmp.Length)
                    {
                        for (int i = 0; i < compTheoreticalHistogram.Length; i++)
                        {
                            compTheoreticalHistogram[i].SetScaleFactor(templateScaleFactor*estimatedNormAmp[i]);
                        }
                        compTheoreticalHistogram.TemplateScaleFactor = templateScaleFactor;

                        // Besides the scaled histogram, the result carries the template scale
                        // factor, condition number, regression quality, amplitudes and drop-off.
                        return new ComputeScaleAndDropOffResult(compTheoreticalHistogram, templateScaleFactor, conditionNumber, qualityOfRegression,
                                                                estimatedNormAmp, dropOff);
                    }
                    else
                    {
                        throw new InconsistentDataException(ExceptionMessages.InconsistantDataInCompScaleAndDropoff);
                    }
                }
                catch (AnalysisException ex)
                {
                    // Exceptions from the try block therefore leave either as AnalysisException
                    // or, for every other type, wrapped in PyroSmartException with the
                    // native-failure message.
                    throw ex;
                }
                catch (Exception ex)
                {
                    throw new PyroSmartException(ExceptionMessages.MatlabExceptionInCompScaleAndDropoff, ex);
                }
                finally
                {
                    // Destroys all eleven input handles and six output handles, then terminates
                    // the native library; this runs on success and on every exception thrown
                    // inside the try.
                    CMatlabWrapper.Destroy(x_Template);
                    CMatlabWrapper.Destroy(x_TheoreticalSums);
                    CMatlabWrapper.Destroy(x_NewSums);
                    CMatlabWrapper.Destroy(x_Sum_indices);
                    CMatlabWrapper.Destroy(x_Regular);
                    CMatlabWrapper.Destroy(x_Steady_points);
                    CMatlabWrapper.Destroy(x_Np);
                    CMatlabWrapper.Destroy(x_Nt);
                    CMatlabWrapper.Destroy(x_Nst);
                    CMatlabWrapper.Destroy(x_Nd);
                    CMatlabWrapper.Destroy(x_Abs_val);

                    CMatlabWrapper.Destroy(x_OutTemplate_scale_factor);
                    CMatlabWrapper.Destroy(x_OutQualityOfRegression);
                    CMatlabWrapper.Destroy(x_OutConditionNumber);
                    CMatlabWrapper.Destroy(x_OutDropOff);
                    CMatlabWrapper.Destroy(x_OutMarginalDropOffDecrease);
                    CMatlabWrapper.Destroy(x_OutEstimated_norm_amp);

                    NativeMethods.MatlabComputeScaleAndDropOffTerminate();
                }
            }
            else
            {
                throw new PyroSmartException(ExceptionMessages.InconsistantDataInCompScaleAndDropoff);
            }
        }

        /// <summary>
        /// Performs four length checks, each throwing AnalysisException with the same message. The
        /// pairs are: theoretical against measured scale values, theoretical against measured peak
        /// sums, theoretical peak sums against their indexes, and the flag vector against the
        /// dispensation order. Only lengths are compared; no values are inspected.
        /// </summary>
        private static void VerifyInData(string dispensationOrder, int[] usedAsScalePeaks, double[] theoreticalValues, 
                                         double[] measuredValues, double[] measuredPeakSums, double[] theoreticalPeakSums, 
                                         double[] peakSumIndexes)
        {
            bool result = (theoreticalValues.Length == measuredValues.Length);
            if (!result) throw new AnalysisException(ExceptionMessages.InconsistantDataInCompScaleAndDropoff);

            result = (theoreticalPeakSums.Length == measuredPeakSums.Length);
            if (!result) throw new AnalysisException(ExceptionMessages.InconsistantDataInCompScaleAndDropoff);

            result = (theoreticalPeakSums.Length == peakSumIndexes.Length);
            if (!result) throw new AnalysisException(ExceptionMessages.InconsistantDataInCompScaleAndDropoff);

            result = (usedAsScalePeaks.Length == dispensationOrder.Length);
            if (!result) throw new AnalysisException(ExceptionMessages.InconsistantDataInCompScaleAndDropoff);
        }
    }
}
