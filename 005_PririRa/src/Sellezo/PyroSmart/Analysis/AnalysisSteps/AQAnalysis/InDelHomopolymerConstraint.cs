/*
 * Flags insertion or deletion polymorphisms whose single-base allele, joined by the matching bases
 * on either side, forms a homopolymer longer than a configured height. The histogram Validate
 * scans out-of-phase regions that hold exactly one polymorphism, which must be an InDel. It
 * gathers every failing region into one warning. A second Validate applies the same check to a
 * single InDel.
 */
using System;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.Properties;
using Sellezo.PyroSmart.Analysis.Structures;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    public class InDelHomopolymerConstraint : IConstraint<TheoreticalHistogram>
    {
        public InDelHomopolymerConstraint(int homopolymerHeight)
        {
            HomopolymerHeight = homopolymerHeight;
        }
        
        /// <summary>
        /// Returns true on the first allele over the limit; for example, allele "AA" with previous
        /// "TA", next "AAC" and limit 4 gives 2+1+2=5 &gt; 4.
        /// </summary>
        private static bool CheckInDelForHomopolymers(InDel inDel, int homopolymerLimit)
        {
            foreach (String s in inDel.Alleles)
            {
                // Empty alleles have no first base to compare, so they never fail.
                if(String.IsNullOrEmpty(s) || s.Length <= 0)
                    continue;

                int homoLength = 0;
                int alleleLength = 0;
                bool homoPolymer = true;

                Char base1 = s[0];

                // test to see if it is a homopolyer
                foreach (Char c in s)
                {
                    // The count includes a mismatching character, but such alleles are skipped, so
                    // for homopolymers it equals the allele length.
                    alleleLength++;
                    if (c != base1)
                    {
                        homoPolymer = false;
                        break;
                    }
                }

                if (!homoPolymer)
                    continue;

                // Neighbours that are not conserved sequences add nothing to the run.
                ConservedSequence prev = inDel.Previous as ConservedSequence;
                ConservedSequence next = inDel.Next as ConservedSequence;

                if (prev != null)
                {
                    // Walks backward from the end of the previous sequence until a base differs
                    // from the allele's base.
                    for (int i = prev.Length - 1; i >= 0; i--)
                    {
                        if (prev[i] != base1)
                            break;

                        homoLength++;
                    }
                }

                if (next != null)
                {
                    for (int i = 0; i < next.Length; i++)
                    {
                        if (next[i] != base1)
                            break;

                        homoLength++;
                    }
                }

                // A run equal to the limit still passes.
                if (homoLength + alleleLength > homopolymerLimit)
                {
                    return true;
                }
            }

            return false;
        }

        private int HomopolymerHeight { get; set; }
        #region IConstraint<TheoreticalHistogram> Members

        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            List<SequenceArea> warningAreas = new List<SequenceArea>();

            foreach (SequenceRegion sequenceArea in theoreticalHistogram.Regions)
            {
                // Regions of other types are never checked.
                if (!(sequenceArea is OutOfPhaseRegion))
                    continue;

                int nrOfPolymorphismts = 0;
                InDel tempInDel = null;

                foreach (SubSequence subSeq in sequenceArea.Sequence.SubSequences)
                {
                    if (!(subSeq is Polymorphism))
                        continue;

                    nrOfPolymorphismts++;
                    if (subSeq is InDel)
                    {
                        tempInDel = subSeq as InDel;
                    }
                }

                // Regions with zero or several polymorphisms are skipped, as is a single
                // polymorphism that is not an InDel.
                if (nrOfPolymorphismts != 1)
                    continue;

                if (tempInDel == null)
                    continue;

                // There should only be one polymorphism. Check it
                bool failed = CheckInDelForHomopolymers(tempInDel, HomopolymerHeight);

                // The warning area starts at the region's dispensation start position and spans
                // its length.
                if (failed)
                    warningAreas.Add(new SequenceArea(sequenceArea.GetDispensationStartPosition(), sequenceArea.Length));
            }

            if (warningAreas.Count > 0)
            {
                result = new ConstraintWarning(AQWarningMessages.HomopolymerinInDelContraintError, warningAreas);
                return false;
            }

            // A null result accompanies a passing check.
            result = null;
            return true;
        }

        public bool Validate(InDel inDel)
        {
            // The result is inverted, so true means the InDel passes.
            return !CheckInDelForHomopolymers(inDel, HomopolymerHeight);
        }        

        #endregion
    }
}
