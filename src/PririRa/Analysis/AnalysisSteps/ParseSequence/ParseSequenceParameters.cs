using PririRa.Analysis.AnalysisSteps;

namespace PririRa.Analysis.AnalysisSteps.ParseSequence
{
    /// <summary>
    /// Container for parse sequence parameters
    /// </summary>
    public class ParseSequenceParameters : IAnalysisStepParameters
    {
        /// <summary>
        /// Null leaves Analyze flags untouched; otherwise these are zero-based positions among the
        /// polymorphisms, ascending and without duplicates.
        /// </summary>
        private int[] fAnalyzePolymorphismIndexes;

        /// <summary>
        /// Constructor for parameters when parsing sequences
        /// </summary>
        public ParseSequenceParameters()
        {
        }

        /// <summary>
        /// Constructor for parameters when parsing sequences
        /// </summary>
        /// <param name="defaultParameters">The default parameters for parsing sequences</param>
        public ParseSequenceParameters(IParseSequenceDefaultParameterProvider defaultParameters)
        {
        }

        /// <summary>
        /// Indexes the polymorphisms in the sequence, which should be analyzed
        /// </summary>
        public int[] AnalyzePolymorphismIndexes 
        { 
            get { return this.fAnalyzePolymorphismIndexes; }
            // The array is kept by reference, so later edits to it by the caller change what
            // parsing uses.
            set { this.fAnalyzePolymorphismIndexes = value; }
        }
    }
}
