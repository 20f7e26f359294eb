/*
 * Static helpers for a quality step. A wrapper packs pyrogram data, detected peaks and analysis
 * parameters into MATLAB arrays, calls the native check routine, and converts its two result
 * vectors back to int arrays. Pure helpers compute a baseline drift ratio, test the reagent peak,
 * and map a value to Excellent, Check or Fail. The native library is initialized before each check
 * and terminated in a finally block, so Terminate runs on every path once the try is entered,
 * including the early empty-input return and any failure.
 */
namespace PririRa.Analysis.AnalysisSteps.CalculateQuality
{
  #region Using Directives
  using System;
  using PririRa.Analysis.Structures;
  using PririRa.Exceptions;
  using PririRa.Analysis.MatlabWrapper;
  using PririRa.GlobalResources.Analysis;
  using PririRa.Utils;
  #endregion

  /// <summary>
  /// analysis function "CalculateQuality" class
  /// </summary>
  public class CalculateQualityAnalysis : BaseAnalysisStep
  {
    public CalculateQualityAnalysis()
    {
    } // End constructor

    /// <summary>
    /// Overload for callers that need only the dispensation error positions; the missing peak
    /// positions are computed and dropped.
    /// </summary>
    protected static void CallCheckPyrogramQuality(CalculateQualityInData inData, IPyrogramAnalysisParameters parameters, int[] detectedPeaks, out int[] dispErrorPositions)
    {
      int[] dummy;
      CallCheckPyrogramQuality(inData, parameters, detectedPeaks, out dispErrorPositions, out dummy);
    }

    /// <summary>
    /// Calls the MATLAB function
    /// </summary>
    protected static void CallCheckPyrogramQuality(
      CalculateQualityInData inData,
      IPyrogramAnalysisParameters parameters,
      int[] detectedPeaks,
      out int[] dispErrorPositions,
      out int[] missingPeakPositions
    )
    {
      // Initialize is called outside the try, so if it throws, neither the handle cleanup nor the
      // matching Terminate at the end of the finally block runs.
      NativeMethods.MatlabCheckPyrogramQualityInitialize();

      // Every handle starts as IntPtr.Zero so the finally block can pass each one to Destroy even
      // when conversion stopped partway through.
      IntPtr hFilteredIntensities = IntPtr.Zero;
      IntPtr hTimestamps = IntPtr.Zero;
      IntPtr hDispIndex = IntPtr.Zero;
      IntPtr hDispOrder = IntPtr.Zero;
      IntPtr hClassification = IntPtr.Zero;
      IntPtr hNoiseValue = IntPtr.Zero;
      IntPtr hNormAmp = IntPtr.Zero;
      IntPtr hIntegrationInterval = IntPtr.Zero;
      IntPtr hStopMoment = IntPtr.Zero;
      IntPtr hMinNoiseFactor = IntPtr.Zero;
      IntPtr hMinNoiseFactorType2 = IntPtr.Zero;
      IntPtr hMinHeightFactor = IntPtr.Zero;

      // The native call fills these two through ref parameters; they are destroyed in finally
      // together with the inputs.
      IntPtr hDispErrorPositions = IntPtr.Zero;
      IntPtr hMissingPeakPositions = IntPtr.Zero;

      try
      {
        // If any of these four arrays is empty, both outputs are empty arrays and MATLAB is never
        // called. Timestamps is not checked here. A null array throws on Length and is rewrapped
        // by the catch below.
        if (inData.DispensationIndexes.Length <= 0 ||
          inData.DispensationOrder.Length <= 0 ||
          inData.FilteredIntensities.Length <= 0 ||
          inData.RealPeaks.Length <= 0)
        {
          dispErrorPositions = new int[0];
          missingPeakPositions = new int[0];
          return;
        }

        string dispensationOrder, dispensationOrderConverted;
        // Only the first converted string is sent to MATLAB as the dispensation order.
        AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out dispensationOrder, out dispensationOrderConverted);
        // Thrown inside the try, so callers see it wrapped in a PyroSmartException by the catch
        // below, not as a PyroSmartAnalysisException.
        if (inData.DispensationOrder.Length != inData.DispensationIndexes.Length)
        {
          throw new PyroSmartAnalysisException(AnalysisExceptions.DispOrderLengthNotMatching);
        }

        // convert dispensation indices to match dispensation sequence
        int[] dispensationIndexes = inData.DispensationIndexes;
        // An order beginning with "ES" loses its first two indices. For example, 10 indices become
        // 8, starting at original index 2. An order of length 1 skips this step because of the
        // length guard.
        if (inData.DispensationOrder.Length > 1 &&
          inData.DispensationOrder[0] == 'E' &&
          inData.DispensationOrder[1] == 'S')
        {
          dispensationIndexes = new int[inData.DispensationIndexes.Length - 2];
          for (int i = 0; i < dispensationIndexes.Length; i++)
            dispensationIndexes[i] = inData.DispensationIndexes[i + 2];
        }
        // convert input data
        hFilteredIntensities = CMatlabWrapper.DoubleArrayToMxColVector(inData.FilteredIntensities);
        hTimestamps = CMatlabWrapper.IntegerArrayToMxVector(inData.Timestamps);
        hDispIndex = CMatlabWrapper.IntegerArrayToMxColVector(dispensationIndexes);
        hDispOrder = CMatlabWrapper.StringToMxString(dispensationOrder);

        // convert external input
        hClassification = CMatlabWrapper.IntegerArrayToMxVector(detectedPeaks);
        hNoiseValue = CMatlabWrapper.DoubleToMxScalar(inData.NoiseValue);
        hNormAmp = CMatlabWrapper.DoubleToMxScalar(inData.NormAmp);

        // convert parameters
        hIntegrationInterval = CMatlabWrapper.IntegerToMxScalar(parameters.IntegrationInterval);
        hStopMoment = CMatlabWrapper.IntegerToMxScalar(parameters.StopMoment);
        hMinNoiseFactor = CMatlabWrapper.DoubleToMxScalar(parameters.MinNoiseFactorType1);
        hMinNoiseFactorType2 = CMatlabWrapper.DoubleToMxScalar(parameters.MinNoiseFactorType2);
        hMinHeightFactor = CMatlabWrapper.DoubleToMxScalar(parameters.MinHeightFactor);

        IntPtr returnValue = NativeMethods.mlfCheckPyrogramQuality(
          ref hDispErrorPositions,
          ref hMissingPeakPositions,
          hFilteredIntensities,
          hTimestamps,
          hDispIndex,
          hDispOrder,
          hClassification,
          hNoiseValue,
          hNormAmp,
          hIntegrationInterval,
          hStopMoment,
          hMinNoiseFactor,
          hMinNoiseFactorType2,
          hMinHeightFactor
        );

        // The returned handle holds a scalar status, and any nonzero value is treated as a MATLAB
        // failure.
        if (CMatlabWrapper.MxScalarToDouble(returnValue) != 0.0)
        {
          throw new AnalysisException(AnalysisExceptions.MatlabExceptionInCalcQuality);
        }

        // convert return values and parameters
        dispErrorPositions = CMatlabWrapper.MxVectorToIntegerArray(hDispErrorPositions);
        missingPeakPositions = CMatlabWrapper.MxVectorToIntegerArray(hMissingPeakPositions);
      }
      catch (Exception e)
      {
        // Every exception from the try, including the two thrown deliberately above, reaches the
        // caller as a PyroSmartException with the original as its inner exception.
        throw new PyroSmartException(AnalysisExceptions.MatlabExceptionInCalcQuality, e);
      }
      finally
      {
        CMatlabWrapper.Destroy(hFilteredIntensities);
        CMatlabWrapper.Destroy(hTimestamps);
        CMatlabWrapper.Destroy(hDispIndex);
        CMatlabWrapper.Destroy(hDispOrder);
        CMatlabWrapper.Destroy(hClassification);
        CMatlabWrapper.Destroy(hNoiseValue);
        CMatlabWrapper.Destroy(hNormAmp);
        CMatlabWrapper.Destroy(hIntegrationInterval);
        CMatlabWrapper.Destroy(hStopMoment);
        CMatlabWrapper.Destroy(hMinNoiseFactor);
        CMatlabWrapper.Destroy(hMinNoiseFactorType2);
        CMatlabWrapper.Destroy(hMinHeightFactor);
        CMatlabWrapper.Destroy(hDispErrorPositions);
        CMatlabWrapper.Destroy(hMissingPeakPositions);

        // Terminate runs only after all handles have been passed to Destroy.
        NativeMethods.MatlabCheckPyrogramQualityTerminate();
      }
    } // End CallCheckPyrogramQuality


    /// <summary>
    /// Takes the largest drift value in [start, end), floored at 0, and divides it by normAmp. For
    /// example, values 2, 5, 3 with normAmp 10 give 0.5. If end exceeds the histogram length, the
    /// loop is skipped and the result is 0 / normAmp. That is 0, or NaN when normAmp is 0.
    /// </summary>
    protected static double CalculateOverallBaseLineDriftQuality(double normAmp, Histogram baselineDriftValues, int start, int end)
    {
      double overallBaselineDriftQuality = 0.0;
      if (end <= baselineDriftValues.Length)
      {
        for (int i = start; i < end; i++)
        {
          overallBaselineDriftQuality = Math.Max(baselineDriftValues[i], overallBaselineDriftQuality);
        }
      }
      return overallBaselineDriftQuality / normAmp;
    }

    /// <summary>
    /// True when the reagent (substrate) peak passes: its signal to noise above the limit and its
    /// height, divided by the template scale factor, above the lower height limit.
    /// </summary>
    protected static bool CalculateInitialSubstratePeakHeight(double templateScaleFactor,
        double reagentPeakHeight, double noiseValue, CalculateQualityParameters parameters)
    {
      // Example: height 40, scale factor 2, noise 4 gives a compensated height of 20 and a signal
      // to noise of 10. Both must be strictly above their limits.
      double compensatedSubstratePeakHeight = reagentPeakHeight / templateScaleFactor;
      double substratePeakSN = reagentPeakHeight / noiseValue;
      return substratePeakSN > parameters.SubstratePeakSNLimit &&
             compensatedSubstratePeakHeight > parameters.SubstratePeaksLimits.Value1;
    }

    /// <summary>
    /// Fail is tested before Check. With warnForHighValues, check 0.1 and fail 0.2, a value of 0.15
    /// gives Check and 0.2 gives Fail. Without it, check 0.5 and fail 0.3, a value of 0.3 gives
    /// Fail and 0.4 gives Check. Equality with a limit counts as reaching it.
    /// </summary>
    protected static Quality GetQuality(double value, double checkLimit, double failLimit, bool warnForHighValues)
    {
      Quality quality = Quality.Excellent;

      // check if fail
      if (warnForHighValues)
      {
        if (value >= failLimit)
          quality = Quality.Fail;
        else if (value >= checkLimit)
          quality = Quality.Check;
      }
      else
      {
        if (value <= failLimit)
          quality = Quality.Fail;
        else if (value <= checkLimit)
          quality = Quality.Check;
      }

      return quality;
    }
  }
}
