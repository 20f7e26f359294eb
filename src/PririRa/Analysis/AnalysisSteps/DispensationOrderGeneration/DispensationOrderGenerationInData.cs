using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration
{
    /// <summary>
    /// Class for the input data of the dispensation order generation step.
    /// </summary>
    public class DispensationOrderGenerationInData : IAnalysisStepInData
    {
        private Sequence fSequenceToAnalyze;
        
        /// <summary>
        /// Constructor of the dispensation order generation input data instance.
        /// </summary>
        public DispensationOrderGenerationInData(Sequence sequenceToAnalyze) 
        {
            // The sequence is stored as given, without a null check, and is only carried to the
            // dispensation order generation step.
            this.fSequenceToAnalyze = sequenceToAnalyze;
        }

        /// <summary>
        /// Get or set the parsed sequence which the dispensation order should be generated on.
        /// </summary>
        public Sequence SequenceToAnalyze
        {
            get { return this.fSequenceToAnalyze; }
            set { this.fSequenceToAnalyze = value; }
        }
    }
}
