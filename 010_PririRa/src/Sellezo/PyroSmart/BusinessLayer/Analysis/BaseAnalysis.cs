/*
 * Static helpers for pyrosequencing analysis. They work on a run's wells and on the theoretical
 * histogram built from a sequence (s2a) and a dispensation order. Characterisation reads a well's
 * intensities, timestamps and dispensation data, runs the pyrogram characterisation method, and
 * writes the signal, peak and noise results back into the run. The two mapping methods translate a
 * stretch between dispensation-order positions and sequence positions. They walk the histogram's
 * regions in order, keeping a running position on one side and the appended text of the other;
 * in-phase regions are mapped base by base, other regions as a whole. Sequence or analysis
 * exceptions become empty or zero results instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.PyrogramCharacterisationMethod;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis
{
    /// <summary>
    /// Every member shown is static, so callers use these helpers without an instance.
    /// </summary>
    public abstract class BaseAnalysis: IAnalysis
    {

        /// <summary>
        /// Returns false when run is null or the well has no dispensation order once ES is removed.
        /// Otherwise it returns true even if characterisation threw, so true only means an attempt
        /// was made.
        /// </summary>
        public static bool CharacterizePyrogram(IRun run, int wellNr)
        {
            if (run == null) { return false; }
            PyroSmartBOFactory pyroFactory = PyroSmartBOFactory.Instance();
            IWellData wellData = run.GetWellData(wellNr);

            // Done if no dispensation order is set
            if (string.IsNullOrEmpty(wellData.GetDispensationOrderWithoutES()))
            {
                return false;
            }

            // Set up input data
            PyrogramCharacterisationMethod characMethod = new PyrogramCharacterisationMethod();
            PyrogramCharacterisationInData inData = new PyrogramCharacterisationInData(wellData.GetInstensities(),
                                                                               wellData.GetIntensityTimestamps(),
                                                                               wellData.GetDispensationMoments(),
                                                                               wellData.GetDispensationOrder(),
                                                                               "");
            PyrogramCharacterisationParameters parameters = new PyrogramCharacterisationParameters();
            
            try // The characterisation can fail (Could reveal a bug in characterisation plugin)
            {
                // The result is created here before Run fills it, so the null check below always
                // passes. Any exception from Run or from storing the values skips the store and is
                // ignored by the empty catch.
                IPyrogramCharacterisationMethodResult result = new PyrogramCharacterisationMethodResult();
                characMethod.Run(inData, parameters, result);

                if (result != null)
                {
                    run.SetPyrogramCharateristics(wellNr, result.SignalValues, result.PeakAreas, result.PeakWidths, result.SignalToNoise, result.BaselineOffset, result.ReagentPeakHeight, result.ReagentPeakArea, result.ReagentPeakWidth, result.ReagentPeakSignalToNoise, result.ESNoise);
                }
            }
            catch {}

            return true;
        }

        /// <summary>
        /// Characterisation is all-or-nothing: the first pass inspects every active well before any
        /// is characterised. The second pass runs each well without looking at its individual
        /// return value, so true means the pass ran, not that every well succeeded.
        /// </summary>
        public static bool CharacterizePyrograms(IRun run)
        {
            if (run == null) { return false; }
            int[] activeWellnumbers = run.GetActiveWells();

            foreach (int wellNr in activeWellnumbers)
            {
                double[] intensities = run.GetSignalValues(wellNr);
                
                // Skip characterization if any signal value has already been set
                foreach (double value in intensities)
                {
                    // Example: wells 1 and 2 are active and well 2 already holds a 0.5; the method
                    // returns false and well 1 is not characterised either.
                    if (value != 0.0) { return false; }
                }
            }

            // Try to characterise all pyrograms in run
            foreach (int wellNr in activeWellnumbers)
            {
                CharacterizePyrogram(run, wellNr);
            }

            return true;
        }


        /// <summary>
        /// Returns one true entry per character of the dispensation order, so every dispensation is
        /// enabled; an empty order gives an empty array.
        /// </summary>
        public static bool[] EnableDispensationsForSelectingBlankPassLimit(string s2a, string dispensationOrder)
        {
            int nrOfDisps = dispensationOrder.Length;
            bool[] boolArr = new bool[nrOfDisps];
            for (int i = 0; i < nrOfDisps; i++)
            {
                boolArr[i] = true;
            }
            return boolArr;
        }


        /// <summary>
        /// Same result as the blank pass limit variant: one true per dispensation.
        /// </summary>
        public static bool[] EnableDispensationsForSelectingBlankCheckLimit(string s2a, string dispensationOrder)
        {
            int nrOfDisps = dispensationOrder.Length;
            bool[] boolArr = new bool[nrOfDisps];
            for (int i = 0; i < nrOfDisps; i++)
            {
                boolArr[i] = true;
            }
            return boolArr;
        }


        /// <summary>
        /// Maps a stretch of dispensation positions (start, length) to a stretch of sequence
        /// characters and returns (sequence start, sequence length). pos counts dispensations
        /// already passed and s2aLocal holds the representation text of those regions, so its
        /// length is the sequence offset where the current region begins. Any PyroSmartException,
        /// and a stretch that maps to nothing, give (0, 0).
        /// </summary>
        public static ValuePair<int, int> MapDispOrderStretchToS2A(string dispOrder, string s2a, int start, int length)
        {
            try
            {
                Sequence seq = new Sequence(s2a);
                TheoreticalHistogram th = new TheoreticalHistogram(seq, dispOrder);
                // The end is exclusive and clamped to the histogram length, so a length running
                // past the last dispensation still maps to the sequence end.
                int end = Math.Min(start + length, th.Length);
                int s2aStart = -1;
                int s2aEnd = -1;
                int pos = 0;
                StringBuilder s2aLocal = new StringBuilder();

                foreach (SequenceRegion sr in th.Regions)
                {
                    // The start lies in this region. For an in-phase region, each dispensation up
                    // to the start consumes the run of equal bases it matches. Example: rep
                    // "AAGT", disp "AGCT", until 2: 'A' consumes two bases, 'G' one, and 'C'
                    // matches nothing, so offset is 3.
                    if (start >= pos && start < pos + sr.Length)
                    {
                        if (sr is InPhaseRegion)
                        {
                            int offset = 0;
                            string rep = sr.Representation;
                            string disp = sr.DispensationOrder;
                            int until = start - pos; // Note that this could be larger than the representation so we must compensate with... [1]
                            for (int i = 0; i <= until; i++)
                            {
                                if (offset < rep.Length) // [1]
                                {
                                    while (disp[i] == rep[offset])
                                    {
                                        // Stopping before incrementing leaves offset on the first
                                        // base of the start dispensation's run rather than after
                                        // it.
                                        if (i == until) { break; } // Works because we know we are inside inphase region
                                        offset++;
                                        if (offset >= rep.Length) { break; }
                                    }
                                }
                            }
                            s2aStart = s2aLocal.Length + offset;
                        }
                        else
                        {
                            s2aStart = s2aLocal.Length;
                        }
                    }

                    // The end lies in this region. Only dispensations before the end (i < until)
                    // consume bases. With rep "AAGT", disp "AGCT" and until 2, offset becomes 3,
                    // covering "AAG".
                    if (end > pos && end <= pos + sr.Length)
                    {
                        if (sr is InPhaseRegion)
                        {
                            int offset = 0;
                            string rep = sr.Representation;
                            string disp = sr.DispensationOrder;
                            int until = end - pos; // Note that this could be larger than the representation so we must compensate with... [2]
                            for (int i = 0; i < until; i++)
                            {
                                if (offset < rep.Length) // [2]
                                {
                                    while (disp[i] == rep[offset])
                                    {
                                        offset++;
                                        if (offset >= rep.Length) { break; } // This belongs to the end!
                                    }
                                }
                            }
                            s2aEnd = s2aLocal.Length + offset;
                        }
                        else
                        {
                            // Outside in-phase regions the end maps to the whole region's
                            // representation, just as the start maps to the region's first base.
                            s2aEnd = s2aLocal.Length + sr.Representation.Length;
                        }
                    }

                    pos += sr.Length;
                    s2aLocal.Append(sr.Representation);
                }

                // A start that never fell in a region forces the end to -1 too, so both clamp to 0
                // and the call returns (0, 0).
                if (s2aStart < 0) { s2aEnd = s2aStart; } // We fell off the edge of the sequence: both start and end are 0!
                s2aStart = Math.Max(s2aStart, 0);
                s2aEnd = Math.Max(s2aEnd, 0);

                if (s2aStart < s2aEnd)
                {
                    // The pair is (start, length), not (start, end).
                    return new ValuePair<int, int>(s2aStart, s2aEnd - s2aStart); // Length
                }
                else
                {
                    return new ValuePair<int, int>(0, 0);
                }
            }
            catch (PyroSmartException)
            {
                return new ValuePair<int, int>(0, 0);
            }
        }


        /// <summary>
        /// Reverse of the mapping above: maps a stretch of sequence characters to a stretch of
        /// dispensations and returns (dispensation start, count). Here pos counts sequence
        /// characters already passed and dispLocal accumulates the regions' dispensation orders.
        /// Failures and empty results give (0, 0).
        /// </summary>
        public static ValuePair<int, int> MapS2AStretchToDispOrder(string dispOrder, string s2a, int start, int length)
        {
            try
            {
                Sequence seq = new Sequence(s2a);
                TheoreticalHistogram th = new TheoreticalHistogram(seq, dispOrder);
                // The end is exclusive and clamped to the full representation length.
                int end = Math.Min(start + length, th.GetRepresentation().Length);
                int dispStart = -1;
                int dispEnd = -1;
                int pos = 0;
                StringBuilder dispLocal = new StringBuilder();

                foreach (SequenceRegion sr in th.Regions)
                {
                    if (start >= pos && start < pos + sr.Representation.Length)
                    {
                        if (sr is InPhaseRegion)
                        {
                            // For in-phase regions, FindDispOrderPosition gives the index, within
                            // the region, of the dispensation that reads the start character.
                            int offset = FindDispOrderPosition(start, pos, sr);
                            dispStart = dispLocal.Length + offset;
                        }
                        else
                        {
                            dispStart = dispLocal.Length;
                        }
                    }

                    if (end > pos && end <= pos + sr.Representation.Length)
                    {
                        if (sr is InPhaseRegion)
                        {
                            // The last included character is end - 1; adding 1 to its dispensation
                            // index makes the end exclusive again.
                            int offset = FindDispOrderPosition(end - 1, pos, sr);
                            dispEnd = dispLocal.Length + offset + 1;
                        }
                        else
                        {
                            // A non-in-phase region containing the end contributes all of its
                            // dispensations.
                            dispEnd = dispLocal.Length + sr.DispensationOrder.Length;
                        }
                    }

                    // Next region...
                    pos += sr.Representation.Length;
                    dispLocal.Append(sr.DispensationOrder);
                }

                // A start outside every region zeroes both ends, giving (0, 0).
                if (dispStart < 0) { dispEnd = dispStart; } // We fell off the edge of the sequence: both start and end are 0!
                dispStart = Math.Max(dispStart, 0);
                dispEnd = Math.Max(dispEnd, 0);

                if (dispStart < dispEnd)
                {
                    return new ValuePair<int, int>(dispStart, dispEnd - dispStart); // Length
                }
                else
                {
                    return new ValuePair<int, int>(0, 0);
                }
            }
            catch (PyroSmartException)
            {
                return new ValuePair<int, int>(0, 0);
            }
        }


        /// <summary>
        /// Returns the region-relative index of the dispensation that reads the sequence character
        /// at start. key is the count of region bases up to and including that character. Each
        /// dispensation consumes the run of bases equal to it, and the first dispensation whose
        /// consumption reaches key, or the end of the representation, is returned. Example: rep
        /// "AAGT", disp "AGCT", start - startPos 2, key 3: 'A' reaches 2, then 'G' reaches 3, so 1
        /// is returned.
        /// </summary>
        private static int FindDispOrderPosition(int start, int startPos, SequenceRegion seqReg)
        {
            int pos = 0;
            String valueList = seqReg.Representation;
            String dispOrder = seqReg.DispensationOrder;
            int key = start - startPos + 1; // "+ 1" Includes this position in our getter
            int dispOrderLength = dispOrder.Length;
            int n;
            for (n = 0; n < dispOrderLength; n++)
            {
                while (dispOrder[n] == valueList[pos])
                {
                    pos++;
                    if (pos == key || pos >= valueList.Length)
                    {
                        return n;
                    }
                }
            }
            
            // Reached only when the dispensations never consume key bases nor the whole
            // representation; the caller then maps to the region's first dispensation.
            return 0;
        }


        /// <summary>
        /// Enables every dispensation for non-specific signal subtraction: one true per character
        /// of the dispensation order.
        /// </summary>
        public static bool[] EnableDispensationsForNonSpecificSignalSubtraction(string s2a, string dispensationOrder)
        {
            int nrOfDisps = dispensationOrder.Length;
            bool[] boolArr = new bool[nrOfDisps];
            for (int i = 0; i < nrOfDisps; i++)
            {
                boolArr[i] = true;
            }
            return boolArr;
        }


        /// <summary>
        /// Returns one min/max ideal intensity pair per dispensation of the theoretical histogram,
        /// in dispensation order. An invalid sequence or analysis error yields an empty list.
        /// </summary>
        public static List<ValuePair<float, float>> GetTheoreticalPeakHeights(string sequenceToAnalyze, string dispensationOrder)
        {
            try
            {
                Sequence seq = new Sequence(sequenceToAnalyze);
                TheoreticalHistogram th = new TheoreticalHistogram(seq, dispensationOrder);
                List<ValuePair<float, float>> list = new List<ValuePair<float, float>>();
                // Enumerating the histogram yields its dispensations; each one supplies its own
                // ideal intensity range.
                foreach (SequenceDispensation disp in th)
                {
                    list.Add(disp.GetMinMaxIdealIntensity());
                }

                return list;
            }
            catch (InvalidSequenceException)
            {
                return new List<ValuePair<float, float>>();
            }
            catch (AnalysisException)
            {
                return new List<ValuePair<float, float>>();
            }
        }


        /// <summary>
        /// Scans every subsequence of every histogram region for polymorphisms. An invalid sequence
        /// or analysis error yields an empty list.
        /// </summary>
        public static List<int> PolymorphismsWithinDispensationOrder(string s2a, string dispensationOrder)
        {
            try
            {
                Sequence seq = new Sequence(s2a);
                TheoreticalHistogram th = new TheoreticalHistogram(seq, dispensationOrder);
                List<int> polymorphicList = new List<int>();
                int n = 0;
                foreach (SequenceRegion sr in th.Regions)
                {
                    foreach (SubSequence ss in sr.Sequence.SubSequences)
                    {
                        if (ss is Polymorphism)
                        {
                            // n advances only when a polymorphism is found, so the list holds 0,
                            // 1, 2 and so on, one entry per polymorphism found.
                            polymorphicList.Add(n);
                            n++;
                        }
                    }
                }

                return polymorphicList;
            }
            catch (InvalidSequenceException)
            {
                return new List<int>();
            }
            catch (AnalysisException)
            {
                return new List<int>();
            }
        }
    }
}
