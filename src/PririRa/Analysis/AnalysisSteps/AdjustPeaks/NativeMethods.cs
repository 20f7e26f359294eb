/*
 * Declares the cdecl entry points of the native peak-adjustment library: an initialize and
 * terminate pair that brackets its use, and the adjustment routine.
 */
using System;

using System.Runtime.InteropServices;

namespace PririRa.Analysis.AnalysisSteps.AdjustPeaks
{
    internal static class NativeMethods
    {
        [DllImport(@"MatlabAdjustPeaks.dll", EntryPoint = "MatlabAdjustPeaksInitialize",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabAdjustPeaksInitialize();

        [DllImport(@"MatlabAdjustPeaks.dll", EntryPoint = "MatlabAdjustPeaksTerminate",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabAdjustPeaksTerminate();

        /// <summary>
        /// Takes five input handles and writes the adjusted-values handle through the ref argument.
        /// It returns a handle whose scalar the caller treats as a status, where zero means
        /// success.
        /// </summary>
        [DllImport(@"MatlabAdjustPeaks.dll", EntryPoint = "mlfAdjustPeaks",
        CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mlfAdjustPeaks(ref IntPtr outfAdjustedSignalValues, IntPtr infSignalValues, IntPtr insDispOrder, IntPtr insBase, IntPtr infFactor, IntPtr infCompLevel);
    }
}
