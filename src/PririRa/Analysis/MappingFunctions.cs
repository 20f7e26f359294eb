/*
 * Translates stretches and positions between sequence notations. Two methods build a
 * TheoreticalHistogram from an s2a string and a dispensation order. They walk its regions in
 * order, summing region sizes in the source notation while appending each region's text in the
 * target notation. In-phase regions are mapped character by character, and other regions map only
 * to their whole extent. Two more methods walk the linked subsequences of an sbbt Sequence and
 * shift one end position by two for every subsequence that IsSubSeqReduceableSNP accepts for the
 * direction. Exceptions they catch become a (0, 0) stretch or a fallback position.
 */
using System;
using System.Linq;
using System.Text;

using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.Utils;

namespace PririRa.Analysis {
    /// <summary>
    /// Provides methods for mapping between sequence types.
    /// </summary>
    public static class MappingFunctions {
        /// <summary>
        /// Maps positions from/to S2A to disp order (SBBT is temporarily forbidden).
        /// </summary>
        /// <param name="dispOrder">Dispensation order</param>
        /// <param name="s2a">s2a to map to/from</param>
        /// <param name="start">Start position to in s2a (ZERO (!) based)</param>
        /// <param name="length">Length in s2a</param>
        public static ValuePair<int, int> MapDispOrderStretchToS2A(string dispOrder, string s2a, int start, int length) {
            // Only PyroSmartException is caught and turned into an empty stretch; any other
            // exception reaches the caller.
            try {
                Sequence s2aSeq = new Sequence(s2a);
                TheoreticalHistogram th = new TheoreticalHistogram(s2aSeq, dispOrder);
                // Input positions are counted in region Length units, so the exclusive end is
                // clamped to th.Length.
                int end = Math.Min(start + length, th.Length);

                // -1 means not found; each stays -1 unless some region contains that position.
                int newStart = -1;
                int newEnd = -1;

                int currentPosInSeq = 0;
                
                // Holds the representations of the regions already passed, so its length is the
                // target offset where the current region starts.
                StringBuilder mappedRepr = new StringBuilder();
                foreach (SequenceRegion reg in th.Regions) {
                    // Start is inclusive: it belongs to the region whose range [currentPosInSeq,
                    // currentPosInSeq + reg.Length) contains it.
                    if (start >= currentPosInSeq
                        && start < currentPosInSeq + reg.Length) {

                        // in phase region, calculate caring for dispOrder:
                        if (reg is InPhaseRegion) {
                            // Counts the representation characters produced by the dispensations
                            // before offsetInRegion. A dispensation matching the next
                            // representation character consumes it plus any directly following
                            // repeats of that letter, and non-matching dispensations consume
                            // nothing. Example: order "ACGT", representation "AAG", offset 2: A
                            // consumes both A's (repCounter 2), C matches nothing, and G is the
                            // offset itself and breaks, so the start lands on G at index 2 of the
                            // region.
                            int repCounter = 0;
                            string repr = reg.Representation;
                            string regDispOrder = reg.DispensationOrder;
                            int offsetInRegion = (start - currentPosInSeq);
                            for (int i = 0; i <= offsetInRegion; i++) {
                                if (repCounter < repr.Length) {
                                    if (regDispOrder[i] == repr[repCounter]) {
                                        if (i != offsetInRegion) {
                                            repCounter++;
                                            if (repCounter >= repr.Length) {
                                                break;
                                            }
                                            while (regDispOrder[i] == repr[repCounter]) {
                                                if (i == offsetInRegion) {
                                                    break;
                                                }
                                                repCounter++;
                                                if (repCounter >= repr.Length) {
                                                    break;
                                                }
                                            }
                                        }
                                        else {
                                            break;
                                        }
                                    }
                                }
                            }
                            newStart = mappedRepr.Length + repCounter;                            
                        }
                        else {
                            // Other region kinds are not resolved inside; the start snaps to the
                            // region's first target character.
                            newStart = mappedRepr.Length;
                        }
                    }

                    // not else if because stretche could be shorter then one region
                    if (end > currentPosInSeq
                        && end <= currentPosInSeq + reg.Length) {

                        // in phase region, calculate caring for dispOrder:
                        if (reg is InPhaseRegion) {
                            // End is exclusive, so it matches (currentPosInSeq, currentPosInSeq +
                            // reg.Length], and every dispensation before the offset is counted.
                            // Same example with end offset 3: A gives 2, C nothing, and G gives 3
                            // and reaches the representation length, so newEnd points just past G.
                            int repCounter = 0;
                            string repr = reg.Representation;
                            string regDispOrder = reg.DispensationOrder;
                            int offsetInRegion = (end - currentPosInSeq);
                            for (int i = 0; i < offsetInRegion; i++) {
                                if (repCounter < repr.Length) {
                                    if (regDispOrder[i] == repr[repCounter]) {
                                        repCounter++;
                                        if (repCounter >= repr.Length) {
                                            break;
                                        }
                                        while (regDispOrder[i] == repr[repCounter]) {
                                            repCounter++;
                                            if (repCounter >= repr.Length) {
                                                break;
                                            }
                                        }                                        
                                    }
                                }
                            }
                            newEnd = mappedRepr.Length + repCounter;
                        }
                        else {
                            // The end snaps to the region's last target character, so a partial
                            // stretch in such a region widens to cover its whole representation.
                            newEnd = mappedRepr.Length + reg.Representation.Length;
                        }
                    }


                    // Advancing both cursors only after the checks keeps currentPosInSeq and
                    // mappedRepr.Length at the current region's start in the two notations.
                    currentPosInSeq += reg.Length;
                    mappedRepr.Append(reg.Representation);
                }

                // nonsense region position
                if (newStart < 0) {
                    // A start outside every region also discards a found end, so the result
                    // becomes (0, 0).
                    newEnd = newStart;
                }
                newStart = Math.Max(newStart, 0);
                newEnd = Math.Max(newEnd, 0);

                // Returned as (start, length) in the target; an end never found (-1 clamped to 0)
                // or not after the start gives (0, 0).
                if (newStart < newEnd) {
                    return new ValuePair<int, int>(newStart, newEnd - newStart);
                }
                return new ValuePair<int, int>(0, 0);
            }
            catch (PyroSmartException) {
                return new ValuePair<int, int>(0, 0);
            }
        }

        /// <summary>
        /// Maps positions from/to SBBT to disp order (SBBT is temporarily forbidden).
        /// </summary>
        /// <param name="dispOrder">Dispensation order</param>
        /// <param name="s2a">s2a to map to/from</param>
        /// <param name="start">Start position to in s2a (ZERO (!) based)</param>
        /// <param name="length">Length in s2a</param>
        public static ValuePair<int, int> MapS2AStretchToDispOrder(string dispOrder, string s2a, int start, int length) {
            try {
                Sequence s2aSeq = new Sequence(s2a);
                TheoreticalHistogram th = new TheoreticalHistogram(s2aSeq, dispOrder);
                // Here input positions count representation characters, so the end is clamped to
                // the full representation length and regions are matched by Representation.Length,
                // the reverse of the method above.
                int end = Math.Min(start + length, th.GetRepresentation().Length);

                int newStart = -1;
                int newEnd = -1;

                int currentPosInSeq = 0;

                // Collects region dispensation orders, so its length is the current region's start
                // in dispensation positions.
                StringBuilder mappedRepr = new StringBuilder();
                foreach (SequenceRegion reg in th.Regions) {
                    if (start >= currentPosInSeq
                        && start < currentPosInSeq + reg.Representation.Length) {

                        // in phase region, calculate caring for dispOrder:
                        if (reg is InPhaseRegion) {
                            // Finds the dispensation that produced the representation character at
                            // start; repeated letters all map to the same dispensation.
                            int covPos = FindDispOrderPosition(start, currentPosInSeq, reg);
                            newStart = mappedRepr.Length + covPos;
                        }
                        else {
                            newStart = mappedRepr.Length;
                        }
                    }

                    // not else if because stretch could be shorter then one region
                    if (end > currentPosInSeq
                        && end <= currentPosInSeq + reg.Representation.Length) {

                        // in phase region, calculate caring for dispOrder:
                        if (reg is InPhaseRegion) {
                            // end is exclusive, so the last included character is end - 1, and the
                            // +1 makes the result exclusive just after the dispensation that
                            // produced it. Example: order "ACGT", representation "AAG", end 2
                            // (both A's) maps to dispensation 0, giving newEnd = region start + 1.
                            int covPos = FindDispOrderPosition(end - 1, currentPosInSeq, reg);
                            newEnd = mappedRepr.Length + covPos + 1;
                        }
                        else {
                            // The stretch ends in a region of another kind, so it covers that
                            // region's whole dispensation order.
                            newEnd = mappedRepr.Length + reg.DispensationOrder.Length;
                        }
                    }


                    // The cursor advances in representation units while mappedRepr grows in
                    // dispensation units.
                    currentPosInSeq += reg.Representation.Length;
                    mappedRepr.Append(reg.DispensationOrder);
                }

                // nonsense region position
                if (newStart < 0) {
                    newEnd = newStart;
                }
                newStart = Math.Max(newStart, 0);
                newEnd = Math.Max(newEnd, 0);

                if (newStart < newEnd) {
                    return new ValuePair<int, int>(newStart, newEnd - newStart);
                }
                return new ValuePair<int, int>(0, 0);
            }
            catch (PyroSmartException) {
                return new ValuePair<int, int>(0, 0);
            }
        }

        /// <summary>
        /// Translates a position from a sequence type to ssq. 
        /// </summary>
        /// <param name="start">The position to be translated.</param>
        /// <param name="startPos">The start position of the region.</param>
        /// <param name="seqReg">The region to watch</param>
        private static int FindDispOrderPosition(int start, int startPos, SequenceRegion seqReg) {
            // ncp counts representation characters consumed so far; pos is the 1-based count of
            // characters that must be consumed.
            int ncp = 0;
            string regionRepr = seqReg.Representation;
            string covOrder = seqReg.DispensationOrder;
            int pos = start - startPos + 1;
            int covLength = covOrder.Length;
            // Each dispensation consumes every following representation character equal to its
            // letter. The index of the one that consumes the pos-th character, or the last
            // character, is returned. Example with order "ACGT" and representation "AAG": offset 1
            // (pos 2) is consumed by A and returns 0. For offset 2 (pos 3), C consumes nothing and
            // G consumes the third character, returning 2.
            for (int i = 0; i < covLength; i++) {
                while (covOrder[i] == regionRepr[ncp]) {
                    ncp++;
                    if (ncp == pos || ncp >= regionRepr.Length) {
                        return i;
                    }
                }
            }
            // Reached only when the dispensations never consume enough characters; index 0 is then
            // reported.
            return 0;
        }

        /// <summary>
        /// Maps positions from/to SBBT to S2A, SBBT is created using curSbbtDirection.
        /// </summary>
        /// <param name="sbbt">SBBT to map to/from</param>
        /// <param name="sbbtDirection">Direction of the SBBT stretch</param>
        /// <param name="start">Start position to in sbbt (ZERO (!) based)</param>
        /// <param name="length">Length in sbbt</param>
        public static ValuePair<int, int> MapSbbtStrechToS2A(string sbbt, SequenceDirection sbbtDirection, int start, int length) {
            ValuePair<int, int> returnPos = null;
            int s2aSeqPos = 0;
            int s2aSeqPosSelLen = 0;
            int subSeqOffset = 0;
            bool continueFlag = true;

            try {
                // Only the stretch end (start + length) is translated, and the pair always carries
                // length 0; an end of zero gives 0, and a negative end gives -1.
                if (start + length > 0) {
                    Sequence seq = new Sequence(sbbt);
                    // Walks the chain from the first subsequence. If the end lies beyond the
                    // chain, the loop runs out and the summed reduced total length is returned.
                    for (SubSequence curSubSeq = seq.SubSequences[0]; continueFlag && curSubSeq != null; curSubSeq = curSubSeq.Next) {
                        // "Position" ends (start+length) or starts (start) in the middle of the subSeq:
                        if (IsPositionInOrAtTheEndOffSubSequence(curSubSeq, subSeqOffset, start, length)) {
                            continueFlag = false;
                            // sub is how far the end reaches into this subsequence.
                            int sub = ((start + length) - subSeqOffset);
                            subSeqOffset += sub;
                            if (IsSubSeqReduceableSNP(curSubSeq, sbbtDirection)) {
                                // An end inside a reducible subsequence counts it at its full
                                // reduced length, Length - 2, however far into it the end falls.
                                int tempLen = curSubSeq.Length - 2;
                                s2aSeqPosSelLen = s2aSeqPosSelLen + tempLen;
                            }
                            else {
                                s2aSeqPosSelLen += sub;
                            }
                        }
                        else { // "position" has NOT ended in this subSeq, continue to work with the whole seq
                            // Subsequences wholly before the end add their length, two less when
                            // reducible. Example: a reducible subsequence of length 3, then a
                            // non-reducible one of length 5, end 6. The first adds 1 (offset 3),
                            // and the second holds the end with sub 3, so the result is 4.
                            int subSeqLength = curSubSeq.Length;
                            subSeqOffset += subSeqLength;
                            if (IsSubSeqReduceableSNP(curSubSeq, sbbtDirection)) {
                                s2aSeqPosSelLen += (subSeqLength - 2);
                            }
                            else {
                                s2aSeqPosSelLen += subSeqLength;
                            }
                        }
                    }

                    s2aSeqPos = s2aSeqPosSelLen;
                }
                else if (start + length == 0) {
                    s2aSeqPos = 0;
                }
                else {
                    s2aSeqPos = -1;
                }
            }
            catch (Exception) {
                // Any exception gives -1; finally builds the returned pair on every path.
                s2aSeqPos = -1;
            }
            finally {
                returnPos = new ValuePair<int, int>(s2aSeqPos, 0);
            }

            return returnPos;
        }

        /// <summary>
        /// Translates a position from a ssq type to sbbt. 
        /// </summary>
        /// <param name="sbbt">Sequence to which is mapped</param>
        /// <param name="sbbtDirection">Direction of the SBBT stretch</param>
        /// <param name="start">The position to be translated.</param>
        /// <param name="length">Length of the stretch</param>
        public static ValuePair<int, int> MapS2AStrechToSbbt(string sbbt, SequenceDirection sbbtDirection, int start, int length) {
            ValuePair<int, int> returnPos = null;
            // Shifted by two for each reducible subsequence passed, turning the end back into sbbt
            // coordinates.
            int strechStart = start;
            int s2aSubPosSum = 0;
            int subSeqOffset = 0;
            int sbbtSeqPos = 0;
            bool continueFlag = true;
            try {
                if (start + length > 0) {
                    Sequence seq = new Sequence(sbbt);
                    for (SubSequence curSubSeq = seq.SubSequences[0]; (curSubSeq != null) && (continueFlag != false); curSubSeq = curSubSeq.Next) {
                        // A reducible subsequence adds two characters on the sbbt side, and its
                        // full length is added even when the end lies inside it.
                        if (IsSubSeqReduceableSNP(curSubSeq, sbbtDirection)) { // this subsequence was reduced, and we have to fix our position
                            strechStart += 2;
                            if (IsPositionInOrAtTheEndOffSubSequence(curSubSeq, s2aSubPosSum, strechStart, length)) {
                                continueFlag = false;
                            }
                            s2aSubPosSum += curSubSeq.Length;
                        }
                        else {
                            if (IsPositionInOrAtTheEndOffSubSequence(curSubSeq, s2aSubPosSum, strechStart, length)) { // postion is between the boundaries of the current subSeq
                                continueFlag = false;
                                // This sets the sum exactly to the shifted end, strechStart +
                                // length. With the subsequences from the example above and end 4,
                                // the reducible one shifts the end to 6 and adds 3. The next one
                                // holds 6, so 6 is returned, the inverse of that example.
                                int sub = ((strechStart + length) - s2aSubPosSum);
                                s2aSubPosSum += sub;
                            }
                            else {
                                s2aSubPosSum += curSubSeq.Length;
                                subSeqOffset += curSubSeq.Length;
                            }
                        }
                    }

                    sbbtSeqPos = s2aSubPosSum;
                }
                else if (start + length == 0) {
                    sbbtSeqPos = 0;
                }
                else {
                    sbbtSeqPos = -1;
                }
            }
            catch (Exception) {
                // Unlike the opposite mapping, a failure returns the unshifted end instead of -1.
                sbbtSeqPos = start + length;
            }
            finally {
                returnPos = new ValuePair<int, int>(sbbtSeqPos, 0);
            }

            return returnPos;
        }

        /// <summary>
        /// True when start + length lies in (offset, offset + subSeq.Length]; an end equal to the
        /// offset belongs to the previous subsequence. Only the sum is tested, never start alone.
        /// </summary>
        public static bool IsPositionInOrAtTheEndOffSubSequence(SubSequence subSeq, int subSequenceOffset, int start, int length) {
            bool containsStart = false;
            if (((subSequenceOffset < (start + length))) && (subSequenceOffset + subSeq.Length >= (start + length))) {
                containsStart = true;
            }

            return containsStart;
        }

        /// <summary>
        /// Only subsequences longer than one character qualify. Their IUPAC representation must be
        /// a case-sensitive substring of the code string picked by direction, and any other
        /// direction gives false.
        /// </summary>
        public static bool IsSubSeqReduceableSNP(SubSequence subSeq, SequenceDirection sbbtDirection) {
            if (subSeq.Length > 1) {
                if (sbbtDirection == SequenceDirection.Right) {
                    if (RightReduceableCodes.Contains(subSeq.IupacRepresentation)) {
                        return true;
                    }
                }
                else if (sbbtDirection == SequenceDirection.Left) {
                    if (LeftReduceableCodes.Contains(subSeq.IupacRepresentation)) {
                        return true;
                    }
                }
            }

            return false;
        }
      
        /// <summary>
        /// Lowercase letter sets searched for Right and Left direction respectively.
        /// </summary>
        private static readonly string RightReduceableCodes = "rst";
        private static readonly string LeftReduceableCodes = "kmn";
    }
}
