/*
 * Gives derived sequence types a shared helper that folds a direction through the characters of a
 * subsequence, and requires them to supply their own SNP check and a public GetDirection.
 */
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    public abstract class ConvertedSequence : Sequence
    {
        protected ConvertedSequence() { }

        protected ConvertedSequence(string sequence) : base(sequence) { }

        /// <summary>
        /// Each uppercase 'C' moves an undefined direction to Reverse and each 'G' moves it to
        /// Forward; meeting the opposite letter turns it Conflicting, which never changes back. For
        /// example, starting from Undefined, "ACG" goes to Reverse at C, then to Conflicting at G.
        /// Because the incoming direction is passed in, callers can chain results across several
        /// subsequences.
        /// </summary>
        protected static SequenceDirection CheckConservedDirection(SequenceDirection direction, SubSequence subSeq)
        {
            foreach (char c in subSeq.ToString())
            {
                if (c == 'C')
                {
                    if (direction == SequenceDirection.Undefined) direction = SequenceDirection.Reverse;
                    else if (direction == SequenceDirection.Forward) direction = SequenceDirection.Conflicting;
                }
                if (c == 'G')
                {
                    if (direction == SequenceDirection.Undefined) direction = SequenceDirection.Forward;
                    else if (direction == SequenceDirection.Reverse) direction = SequenceDirection.Conflicting;
                }
            }
            return direction;
        }

        protected abstract SequenceDirection CheckSNPDirection(SequenceDirection direction, SubSequence subSeq);

        public abstract SequenceDirection GetDirection();
    }
}
