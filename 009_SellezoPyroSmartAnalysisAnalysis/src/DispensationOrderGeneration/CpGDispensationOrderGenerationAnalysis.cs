/*
 * Builds and edits dispensation orders for CpG sequences. Calculate hands the sequence to the base
 * generator and wraps the order and the ordered bases it returns in a CpG result. The overridden
 * rule methods supply the CpG-specific choice for each dispensation, such as repeating a
 * homopolymer, forcing an out-of-phase 'A', preferring 'T' or 'G' at variable sites, and the
 * direction's preferred blank order. The static helpers insert or remove a single bisulfite
 * control nucleotide chosen by sequence direction. Validation builds a theoretical histogram from
 * the order and checks it against a set of constraints.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.Properties;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
    public class CpGDispensationOrderGenerationAnalysis : DispensationOrderGenerationAnalysis
    {
        /// <summary>
        /// Constructs a instance of the CpGDispensationOrderGeneration Analysis.
        /// </summary>
        public CpGDispensationOrderGenerationAnalysis() : base()
        {
        }

        /// <summary>
        /// Constructs the dispensation order.
        /// </summary>
        /// <param name="inData">Input data from a sequencing experiment.</param>
        /// <param name="parameters">Parameters for dispensation order generation.</param>
        /// <returns>A instance of a class inheriting from base <see cref="DispensationOrderGenerationResult"/> given by the variable AnalysisResult. </returns>
        public CpGDispensationOrderGenerationResult Calculate(
            CpGDispensationOrderGenerationInData inData,
            CpGDispensationOrderGenerationParameters parameters)
        {
            // GenerateDispOrder fills this through the out parameter.
            List<string> orderedBasesString;

            string disorder = GenerateDispOrder(
                inData.SequenceToAnalyze,
                out orderedBasesString,
                parameters);

            return new
                CpGDispensationOrderGenerationResult(
                disorder, 
                orderedBasesString);
        }

        /// <summary>
        /// Returns the order unchanged when the index is out of range or the sequence direction is
        /// neither Forward nor Reverse.
        /// </summary>
        public static string InsertBisulfiteTreatmentControl(Sequence sequence,
            string dispensationOrder, int idx,
            CpGDispensationOrderGenerationParameters parameters)
        {
            // An index equal to the length is allowed and appends the control, so for "ACGT" index
            // 4 gives the order with the control at the end.
            if (idx < 0 || idx > dispensationOrder.Length)
            {
                return dispensationOrder;
            }

            char bisulfiteControl;

            switch (sequence.GetDirection())
            {
                case SequenceDirection.Forward:
                    bisulfiteControl = parameters.ForwardBisulfiteControl;
                    break;
                case SequenceDirection.Reverse:
                    bisulfiteControl = parameters.ReverseBisulfiteControl;
                    break;
                default:
                    return dispensationOrder;
            }

            return dispensationOrder.Insert(idx, bisulfiteControl.ToString());
        }

        /// <summary>
        /// Removes the character at idx only if it is the control nucleotide for the sequence's
        /// direction. In every other case the order comes back unchanged.
        /// </summary>
        public static string RemoveBisulfiteTreatmentControl(Sequence sequence,
            string dispensationOrder, int idx,
            CpGDispensationOrderGenerationParameters parameters)
        {
            // Unlike insertion, idx must point at an existing character, so an index equal to the
            // length is rejected.
            if (idx < 0 || idx >= dispensationOrder.Length)
            {
                return dispensationOrder;
            }

            switch (sequence.GetDirection())
            {
                case SequenceDirection.Forward:
                    if (dispensationOrder[idx] == parameters.ForwardBisulfiteControl)
                    {
                        return dispensationOrder.Remove(idx, 1);
                    }
                    break;
                case SequenceDirection.Reverse:
                    if (dispensationOrder[idx] == parameters.ReverseBisulfiteControl)
                    {
                        return dispensationOrder.Remove(idx, 1);
                    }
                    break;
            }

            return dispensationOrder;
        }

        /// <summary>
        /// Repeats the previous dispensation once a homopolymer is long enough. For example, with
        /// MinPeakMultiplicityForDoubleDispensation at 3, three or four incorporated bases give the
        /// previous nucleotide, while two keep the suggestion.
        /// </summary>
        protected override char ApplyHomopolymerRule(int nrOfIncorporatedBases,
            char previousDispensation, char initialSuggestion,
            DispensationOrderGenerationParameters parameters)
        {
            char dispensation = initialSuggestion;

            if (nrOfIncorporatedBases >= 
                parameters.MinPeakMultiplicityForDoubleDispensation)
            {
                dispensation = previousDispensation;
            }

            return dispensation;
        }

        /// <summary>
        /// Forces 'A' when the next position is in a CpG site with both A and G alleles, a
        /// conserved stretch follows, and the next sequence base is 'A'. Otherwise the suggestion
        /// is kept.
        /// </summary>
        protected override char ApplyOutOfPhaseRule(Sequence sequenceToAnalyze, 
            SequencePosition nextDispensationPosition, char initialSuggestion)
        {
            char forcedDispensation = initialSuggestion;

            // The bound check makes sure a following subsequence exists before index + 1 is read.
            if (nextDispensationPosition.SubSequenceIndex < sequenceToAnalyze.SubSequences.Count - 1
                && sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] is CpG
                && sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex + 1] is ConservedSequence)
            {
                StringCollection alleles =
                    sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex].Alleles;
                if (alleles.Count > 1 && alleles.Contains("A") && alleles.Contains("G"))
                {
                    SequencePosition posB =
                        sequenceToAnalyze.GetNextPosition(nextDispensationPosition);
                    // GetNextPosition may return null at the end of the sequence, and then nothing
                    // is forced.
                    if (posB != null && sequenceToAnalyze[posB] == 'A')
                    {
                        forcedDispensation = 'A';
                    }
                }
            }

            return forcedDispensation;
        }

        /// <summary>
        /// At a CpG site with C and T alleles, 'T' is dispensed first, and with A and G alleles,
        /// 'G' is dispensed first. When both pairs are present, the C/T check wins because it comes
        /// first.
        /// </summary>
        protected override char ApplyOrderRule(
            Sequence sequenceToAnalyze, 
            SequencePosition nextDispensationPosition, 
            char initialSuggestion)
        {
            char orderedDispensation = initialSuggestion;

            if (sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex] is CpG)
            {
                StringCollection alleles =
                    sequenceToAnalyze.SubSequences[nextDispensationPosition.SubSequenceIndex].Alleles;
                if (alleles.Count > 1 && alleles.Contains("C")
                    && alleles.Contains("T"))
                {
                    orderedDispensation = 'T';
                }
                else if (alleles.Count > 1 && alleles.Contains("A")
                   && alleles.Contains("G"))
                {
                    orderedDispensation = 'G';
                }
            }
            return orderedDispensation;
        }

        /// <summary>
        /// Requires CpG parameters and throws DispensationOrderException for any other parameter
        /// type.
        /// </summary>
        protected override string GetPreferredBlankOrder(
            TheoreticalHistogram theoreticalHistogram, DispensationOrderGenerationParameters parameters)
        {
            CpGDispensationOrderGenerationParameters cpgParameters =
                parameters as CpGDispensationOrderGenerationParameters;

            if (cpgParameters == null)
            {
                throw new DispensationOrderException(
                    ExceptionMessages.WrongParamToDispOrder);
            }

            bool isRC = false;

            // The break leaves only the inner loop. Each region that holds a CpG sets isRC again,
            // so the last such region decides, and regions without one leave it unchanged.
            foreach (SequenceRegion region in theoreticalHistogram.Regions)
            {
                foreach (SubSequence subSequence in region.Sequence.SubSequences)
                {
                    if (subSequence is CpG)
                    {
                        isRC = ((CpG) subSequence).GetDirection()
                            == SequenceDirection.Reverse;
                        break;
                    }
                }
            }

            // With no CpG at all, isRC stays false and the forward blank order is used.
            if (!isRC)
            {
                return cpgParameters.PreferredForwardBlankOrder;
            }

            return cpgParameters.PreferredReverseBlankOrder;
        }

        /// <summary>
        /// An empty array means no blanks are avoided.
        /// </summary>
        protected override char[] GetAvoidedBlanks(SequenceRegion variableRegion)
        {
            //CpGAnalysis does not use the avoid blanks rule
            return new char[0];
        }

        /// <summary>
        /// Wraps the string in a Sequence and delegates to the overload below.
        /// </summary>
        public override bool ValidateDispOrder(string sequence, string dispensationOrder, DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            return this.ValidateDispOrder(new Sequence(sequence), dispensationOrder,
                                          parameters, out error);
        }

        public override bool ValidateDispOrder(Sequence sequence, string dispensationOrder,
              DispensationOrderGenerationParameters parameters, out ConstraintError error)
        {
            bool isOK;
            try
            {
                TheoreticalHistogram hist = new TheoreticalHistogram(sequence, dispensationOrder);
                // A non-empty sequence is checked against four constraints. An empty one is
                // checked only for dispensation order length.
                if (sequence.Length > 0)
                {
                    isOK = hist.Validate(out error,
                                     new IConstraint<TheoreticalHistogram>[] { 
                        new CpGTheoreticalHistogramConstraint(), 
                        new NrOfConstantPeaksConstraint(parameters.MinimalNumberOfReferencePeaks), 
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit), 
                        new OutOfPhaseLengthConstraint(parameters.LongOutOfPhaseStretchLimit)});
                }
                else
                {
                    isOK = hist.Validate(out error,
                       new IConstraint<TheoreticalHistogram>[] {
                        new DispensationOrderLengthConstraint(parameters.DispensationOrderLengthWarningLimit)});
                }
            }
            catch (Sellezo.PyroSmart.Exceptions.AnalysisException e)
            {
                // Only AnalysisException is caught, and it becomes a ConstraintError with its
                // message. Other exceptions propagate to the caller.
                error = new ConstraintError(e.Message, null);
                isOK = false;
            }
            return isOK;
         
        }
    }
}
