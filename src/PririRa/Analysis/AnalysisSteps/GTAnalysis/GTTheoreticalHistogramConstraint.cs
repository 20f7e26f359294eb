/*
 * Checks a theoretical histogram region by region and reports every problem found in one
 * ConstraintError. In out-of-phase regions with more than one polymorphism, each pair of
 * theoretical alternatives is combined, and any two pairs that give the same combined string but
 * different genotype strings are flagged. Undefined regions and incomplete regions add warnings,
 * and some of them also switch off polymorphism analysis as a side effect on the sequence.
 * GenerateGenotypeString builds the genotype text from a sorted "a/b" pair of variable-position
 * strings, and GetAlleleRepresentation renders each InDel side.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis {
    /// <summary>
    /// Constraint for GT Analysis
    /// </summary>
    [Serializable]
    public class GTTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram> {

         /// <summary>
        /// Constructor
        /// </summary>
        public GTTheoreticalHistogramConstraint() { }

        /// <summary>
        /// Check if constraint is fulfilled
        /// </summary>
        /// <param name="theoreticalHistogram">Histogram to check</param>
        /// <param name="result">Result</param>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result) {
            // Areas are collected for every region that fails. Incomplete regions only add a
            // message, not an area.
            List<SequenceArea> invalidAreas = new List<SequenceArea>();
            StringCollection messages = new StringCollection();
            string message;

            foreach (SequenceRegion seqReg in theoreticalHistogram.Regions) {
                if (seqReg is OutOfPhaseRegion) {

                    int numberOfPolymorphisms = 0;

                    foreach (SubSequence subSeq in seqReg.Sequence.SubSequences) {
                        if (subSeq is Polymorphism) {
                            numberOfPolymorphisms++;
                        }
                    }

                    // With a single polymorphism there is nothing to cross-check, so only regions
                    // with two or more are tested.
                    if (numberOfPolymorphisms > 1) {
                        Dictionary<string, string> genotypeDictionary = new Dictionary<string, string>();
                        TheoreticalAlternative[] allAlternatives = seqReg.TheoreticalAlternatives;

                        List<string> variablePositions = new List<string>();
                        // variablePositions stays parallel to allAlternatives by index, so
                        // variablePositions[i] describes allAlternatives[i].
                        foreach (TheoreticalAlternative alt in allAlternatives) {
                            variablePositions.Add(alt.VariablePositions);
                        }

                        int allAlternativesLength = allAlternatives.Length;
                        bool structureError = false;

                        for (int index = 0; index < allAlternativesLength && !structureError; index++ ) {
                            // index2 starts at index, so each unordered pair is visited once,
                            // including an alternative paired with itself. Three alternatives give
                            // six combinations.
                            for (int index2 = index; index2 < allAlternativesLength && !structureError; index2++) {

                                // Both alternatives are weighted 0.5. The combination's string is
                                // the key that identifies its histogram.
                                TheoreticalCombination comb = new TheoreticalCombination(allAlternatives[index], allAlternatives[index2], 0.5, 0.5);
                                string comString = comb.ToString();

                                string comVPs;

                                // The two strings are ordered with string.Compare, so the same
                                // pair gives the same key in either order. For example, "C" and
                                // "T" always give "C/T".
                                if (string.Compare(variablePositions[index2], variablePositions[index]) < 0) {
                                    comVPs = variablePositions[index2] + "/" + variablePositions[index];
                                }
                                else {
                                    comVPs = variablePositions[index] + "/" + variablePositions[index2];
                                }

                                string genString = GenerateGenotypeString((OutOfPhaseRegion)(seqReg), comVPs);

                                // Two different pairs with the same combined histogram but
                                // different genotypes cannot be told apart. structureError stops
                                // both loops after the first such clash in this region.
                                if (genotypeDictionary.ContainsKey(comString)) {
                                    if (genotypeDictionary[comString] != genString) {
                                        structureError = true;

                                        message = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningGT.GENO_MISM,
                                            "Expected result: " + genString +
                                            ", actual result: " + genotypeDictionary[comString] + ". "
                                            );
    

                                        // The same message text is added only once, even if
                                        // several regions produce it.
                                        if (!messages.Contains(message)) {
                                            messages.Add(message);
                                        }
                                        invalidAreas.Add(new SequenceArea(seqReg.GetStartPosition(), seqReg.Length));
                                    }
                                }
                                else {
                                    genotypeDictionary.Add(comString, genString);
                                }
                            }
                        }
                    }
                }
                else if (seqReg is UnDefinedRegion) {
                    // Undefined regions are always invalid. All their polymorphisms except InDels
                    // stop being analyzed.
                    DisableAllPolymorphismsButInDelsInRegion(seqReg);

                    message = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningGT.LOGIC_ERROR, null);
                    if (!messages.Contains(message)) {
                        messages.Add(message);
                    }
                    invalidAreas.Add(new SequenceArea(seqReg.GetStartPosition(), seqReg.Length));
                }


                // This check runs for every region, whatever the branches above did. An incomplete
                // in-phase region only warns. Any other incomplete region also disables all of its
                // polymorphisms, InDels included.
                if (!seqReg.IsComplete) {
                    if (seqReg is InPhaseRegion) {
                        message = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningGT.UNKPOS_INPHASE, null);
                    }
                    else {
                        message = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningGT.UNKPOS_OUTOFPHASE, null);
                        DisableAllPolymorphismsInRegion(seqReg);
                    }

                    if (!messages.Contains(message)) {
                        messages.Add(message);
                    }
                }
            }

            // The messages are joined with newlines in the order they were first seen.
            if (messages.Count > 0) {
                StringBuilder output = new StringBuilder();
                output.Append(messages[0]);

                for (int index = 1; index < messages.Count; index++) {
                    output.Append(Environment.NewLine + messages[index]);
                }

                result = new ConstraintError(output.ToString(), invalidAreas);
                return false;
            }

            // On success the out result is null, so callers must check the return value before
            // using it.
            result = null;
            return true;
        }

        //////////////////////////////////////////////////////////
        /// <summary>
        /// Build string representation of theoretical genotype /// 
        /// </summary>
        /// <param name="polyRegion">Out of phase region containing the polymorphisms to view.</param>
        /// <param name="selectedGenotype">String representing the selected genotype result.</param>
        /// <returns>Theoretical genotype.</returns>
        private string GenerateGenotypeString(OutOfPhaseRegion polyRegion, string selectedGenotype) {
            // Despite its name, this variable accumulates the whole genotype string for all SNPs
            // and InDels.
            string allele1 = string.Empty;

            // The total SNP count of the region is passed unchanged to GetAlleleRepresentation as
            // remainingSNPs.
            int NrSNPs = 0;

            foreach (SubSequence subSeq in polyRegion.Sequence.SubSequences) {
                if (subSeq is SNP) {
                    NrSNPs++;
                }
            }

            // Each side of "a/b" is a run of variable-position characters. pos1 and pos2 are read
            // cursors into side a and side b.
            string[] suballeles = selectedGenotype.Split('/');
            int pos1 = 0; int pos2 = 0;

            bool is_first_snp = true;

            // go on with construction step by step (use PolyType and position)
            foreach (SubSequence subSeq in polyRegion.Sequence.SubSequences) {
                // ":" goes before a SNP and "," before an InDel, but only after the first entry.
                // Either kind of entry clears is_first_snp.
                if (subSeq is SNP) {
                    if (!is_first_snp) {
                        allele1 += ":";
                    }


                    // Each SNP consumes one character from each side, and the smaller character
                    // comes first. With sides "GA" and "CA", the first SNP becomes "C/G".
                    string nextSnp = suballeles[0][pos1] < suballeles[1][pos2]
                        ? suballeles[0][pos1].ToString() + "/" + suballeles[1][pos2]
                        : suballeles[1][pos2].ToString() + "/" + suballeles[0][pos1];

                    is_first_snp = false;

                    pos1++;
                    pos2++;

                    allele1 = allele1 + nextSnp;
                }
                else if (subSeq is InDel) {
                    
                    if (!is_first_snp) {
                        allele1 += ",";
                    }

                    // add allele1 if there is an allele1	
                    string[] allele1InDels = subSeq.Alleles.Cast<string>().Where(
                        delegate(string allele) {
                            return ((suballeles[0].Substring(pos1)).StartsWith(allele) && !string.IsNullOrEmpty(allele));
                        }).ToArray();


                    string[] allele2InDels = subSeq.Alleles.Cast<string>().Where(
                        delegate(string allele) {
                            return ((suballeles[1].Substring(pos2)).StartsWith(allele) && !string.IsNullOrEmpty(allele));
                        }).ToArray();

                    // This is the full side length minus the matched allele's length, not what is
                    // left after pos. For side "GTT" with matched allele "TT", the value is 1.
                    int remainingAllele1 = allele1InDels.Length > 0 ? suballeles[0].Length - allele1InDels[0].Length : suballeles[0].Length;
                    int remainingAllele2 = allele2InDels.Length > 0 ? suballeles[1].Length - allele2InDels[0].Length : suballeles[1].Length;

                    // The cursor advances, through ref, only when an allele is taken from that
                    // side. Each call also gets the other side's match count.
                    string mutation1 = GetAlleleRepresentation(ref pos1, allele1InDels, NrSNPs, remainingAllele1, allele2InDels.Length);
                    string mutation2 = GetAlleleRepresentation(ref pos2, allele2InDels, NrSNPs, remainingAllele2, allele1InDels.Length);


                    // A result below 1 means the two are equal or mutation1 sorts first, so the
                    // pair is written in sorted order.
                    string nextInDel = string.Compare(mutation1, mutation2) < 1
                        ? mutation1 + "/" + mutation2
                        : mutation2 + "/" + mutation1;

                    is_first_snp = false;

                    allele1 = allele1 + nextInDel;
                }
            }

            return allele1;
        }

        /// <summary>
        /// A common internal routine used to get the allele representation.
        /// </summary>
        private static string GetAlleleRepresentation(ref int pos, string[] allele1, int remainingSNPs, int remainingAllele1, int lengthAllele2) {

            string mutation1 = string.Empty;

            // A deletion string is written when nothing matched. It is also written when the match
            // would use up the whole side while the region has SNPs. Its length is the other
            // side's match count, with a minimum of 1, so a count of 0 still gives
            // GetDeletionString(1).
            if (allele1.Length == 0 || (remainingAllele1 == 0 && remainingSNPs > 0)) {
                int alel2Deletions = lengthAllele2 == 0 ? 0 : lengthAllele2;
                mutation1 += AnalysisUtils.GetDeletionString(Math.Max(1, alel2Deletions));
            }
            else if (allele1.Length > 0) {
                // Otherwise the first matched allele is written, and the cursor moves past it.
                mutation1 += allele1[0];
                pos = pos + allele1[0].Length;
            }

            return mutation1;
        }

        /// <summary>
        /// Given the specified region disables the analysis of all polymorphisms in it.
        /// </summary>
        private static void DisableAllPolymorphismsInRegion(SequenceRegion seqReg) {
            // Every Polymorphism in the region gets Analyze set to false, InDels included. Other
            // subsequences are left unchanged.
            foreach (SubSequence subSeq in seqReg.Sequence.SubSequences) {
                Polymorphism mut = subSeq as Polymorphism;

                if (mut != null) {
                    mut.Analyze = false;
                }
            }
        }

        /// <summary>
        /// Given the specified region disables the analysis of all polymorphisms in it
        /// but the InDels.
        /// </summary>
        private static void DisableAllPolymorphismsButInDelsInRegion(SequenceRegion seqReg)
        {
            foreach (SubSequence subSeq in seqReg.Sequence.SubSequences)
            {
                Polymorphism mut = subSeq as Polymorphism;

                // InDels keep their current Analyze flag. Every other polymorphism is switched
                // off.
                if (mut != null && !(mut is InDel)) {
                    mut.Analyze = false;
                }
            }
        }
    }
}
