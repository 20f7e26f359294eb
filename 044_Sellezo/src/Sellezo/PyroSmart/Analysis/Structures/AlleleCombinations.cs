using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// This class treats the alleles as one object.
    /// 
    /// When dispensating, the allele combination determines if alleles can be combined or extended.
    /// 
    /// </summary>
    public class AlleleCombinations : ICloneable
    {
        private bool m_isInPhase;

        private Sequence m_sequence;
        private int m_currentSubSequence;

        private int m_maxNrOfOutOfPhaseAlleles = int.MaxValue;

        private List<Allele> m_alleles = new List<Allele>();

        private SequencePosition m_lastInPhasePosition = new SequencePosition(-1, -1);
        private RegionType m_outOfPhaseRegionType = RegionType.Undefined;

        private string m_regionDispensations = string.Empty;


        private AlleleCombinations()
        {
            
        }

        #region public methods
        public AlleleCombinations(Sequence sequence)
        {
            // The sequence is cloned, so later changes to the caller's sequence do not reach these
            // alleles.
            this.m_sequence = (Sequence) sequence.Clone();

            // An empty sequence leaves the allele list empty; every later step then works on zero
            // alleles.
            if (m_sequence.Count > 0)
            {
                // Only the first subsequence is loaded at start; later ones are appended as
                // dispensation reaches them.
                Add((SubSequence)m_sequence.SubSequences[m_currentSubSequence].Clone()); 
            }
        }

        public bool Dispensate(char nucleotide)
        {
            int dummy;
            bool dummy2;
            return Dispensate(nucleotide, out dummy, out dummy2);
        }

        public bool Dispensate(char nucleotide, out bool outOfPhaseDispensation)
        {
            int dummy;
            return Dispensate(nucleotide, out dummy, out outOfPhaseDispensation);
        }

        /// <summary>
        /// Returns false when some allele cannot take this nucleotide even after expanding;
        /// nrOfIncorporatedBases sums, per expansion round, the largest count any single allele
        /// took.
        /// </summary>
        public bool Dispensate(char nucleotide, out int nrOfIncorporatedBases, out bool outOfPhaseDispensation)
        {
            int maxNrOfIncorporatedBases = 0;
            nrOfIncorporatedBases = 0;
            bool stepStatus = true;
            outOfPhaseDispensation = false;

            int oldNrOfAlleles = m_alleles.Count;

            // Case I: We dispensate normally.
            stepStatus = DispenseAllAlleles(nucleotide, out maxNrOfIncorporatedBases);
            nrOfIncorporatedBases += maxNrOfIncorporatedBases;

            // Keep pulling in following subsequences while the dispensation fails and one is still
            // left to add.
            while (!stepStatus && m_currentSubSequence < m_sequence.Count - 1)
            {
                int nrOfExpanded = 0;

                // Check if the region we have now goes into the next subsequence.
                if (CheckIfHaveToExpand(nucleotide))
                {
                    ExpandWithNext();
                    nrOfExpanded++;

                    // Several alleles after an expansion means the allele paths can now differ, so
                    // this dispensation counts as out of phase.
                    outOfPhaseDispensation = Alleles.Count > 1 ? true : false;
                    stepStatus = DispenseAllAlleles(nucleotide, out maxNrOfIncorporatedBases);

                    // An allele that is empty in the added subsequence takes no bases, so keep
                    // expanding until some allele incorporates or the sequence ends.
                    while (maxNrOfIncorporatedBases == 0 && CheckIfAnyAlleleIsEmpty() && m_currentSubSequence < m_sequence.Count-1)
                    {
                        ExpandWithNext();
                        nrOfExpanded++;
                        stepStatus = DispenseAllAlleles(nucleotide, out maxNrOfIncorporatedBases);
                    }

                    // Nothing was incorporated, so every expansion made for this nucleotide is
                    // undone, restoring the allele set from before the loop.
                    if (maxNrOfIncorporatedBases == 0)
                    {
                        outOfPhaseDispensation = false;
                        for (int i = 0; i < nrOfExpanded; i++)
                        {
                            MergeWithPrevious();
                        }
                        break;
                    }
                    else
                    {
                        nrOfIncorporatedBases += maxNrOfIncorporatedBases;
                    }
                }
                else // We have to dispensate
                {
                    // The next subsequence cannot start with this nucleotide, so the failure is
                    // accepted and the loop ends.
                    stepStatus = true;
                }
            }

            // More than one allele alive after the step also marks the dispensation as out of
            // phase, even with no expansion.
            outOfPhaseDispensation |= Alleles.Count > 1 ? true : false;

            // Must run after the alleles are final, since phase status is read from their current
            // positions.
            SetInPhaseStatus(outOfPhaseDispensation);

            int nNewAlleles = m_alleles.Count;
            if ((oldNrOfAlleles == 1 && nNewAlleles > 1) ||
                (oldNrOfAlleles == 1 && nNewAlleles > 1))
            {
                // Start from scratch, we will not display it correctly now...
                m_regionDispensations = string.Empty;
            }
            // Every dispensation is recorded, including the one that resets the text.
            m_regionDispensations += nucleotide;

            return stepStatus;
        }

        /// <summary>
        /// Both indexes are subsequence indexes and endIndex is included. If endIndex is not below
        /// the sequence count, the type stays Undefined.
        /// </summary>
        public void SetLastOutOfPhaseStretchType(int startIndex, int endIndex)
        {
            RegionType regionType = RegionType.Undefined;

            if (m_sequence.Count > endIndex)
            {
                for (int tmpSeqNr = startIndex; tmpSeqNr <= Math.Min(endIndex, m_sequence.Count); tmpSeqNr++)
                {
                    SubSequence subSeq = m_sequence.SubSequences[tmpSeqNr];
                    // (Region types CpG, Haplotype and InDel get special naming if all alleles are based on the same RegionType, else they're "Mixed")
                    if (subSeq is SNP)
                    {
                        // A CpG counts as an SNP, so it is tested first; a CpG after a plain SNP
                        // gives SNP, not Mixed.
                        if (subSeq is CpG && (regionType == RegionType.CpG || regionType == RegionType.Constant || regionType == RegionType.Undefined))
                        {
                            regionType = RegionType.CpG;
                        }
                        else if (regionType == RegionType.SNP || regionType == RegionType.Constant || regionType == RegionType.Undefined)
                        {
                            regionType = RegionType.SNP;
                        }
                        else
                        {
                            regionType = RegionType.Mixed;
                        }
                    }
                    else if (subSeq is Haplotype)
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
                    else if (subSeq is InDel)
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

            m_outOfPhaseRegionType = regionType;
        }

        // Either we have just come into phase, and have an array of alleles that merged with one already
        // left behind; or we were already in phase, have one allele alive, and just checked that this
        // allele still "stood alone" at this position (therefore the extra checks done in the first if),
        // but the other alleles are still lagging behind...
        // Note: this will never be the case during the first steps when we have one allele,
        //       but we're still in phase. if all the other alleles catch up, it will.
        public void Compress()
        {
            // Runs only in phase with several alleles; one allele, or out of phase, leaves the
            // list untouched.
            if (m_isInPhase && m_alleles.Count > 1)
            {
                // first keep the alleles with possibly empty subsequences for facilitating
                // QC warnings in the validator classes
                int keepFromIndex = GetFurthestAlleleIndex();
                // delete from the back of the list
                if (keepFromIndex < m_alleles.Count - 1)
                {
                    // Everything except the furthest allele is removed, so exactly one allele
                    // remains; on equal positions the first one wins.
                    m_alleles.RemoveRange(keepFromIndex + 1, m_alleles.Count - 1 - keepFromIndex);
                }
                // then delete from the front of the list
                m_alleles.RemoveRange(0, keepFromIndex);
            }
        }

        /// <summary>
        /// Updates phase state, the last in-phase position and, on a change of phase or an
        /// out-of-phase step, the region type.
        /// </summary>
        public void SetInPhaseStatus(bool outOfPhaseDispensation)
        {
            // first check if out of phase in the previous subsequence (is sometimes
            // treated as a special case of phase out by some checks)
            bool outOfPhaseInPrevSubsequence = true;
            bool allelesMeetAtNextPosition = true;
            if (m_alleles.Count > 1)
            {
                SequencePosition firstAllelePosition = m_alleles[0].Position;
                SequencePosition nextFirstAllelePosition = m_alleles[0].GetNextPosition();

                SubSequence currentSubSequence = m_alleles[0].Sequence.SubSequences[firstAllelePosition.SubSequenceIndex];
                SubSequence nextSubSequence = null;
                if (nextFirstAllelePosition != null)
                {
                    nextSubSequence = m_alleles[0].Sequence.SubSequences[nextFirstAllelePosition.SubSequenceIndex];
                }

                // Alleles all standing at the same point inside a conserved subsequence count as
                // in phase even though there are several.
                if (currentSubSequence is ConservedSequence)
                {
                    for (int i = 1; i < m_alleles.Count; i++)
                    {
                        if (m_alleles[i].Position != firstAllelePosition)
                        {
                            outOfPhaseInPrevSubsequence = false;
                            break;
                        }
                    }
                }
                else
                {
                    outOfPhaseInPrevSubsequence = false;
                }

                bool nonEmptyAllele = m_alleles[0].Peek() != Allele.NO_NUCLEOTIDE;
                for (int i = 1; i < m_alleles.Count; i++)
                {
                    nonEmptyAllele |= m_alleles[i].Peek() != Allele.NO_NUCLEOTIDE;
                    // Once any allele still has a nucleotide to read the flag stays set, so the
                    // alleles are not taken to meet.
                    if (nonEmptyAllele || m_alleles[i].GetNextPosition() != nextFirstAllelePosition)
                    {
                        allelesMeetAtNextPosition = false;
                        break;
                    }
                }
            }

            bool inPhaseNow;
            if (m_isInPhase)
            {
                inPhaseNow = outOfPhaseInPrevSubsequence ? true : allelesMeetAtNextPosition;
            }
            else //outofphase
            {
                inPhaseNow = outOfPhaseInPrevSubsequence ? true : allelesMeetAtNextPosition;
            }

            // The region is classified when phase comes back or on every out-of-phase step, so the
            // type follows the region as it grows.
            if ((inPhaseNow && !m_isInPhase) || outOfPhaseDispensation)
            {
                // adjacent to lastInPhasePosition

                // Note: Calculate from here, since subsequent subsequences are out of phase.
                // Note: last index is not in the scope.
                SetLastOutOfPhaseStretchType(m_lastInPhasePosition.SubSequenceIndex + 1, m_currentSubSequence);
            }

            if (inPhaseNow)
            {
                // With no alleles the position goes back to the (-1, -1) default.
                if (m_alleles.Count > 0)
                {
                    int furthestIndex = GetFurthestAlleleIndex();
                    m_lastInPhasePosition = m_alleles[furthestIndex].Position;
                }
                else
                {
                    m_lastInPhasePosition = new SequencePosition(-1, -1);
                }
            }

            m_isInPhase = inPhaseNow;
        }

        /// <summary>
        /// Returns 0 for an empty list, so callers must check the count before indexing.
        /// </summary>
        private int GetFurthestAlleleIndex()
        {
            int nrAlleles = m_alleles.Count;
            SequencePosition maxPosition = new SequencePosition(-1, -1);
            int maxIndex = 0;

            for (int i = 0; i < nrAlleles; i++)
            {
                if (m_alleles[i].Position > maxPosition)
                {
                    maxPosition = m_alleles[i].Position;
                    maxIndex = i;
                }
            }

            return maxIndex;
        }

        public SequencePosition GetFurthestAllelePosition()
        {
            int maxIndex = GetFurthestAlleleIndex();
            if (maxIndex >= 0 && maxIndex < m_alleles.Count)
            {
                return m_alleles[maxIndex].Position;
            }
            return new SequencePosition(-1, -1);
        }
        #endregion

        #region private methods
        /// <summary>
        /// One single-subsequence allele is made per allele variant of the subsequence. A
        /// subsequence with three variants gives three alleles.
        /// </summary>
        private void Add(SubSequence sequence)
        {
            for (int i = 0; i < sequence.Alleles.Count; i++)
            {
                SubSequence subSeq = (SubSequence) sequence.Clone();
                subSeq.RepresentationMode = RepresentationMode.ALLELES;
                subSeq.ActiveAlleleIdx = i;

                Sequence newSequence = new Sequence();
                newSequence.Add(subSeq);
                m_alleles.Add(new Allele(newSequence));
            }
        }

        /// <summary>
        /// Check if any allele in the current subsequence is empty.
        /// </summary>
        /// <returns></returns>
        private bool CheckIfAnyAlleleIsEmpty()
        {
            SubSequence subSeq = m_sequence.SubSequences[m_currentSubSequence];
            foreach (string allele in subSeq.Alleles)
            {
                if (allele.Length == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check if we have to expand all subsequences with the next subsequence.
        /// </summary>
        /// <param name="dispensation">Dispensation ("sought nucleotide/base").</param>
        /// <returns>True if all the subsequences have to be expanded with the next subsequence.</returns>
        private bool CheckIfHaveToExpand(char dispensation)
        {
            // The bound does not cover the last subsequence; callers only call this while a next
            // subsequence exists.
            if (m_sequence.SubSequences.Count > m_currentSubSequence)
            {
                SubSequence subSeq = m_sequence.SubSequences[m_currentSubSequence + 1];
                foreach (string allele in subSeq.Alleles)
                {
                    // expand if an allele in the next subsequence starts with the dispensation or is empty
                    if (allele.Length > 0)
                    {
                        if (allele[0] == dispensation)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Expand the sequences with the next subsequence. Increments the current subsequence.
        /// Makes N copies of the current alleles, where N is the number of alleles in the
        /// new subsequence, and appends all the alleles in the new subsequence.
        /// 
        /// There is a check if to many copies is built up..... then exception...
        /// </summary>
        private bool ExpandWithNext()
        {
            if (m_currentSubSequence < m_sequence.Count - 1)
            {
                m_currentSubSequence++;
                SubSequence subSeq = m_sequence.SubSequences[m_currentSubSequence];

                int nrAlleles = m_alleles.Count;
                for (int i = 0; i < nrAlleles; i++)
                {
                    // Each existing allele is copied for every variant but the last, and the
                    // original takes the last variant. Two alleles and a three-variant subsequence
                    // give 2 + 2*2 = 6.
                    for (int j = 0; j < (subSeq.Alleles.Count - 1); j++)
                    {
                        Allele newAlleles = (Allele)m_alleles[i].Clone();

                        SubSequence newSubSeq = (SubSequence)subSeq.Clone();
                        newSubSeq.RepresentationMode = RepresentationMode.ALLELES;
                        newSubSeq.ActiveAlleleIdx = j;
                        newAlleles.Append(newSubSeq);

                        m_alleles.Add(newAlleles);
                    }

                    SubSequence lastSubSeq = (SubSequence)subSeq.Clone();
                    lastSubSeq.RepresentationMode = RepresentationMode.ALLELES;
                    lastSubSeq.ActiveAlleleIdx = subSeq.Alleles.Count - 1;
                    m_alleles[i].Append(lastSubSeq);
                }

                // The limit is checked after growing, so the list can exceed it when the exception
                // is thrown.
                if (m_alleles.Count > m_maxNrOfOutOfPhaseAlleles)
                {
                    throw new ToManyAllelesException(ExceptionMessages.MaximumNumberOfAllelesReached);
                }

                return true;
            }

            return false;
        }

        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return m_maxNrOfOutOfPhaseAlleles; }
            set { m_maxNrOfOutOfPhaseAlleles = value; }
        }

        /// <summary>
        /// Truncates an allele by truncating the subsequence in the allele and then removing the subsequence.
        /// Depends on the previous subsequence.
        /// </summary>
        private void MergeWithPrevious()
        {
            SubSequence subSeq = m_sequence.SubSequences[m_currentSubSequence];
            // Expansion multiplies the count by the subsequence's variant count, so division gives
            // the count before it. Six alleles over three variants leaves two.
            int nrAllelesInPrevious = m_alleles.Count / subSeq.Alleles.Count;

            if (nrAllelesInPrevious < m_alleles.Count)
            {
                // Originals stay at the front of the list and copies follow them, so cutting the
                // tail keeps exactly the pre-expansion alleles.
                m_alleles.RemoveRange(nrAllelesInPrevious, m_alleles.Count - nrAllelesInPrevious);
            }

            // Truncate the remaining alleles
            foreach (Allele allele in m_alleles)
            {
                allele.Truncate();
            }     

            // Must come after truncation, since the index still names the subsequence being
            // removed.
            m_currentSubSequence--;
        }
        
        /// <summary>
        /// Dispensate all the alleles in the current subsequence.
        /// </summary>
        /// <param name="nucleotide">Dispensation</param>
        /// <returns></returns>
        private bool DispenseAllAlleles(char nucleotide, out int maxNrOfIncorporatedBases)
        {
            maxNrOfIncorporatedBases = 0;
            int nrOfIncorporatedBases = 0;
            bool stepStatus = true;
            foreach (Allele allele in m_alleles)
            {
                // The status is an AND over all alleles, so one failing allele makes the whole
                // step fail.
                stepStatus &= allele.Dispensate(nucleotide, out nrOfIncorporatedBases);
                maxNrOfIncorporatedBases = nrOfIncorporatedBases > maxNrOfIncorporatedBases ? nrOfIncorporatedBases : maxNrOfIncorporatedBases;
            }

            return stepStatus;
        }
        #endregion

        #region mandatory getters and setters
        /// <summary>
        /// Gets the alleles.
        /// </summary>
        public List<Allele> Alleles
        {
            get
            {
                // This is the live list, not a copy; callers that change it change this
                // combination's state.
                return m_alleles;
            }
        }


        /// <summary>
        /// Gets whether the allele combination is in phase.
        /// </summary>
        public bool IsInPhase
        {
            get
            {
                return m_isInPhase;
            }

        }

        /// <summary>
        /// If the alleles get into phase or out of phase: this stores the position of the last
        /// position that the alleles were not out of phase.
        /// </summary>
        public SequencePosition LastInPhasePosition
        {
            get
            {
                return m_lastInPhasePosition;
            }
        }

        /// <summary>
        /// Get the type of the last out of phase region when alleles are in phase again
        /// (last allele combination leaving the "non-standard" out-of-phase region).
        /// </summary>
        public RegionType LastOutOfPhaseRegionType
        {
            get
            {
                return m_outOfPhaseRegionType;
            }
        
        }

        public string RegionDispensations
        {
            get { return m_regionDispensations; }
            set { m_regionDispensations = value; }
        }

        #endregion

        public StringCollection GetAllelesAsStrings()
        {
            StringCollection sc = new StringCollection();
            foreach (Allele allele in m_alleles)
            {
                sc.Add(allele.ToString());
            }

            return sc;
        }

        public List<Sequence> GetAllelesSequences()
        {
            List<Sequence> sequences = new List<Sequence>();
            foreach (Allele allele in m_alleles)
            {
                sequences.Add(allele.Sequence);
            }

            return sequences;
        }

        public object Clone()
        {
            // RegionDispensations is not copied, so the clone starts with an empty region string.
            AlleleCombinations alleleCombinations = new AlleleCombinations();
            List<Allele> alleles = new List<Allele>();
            foreach (Allele allele in m_alleles)
            {
                alleles.Add((Allele)allele.Clone());
            }

            alleleCombinations.m_alleles = alleles;
            alleleCombinations.m_sequence = (Sequence)m_sequence.Clone();
            alleleCombinations.m_currentSubSequence = m_currentSubSequence;
            alleleCombinations.m_isInPhase = m_isInPhase;
            alleleCombinations.m_lastInPhasePosition = (SequencePosition) m_lastInPhasePosition.Clone();
            alleleCombinations.m_outOfPhaseRegionType = m_outOfPhaseRegionType;
            alleleCombinations.m_maxNrOfOutOfPhaseAlleles = m_maxNrOfOutOfPhaseAlleles;

            return alleleCombinations;
        }
    }
}
