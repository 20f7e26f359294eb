/*
 * Runs the SQA compensate-and-classify step through a native MATLAB library. Inputs and parameters
 * are converted to mx arrays, and one native call returns the classification, compensated and
 * normalized signals, drop-off functions and quality figures, which are turned back into
 * histograms labelled by dispensation. Calculate then applies two sufficiency checks: a
 * signal-to-noise test for data without known bases, and a share of real peaks among the early
 * dispensations. If either check fails, the computed result is replaced by an empty one marked
 * InsufficientData. Each native call is bracketed by the library's Initialize and Terminate calls,
 * all mx arrays are destroyed in a finally block, and failures surface as
 * PyroSmartAnalysisException.
 */
using System;
using System.Linq;
using System.Text;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.Properties;
using PririRa.Analysis.MatlabWrapper;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.Utils;
using System.Runtime.InteropServices;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    /// <summary>
    /// Every member used is static, and the public constructor creates an object with no state.
    /// </summary>
    public class SQACompensateAndClassifyAnalysis
    {
        //----------------------------------------------------------------        
        #region Constructors
        //----------------------------------------------------------------
        public SQACompensateAndClassifyAnalysis()
        {
        }
        #endregion

        //----------------------------------------------------------------      
        #region Public - Operations
        //----------------------------------------------------------------
        public static SQACompensateAndClassifyResult Calculate(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyParameters parameters)
        {
            SQACompensateAndClassifyResult result = new SQACompensateAndClassifyResult();

            // Throws PyroSmartAnalysisException on a nonzero native status or on any failure
            // during conversion, and Calculate does not catch it.
            result = CallMatlabSQAApplicationAnalysis(inData, parameters);

            // The checks read Classification and NormAmp from the computed result, so they must
            // run after the native call.
            bool hasSufficientData = HasSufficientDataToSaveAnalysis(inData, result, parameters);
            if (hasSufficientData)
                return result;

            // Insufficient data discards every computed value. Callers get a fresh result, and the
            // only value set here is Quality.InsufficientData.
            result = new SQACompensateAndClassifyResult();
            result.Quality = Quality.InsufficientData;
            return result;
        }

        /// <summary>
        /// Converts the inputs to mx arrays, makes one native call and converts the outputs back.
        /// This method does not assign Quality, and BasecalledSequence is derived from the
        /// classification.
        /// </summary>
        private static SQACompensateAndClassifyResult CallMatlabSQAApplicationAnalysis(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyParameters parameters)
        {
            SQACompensateAndClassifyResult returnValue = new SQACompensateAndClassifyResult();

            // Initialize is paired with Terminate in the finally block, so the native library is
            // started and stopped once per analysis.
            NativeMethods.MatlabSQAApplicationAnalysisInitialize();

            // All mx handles are declared before the try and start at IntPtr.Zero so the finally
            // block can reach them. Any handle not yet created when an exception occurs is still
            // IntPtr.Zero when it is passed to Destroy.
            IntPtr dispOrder = IntPtr.Zero;
            IntPtr signalValues = IntPtr.Zero;
            IntPtr adjustedSignalValues = IntPtr.Zero;
            IntPtr realPeaks = IntPtr.Zero;
            IntPtr reagentPeakHeight = IntPtr.Zero;
            IntPtr knownDispns = IntPtr.Zero;
            IntPtr plusShiftCompLevel = IntPtr.Zero;
            IntPtr minusShiftCompLevel = IntPtr.Zero;
            IntPtr onePeakLimit = IntPtr.Zero;
            IntPtr windowStep = IntPtr.Zero;
            IntPtr highPeakFactor = IntPtr.Zero;
            IntPtr windowSize = IntPtr.Zero;
            IntPtr maxPeakMult = IntPtr.Zero;
            IntPtr nrOfDispsFirstInterval = IntPtr.Zero;
            IntPtr shiftPercentage = IntPtr.Zero;
            IntPtr minusShiftRluLimit = IntPtr.Zero;
            IntPtr levels = IntPtr.Zero;

            // The native routine fills these output handles through ref parameters, and they are
            // destroyed in the finally block along with the inputs.
            IntPtr classification = IntPtr.Zero;
            IntPtr compensatedData = IntPtr.Zero;
            IntPtr normSignalValues = IntPtr.Zero;
            IntPtr dropOffFunctions = IntPtr.Zero;
            IntPtr qNorm = IntPtr.Zero;
            IntPtr normAmp = IntPtr.Zero;
            IntPtr qKnownBases = IntPtr.Zero;
            IntPtr classificationDeviations = IntPtr.Zero;

            try
            {
                string dispOrderString, signalString;
                // Two strings are built from the dispensation order. signalString (without ES) is
                // what the library receives; it also labels the output histograms and sizes the
                // placeholder vector, as the library returns one value per dispensation without ES.
                AnalysisUtils.ConvertDispensationOrders(inData.DispensationOrder, out signalString, out dispOrderString);

                // When the parameters give no known dispensations, a vector is made with one entry
                // per dispensation in signalString. Each entry is -1, a value HasKnownBases also
                // reads as no known base.
                int[] knownDispensions;
                if (parameters.KnownDispensations != null)
                    knownDispensions = parameters.KnownDispensations;
                else  // Create fake KnownBase Vector, Code seems to depend on the knownDisp vector length!?
                {
                    knownDispensions = new int[signalString.Length];
                    for (int i = 0; i < knownDispensions.Length; ++i)
                        knownDispensions[i] = -1;
                }

                // Each conversion allocates an mx array that the finally block destroys.
                // Intensities and real peaks go in as column vectors, and the known dispensations
                // and levels as plain vectors.
                dispOrder = CMatlabWrapper.StringToMxString(signalString);
                signalValues = CMatlabWrapper.DoubleArrayToMxColVector(inData.ModifiedSignalValues.GetIntensities());
                adjustedSignalValues = CMatlabWrapper.DoubleArrayToMxColVector(inData.AdjustedSignalValues.GetIntensities());
                realPeaks = CMatlabWrapper.IntegerArrayToMxColVector(inData.RealPeaks);
                reagentPeakHeight = CMatlabWrapper.DoubleToMxScalar(inData.ReagentPeakHeight);
                knownDispns = CMatlabWrapper.IntegerArrayToMxVector(knownDispensions);
                // A compensation that is switched off is passed as level 0. For example,
                // PlusShiftCompOn false sends 0 whatever PlusShiftCompLevel holds.
                plusShiftCompLevel = CMatlabWrapper.IntegerToMxScalar(parameters.PlusShiftCompOn ? parameters.PlusShiftCompLevel : 0);
                minusShiftCompLevel = CMatlabWrapper.IntegerToMxScalar(parameters.MinusShiftCompOn ? parameters.MinusShiftCompLevel : 0);
                onePeakLimit = CMatlabWrapper.DoubleToMxScalar(parameters.OnePeakLimit);
                windowStep = CMatlabWrapper.IntegerToMxScalar(parameters.WindowStep);
                highPeakFactor = CMatlabWrapper.IntegerToMxScalar(parameters.HighPeakFactor);
                windowSize = CMatlabWrapper.IntegerToMxScalar(parameters.GroupingWindowSize);
                maxPeakMult = CMatlabWrapper.IntegerToMxScalar(parameters.MaxPeakMult);
                nrOfDispsFirstInterval = CMatlabWrapper.IntegerToMxScalar(parameters.NrOfDispsFirstInterval);
                shiftPercentage = CMatlabWrapper.DoubleToMxScalar(parameters.ShiftPercentage);
                minusShiftRluLimit = CMatlabWrapper.DoubleToMxScalar(inData.MinusShiftRluLimit);
                levels = CMatlabWrapper.DoubleArrayToMxVector(parameters.GetClassificationLevels());
                
                // Arguments are positional and must follow the native declaration order, with the
                // eight outputs first and then the inputs. The return value is an mx scalar
                // status.
                IntPtr success = NativeMethods.mlfSQAApplicationAnalysis(ref classification, 
                                                                   ref compensatedData, 
                                                                   ref normSignalValues, 
                                                                   ref dropOffFunctions, 
                                                                   ref qNorm, 
                                                                   ref normAmp, 
                                                                   ref qKnownBases, 
                                                                   ref classificationDeviations, 
                                                                   dispOrder, 
                                                                   signalValues, 
                                                                   adjustedSignalValues, 
                                                                   realPeaks, 
                                                                   reagentPeakHeight, 
                                                                   knownDispns, 
                                                                   plusShiftCompLevel, 
                                                                   minusShiftCompLevel, 
                                                                   onePeakLimit, 
                                                                   windowStep, 
                                                                   highPeakFactor, 
                                                                   windowSize, 
                                                                   maxPeakMult, 
                                                                   nrOfDispsFirstInterval, 
                                                                   shiftPercentage, 
                                                                   minusShiftRluLimit,
                                                                   levels);

                // A nonzero status means the native analysis failed, and none of its outputs are
                // read.
                if (CMatlabWrapper.MxScalarToDouble(success) != 0)
                {
                    throw new PyroSmartAnalysisException(ExceptionMessages.MatlabExceptionInSQACompensateAndClassify);
                }

                // Output vectors are labelled with signalString, so index i lines up with
                // dispensation i.
                returnValue.Classification = new Structures.Histogram(CMatlabWrapper.MxVectorToDoubleArray(classification), signalString);
                returnValue.CompensatedData = new Structures.Histogram(CMatlabWrapper.MxVectorToDoubleArray(compensatedData), signalString);
                returnValue.NormalizedSignalValues = new Structures.Histogram(CMatlabWrapper.MxVectorToDoubleArray(normSignalValues), signalString);
                // The drop-off functions come back as a matrix and carry no dispensation labels.
                returnValue.DropOffFunctions = CMatlabWrapper.MxMatrixToDoubleMatrix(dropOffFunctions);
                returnValue.QNorm = CMatlabWrapper.MxScalarToDouble(qNorm);
                returnValue.NormAmp = CMatlabWrapper.MxScalarToDouble(normAmp);
                // The known-bases quality comes back as a double and is truncated to an int here;
                // for example, 3.9 becomes 3.
                returnValue.QKnownBases = (int)CMatlabWrapper.MxScalarToDouble(qKnownBases);

                // Built from the Classification set just above, so this line must stay after it.
                returnValue.BasecalledSequence = CalculateBasecalledSequence(returnValue.Classification);

                returnValue.ClassificationDeviations = new Structures.Histogram(CMatlabWrapper.MxVectorToDoubleArray(classificationDeviations), signalString);
            }
            catch (Exception e)
            {
                // Every exception from the try block, including the status failure thrown above,
                // is rethrown wrapped with the same message and with the original as the inner
                // exception.
                throw new PyroSmartAnalysisException(ExceptionMessages.MatlabExceptionInSQACompensateAndClassify, e);
            }
            finally
            {
                // Destroys every handle, inputs and outputs alike, on success and on failure,
                // before the library is terminated.
                CMatlabWrapper.Destroy(dispOrder);
                CMatlabWrapper.Destroy(signalValues);
                CMatlabWrapper.Destroy(adjustedSignalValues);
                CMatlabWrapper.Destroy(realPeaks);
                CMatlabWrapper.Destroy(reagentPeakHeight);
                CMatlabWrapper.Destroy(knownDispns);
                CMatlabWrapper.Destroy(plusShiftCompLevel);
                CMatlabWrapper.Destroy(minusShiftCompLevel);
                CMatlabWrapper.Destroy(onePeakLimit);
                CMatlabWrapper.Destroy(windowStep);
                CMatlabWrapper.Destroy(highPeakFactor);
                CMatlabWrapper.Destroy(windowSize);
                CMatlabWrapper.Destroy(maxPeakMult);
                CMatlabWrapper.Destroy(nrOfDispsFirstInterval);
                CMatlabWrapper.Destroy(shiftPercentage);
                CMatlabWrapper.Destroy(minusShiftRluLimit);
                CMatlabWrapper.Destroy(levels);
                CMatlabWrapper.Destroy(classification);
                CMatlabWrapper.Destroy(compensatedData);
                CMatlabWrapper.Destroy(normSignalValues);
                CMatlabWrapper.Destroy(dropOffFunctions);
                CMatlabWrapper.Destroy(qNorm);
                CMatlabWrapper.Destroy(normAmp);
                CMatlabWrapper.Destroy(qKnownBases);
                CMatlabWrapper.Destroy(classificationDeviations);

                // Terminate runs last, after all mx arrays have been destroyed.
                NativeMethods.MatlabSQAApplicationAnalysisTerminate();
            }

            return returnValue;
        }

        /// <summary>
        /// Expands the classification into bases by repeating each dispensation letter as many
        /// times as its classified value, truncated to an integer. For dispensations TAG with
        /// values 1, 0 and 2.7 the result is TGG, and a zero or negative value adds nothing.
        /// </summary>
        private static string CalculateBasecalledSequence(Histogram classification)
        {
            StringBuilder buffer = new StringBuilder();
            for (int i = 0; i < classification.Length; i++)
            {
                char dispensation = classification.GetDispensation(i);
                int intensity = (int)classification.GetIntensity(i);
                for (int j = 0; j < intensity; j++)
                {
                    buffer.Append(dispensation);
                }
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Checks that enough of the early dispensations are real peaks. The number of positions
        /// checked is the smallest of three values: the count of positive classification values,
        /// NrOfInsufficientDataDispensations, and the length of RealPeaks. Of those leading
        /// RealPeaks entries, the share equal to 1 must reach InsufficientDataWarningPercentage,
        /// rounded up. For example, 30 positive values, a limit of 20 and 50 entries give 20
        /// checks, and with 0.25 at least ceil(5.0) = 5 must be real.
        /// </summary>
        private static bool CheckRealPeakPercentage(SQACompensateAndClassifyInData inData,
            SQACompensateAndClassifyResult result,
            SQACompensateAndClassifyParameters parameters)
        {
            // Missing real-peak data or missing parameters count as insufficient.
            if (inData.RealPeaks != null && parameters != null)
            {
                int numberOfPeaks = 0;
                double[] validPeaks = result.Classification.GetIntensities();
                foreach (double intensity in validPeaks)
                {
                    double peak = intensity;
                    if (peak > 0)
                        numberOfPeaks++;
                }

                // The positive-value count only limits how many leading RealPeaks entries are
                // read; it does not choose which entries.
                int numberOfChecks = Math.Min(numberOfPeaks, Math.Min(parameters.NrOfInsufficientDataDispensations, inData.RealPeaks.Length));
                int numberOfRealPeaks = 0;
                for (int i = 0; i < numberOfChecks; i++)
                {
                    if (inData.RealPeaks[i] == 1)
                    {
                        numberOfRealPeaks++;
                    }
                }
                // With no positive classification values, numberOfChecks is 0, the minimum is 0
                // and the check passes.
                int minRealPeaksRequired = (int)Math.Ceiling(parameters.InsufficientDataWarningPercentage * numberOfChecks);
                return (numberOfRealPeaks >= minRealPeaksRequired);
            }
            else
                return false;
        }

        /// <summary>
        /// A known base is any entry of 0 or more, so a null array, or one made entirely of -1
        /// values, means there are no known bases.
        /// </summary>
        private static bool HasKnownBases(SQACompensateAndClassifyParameters parameters)
        {
            if (parameters.KnownDispensations != null)
            {
                foreach (int disp in parameters.KnownDispensations)
                {
                    if (disp >= 0)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Both checks must pass. &amp;= does not short-circuit, so the second check runs even when
        /// the first has failed.
        /// </summary>
        private static bool HasSufficientDataToSaveAnalysis(SQACompensateAndClassifyInData inData, SQACompensateAndClassifyResult result, SQACompensateAndClassifyParameters parameters)
        {
            bool hasSufficientData = true;

            // If tbe data has no known bases then we want this check as well.
            hasSufficientData &= CheckNormAmpLevel(inData, result, parameters);
            hasSufficientData &= CheckRealPeakPercentage(inData, result, parameters);

            return hasSufficientData;      
        }

        /// <summary>
        /// Requires a minimum signal-to-noise ratio for templates without known bases: NormAmp
        /// divided by RealPeakLevel must reach AnalyzableTemplateSNLimit. For example, NormAmp 50
        /// and RealPeakLevel 25 give 2.0, which fails against a limit of 2.5. Data with known
        /// bases, or with a RealPeakLevel of 0, passes without the ratio test.
        /// </summary>
        private static bool CheckNormAmpLevel(SQACompensateAndClassifyInData inData, 
            SQACompensateAndClassifyResult result,
            SQACompensateAndClassifyParameters parameters)
        {
            // As in CheckRealPeakPercentage, null real-peak data or null parameters fail the
            // check.
            if ((inData.RealPeaks != null) && (parameters != null))
            {
                // We have reagentPeakLevel=0 when we have a background template
                if ((inData.RealPeakLevel != 0) && (!HasKnownBases(parameters)))
                {
                    double snLevel = result.NormAmp / inData.RealPeakLevel;
                    if (snLevel < parameters.AnalyzableTemplateSNLimit)
                        return false;
                }

                return true;
            }
            else
                return false;
        }
        #endregion

        /// <summary>
        /// P/Invoke entry points of the native SQA library, called with the cdecl convention. The
        /// DLL is resolved by name at the first call.
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("MatlabSQAApplicationAnalysis.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void MatlabSQAApplicationAnalysisInitialize();

            [DllImport("MatlabSQAApplicationAnalysis.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void MatlabSQAApplicationAnalysisTerminate();

            /// <summary>
            /// This parameter order is the contract with the native routine. Adding or moving a
            /// parameter means changing the call in CallMatlabSQAApplicationAnalysis to match.
            /// </summary>
            [DllImport("MatlabSQAApplicationAnalysis.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr mlfSQAApplicationAnalysis(ref IntPtr outiClassified, // The classification of the compensated data
                                                        ref IntPtr outfCompensatedData, // The compensated data 
                                                        ref IntPtr outfNormSignalValues, // The normalized signal values
                                                        ref IntPtr outfDropOffFunctions, // The drop off functions
                                                        ref IntPtr outfQNorm, // The normalization quality factor
                                                        ref IntPtr outfNormAmp, // The normalization amplitude
                                                        ref IntPtr outiQKnownBases, // The known bases quality factor
                                                        ref IntPtr outfClassificationDeviations, // The deviations of the classification result 
                                                        IntPtr insDispOrder, // The ins dispensation order - the sequence of bases applied
                                                        IntPtr infSignalValues, // The page trace data after filtering
                                                        IntPtr infAdjustedSignalValues, // The appropriately adjusted version of the filtered trace data using the adjusted peak properties
                                                        IntPtr iniRealPeaks, // The boolean vector of real dispensations
                                                        IntPtr infReagentPeakHeight, // The peak height of the reagent peak
                                                        IntPtr iniKnownDispensions, // The known dispensation order
                                                        IntPtr infPlusShiftCompLevel, // The positive exponential compensation level
                                                        IntPtr infMinusShiftCompLevel, // The negative exponential compensation level
                                                        IntPtr infOnePeakLimit,
                                                        IntPtr iniWindowStep, // The step size of the window
                                                        IntPtr iniHighPeakFactor, // The high peak level factor
                                                        IntPtr iniWindowSize, // The size of the grouping window
                                                        IntPtr iniMaxPeakMult, // The maximal available number of repetition of a base in the dispensation order
                                                        IntPtr iniNrOfDispsFirstInterval, // The number of dispensations in the first drop-off function interval
                                                        IntPtr iniShiftPercentage,
                                                        IntPtr infMinusShiftRluLimit,
                                                        IntPtr infLevels);
        }
    }
}
