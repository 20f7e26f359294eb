/*
 * Imports the entry points of the native peak characterisation library with the Cdecl convention.
 * The Initialize and Terminate calls are meant to bracket mlfPeakCharacterisation, which takes mx
 * handles in and writes fifteen output handles through ref parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace PririRa.Analysis.AnalysisSteps.PeakCharacterisation
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Called by the analysis step before any handle is created.
        /// </summary>
        [DllImport("MatlabPeakCharacterisation.dll", EntryPoint = "MatlabPeakCharacterisationInitialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabPeakCharacterisationInitialize();

        [DllImport("MatlabPeakCharacterisation.dll", EntryPoint = "MatlabPeakCharacterisationTerminate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabPeakCharacterisationTerminate();

        /// <summary>
        /// Fifteen ref outputs come first, followed by eight inputs. Callers must pass them in
        /// exactly this order, because P/Invoke binds them by position. The return value is a
        /// status handle.
        /// </summary>
        [DllImport("MatlabPeakCharacterisation.dll", EntryPoint = "mlfPeakCharacterisation", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr mlfPeakCharacterisation(ref IntPtr outfSignalValuesInclES, ref IntPtr outfSignalValues, ref IntPtr outfModifiedSignalValues, ref IntPtr outfDispIntervalMaxValuesInclES, ref IntPtr outfDispIntervalMaxValues, ref IntPtr outiPeakWidthsInclES, ref IntPtr outiPeakWidths, ref IntPtr outiPeakAreasInclES, ref IntPtr outiPeakAreas, ref IntPtr outfSignalNoiseValuesInclES, ref IntPtr outfSignalNoiseValues, ref IntPtr outiRealPeaksInclES, ref IntPtr outiRealPeaks, ref IntPtr outfReagentPeakHeight, ref IntPtr outfRealPeakLevel, IntPtr infFilteredIntensities, IntPtr infTimeStamps, IntPtr iniDispensationIndexes, IntPtr insDispOrder, IntPtr infNoiseValue, IntPtr infIntegrationInterval, IntPtr infEndFactor, IntPtr infNoiseLimit);                
    }
}
