/*
 * Declares the three cdecl entry points of MatlabCheckPyrogramQuality.dll that
 * CallCheckPyrogramQuality uses: initialize, check and terminate. The check takes every input as a
 * MATLAB array handle and writes its two result arrays through ref handles. The caller reads the
 * returned handle as a scalar status.
 */
using System;
using System.Runtime.InteropServices;
using PririRa.Analysis.MatlabWrapper;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.CalculateQuality
{
  /// <summary>
  /// The class declares prototypes of the functions of the MatlabCheckPyrogramQuality.dll library.
  /// </summary>
  internal static class NativeMethods
  {
    /// <summary>
    /// The caller passes both ref handles as IntPtr.Zero and later destroys whatever the function
    /// wrote into them.
    /// </summary>
    [DllImport("MatlabCheckPyrogramQuality.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "mlfCheckPyrogramQuality")]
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

      IntPtr inMinHeightFactor
    );

    /// <summary>
    /// Called before each check and paired with Terminate in the caller's finally block.
    /// </summary>
    [DllImport("MatlabCheckPyrogramQuality.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "MatlabCheckPyrogramQualityInitialize")]
    public static extern void MatlabCheckPyrogramQualityInitialize();

    [DllImport("MatlabCheckPyrogramQuality.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "MatlabCheckPyrogramQualityTerminate")]
    public static extern void MatlabCheckPyrogramQualityTerminate();

  }
}
