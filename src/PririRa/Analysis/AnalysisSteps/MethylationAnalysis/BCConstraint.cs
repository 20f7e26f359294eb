/*
 * Checks that every bisulfite control dispensation in a methylation histogram's dispensation order
 * is permitted. The control letter is C with T as its converted counterpart for a forward
 * sequence, and G with A for a reverse one. Validate walks the dispensation order and hands each
 * control dispensation to CheckIfValidBisulfiteControl. That method widens the control into the
 * surrounding stretch of control and counterpart dispensations, maps the stretch onto the sequence
 * to analyze, and compares it with the sequence before treatment, or with a reconstruction of it.
 * Where no control remains in the stretch, it builds a trial histogram with one position mutated
 * back to the control and accepts the dispensation only if that position lands in a haplotype
 * region. Each rejected dispensation becomes a one-position error area.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /* PririRa.Analysis.AnalysisSteps.MethylationAnalysis.BCConstraint */
    [Serializable]
    public class BCConstraint : IConstraint<TheoreticalHistogram>
    {
        public Boolean Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            // Histograms of any other type produce no errors and pass.
            MethTheoreticalHistogram methHistogram = theoreticalHistogram as MethTheoreticalHistogram;
            List<SequenceArea> errorPositions = new List<SequenceArea>();
            if (methHistogram != null)
            {
                String dispOrder = theoreticalHistogram.GetDispensationOrder();
                String seq = theoreticalHistogram.GetRepresentation();
                CpNSequence methSeq = new CpNSequence(seq);
                String seqBeforeBT = methHistogram.SequenceBeforeBisulfiteTreatment;
                String methSeqIUPAC = methSeq.IupacRepresentation;
                // With no pre-treatment sequence this is empty, which sends
                // CheckIfValidBisulfiteControl to its branch that rebuilds the pre-treatment
                // stretch from the treated one.
                String originalSeqIUPAC = !String.IsNullOrEmpty(seqBeforeBT) ? new Sequence(seqBeforeBT).IupacRepresentation : String.Empty;
                SequenceDirection dir = methSeq.GetDirection();
                // A direction other than Forward or Reverse leaves errorPositions empty, so the
                // histogram passes.
                if (dir == SequenceDirection.Forward || dir == SequenceDirection.Reverse)
                {
                    // Starting at '\0' means the first dispensation is never taken for a repeat.
                    Char lastDisp = '\0';
                    Char disp = '\0';
                    for (int i = 0; i < dispOrder.Length; i++)
                    {
                        disp = dispOrder[i];
                        Char bisulfiteControl, bisulfiteControlPosition;
                        if (dir == SequenceDirection.Forward)
                        {
                            bisulfiteControl = 'C';
                            bisulfiteControlPosition = 'T';
                        }
                        else
                        {
                            bisulfiteControl = 'G';
                            bisulfiteControlPosition = 'A';
                        }
                        if (disp == bisulfiteControl)
                        {
                            Boolean bIsValidBisulfiteControl = false;
                            // A control dispensation that directly repeats the previous one is
                            // never checked and keeps false, so it is always reported; forward
                            // order "TCCA" reports index 2.
                            if (disp != lastDisp)
                            {
                                bIsValidBisulfiteControl = CheckIfValidBisulfiteControl(dispOrder, originalSeqIUPAC, methSeqIUPAC, i, theoreticalHistogram, bisulfiteControl, bisulfiteControlPosition);
                            }
                            if (!bIsValidBisulfiteControl)
                            {
                                // The error area is measured in dispensation-order positions
                                // (index i, length 1), not in sequence positions.
                                errorPositions.Add(new SequenceArea(i, 1));
                            }
                        }
                        lastDisp = disp;
                    }
                }
            }
            if (errorPositions.Count > 0)
            {
                result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.BisulfiteControlNotPermitted), errorPositions);
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }

        protected static Boolean CheckIfValidBisulfiteControl(String dispensationOrder, String sequenceBeforeBisulfiteTreatment, String sequenceToAnalyze, int dispIdx, TheoreticalHistogram theoreticalHistogram, Char bisulfiteControl, Char bisulfiteControlPosition)
        {
            Boolean bIsValidBisulfiteControl = false;

            int disporderStretchStartIndex = dispIdx;
            int disporderStretchEndIndex = dispIdx;

            SequenceDispensation dispensation;

            int index;
            // Walks left while histogram dispensations are the control or its counterpart; forward
            // dispensations "ATCTG" at dispIdx 2 give start 1, and the loop at 98 gives end 3, so
            // the stretch length is 3.
            for (index = dispIdx - 1; index >= 0; index--)
            {
                dispensation = theoreticalHistogram[index];

                if (dispensation.Dispensation != bisulfiteControl && dispensation.Dispensation != bisulfiteControlPosition)
                {
                    break;
                }

                disporderStretchStartIndex = index;
            }

            // The bound comes from the dispensation order string, while the letters are read from
            // the histogram entries at the same indexes.
            for (index = dispIdx + 1; index < dispensationOrder.Length; index++)
            {
                dispensation = theoreticalHistogram[index];

                if (dispensation.Dispensation != bisulfiteControl && dispensation.Dispensation != bisulfiteControlPosition)
                {
                    break;
                }

                disporderStretchEndIndex = index;
            }

            int disporderStretchLength = disporderStretchEndIndex - disporderStretchStartIndex + 1;
            // Value1 is used as the start index and Value2 as the length of the matching stretch
            // in the sequence to analyze.
            ValuePair<int, int> stretchToMapS2A = MappingFunctions.MapDispOrderStretchToS2A(dispensationOrder, sequenceToAnalyze, disporderStretchStartIndex, disporderStretchLength);

            String s2aSeq;
            String bisulfiteSeq;
            int stretchStartIndex;
            int stretchLength;
            
            // The real pre-treatment sequence is used only when it reaches past the mapped
            // stretch. Otherwise the else branch reconstructs it.
            if (sequenceBeforeBisulfiteTreatment != null && !String.IsNullOrEmpty(sequenceBeforeBisulfiteTreatment) && sequenceBeforeBisulfiteTreatment.Length > (stretchToMapS2A.Value1 + stretchToMapS2A.Value2))
            {
                ValuePair<int, int> tempStretchToMapS2A = stretchToMapS2A;
                stretchStartIndex = tempStretchToMapS2A.Value1;
                stretchLength = tempStretchToMapS2A.Value2;
                bisulfiteSeq = sequenceBeforeBisulfiteTreatment.Substring(stretchStartIndex, Math.Min(stretchLength, sequenceBeforeBisulfiteTreatment.Length - stretchStartIndex));
                s2aSeq = sequenceToAnalyze.Substring(stretchStartIndex, Math.Min(stretchLength, sequenceToAnalyze.Length - stretchStartIndex));
            }
            else
            {
                stretchStartIndex = stretchToMapS2A.Value1;
                stretchLength = stretchToMapS2A.Value2;
                s2aSeq = sequenceToAnalyze.Substring(stretchStartIndex, stretchLength);
                // Reconstructs the untreated stretch by turning each counterpart back into the
                // control; forward "TGTT" becomes "CGCC".
                bisulfiteSeq = s2aSeq.Replace(bisulfiteControlPosition, bisulfiteControl); ;
            }

            // IUPAC-Code-Verwendung in sequenceToAnalyze wird hier behandelt:
            Regex bisulfiteRegex = new Regex(bisulfiteControl.ToString());
            // Counts the control letter in the IUPACCodes.ToSlashed form of the treated stretch.
            // Any hit, including one from an ambiguity code, makes the dispensation valid at 215
            // without further checks.
            int IUPACcount = bisulfiteRegex.Matches(IUPACCodes.ToSlashed(s2aSeq)).Count;
            int indexOfFirstBisulfiteControl = IUPACCodes.IndexOf(bisulfiteControl.ToString(), bisulfiteSeq, 0);
            // This search starts just after the first hit; a result of -1 means the reconstruction
            // holds at most one control.
            int indexOfSecondBisulfiteControl = IUPACCodes.IndexOf(bisulfiteControl.ToString(), bisulfiteSeq, indexOfFirstBisulfiteControl + 1);

            if (IUPACcount == 0)
            {
                // Continues only when both stretches have the same length, differ (so at least one
                // position was converted), and the reconstruction contains a control.
                if (s2aSeq.Length == bisulfiteSeq.Length 
                    && !s2aSeq.Equals(bisulfiteSeq) 
                    && IUPACcount == 0 
                    && (indexOfFirstBisulfiteControl) >= 0)
                {
                    int posOfMutatedBisulfiteControl = -1;

                    // With one control, that position is mutated. With several, position 0 is used
                    // only if the stretch starts with the control; otherwise nothing is tried and
                    // the result stays false.
                    if (indexOfSecondBisulfiteControl == -1)
                    {
                        posOfMutatedBisulfiteControl = indexOfFirstBisulfiteControl;
                    }
                    else if (bisulfiteSeq[0] == bisulfiteControl)
                    {
                        posOfMutatedBisulfiteControl = 0;
                    }

                    if (posOfMutatedBisulfiteControl >= 0)
                    {
                                // Puts the control letter back at the chosen position; forward
                                // "TGA" with position 0 becomes "CGA".
                                String mutatedSeq = s2aSeq;
                                mutatedSeq = mutatedSeq.Remove(posOfMutatedBisulfiteControl, 1);
                                mutatedSeq = mutatedSeq.Insert(posOfMutatedBisulfiteControl, bisulfiteControl.ToString());

                                StringBuilder seqWithMutatedBisulfiteControlBuilder = new StringBuilder();
                                // Joins the unchanged and mutated stretches, each wrapped in
                                // string-table fragments, into one sequence text for the trial
                                // histogram.
                                seqWithMutatedBisulfiteControlBuilder.Append(Guard.StringTable.GetString(2936) + s2aSeq + Guard.StringTable.GetString(2942));
                                seqWithMutatedBisulfiteControlBuilder.Append(Guard.StringTable.GetString(2948) + mutatedSeq + Guard.StringTable.GetString(2956));

                                String seqWithMutatedBisulfiteControl = seqWithMutatedBisulfiteControlBuilder.ToString();
                                // The trial dispensation order starts at the stretch start, so
                                // trial positions are offsets from disporderStretchStartIndex.
                                String disporderWithMutatedBisulfiteControl = dispensationOrder.Substring(disporderStretchStartIndex);

                                MethTheoreticalHistogram histWithMutatedBisulfiteControl;
                                int histIndex = 0;

                                try
                                {
                                    // A constructor failure is caught below and leaves the
                                    // dispensation invalid.
                                    histWithMutatedBisulfiteControl = new MethTheoreticalHistogram(seqWithMutatedBisulfiteControl, disporderWithMutatedBisulfiteControl);
                                    if (histWithMutatedBisulfiteControl != null && histWithMutatedBisulfiteControl.Regions.Count > 0)
                                    {
                                        // Advances histIndex to the first region that has alleles.
                                        for(; (histIndex < histWithMutatedBisulfiteControl.Length) && (histWithMutatedBisulfiteControl.Regions[histIndex].Alleles.Count == 0); histIndex++) ;
                                    }
                                }
                                catch
                                {
                                    histWithMutatedBisulfiteControl = null;
                                }

                                if (histWithMutatedBisulfiteControl != null && histWithMutatedBisulfiteControl.Regions.Count > 0 && histWithMutatedBisulfiteControl.Regions[histIndex] is HaplotypeRegion)
                        {
                            HaplotypeRegion haploRegion = histWithMutatedBisulfiteControl.Regions[histIndex] as HaplotypeRegion;
                            // The haplotype region's dispensation order may not be longer than the
                            // original stretch.
                            if (haploRegion != null && haploRegion.DispensationOrder.Length <= disporderStretchLength)
                            {
                                // Converts back to full dispensation-order indexes; with stretch
                                // start 4, region start 1 and length 3, the region covers 5 to 7,
                                // so dispIdx 6 is inside.
                                int haploRegionStartIdx = disporderStretchStartIndex + haploRegion.GetStartPosition();
                                int haploRegionEndIdx = haploRegionStartIdx + haploRegion.Length - 1;
                                if (dispIdx >= haploRegionStartIdx && dispIdx <= haploRegionEndIdx)
                                {
                                    for (int i = haploRegionStartIdx, j = 0; i < haploRegionStartIdx + haploRegion.Length; i++, j++)
                                    {
                                        // Valid if any control dispensation in the region is not
                                        // directly preceded by another control.
                                        if (haploRegion[j].Dispensation == bisulfiteControl)
                                        {
                                            if (j <= 0 || haploRegion[j - 1].Dispensation != bisulfiteControl)
                                            {
                                                bIsValidBisulfiteControl = true;
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            else
            {
                bIsValidBisulfiteControl = true;
            }

            return bIsValidBisulfiteControl;
        }
    }
}
