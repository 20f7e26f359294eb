/*
 * Checks a theoretical histogram region by region and, as a side effect, turns off analysis of
 * polymorphisms in regions that cannot be evaluated. Undefined regions and incomplete regions that
 * are not in-phase have the Analyze flag cleared on every Polymorphism in their Sequence.
 * Incomplete in-phase regions only add a warning. Each distinct warning is kept once, and all of
 * them are joined with newlines into one error, so the histogram is already changed even when
 * validation fails.
 */
namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    using PririRa.Analysis.Structures;
    using PririRa.GlobalResources;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Text;

    [Serializable]
    public class CpNTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram>
    {
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            List<SequenceArea> errorPositions = new List<SequenceArea>();
            StringCollection warningMessages = new StringCollection();

            foreach (SequenceRegion sequenceRegion in theoreticalHistogram.Regions)
            {
                if (sequenceRegion is UnDefinedRegion)
                {
                    DisablePolymorphismsInRegion(sequenceRegion);
                    string warningMessage = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.RetainingDetection);
                    if (!warningMessages.Contains(warningMessage))
                    {
                        warningMessages.Add(warningMessage);
                    }

                    // Only undefined regions add error areas, so a histogram whose only problem is
                    // an incomplete region fails with an empty area list.
                    errorPositions.Add(new SequenceArea(sequenceRegion.GetStartPosition(), sequenceRegion.Length));
                }

                // Undefined regions are tested here as well, so one that is also incomplete adds
                // this second warning and, unless in-phase, has its polymorphisms cleared a second
                // time.
                if (!sequenceRegion.IsComplete)
                {
                    string warningMessage = string.Empty;
                    if (sequenceRegion is InPhaseRegion)
                    {
                        warningMessage = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.RetainingCompleteCpNAsConserved);
                    }
                    else
                    {
                        warningMessage = WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.NoCompleteCpNInRegionAnalysisRetain);
                        DisablePolymorphismsInRegion(sequenceRegion);
                    }
                    // StringCollection.Contains compares strings by value, so a message produced
                    // by several regions is kept once, in the order of its first appearance.
                    if (!warningMessages.Contains(warningMessage))
                    {
                        warningMessages.Add(warningMessage);
                    }
                }
            }

            if (warningMessages.Count > 0)
            {
                StringBuilder combinedWarningMessages = new StringBuilder();
                combinedWarningMessages.Append(warningMessages[0]);
                for (int i = 1; i < warningMessages.Count; i++)
                {
                    combinedWarningMessages.Append(Environment.NewLine + warningMessages[i]);
                }
                result = new ConstraintError((combinedWarningMessages).ToString(), errorPositions);
                return false;
            }
            result = null;
            return true;
        }

        private static void AddWarningMessage(string warningMessage, StringCollection messages)
        {
            if (!messages.Contains(warningMessage))
            {
                messages.Add(warningMessage);
            }
        }

        /// <summary>
        /// Sets the flag on the polymorphism objects themselves, so the change stays on the
        /// histogram after Validate returns.
        /// </summary>
        private static void DisablePolymorphismsInRegion(SequenceRegion seqReg)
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
