/*
 * Derives the sequence to analyze for a CpG assay from an SBBT text. Calculate runs a fixed
 * pipeline for forward or reverse direction: variable positions and IUPAC codes are first
 * normalised by BisulfiteTreatmentOperations. CpG sites are then rewritten, SNP sites next to a G
 * are adjusted, and a final pair replacement is applied. Each rewriting step finds regex matches,
 * edits the matched text with a second regex, then replaces that match text everywhere in the
 * whole string, case-insensitively. The match text itself is used as the search pattern.
 */
using System;
using PririRa.GlobalResources;
using PririRa.Utils;
using System.Text.RegularExpressions;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.SequenceToAnalyzeGeneration
{
    /// <summary>
    /// Class for generating the sequence to analyze (Genomic plus mutations)
    /// from an SBBT for the CpG assay which contains C or T bases at CpG positions
    /// </summary>
    public class CpGSequenceToAnalyzeGeneration
    {
        /// <summary>
        /// Calculates the Genomic sequence of the given sequence
        /// </summary>
        public string Calculate(string sbbt, SequenceDirection sbbtDirection)
        {
            // A null SBBT, or a direction that is neither Forward nor Reverse, yields an empty
            // string.
            string sta = string.Empty;
            string newSBBT = sbbt;
            if (newSBBT != null)
                if (sbbtDirection == SequenceDirection.Forward)
                {
                    // The order matters: each step works on the output of the one before, and the
                    // CpG and SNP rewrites expect already normalised IUPAC codes.
                    newSBBT = BisulfiteTreatmentOperations.TransformVariablePositionsInSBBT(newSBBT, sbbtDirection);
                    newSBBT = BisulfiteTreatmentOperations.TransformIupacCodeInSbbt(newSBBT, sbbtDirection);
                    newSBBT = TransformCpGSites(newSBBT, sbbtDirection);
                    sta = TransformSNPYpGSites(newSBBT, sbbtDirection);
                    // Forward only: the final cYT to cCC substitution is applied after all site
                    // rewrites.
                    if (sta.Contains(Constants.cYT))
                        sta = Regex.Replace(sta, Constants.cYT, Constants.cCC, RegexOptions.IgnoreCase);
                }
                else
                    if (sbbtDirection == SequenceDirection.Reverse)
                    {
                        newSBBT = BisulfiteTreatmentOperations.TransformVariablePositionsInSBBT(newSBBT, sbbtDirection);
                        newSBBT = BisulfiteTreatmentOperations.TransformIupacCodeInSbbt(newSBBT, sbbtDirection);
                        newSBBT = TransformCpGSites(newSBBT, sbbtDirection);
                        sta = TransformSNPYpGSites(newSBBT, sbbtDirection);
                        // Reverse counterpart of the final substitution, using cAY and cGG.
                        if (sta.Contains(Constants.cAY))
                            sta = Regex.Replace(sta, Constants.cAY, Constants.cGG, RegexOptions.IgnoreCase);
                        return sta;
                    }

            return sta;
        }

        private string TransformCpGSites(string sbbt, SequenceDirection sbbtDirection)
        {
            // Each pass rewrites every match and then calls itself on the result. It stops as soon
            // as a pass finds no match.
            string sbbtAendern = sbbt;
            if (sbbtDirection == SequenceDirection.Forward)
            {
                Regex rx = new Regex(Constants.cCpGSites, RegexOptions.IgnoreCase);
                MatchCollection matches = rx.Matches(sbbtAendern);
                if (matches.Count > 0)
                {
                    for (int i = 0; i < matches.Count; i++)
                    {
                        String str = matches[i].ToString().ToUpper();
                        str = Regex.Replace(str, Constants.cYpG, Constants.cCpX);
                        // Replaces every occurrence of the match text in the whole string, not
                        // just this match's position. Later matches in the same collection may
                        // therefore already have been rewritten.
                        sbbtAendern = Regex.Replace(sbbtAendern, matches[i].ToString().ToUpper(), str, RegexOptions.IgnoreCase);
                    }
                    sbbtAendern = TransformCpGSites(sbbtAendern, sbbtDirection);
                }
            }
            else if (sbbtDirection == SequenceDirection.Reverse)
            {
                Regex rx = new Regex(Constants.cCpGSites, RegexOptions.IgnoreCase);
                        MatchCollection matches = rx.Matches(sbbtAendern);
                        if (matches.Count > 0)
                        {
                            for (int i = 0; i < matches.Count; i++)
                            {
                                String str = matches[i].ToString().ToUpper();
                                // Reverse direction edits the pair with cXpG to cXpA instead of
                                // cYpG to cCpX.
                                str = Regex.Replace(str, Constants.cXpG, Constants.cXpA);
                                sbbtAendern = Regex.Replace(sbbtAendern, matches[i].ToString().ToUpper(), str, RegexOptions.IgnoreCase);
                            }
                            sbbtAendern = TransformCpGSites(sbbtAendern, sbbtDirection);
                        }
            }
            return sbbtAendern;
        }

        private string TransformSNPYpGSites(string sbbt, SequenceDirection sbbtDirection)
        {
            string newSBBT = sbbt;
            if (sbbtDirection == SequenceDirection.Forward)
            {
                Regex rx = new Regex(Constants.cSNPForward, RegexOptions.IgnoreCase);
                MatchCollection matches = rx.Matches(newSBBT);
                if (matches.Count > 0)
                {
                    for (int i = 0; i < matches.Count; i++)
                    {
                        // Takes the match up to the last cCpG plus two characters. If cCpG is
                        // absent, LastIndexOf returns -1 and only the first character is taken.
                        String str2 = matches[i].ToString().Substring(0, matches[i].ToString().LastIndexOf(Constants.cCpG) + 2);
                        try
                        {
                            // Only matches whose prefix does not resolve to IUPAC 'R' are
                            // rewritten. If ToIUPAC throws PyroSmartException, that match is left
                            // as it is and the loop continues.
                            if (IUPACCodes.ToIUPAC(str2) != 'R')
                            {
                                String str = matches[i].ToString().ToUpper();
                                str = Regex.Replace(str, Constants.cTpG, Constants.cXpG);
                                newSBBT = Regex.Replace(newSBBT, matches[i].ToString().ToUpper(), str, RegexOptions.IgnoreCase);
                            }
                        }
                        catch (PririRa.Exceptions.PyroSmartException)
                        {
                        }
                    }
                }

                // Forward direction also rewrites reverse-pattern sites. This pass is
                // unconditional: every match has cYpA replaced by cYpX.
                Regex rxr = new Regex(Constants.cSNPReverse, RegexOptions.IgnoreCase);
                MatchCollection matchesr = rxr.Matches(newSBBT);
                if (matchesr.Count > 0)
                {
                    for (int i = 0; i < matchesr.Count; i++)
                    {
                        String str = matchesr[i].ToString().ToUpper();
                        str = Regex.Replace(str, Constants.cYpA, Constants.cYpX);
                        newSBBT = Regex.Replace(newSBBT, matchesr[i].ToString().ToUpper(), str, RegexOptions.IgnoreCase);
                    }
                }
            }
            else if (sbbtDirection == SequenceDirection.Reverse)
            {
                Regex rx = new Regex(Constants.cSNPReverse, RegexOptions.IgnoreCase);
                MatchCollection matches = rx.Matches(newSBBT);
                if (matches.Count > 0)
                {
                    for (int i = 0; i < matches.Count; i++)
                    {
                        // Computes the length from one character before cCYpCG to the end of the
                        // match. With a match of length 8 and cCYpCG at index 3, the substring
                        // starts at 2 and has length 8 - 2 = 6, covering characters 2 to 7.
                        int snpPosition = matches[i].ToString().Length - (matches[i].ToString().IndexOf(Constants.cCYpCG) - 1);
                        String str2 = matches[i].ToString().Substring(matches[i].ToString().IndexOf(Constants.cCYpCG) - 1, snpPosition);
                        try
                        {
                            // Mirror of the forward test: matches resolving to IUPAC 'Y' are kept,
                            // and a PyroSmartException skips the match.
                            if (IUPACCodes.ToIUPAC(str2) != 'Y')
                            {
                                String str = matches[i].ToString().ToUpper();
                                str = Regex.Replace(str, Constants.cApG, Constants.cXpG);
                                newSBBT = Regex.Replace(newSBBT, matches[i].ToString().ToUpper(), str, RegexOptions.IgnoreCase);
                            }
                        }
                        catch (PririRa.Exceptions.PyroSmartException)
                        {
                        }
                    }
                }
                // Reverse direction likewise rewrites forward-pattern sites unconditionally,
                // replacing cCpT with cCpX in each match.
                Regex rx2 = new Regex(Constants.cSNPForward, RegexOptions.IgnoreCase);
                MatchCollection matches2 = rx2.Matches(newSBBT);
                if (matches2.Count > 0)
                {
                    for (int i = 0; i < matches2.Count; i++)
                    {
                        String str = matches2[i].ToString().ToUpper();
                        str = Regex.Replace(str, Constants.cCpT, Constants.cCpX);
                        newSBBT = Regex.Replace(newSBBT, matches2[i].ToString().ToUpper(), str, RegexOptions.IgnoreCase);
                    }
                }
            }
            return newSBBT;
        }
    }
}
