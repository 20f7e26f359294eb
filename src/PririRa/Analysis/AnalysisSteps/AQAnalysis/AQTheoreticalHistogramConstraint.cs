using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;

using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// Validation also mutates the histogram: polymorphisms in problem regions get Analyze set to
    /// false, so calling Validate is not side-effect free.
    /// </summary>
    [Serializable]
    public class AQTheoreticalHistogramConstraint : IConstraint<TheoreticalHistogram>
    {
        #region Public methods

        /// <summary>
        /// Checks if the parameters on the Theoretical Histogram violates any rules for AQ analysis.
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram to validate.</param>
        /// <param name="result">The error found, or null if the histogram validates.</param>
        /// <returns>True if the parameters validates as OK.</returns>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
        {
            // One area per offending region is recorded, even when several regions share the same
            // message.
            List<SequenceArea> foundErrors = new List<SequenceArea>();
            // Messages are de-duplicated, so each warning text appears at most once however many
            // regions trigger it.
            StringCollection messageCollection = new StringCollection();
            string message;
                                    
            foreach (SequenceRegion seqReg in theoreticalHistogram.Regions)
            {
                if (seqReg is OutOfPhaseRegion)
                {
                    int seqCount = 0;
                    foreach (SubSequence subSeq in seqReg.Sequence.SubSequences)
                    {
                        if (subSeq is Polymorphism)
                        {
                            seqCount++;
                        }
                    }                   

                    // Only more than one polymorphism is a problem; a single variant in an
                    // out-of-phase region stays enabled.
                    if (seqCount > 1)
                    {
                        DisableAllPolymorphismsInRegion(seqReg);
                        message = GlobalResources.WarningMessageServices.GetMessageCombinedWithSolution(GlobalResources.WarningMessageServices.AnalysisWarningAQ.MoreThanOneVariationInOutOfPhase);
                        if (!messageCollection.Contains(message))
                        {
                            messageCollection.Add(message);
                        }

                        foundErrors.Add(new SequenceArea(seqReg.GetStartPosition(), seqReg.Length));
                    }
                }
                else if (seqReg is UnDefinedRegion)
                {
                    // InDels are kept enabled here, while every other polymorphism in an undefined
                    // region is disabled.
                    DisableAllPolymorphismsButInDelsInRegion(seqReg);

                    message = GlobalResources.WarningMessageServices.GetMessageCombinedWithSolution(GlobalResources.WarningMessageServices.AnalysisWarningAQ.ProblemsInDefineRegions);
                    if (!messageCollection.Contains(message))
                    {
                        messageCollection.Add(message);
                    }

                    foundErrors.Add(new SequenceArea(seqReg.GetStartPosition(), seqReg.Length));
                }

                // This check runs for every region type, so an out-of-phase or undefined region
                // can be disabled twice and add two messages.
                if (!seqReg.IsComplete)
                {
                    // An incomplete in-phase region only warns; its polymorphisms keep their
                    // Analyze flag.
                    if (seqReg is InPhaseRegion)
                    {
                        message = GlobalResources.WarningMessageServices.GetMessageCombinedWithSolution(GlobalResources.WarningMessageServices.AnalysisWarningAQ.NotImplementedInPart);
                    }
                    else
                    {
                        message = GlobalResources.WarningMessageServices.GetMessageCombinedWithSolution(GlobalResources.WarningMessageServices.AnalysisWarningAQ.ProblemsInTheDispensationOrder);
                        DisableAllPolymorphismsInRegion(seqReg);
                    }

                    if (!messageCollection.Contains(message))
                    {
                        messageCollection.Add(message);
                    }
                }
            }

            if (messageCollection.Count > 0)
            {
                StringBuilder completeMessages = new StringBuilder();
                // Messages are joined with Environment.NewLine in the order first seen, without a
                // trailing newline.
                completeMessages.Append(messageCollection[0]);

                for (int i = 1; i < messageCollection.Count; i++)
                {
                    completeMessages.Append(Environment.NewLine + messageCollection[i]);
                }
                // Returning false with a ConstraintError is the only failure path; any collected
                // message makes the histogram invalid.
                result = new ConstraintError(completeMessages.ToString(), foundErrors);
                return false;
            }
           
            // On success the out parameter is null, not an empty error.
            result = null;
            return true;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Disables all Polymorphisms in the given region, that is, sets Analyse = false;.
        /// </summary>
        /// <param name="seqReg">The sequence region that shall be disabled.</param>
        private static void DisableAllPolymorphismsInRegion(SequenceRegion seqReg)
        {
            foreach (SubSequence subSeq in seqReg.Sequence.SubSequences)
            {
                Polymorphism poly = subSeq as Polymorphism;
                if (poly != null)
                {
                    poly.Analyze = false;
                }
            }
        }

        /// <summary>
        /// Disables all Polymorphisms in the given region, that is, sets Analyse = false;.
        /// The difference from DisableAllPolymorphisms is that this method does not disable InDels,
        /// as for example undefined regions should be analyzed(the sofware will output for example G tot.
        /// </summary>
        /// <param name="seqReg">The sequence region that shall be disabled.</param>
        private static void DisableAllPolymorphismsButInDelsInRegion(SequenceRegion seqReg)
        {
            foreach (SubSequence subSeq in seqReg.Sequence.SubSequences)
            {
                Polymorphism poly = subSeq as Polymorphism;
                if (poly != null && !(poly is InDel))
                {
                    poly.Analyze = false;
                }
            }
        }

        #endregion
    }
}
