/*
 * Builds the sequence to analyze from the sbbt string for one direction. IUPAC codes for SNPs are
 * applied first. The chosen CpN positions are then overwritten with Y for Forward or R for
 * Reverse, variable positions are transformed, and a fixed triplet replacement comes last. A null
 * string, or a direction other than Forward or Reverse, yields an empty string.
 */
namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.SequenceToAnalyzeGeneration
{
    using PririRa.Utils;
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public class CpNSequenceToAnalyzeGeneration
    {
        public string Calculate(string sbbt, SequenceDirection sbbtDirection, List<int> selectedCpNPositionIndex)
        {
            string seqToAnalyze = "";
            if (sbbt != null)
            {
                // The selected indexes are applied to the string returned by the IUPAC step, and Y
                // or R overwrite whatever that step left at those positions.
                if (sbbtDirection == SequenceDirection.Forward)
                {
                    string tempSeq = string.Empty;
                    // Transform SNPs in sbbt to IUPAC codes
                    tempSeq = BisulfiteTreatmentOperations.TransformIupacCodeInSbbt(sbbt, sbbtDirection);

                    // Transform CpN in sbbt to 'Y'
                    tempSeq = TransformSelectedCpNInForwardSBBT(tempSeq, selectedCpNPositionIndex);

                    seqToAnalyze = BisulfiteTreatmentOperations.TransformVariablePositionsInSBBT(tempSeq, sbbtDirection);
                    if (seqToAnalyze.Contains("G"))
                    {
                        // Regex.Replace scans left to right without overlaps and ignores case:
                        // ACCGT becomes ACCAT and CCGCCG becomes CCACCA. The guard tests only for
                        // an uppercase G.
                        seqToAnalyze = Regex.Replace(seqToAnalyze, @"CCG", @"CCA", RegexOptions.IgnoreCase);
                    }
                }
                else if (sbbtDirection == SequenceDirection.Reverse)
                {
                    string tempSeq = string.Empty;
                    // Transform SNPs in sbbt to IUPAC codes
                    tempSeq = BisulfiteTreatmentOperations.TransformIupacCodeInSbbt(sbbt, sbbtDirection);

                    // Transform CpN in sbbt to 'R'
                    tempSeq = TransformSelectedCpNInReverseSBBT(tempSeq, selectedCpNPositionIndex);

                    seqToAnalyze = BisulfiteTreatmentOperations.TransformVariablePositionsInSBBT(tempSeq, sbbtDirection);
                    if (seqToAnalyze.Contains("C"))
                    {
                        // Every CGG becomes TGG regardless of case. The guard checks only for
                        // uppercase C.
                        seqToAnalyze = Regex.Replace(seqToAnalyze, @"CGG", @"TGG", RegexOptions.IgnoreCase);
                    }
                }
            }
            return seqToAnalyze;
        }

        /// <summary>
        /// Returns the input itself for a null or empty list. Otherwise it returns a new string
        /// with each listed zero-based position set to Y, so AACGT with [2] gives AAYGT.
        /// </summary>
        private string TransformSelectedCpNInForwardSBBT(string sbbt, List<int> selectedCpNPositionIndex)
        {
            string result;
            char[] seqArray = sbbt.ToCharArray();
            if ((selectedCpNPositionIndex != null) && (selectedCpNPositionIndex.Count > 0))
            {
                // Only the last index is compared with the length, so the guard covers every index
                // only when the list is ascending. If the last index is out of range, no position
                // changes, yet a new copy is still returned.
                if (selectedCpNPositionIndex[selectedCpNPositionIndex.Count -1] < seqArray.Length)
                {
                    for (int i = 0; i < selectedCpNPositionIndex.Count; i++)
                    {
                        seqArray[selectedCpNPositionIndex[i]] = 'Y';
                    }
                }
                result = new string(seqArray);
            }
            else
            {
                result = sbbt;
            }
            return result;
        }

        /// <summary>
        /// Mirrors the forward version, writing R at the listed positions under the same guard.
        /// </summary>
        private string TransformSelectedCpNInReverseSBBT(string sbbt, List<int> selectedCpNPositionIndex)
        {
            string result;
            char[] seqArray = sbbt.ToCharArray();
            if ((selectedCpNPositionIndex != null) && (selectedCpNPositionIndex.Count > 0))
            {
                if (selectedCpNPositionIndex[selectedCpNPositionIndex.Count - 1] < seqArray.Length)
                {
                    for (int i = 0; i < selectedCpNPositionIndex.Count; i++)
                    {
                        seqArray[selectedCpNPositionIndex[i]] = 'R';
                    }
                }
                result = new string(seqArray);
            }
            else
            {
                result = sbbt;
            }
            return result;
        }
    }
}
