/*
 * Tracks every combination of alleles that a variable sequence can produce while nucleotides are
 * dispensed one at a time. The constructor clones the given sequence and starts one Allele per
 * allele of its first subsequence. Each Dispensate call feeds the nucleotide to all combinations;
 * when they cannot all take it, it expands them with the next subsequence, which multiplies their
 * count, or undoes the expansion if no base was incorporated. SetInPhaseStatus then decides
 * whether the combinations have re-converged, and Compress can reduce converged combinations to
 * the furthest one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.Structures
{
    public class AlleleCombinations : ICloneable
    {
        /// <summary>
        /// Upper bound on the number of combinations; ExpandWithNext throws once the list grows
        /// past it, and it defaults to Int32.MaxValue.
        /// </summary>
        private int maximumAlleles;
        /// <summary>
        /// One Allele per combination; ExpandWithNext keeps the original combinations at the front
        /// and appends clones behind them, an order MergeWithPrevious relies on.
        /// </summary>
        private List<Allele> alleles;
        /// <summary>
        /// Position of the furthest combination when they were last in phase; (-1, -1) means none,
        /// so the next out-of-phase stretch starts at subsequence 0.
        /// </summary>
        private SequencePosition lastInPhasePosition;
        private bool inPhase;
        private Sequence sequence;
        /// <summary>
        /// Index of the last subsequence merged into the combinations; it starts at 0 and moves by
        /// one per ExpandWithNext or MergeWithPrevious.
        /// </summary>
        private int position;
        private RegionType lastOutOfPhaseRegionType;
        /// <summary>
        /// Nucleotides dispensed since the combinations last split from one into several.
        /// </summary>
        private String regionDispensations;

        #region Constructor(s)

        /// <summary>
        /// Used only by Clone, which overwrites the sequence, alleles and cursor afterwards.
        /// </summary>
        private AlleleCombinations()
        {
            maximumAlleles = Int32.MaxValue;
            alleles = new List<Allele>();
            lastInPhasePosition = new SequencePosition(-1, -1);
            lastOutOfPhaseRegionType = RegionType.Undefined;
            regionDispensations = String.Empty;
        }

        public AlleleCombinations(Sequence sequence)
        {
            maximumAlleles = Int32.MaxValue;
            alleles = new List<Allele>();
            lastInPhasePosition = new SequencePosition(-1, -1);
            lastOutOfPhaseRegionType = RegionType.Undefined;
            regionDispensations = String.Empty;

            // Works on a private copy, so later changes to the caller's sequence do not affect the
            // combinations.
            this.sequence = (Sequence)sequence.Clone();
            if (this.sequence.Count > 0)
            {
                // Position is still 0 here, so this seeds one combination per allele of the first
                // subsequence; an empty sequence leaves the list empty.
                Add((SubSequence)this.sequence.SubSequences[position].Clone());
            }
        }

        #endregion Constructor(s)

        #region Methods

        /// <summary>
        /// Convenience overload that discards the incorporated-base count and the out-of-phase
        /// flag.
        /// </summary>
        public Boolean Dispensate(Char nucleotide)
        {
            Int32 nrOfIncorporatedBases;
            Boolean outOfPhaseDispensation;
            return Dispensate(nucleotide, out nrOfIncorporatedBases, out outOfPhaseDispensation);
        }

        public Boolean Dispensate(Char nucleotide, out Boolean outOfPhaseDispensation)
        {
            Int32 nrOfIncorporatedBases;
            return Dispensate(nucleotide, out nrOfIncorporatedBases, out outOfPhaseDispensation);
        }

        /// <summary>
        /// Returns true only if every combination took the nucleotide; nrOfIncorporatedBases sums
        /// the largest incorporation of each attempt, and outOfPhaseDispensation reports whether
        /// several combinations exist afterwards.
        /// </summary>
        public Boolean Dispensate(Char nucleotide, out Int32 nrOfIncorporatedBases, out Boolean outOfPhaseDispensation)
        {
            Int32 maxNrOfIncorpBases = 0;
            nrOfIncorporatedBases = 0;
            Boolean dispensateSuccessful = true;
            outOfPhaseDispensation = false;

            // track for status
            Int32 oldAlleleCount = alleles.Count;

            #region TRY DIRECT TO DISPENSATE
            dispensateSuccessful = DispenseAllAlleles(nucleotide, out maxNrOfIncorpBases);
            nrOfIncorporatedBases += maxNrOfIncorpBases;
            #endregion TRY DIRECT TO DISPENSATE

            #region EXPAND SEQUENCE
            // Only reached when some combination rejected the nucleotide and at least one more
            // subsequence can be merged in.
            while (!dispensateSuccessful && position < sequence.Count - 1)
            {
                Int32 expandsMade = 0;

                // new burning -- expand the next, and try to dispensate
                if (CheckIfHaveToExpand(nucleotide))
                {
                    ExpandWithNext();
                    expandsMade++;

                    // Expansion by a subsequence with a single allele keeps one combination, so
                    // the flag is set only when the count actually grew.
                    outOfPhaseDispensation = alleles.Count > 1;

                    dispensateSuccessful = DispenseAllAlleles(nucleotide, out maxNrOfIncorpBases);

                    // if all failed and further sequence expansion is possible try to expand again
                    while (maxNrOfIncorpBases == 0 && CheckIfAnyAlleleIsEmpty() && position < (sequence.Count - 1))
                    {
                        ExpandWithNext();
                        expandsMade++;

                        dispensateSuccessful = DispenseAllAlleles(nucleotide, out maxNrOfIncorpBases);
                    }

                    if (maxNrOfIncorpBases == 0)
                    {
                        // no further expansion of sequence possible. Return to initial state and prepare to get out of loop
                        outOfPhaseDispensation = false;

                        // Undoes every expansion made in this pass, leaving the combinations as
                        // they were before it, and leaves the loop with dispensateSuccessful
                        // false.
                        for (Int32 i = 0; i < expandsMade; i++)
                        {
                            MergeWithPrevious();
                        }

                        break;
                    }
                    else
                    {
                        nrOfIncorporatedBases += maxNrOfIncorpBases;
                    }
                }
                else
                {
                    // remain at this position and dispensate into next alleles as well
                    dispensateSuccessful = true;
                }
            }
            #endregion EXPAND SEQUENCE

            outOfPhaseDispensation |= Alleles.Count > 1;

            // sets is inphase status and last in phase position
            SetInPhaseStatus(outOfPhaseDispensation);
            
            int newAlleleCount = alleles.Count;

            // Resets the region's dispensation record when one combination has just split into
            // several, so the string afterwards holds only this region's dispensations.
            if ((oldAlleleCount == 1 && newAlleleCount > 1) || (oldAlleleCount == 1 && newAlleleCount > 1))
            {
                regionDispensations = String.Empty;
            }

            regionDispensations += nucleotide;

            return dispensateSuccessful;
        }

        /// <summary>
        /// Classifies subsequences startIndex to endIndex inclusive; if endIndex is not below the
        /// sequence count, the result is Undefined. Example: SNP, conserved, SNP yields SNP, while
        /// SNP then InDel yields Mixed.
        /// </summary>
        public void SetLastOutOfPhaseStretchType(Int32 startIndex, Int32 endIndex)
        {
            var regionType = RegionType.Undefined;

            if (this.sequence.Count > endIndex)
            {
                for (Int32 i = startIndex; i <= Math.Min(endIndex,this.sequence.Count); i++)
                {
                    var currentSubSequence = this.sequence.SubSequences[i];

                    // Subsequences that are none of SNP, Haplotype or InDel leave the type
                    // unchanged.
                    if (currentSubSequence is SNP)
                    {
                        if (regionType == RegionType.SNP || regionType == RegionType.Constant || regionType == RegionType.Undefined)
                        {
                            regionType = RegionType.SNP;
                        }
                        else
                        {
                            regionType = RegionType.Mixed;
                        }
                    }
                    else if (currentSubSequence is Haplotype)
                    {
                        if (regionType == RegionType.Haplotype || regionType == RegionType.Constant || regionType == RegionType.Undefined)
                        {
                            regionType = RegionType.Haplotype;
                        }
                        else
                        {
                            regionType = RegionType.Mixed;
                        }
                    }
                    else if (currentSubSequence is InDel)
                    {
                        if (regionType == RegionType.InDel || regionType == RegionType.Constant || regionType == RegionType.Undefined)
                        {
                            regionType = RegionType.InDel;
                        }
                        else
                        {
                            regionType = RegionType.Mixed;
                        }
                    }
                }
            }

            lastOutOfPhaseRegionType = regionType;
        }

        /// <summary>
        /// When in phase with several combinations, keeps only the furthest one. Example: four
        /// combinations with the furthest at index 2 drop index 3, then indices 0 and 1.
        /// </summary>
        public void Compress()
        {
            if (inPhase && alleles.Count > 1)
            {
                Int32 i = GetFurthestAlleleIndex();

                if (i < alleles.Count - 1)
                {
                    alleles.RemoveRange(i + 1, alleles.Count - 1 - i);
                }

                alleles.RemoveRange(0, i);
            }
        }

        /// <summary>
        /// With zero or one combination both checks stay true, so the state counts as in phase.
        /// </summary>
        public void SetInPhaseStatus(Boolean outOfPhaseDispensation)
        {
            Boolean seqPosIsOnlyIncr = true;
            Boolean nuclPosIsOnlyIncr = true;

            if (alleles.Count > 1)
            {
                SequencePosition pos = alleles[0].Position;
                SequencePosition nuclPos = alleles[0].GetNextPosition();

                // The subsequence is looked up in the first combination's own sequence, not in the
                // shared sequence field.
                SubSequence subSeq = alleles[0].Sequence.SubSequences[pos.SubSequenceIndex];

                // if current position is conserved sequence, look if all positions are the same
                if (subSeq is ConservedSequence)
                {
                    for (Int32 i = 1; i < alleles.Count; i++)
                    {
                        if (!(alleles[i].Position == pos))
                        {
                            seqPosIsOnlyIncr = false;
                            break;
                        }
                    }
                }
                else
                {
                    seqPosIsOnlyIncr = false;
                }

                // The second test holds only if every combination's Peek returns -1 and all report
                // the same next position; any Peek other than -1 clears it.
                Boolean nuclInNextSubSequence = alleles[0].Peek() == -1 ? false : true;
                for (Int32 i = 1; i < alleles.Count; i++)
                {
                    nuclInNextSubSequence |= (alleles[i].Peek() == -1) ? false : true;

                    if (nuclInNextSubSequence || alleles[i].GetNextPosition() != nuclPos)
                    {
                        nuclPosIsOnlyIncr = false;
                        break;
                    }
                }                
            }

            // first process different outcome
            if (((seqPosIsOnlyIncr || nuclPosIsOnlyIncr) && !inPhase) || outOfPhaseDispensation)
            {
                SetLastOutOfPhaseStretchType(lastInPhasePosition.SubSequenceIndex + 1, position);
            }

            if (seqPosIsOnlyIncr || nuclPosIsOnlyIncr)
            {
                if (alleles.Count > 0)
                {
                    Int32 furthestAllelesIdx = GetFurthestAlleleIndex();

                    lastInPhasePosition = alleles[furthestAllelesIdx].Position;
                }
                else
                {
                    lastInPhasePosition = new SequencePosition(-1, -1);
                }
            }

            inPhase = (seqPosIsOnlyIncr || nuclPosIsOnlyIncr);
        }

        /// <summary>
        /// Returns the first combination with the greatest position, using strict comparison, and 0
        /// when the list is empty.
        /// </summary>
        private Int32 GetFurthestAlleleIndex()
        {
            Int32 alleleCount = alleles.Count;
            SequencePosition furthestPos = new SequencePosition(-1, -1);
            Int32 furthestAlleleIdx = 0;

            for (Int32 i = 0; i < alleleCount; i++)
            {
                if (alleles[i].Position > furthestPos)
                {
                    furthestPos = alleles[i].Position;
                    furthestAlleleIdx = i;
                }
            }

            return furthestAlleleIdx;
        }

        public SequencePosition GetFurthestAllelePosition()
        {
            Int32 idx = GetFurthestAlleleIndex();

            // Guards the empty list, where GetFurthestAlleleIndex still returns 0.
            if (idx >= 0 && idx < alleles.Count)
            {
                return alleles[idx].Position;
            }

            return new SequencePosition(-1, -1);
        }

        /// <summary>
        /// Builds one combination per allele of the subsequence, each a one-subsequence Sequence
        /// whose clone is fixed to that allele index.
        /// </summary>
        private void Add(SubSequence sequence)
        {
            for (Int32 i = 0; i < sequence.Alleles.Count; i++)
            {
                var actualSequence = (SubSequence)sequence.Clone();
                actualSequence.RepresentationMode = RepresentationMode.ALLELES;
                actualSequence.ActiveAlleleIdx = i;

                Sequence seq = new Sequence();

                seq.Add(actualSequence);

                alleles.Add(new Allele(new SequenceIterator(seq)));
            }
        }

        /// <summary>
        /// True when the subsequence at the cursor has an empty allele string.
        /// </summary>
        private Boolean CheckIfAnyAlleleIsEmpty()
        {
            var seq = this.sequence.SubSequences[position];

            foreach (String allele in seq.Alleles)
            {
                if (allele.Length == 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True if any allele of the next subsequence is empty or starts with the dispensed
        /// nucleotide. Dispensate calls it only while position is below Count - 1, which keeps
        /// position + 1 in range.
        /// </summary>
        private Boolean CheckIfHaveToExpand(Char dispensation)
        {
            if (this.sequence.SubSequences.Count > position)
            {
                var nextSubSequence = this.sequence.SubSequences[position + 1];

                foreach (String nucleotideString in nextSubSequence.Alleles)
                {
                    if (nucleotideString.Length > 0)
                    {
                        if (nucleotideString[0] != dispensation)
                        {
                            continue;
                        }
                        return true;
                    }
                    return true; // return true if one of following subsequences is empty, no mather what dispensate is
                }
            }
            return false;
        }

        /// <summary>
        /// Multiplies the combinations by the next subsequence's allele count. Example: 2
        /// combinations and a 3-allele subsequence give 6; indices 0 and 1 take allele 2, and
        /// clones at 2 to 5 take alleles 0 and 1.
        /// </summary>
        private Boolean ExpandWithNext()
        {
            // expand with next, duplicate allele combinations

            if (position < sequence.Count - 1)
            {
                position++;
                var seqNext = sequence.SubSequences[position];
                Int32 alleleCount = alleles.Count;

                for (Int32 sArrayIdx = 0; sArrayIdx < alleleCount; sArrayIdx++)
                {
                    Allele baseAllele = null;

                    // for more than 1 base in immediate sequence
                    for (Int32 a = 0; a < seqNext.Alleles.Count - 1; a++)
                    {
                        baseAllele = (Allele)alleles[sArrayIdx].Clone();

                        var actualSeqNext = (SubSequence)seqNext.Clone();
                        actualSeqNext.RepresentationMode = RepresentationMode.ALLELES;
                        actualSeqNext.ActiveAlleleIdx = a;

                        baseAllele.Append(actualSeqNext);

                        alleles.Add(baseAllele);
                    }

                    var newSeqNext = (SubSequence)seqNext.Clone();
                    newSeqNext.RepresentationMode = RepresentationMode.ALLELES;
                    newSeqNext.ActiveAlleleIdx = seqNext.Alleles.Count - 1;

                    // for just 1 base in i.seq. or rest
                    alleles[sArrayIdx].Append(newSeqNext);
                }

                // The check runs after the list has already grown, so the exception leaves the
                // expanded state behind.
                if (alleles.Count > maximumAlleles)
                {
                    throw new ToManyAllelesException(AnalysisExceptions.MaximumNumberOfAllelesReached);
                }

                return true;
            }


            return false;
        }

        /// <summary>
        /// Reverses one ExpandWithNext. Example: 6 combinations over a 3-allele subsequence keep
        /// indices 0 and 1, drop the 4 clones behind them, truncate the survivors and step the
        /// cursor back.
        /// </summary>
        private void MergeWithPrevious()
        {
            var seq = sequence.SubSequences[position];

            Int32 backStepAbs = alleles.Count / seq.Alleles.Count;

            if (backStepAbs < alleles.Count)
            {
                alleles.RemoveRange(backStepAbs, alleles.Count - backStepAbs);
            }

            foreach (var allele in alleles)
            {
                allele.Truncate();
            }

            position--;
        }

        private Boolean DispenseAllAlleles(Char nucleotide, out Int32 maxNrOfIncorporatedBases)
        {
            maxNrOfIncorporatedBases = 0;
            Int32 actNrIncorpBases = 0;

            Boolean dispensateSuccesful = true;

            // The non-short-circuit &= still dispenses into every combination after one fails; an
            // empty list returns true with 0 bases.
            foreach (Allele allele in alleles)
            {
                dispensateSuccesful &= allele.Dispensate(nucleotide, out actNrIncorpBases);
                maxNrOfIncorporatedBases = actNrIncorpBases > maxNrOfIncorporatedBases ? actNrIncorpBases : maxNrOfIncorporatedBases;
            }
            return dispensateSuccesful;
        }

        #endregion Methods

        #region Properties

        public Int32 MaxNrOfOutOfPhaseAlleles
        {
            get { return maximumAlleles; }
            set { maximumAlleles = value; }
        }

        public StringCollection GetAllelesAsStrings()
        {
            StringCollection alleleStrings = new StringCollection();

            foreach (Allele allele in alleles)
            {
                alleleStrings.Add(allele.ToString());
            }

            return alleleStrings;
        }

        public List<Sequence> GetAllelesSequences()
        {
            List<Sequence> alleleSequences = new List<Sequence>();

            foreach (Allele allele in alleles)
            {
                alleleSequences.Add(allele.Sequence);
            }

            return alleleSequences;
        }


        public List<Allele> Alleles
        {
            // Returns the internal list itself, so changes made by callers alter this object's
            // state.
            get { return alleles; }
        }

        public Boolean IsInPhase
        {
            get { return inPhase; }
        }

        public SequencePosition LastInPhasePosition
        {
            get { return lastInPhasePosition; }
        }

        public RegionType LastOutOfPhaseRegionType
        {
            get { return lastOutOfPhaseRegionType; }
        }

        public String RegionDispensations
        {
            get { return this.regionDispensations; }
            set { this.regionDispensations = value; }
        }


        #endregion Properties

        #region ICloneable Members

        /// <summary>
        /// Deep-copies the combinations, the sequence and the phase data; RegionDispensations is
        /// not carried over, so the clone starts with String.Empty from the private constructor.
        /// </summary>
        public object Clone()
        {
            AlleleCombinations aCombClone = new AlleleCombinations();

            List<Allele> allelesClone = new List<Allele>();

            foreach (Allele a in alleles)
            {
                allelesClone.Add((Allele)a.Clone());
            }

            aCombClone.alleles = allelesClone;

            aCombClone.sequence = (Sequence)this.sequence.Clone();
            aCombClone.position = this.position;
            aCombClone.inPhase = this.inPhase;
            aCombClone.lastInPhasePosition = (SequencePosition)this.lastInPhasePosition.Clone();
            aCombClone.lastOutOfPhaseRegionType = this.lastOutOfPhaseRegionType;
            aCombClone.maximumAlleles = this.maximumAlleles;

            return aCombClone;
        }

        #endregion ICloneable Members
    }
}
