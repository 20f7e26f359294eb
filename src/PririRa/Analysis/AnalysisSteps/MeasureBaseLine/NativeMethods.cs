/*
 * Imports the three entry points of the native baseline library with the Cdecl convention.
 * Initialize and Terminate bracket mlfMeasureBaseLine, and the analysis step calls all three in
 * that order.
 */
using System;
using System.Runtime.InteropServices;

namespace PririRa.Analysis.AnalysisSteps.MeasureBaseLine
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Must be called before mlfMeasureBaseLine.
        /// </summary>
        [DllImport("MatlabMeasureBaseLine.dll", EntryPoint = "MatlabMeasureBaseLineInitialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabMeasureBaseLineInitialize();

        [DllImport("MatlabMeasureBaseLine.dll", EntryPoint = "MatlabMeasureBaseLineTerminate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabMeasureBaseLineTerminate();

        /// <summary>
        /// The five ref parameters receive output handles written by the native code, and the eight
        /// IntPtr inputs are mx handles. The returned handle holds a status scalar that callers
        /// compare against 0.0.
        /// </summary>
        [DllImport("MatlabMeasureBaseLine.dll", EntryPoint = "mlfMeasureBaseLine", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mlfMeasureBaseLine(ref IntPtr outfFilteredIntensities, ref IntPtr outfNoiseValue, ref IntPtr outfBaselineDriftValues, ref IntPtr outfRmsESValue, ref IntPtr outfOffsetValues, IntPtr infIntensities, IntPtr iniTimestamps, IntPtr iniDispensationIndexes, IntPtr insDispOrder, IntPtr iniStopMoment, IntPtr iniDefaultIntervalLength, IntPtr iniStartMoment, IntPtr iniBaselineDriftInterpolationRange);                
    }
}
