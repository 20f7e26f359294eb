/*
 * Static helpers connect the run model to the analysis library. CharacterizePyrograms checks
 * whether any active well already has a nonzero signal value, and if none does, it calls
 * CharacterizePyrogram for each well. CharacterizePyrogram builds input from the well's
 * intensities, timestamps and dispensation data, chooses default parameters by system type, runs
 * the characterisation method and stores the outputs back on the run. The other methods do one of
 * three things: pass stretch mapping calls straight to the library's mapping functions, build one
 * enable flag per dispensation, or walk a theoretical histogram built from a sequence and a
 * dispensation order, returning an empty list when the sequence or analysis is invalid.
 */
using System.Collections.Generic;
using BaseAnalysisPyrogramCharacterisationMethod = PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod;
using PsAnalysis = PririRa.Analysis;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Analysis.AnalysisMethods.AQAnalysis;

namespace PririRa.BusinessLayer.Analysis
{
    /// <summary>
    /// This is an 'abstract class' which only have static methods.
    /// </summary>
    public abstract class BaseAnalysis : IAnalysis
    {
        #region Constructors

        /// <summary>
        /// The constructor
        /// </summary>
        protected BaseAnalysis() { }

        #endregion


        #region Public Methods
        /// <summary>
        /// Returns false for a null run, or when the well's dispensation order without ES is null
        /// or empty. Otherwise it returns true even if characterisation throws, so true only means
        /// the attempt was made, not that characteristics were stored.
        /// </summary>
        public static bool CharacterizePyrogram(IRun run, int wellNr)
        {
            if (run == null)
            {
                return false;
            }

            PyroSmartBOFactory.Instance();

            IWellData wd = run.GetWellData(wellNr);

            // The emptiness check uses the order without ES, but the characterisation input below
            // receives the full order from GetDispensationOrder.
            if (string.IsNullOrEmpty(wd.GetDispensationOrderWithoutES()))
            {
                return false;
            }

            IPyrogramCharacterisationDefaultParameterProvider
                provider = null;

            // Q24 systems get the Q24 default parameter set, and every other system type gets the
            // ID set.
            if (SystemSettings.Value.SystemType == PririRa.Utils.Instrument.SystemType.Q24)
            {
                provider = new BaseAnalysisPyrogramCharacterisationMethod.PyrogramCharacterisationDefaultParametersQ24();
            }
            else
            {
                provider = new BaseAnalysisPyrogramCharacterisationMethod.PyrogramCharacterisationDefaultParametersID();
            }

            BaseAnalysisPyrogramCharacterisationMethod
                .PyrogramCharacterisationMethod pcm = new BaseAnalysisPyrogramCharacterisationMethod.PyrogramCharacterisationMethod();

            BaseAnalysisPyrogramCharacterisationMethod.PyrogramCharacterisationInData
                pcInData = new BaseAnalysisPyrogramCharacterisationMethod.PyrogramCharacterisationInData(
                    wd.GetInstensities(),
                    wd.GetIntensityTimestamps(),
                    wd.GetDispensationMoments(),
                    wd.GetDispensationOrder(),
                    null);

            BaseAnalysisPyrogramCharacterisationMethod.
            PyrogramCharacterisationParameters
            pcParameters = new BaseAnalysisPyrogramCharacterisationMethod.
            PyrogramCharacterisationParameters(provider);

            // Any exception raised while creating the result, running the method or storing the
            // results is caught here, and execution continues to the return true below.
            try
            {
                PsAnalysis.AnalysisMethods.
                IPyrogramCharacterisationMethodResult
                pcResult = new BaseAnalysisPyrogramCharacterisationMethod.
                PyrogramCharacterisationMethodResult();

                pcm.Run(
                   pcInData,
                   pcParameters,
                   pcResult);

                if (pcResult != null)
                {
                    // All ten result properties are written to the run for this well in a single
                    // call.
                    run.SetPyrogramCharateristics(
                       wellNr,
                       pcResult.SignalValues,
                       pcResult.PeakAreas,
                       pcResult.PeakWidths,
                       pcResult.SignalToNoise,
                       pcResult.BaselineOffset,
                       pcResult.ReagentPeakHeight,
                       pcResult.ReagentPeakArea,
                       pcResult.ReagentPeakWidth,
                       pcResult.ReagentPeakSignalToNoise,
                       pcResult.ESNoise);
                }
            }
            catch
            {
                //Pyrogram Characterisation failed will not set pyrogram characteristics.
            }

            return true;
        }

        /// <summary>
        /// Characterises all active wells only when none of them holds a nonzero signal value. A
        /// single nonzero value in any well makes it return false before any well is processed. The
        /// per-well return values are ignored, so true only means the loop ran.
        /// </summary>
        public static bool CharacterizePyrograms(IRun run)
        {
            if (run == null)
            {
                return false;
            }

            int[] activeWells = run.GetActiveWells();

            //Check if character.. has already been done
            foreach (int iWellNr in activeWells)
            {
                double[] pps = run.GetSignalValues(iWellNr);
                // A well with a null signal array counts as not yet characterised. For example,
                // wells holding [0, 0] and null both let the scan continue to the characterisation
                // loop.
                if (pps != null)
                {
                    foreach (double v in pps)
                    {
                        if (v != 0)
                        {
                            //Pyrogram are charaterized, nothing to do...
                            return false;
                        }
                    }
                }
            }

            foreach (int iWellNr in activeWells)
            {
                CharacterizePyrogram(run, iWellNr);
            }
            return true;
        }

        /// <summary>
        /// Produces one true flag per character of dispensationOrder, and s2a does not affect the
        /// result. For example, an order of length 5 gives five true values, and an empty order
        /// gives an empty array.
        /// </summary>
        public static bool[] EnableDispensationsForSelectingBlankPassLimit(string s2a, string dispensationOrder)
        {
            int len = dispensationOrder.Length;
            bool[] enables = new bool[len];
            for (int i = 0; i < len; i++)
            {
                enables[i] = true;
            }
            return enables;
        }

        /// <summary>
        /// Same result as the blank pass limit variant: all flags are true, sized to
        /// dispensationOrder.
        /// </summary>
        public static bool[] EnableDispensationsForSelectingBlankCheckLimit(string s2a, string dispensationOrder)
        {
            int len = dispensationOrder.Length;
            bool[] enables = new bool[len];
            for (int i = 0; i < len; i++)
            {
                enables[i] = true;
            }
            return enables;
        }

        /// <summary>
        /// Passes the arguments unchanged to the library mapping function and returns its pair as
        /// is. The three mapping methods below do the same for their own directions.
        /// </summary>
        public static ValuePair<int, int> MapDispOrderStretchToS2A(string dispOrder, string s2a, int start, int length)
        {
            return PsAnalysis.MappingFunctions.MapDispOrderStretchToS2A(dispOrder, s2a, start, length);
        }

        public static ValuePair<int, int> MapS2AStretchToDispOrder(string dispOrder, string s2a, int start, int length)
        {
            return PsAnalysis.MappingFunctions.MapS2AStretchToDispOrder(dispOrder, s2a, start, length);
        }

        public static ValuePair<int, int> MapSbbtStrechToS2A(string sbbt, SequenceDirection sbbtDirection, int start, int length)
        {
            return PsAnalysis.MappingFunctions.MapSbbtStrechToS2A(sbbt, sbbtDirection, start, length);
        }

        public static ValuePair<int, int> MapS2AStrechToSbbt(string sbbt, SequenceDirection sbbtDirection, int start, int length)
        {
            return PsAnalysis.MappingFunctions.MapS2AStrechToSbbt(sbbt, sbbtDirection, start, length);
        }

        /// <summary>
        /// Every dispensation is enabled regardless of s2a, so the result length always equals the
        /// dispensation order length.
        /// </summary>
        public static bool[] EnableDispensationsForNonSpecificSignalSubtraction(string s2a, string dispensationOrder)
        {
            int len = dispensationOrder.Length;
            bool[] enables = new bool[len];
            for (int i = 0; i < len; i++)
            {
                enables[i] = true;
            }
            return enables;
        }

        /// <summary>
        /// Builds a theoretical histogram from the sequence and dispensation order, then collects
        /// each dispensation's min/max ideal intensity in the order the histogram enumerates them.
        /// </summary>
        public static List<ValuePair<float, float>> GetTheoreticalPeakHeights(string sequenceToAnalyze, string dispensationOrder)
        {
            try
            {
                PsAnalysis.Structures.Sequence seq = new PsAnalysis.Structures.Sequence(sequenceToAnalyze);
                PsAnalysis.Structures.TheoreticalHistogram th = new PsAnalysis.Structures.TheoreticalHistogram(seq, dispensationOrder);

                List<ValuePair<float, float>> res = new System.Collections.Generic.List<PririRa.Utils.ValuePair<float, float>>();

                foreach (PsAnalysis.Structures.SequenceDispensation sd in th)
                {
                    res.Add(sd.GetMinMaxIdealIntensity());
                }
                return res;
            }
            catch (PririRa.Exceptions.InvalidSequenceException)
            {
                return new List<ValuePair<float, float>>();
            }
            catch (PririRa.Exceptions.AnalysisException)
            {
                return new List<ValuePair<float, float>>();
            }
        }

        /// <summary>
        /// Visits every subsequence of every histogram region and appends a running count for each
        /// polymorphism. The result is therefore 0..n-1 for n polymorphisms, not their positions;
        /// for example, three polymorphisms anywhere give [0, 1, 2].
        /// </summary>
        public static List<int> PolymorphismsWithinDispensationOrder(string s2a, string dispensationOrder)
        {
            try
            {
                PsAnalysis.Structures.Sequence seq = new PsAnalysis.Structures.Sequence(s2a);
                PsAnalysis.Structures.TheoreticalHistogram th = new PsAnalysis.Structures.TheoreticalHistogram(seq, dispensationOrder);

                List<int> res = new System.Collections.Generic.List<int>();
                int counter = 0;
                foreach (PsAnalysis.Structures.SequenceRegion sr in th.Regions)
                {
                    foreach (PsAnalysis.Structures.SubSequence ss in sr.Sequence.SubSequences)
                    {
                        if (ss is PsAnalysis.Structures.Polymorphism)
                        {
                            res.Add(counter);
                            // The counter advances only on polymorphisms, so subsequences that are
                            // not polymorphisms do not shift the numbering.
                            counter++;
                        }
                    }
                }
                return res;
            }
            catch (PririRa.Exceptions.InvalidSequenceException)
            {
                return new List<int>();
            }
            catch (PririRa.Exceptions.AnalysisException)
            {
                return new List<int>();
            }
        }
        #endregion

    }
}
