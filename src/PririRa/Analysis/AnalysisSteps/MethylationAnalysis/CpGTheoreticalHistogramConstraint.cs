/*
 * Validates a CpG theoretical histogram region by region, and as a side effect sets Analyze to
 * false on polymorphisms in regions it rejects. Variant regions with more than one variable
 * position, and every undefined region, are disabled and reported by start and length. Incomplete
 * regions add a message, and are also disabled unless they are in-phase. Messages are
 * deduplicated, and any message makes Validate return false with all messages joined.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using PririRa.Utils;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /* PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGTheoreticalHistogramConstraint */
    [Serializable]
    public class CpGTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram>
    {
        public CpGTheoreticalHistogramConstraint()
        {
        }

        public Boolean Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            List<SequenceArea> errorPositions = new List<SequenceArea>();
            StringCollection warningMessages = new StringCollection();
            String message;

            foreach (SequenceRegion region in theoreticalHistogram.Regions)
            {
                if ((region is SNPRegion) || (region is MixedRegion) || (region is HaplotypeRegion))
                {
                    // A SNP, mixed or haplotype region with one variable position passes; two or
                    // more disable the whole region.
                    if (region.GetNrOfVariablePositions() > 1)
                    {
                        DisablePolymorphismsInRegion(region);
                        AddWarningMessage(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.AnyMixedRegionContainsTooManySNPs), warningMessages);
                        errorPositions.Add(new SequenceArea(region.GetStartPosition(), region.Length));
                    }
                }
                else if (region is UnDefinedRegion)
                {
                    // An undefined region is always rejected, whatever it contains.
                    DisablePolymorphismsInRegion(region);
                    message = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.NoFormalizedCpGTHVariantConstraint);
                    if (!warningMessages.Contains(message))
                    {
                        warningMessages.Add(message);
                    }
                    errorPositions.Add(new SequenceArea(region.GetStartPosition(), region.Length));
                }

                // This check runs for every region, including ones already rejected above.
                if (!region.IsComplete)
                {
                    if (region is InPhaseRegion)
                    {
                        // An incomplete in-phase region adds a message but no error area and stays
                        // analyzable, yet it still makes Validate fail.
                        message = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.InPhaseRegionContainsUnknownNucleotides);
                    }
                    else
                    {
                        message = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.UnknownNucleotidesInOutOfPhaseGaps);
                        DisablePolymorphismsInRegion(region);
                    }

                    if (!warningMessages.Contains(message))
                    {
                        warningMessages.Add(message);
                    }
                }
            }

            // Failure depends on the messages, not on errorPositions, so the error can carry an
            // empty area list.
            if (warningMessages.Count > 0)
            {
                StringBuilder errStrBuilder = new StringBuilder();
                // Messages appear in first-seen order, separated by Environment.NewLine.
                errStrBuilder.Append(warningMessages[0]);

                for (int i = 1; i < warningMessages.Count; i++)
                {
                    errStrBuilder.Append(Environment.NewLine + warningMessages[i]);
                }
                
                result = new ConstraintError(errStrBuilder.ToString(), errorPositions);

                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }

        /// <summary>
        /// Adds the message only if it is not already present, so each distinct warning appears
        /// once.
        /// </summary>
        static void AddWarningMessage(String warningMessage, StringCollection messages)
        {
            if (!messages.Contains(warningMessage))
            {
                messages.Add(warningMessage);
            }
        }

        /// <summary>
        /// Changes the subsequences in place, so callers see them excluded from analysis after
        /// Validate returns.
        /// </summary>
        static void DisablePolymorphismsInRegion(SequenceRegion seqReg)
        {
            foreach (SubSequence subSeq in seqReg.Sequence.SubSequences)
            {
                if (subSeq is Polymorphism)
                {
                    ((Polymorphism)subSeq).Analyze = false;
                }
            }
        }
    }
}
