/*
 * Declares the entry points of the native scale-and-drop-off library, all imported with the Cdecl
 * calling convention. The library is initialized, its routine is called, and then it is
 * terminated. Matrix handles go in by value, and the six results come back through ref parameters
 * as handles that ComputeScaleAndDropOffAnalysis destroys after reading them.
 */
using System;
using System.Runtime.InteropServices;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff
{
    /// <summary>
    /// Having no access modifier, the class is internal to its assembly. The routine returns a
    /// status handle that the caller reads as a scalar, with zero meaning success. Inputs are
    /// positional, so any reordering here must be matched both at the call site and in the library
    /// export.
    /// </summary>
    static class NativeMethods
    {
        /// <summary>
        /// CalcScaleAndDropOff.m is resposible for analyze scale factor to calculate the drop off and quality of regressuion.
        /// </summary>
        [DllImport("MatlabComputeScaleAndDropOff.dll", EntryPoint = "mlfCalcScaleAndDropOff", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mlfCalcScaleAndDropOff(ref IntPtr outTemplateScaleFactor,
                                                          ref IntPtr outQualityOfRegression,
                                                          ref IntPtr outConditionNumber,
                                                          ref IntPtr outDropOff,
                                                          ref IntPtr outMarginalDropOffDecrease,
                                                          ref IntPtr outEstimatedNormAmp,
                                                          IntPtr inTemplatePeakHeights,
                                                          IntPtr inTheoreticalPeakSums,
                                                          IntPtr inHistogramPeakSums,
                                                          IntPtr inPeakSumIndices,
                                                          IntPtr inScalePeaks,
                                                          IntPtr inUsedAsScalePeaks,
                                                          IntPtr inNrOfPeakSums,
                                                          IntPtr inNrOfTemplates,
                                                          IntPtr inNrOfScalePeaks,
                                                          IntPtr inNrOfDisps,
                                                          IntPtr inRealPeakLevel);
        /// <summary>
        /// Initialize the matlab component calc scale and drop off.
        /// </summary>
        [DllImport("MatlabComputeScaleAndDropOff.dll", EntryPoint = "MatlabComputeScaleAndDropOffInitialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabComputeScaleAndDropOffInitialize();

        /// <summary>
        /// Terminate the matlab component calc scale and drop off 
        /// </summary>
        [DllImport("MatlabComputeScaleAndDropOff.dll", EntryPoint = "MatlabComputeScaleAndDropOffTerminate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabComputeScaleAndDropOffTerminate();
    }
}
