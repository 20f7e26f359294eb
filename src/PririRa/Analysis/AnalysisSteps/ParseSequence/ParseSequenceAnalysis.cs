using System;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.AnalysisSteps.ParseSequence
{
    /// <summary>
    /// Class containing the parse sequence method
    /// </summary>
    public class ParseSequenceAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Constructor for the ParseSequenceAnalysis class
        /// </summary>
        public ParseSequenceAnalysis()
        {
        }

        /// <summary>
        /// Parses the DNA sequence and calculates a dispensation order to be used in the pyrosequencing analysis
        /// </summary>
        /// <param name="inData">The sequence to be parsed</param>
        /// <param name="parameters">Parameters used in the parsing</param>
        /// <returns>The result of the parsing</returns>
        public static ParseSequenceResult Calculate(ParseSequenceInData inData, ParseSequenceParameters parameters)
        {
            // Parameters must also be non-null, because SetAnalyzePolymorphism reads its indexes
            // without a check.
            if (inData == null)
            {
                throw new ArgumentNullException("inData");
            }

            Sequence parsedSequence = inData.SequenceToAnalyze;
            SetAnalyzePolymorphism(inData.SequenceToAnalyze, parameters);
            // The Analyze flags were set on this sequence's polymorphism objects by the call
            // above, so the result carries them.
            ParseSequenceResult result = new ParseSequenceResult(parsedSequence);
            return result;
        }

        /// <summary>
        /// Sets all the polymorphisms in the sequence to be analyzed.
        /// </summary>
        /// <param name="parsedSequenceToAnalyze">The parsed sequence.</param>
        /// <param name="parameters">The parse sequence parameters.</param>
        protected static void SetAnalyzePolymorphism(Sequence parsedSequenceToAnalyze, ParseSequenceParameters parameters)
        {
            // A null array leaves every Analyze flag unchanged; an empty one clears them all,
            // since -1 never matches a count.
            if (parameters.AnalyzePolymorphismIndexes != null)
            {
                int totalNumberOfPolymorphisms = parsedSequenceToAnalyze.Count;
                int analysisPolymorphsimsNumber = -1;
                int polymorphismNumber = 0;
                int polymorphismAnalyzeNumbersMatchedCount = 0;
                // Indexes are zero-based over polymorphisms only and must be ascending and
                // distinct, since matching advances only on a hit: with {0, 2}, polymorphisms 0
                // and 2 are analyzed; with {2, 0}, only 2.
                foreach (SubSequence subSequence in parsedSequenceToAnalyze.SubSequences)
                {
                    if (polymorphismAnalyzeNumbersMatchedCount < parameters.AnalyzePolymorphismIndexes.Length)
                    {
                        analysisPolymorphsimsNumber = parameters.AnalyzePolymorphismIndexes[polymorphismAnalyzeNumbersMatchedCount];
                    }
                    Polymorphism polymorphism = subSequence as Polymorphism;
                    if (polymorphism != null)
                    {
                        if (polymorphismNumber == analysisPolymorphsimsNumber)
                        {
                            polymorphism.Analyze = true;
                            polymorphismAnalyzeNumbersMatchedCount++;
                        }
                        else
                        {
                            polymorphism.Analyze = false;
                        }
                        polymorphismNumber++;
                    }
                }
            }
        }
    }
}
