/*
 * Carries the single sequence that dispensation order generation works on; it is supplied through
 * the constructor and can be replaced through the property.
 */
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
	/// <summary>
	/// Summary description for DispensationOrderGenerationInData.
	/// </summary>
	public class CpGDispensationOrderGenerationInData : IAnalysisStepInData
	{
        private Sequence m_sequenceToAnalyze;

		public CpGDispensationOrderGenerationInData(Sequence sequenceToAnalyze) 
		{
            // The reference is stored as given; the property setter can replace it later.
            this.m_sequenceToAnalyze = sequenceToAnalyze;
        }

        /// <summary>
        /// Returns the Sequence from the inData
        /// </summary>
        public Sequence SequenceToAnalyze
        {
            get
            {
                return this.m_sequenceToAnalyze;
            }
            set
            {
                this.m_sequenceToAnalyze = value;
            }
        }
    }
}
