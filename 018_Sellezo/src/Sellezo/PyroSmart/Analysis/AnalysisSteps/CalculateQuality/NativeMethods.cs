namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Native methods of the Matlab pyrogram quality component.
    /// </summary>
    internal static class NativeMethods {
        /// <summary>
        /// Initiates the MatlabCheckPyrogramQuality methods.
        /// </summary>
        [DllImport(
            "MatlabCheckPyrogramQuality.dll",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCheckPyrogramQualityInitialize();

        /// <summary>
        /// Terminates the MatlabCheckPyrogramQuality methods.
        /// </summary>
        [DllImport(
            "MatlabCheckPyrogramQuality.dll",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCheckPyrogramQualityTerminate();

        /// <summary>
        /// Calculates the quality of a pyrogram.
        /// </summary>
        /// <param name="outDispErrorPositions">Output double variable representing the dispensation error list.</param>
        /// <param name="outMissingPeakPositions">Output double variable representing the missing peak list.</param>
        /// <param name="inFilteredIntensities">Filtered trace.</param>
        /// <param name="infTimeStamps">Timestamps for the trace, in seconds.</param>
        /// <param name="inDispensationIndices">Dispensation indices.</param>
        /// <param name="inDispOrder">Pyrogram dispensation order.</param>
        /// <param name="inClassification">The pyrogram classifications.</param>
        /// <param name="inNoiseValue">Noise value.</param>
        /// <param name="inNormAmp">Normal amplitude.</param>
        /// <param name="inIntegrationInterval">Integration interval.</param>
        /// <param name="inStopMoment">Stop moment.</param>
        /// <param name="inMinNoiseFactorType1">Type 1 noise factor.</param>
        /// <param name="inMinNoiseFactorType2">Type 2 noise factor.</param>
        /// <param name="inMinHeightFactor">Height factor.</param>
        /// <returns>Native object.</returns>
        [DllImport(
            "MatlabCheckPyrogramQuality.dll",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mlfCheckPyrogramQuality(
            ref IntPtr outDispErrorPositions,
            ref IntPtr outMissingPeakPositions,
            IntPtr inFilteredIntensities,
            IntPtr infTimeStamps,
            IntPtr inDispensationIndices,
            IntPtr inDispOrder,
            IntPtr inClassification,
            IntPtr inNoiseValue,
            IntPtr inNormAmp,
            IntPtr inIntegrationInterval,
            IntPtr inStopMoment,
            IntPtr inMinNoiseFactorType1,
            IntPtr inMinNoiseFactorType2,
            IntPtr inMinHeightFactor);
    }
}
