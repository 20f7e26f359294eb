using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;


namespace PririRa.Analysis.AnalysisSteps {
    /// <summary>
    /// A constraint that checks whether an in-del consists a Homopolymer, which is a sequence of the same bases. 
    /// Next to the check wether a variable feature is a Homopolymer, the bases which are in front and after the variable feature are counted in, 
    /// to check if the total number of Homopolymer bases is in the allowed range.
    /// </summary>
    public class InDelHomopolymerConstraint : IConstraint<TheoreticalHistogram> {

        //the Height of a Homopolymer until it is accepted
        private int homopolymerHeight;
        private int HomopolymerHeight {
            get { return homopolymerHeight; }
            set { homopolymerHeight = value; }
        }

        /// <summary>
        /// Create a new InDelHomopolymerConstraint
        /// </summary>
        /// <param name="homopolymerHeight">the length of the Homopolymer</param>
        public InDelHomopolymerConstraint(int homopolymerHeight) {
            HomopolymerHeight = homopolymerHeight;
        }

        /// <summary>
        /// Validates the check defined by this constraint for in-dels.
        /// </summary>
        /// <param name="theoreticalHistogram">The data to be validated.</param>
        /// <param name="result">A warning if the constraint was not validated.</param>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result) {
            List<SequenceArea> sequenceAreas = new List<SequenceArea>();
            int numberOfVariablePositionsInRegion;
            InDel insertion;
            bool isHomopolymer;

            // Go through all out-of-phase regions and check if an in-del lies in a homopolymer
            foreach (SequenceRegion sequenceRegion in theoreticalHistogram.Regions) {
                // Only out-of-phase regions can hold the in-del checked here; other region kinds
                // are skipped entirely.
                if (sequenceRegion is OutOfPhaseRegion) {
                    // Both counters are reset per region so a polymorphism in one region never
                    // affects the next.
                    numberOfVariablePositionsInRegion = 0;
                    insertion = null;

                    foreach (SubSequence subSequence in sequenceRegion.Sequence.SubSequences) {
                        if (subSequence is Polymorphism) {
                            numberOfVariablePositionsInRegion++;
                            if (subSequence is InDel) {
                                // If a region held several in-dels, only the last one seen is
                                // kept, but such a region is rejected below anyway.
                                insertion = subSequence as InDel;
                            }
                        }
                    }

                    // if this region is an OutOfPhaseRegion and contains an InDel and no additional Polymorphism
                    if ((numberOfVariablePositionsInRegion == 1) && (insertion != null)) {

                        //checks if the homopolymercount is in the allowed area
                        isHomopolymer = CheckInDelForHomopolymers(insertion, HomopolymerHeight);

                        // if it contains a Homopolymer, add a warning
                        if (isHomopolymer) {
                            sequenceAreas.Add(new SequenceArea(sequenceRegion.GetDispensationStartPosition(), sequenceRegion.Length));
                        }
                    }
                }
            }


            if (sequenceAreas.Count > 0) {
                result = new ConstraintWarning(
                    WarningMessageServices.GetMessageCombinedWithSolution(
                    WarningMessageServices.AnalysisWarning.Analysis_InDelInHomopolymer, null), sequenceAreas);
                return false;
            }

            result = null;
            return true;

        }

        /// <summary>
        /// Checks a variable position of type inDel for being a Homopolymer
        /// </summary>
        /// <param name="inDel">The variable position that is checked for a Homopolymer</param>        
        /// <returns>True if the inDel is not a Homopolymer</returns>
        public bool Validate(InDel inDel) {

            // Inverts the helper, so true here means the in-del passes and false means it forms
            // too long a homopolymer.
            return !CheckInDelForHomopolymers(inDel, HomopolymerHeight);
        }

        /// <summary>
        /// Checks if an inDel is a Homopolymer by checking the alleles and the adjacent SubSequences, 
        /// and counting if the total length of the bases exceeds the limit.
        /// </summary>
        /// <param name="inDel">The InDel that is checked</param>
        /// <param name="homopolymerLimit">The Height of the Homopolymer</param>
        /// <returns>True if the Insertion is one of the described Homopolymers.</returns>
        private static bool CheckInDelForHomopolymers(InDel inDel, int homopolymerLimit) {

            foreach (string allele in inDel.Alleles) {

                //skip empty alleles
                if (string.IsNullOrEmpty(allele) == false && allele.Length > 0) {

                    // firstCount holds matching flanking bases on both sides; secondCount holds
                    // the allele's own bases.
                    int firstCount = 0;
                    int secondCount = 0;

                    //check if the alleles are a homopolymer
                    bool isHomopolymer = true;
                    // The first base sets the homopolymer base; an allele made of one repeated
                    // base, such as "AAA", keeps isHomopolymer true.
                    char s = allele[0];
                    foreach (char k in allele) {
                        // The counter is incremented before the comparison, so on a break it is
                        // one past the matching bases; that value is only used when the allele is
                        // a homopolymer, when it equals the allele length.
                        secondCount++;
                        if (k != s) {
                            isHomopolymer = false;
                            break;
                        }
                    }

                    if (isHomopolymer) {
                        // Flanking sequences that are not conserved sequences are ignored and add
                        // nothing to the count.
                        ConservedSequence previousConseq = inDel.Previous as ConservedSequence;
                        ConservedSequence nextConseq = inDel.Next as ConservedSequence;
                        if (previousConseq != null) {
                            // Walks backwards from the end of the preceding sequence and stops at
                            // the first base that differs.
                            for (int i = previousConseq.Length - 1; i >= 0; i--) {
                                if (previousConseq[i] == s) {
                                    firstCount++;
                                } else {
                                    break;
                                }
                            }
                        }
                        if (nextConseq != null) {
                            // Walks forwards from the start of the following sequence and stops at
                            // the first base that differs.
                            for (int i = 0; i < nextConseq.Length; i++) {
                                if (nextConseq[i] == s) {
                                    firstCount++;
                                } else {
                                    break;
                                }
                            }
                        }
                        // For example, allele "AA" with one trailing A before it and two leading
                        // A's after it gives 3 + 2 = 5, which is flagged when the limit is 4.
                        if (firstCount + secondCount > homopolymerLimit) {
                            // Any single allele over the limit is enough; the remaining alleles
                            // are not examined.
                            return true;
                        }
                    }
                }
            }
            // Reached when every allele is empty, mixed, or within the limit, including when there
            // are no alleles.
            return false;
        }
    }
}
