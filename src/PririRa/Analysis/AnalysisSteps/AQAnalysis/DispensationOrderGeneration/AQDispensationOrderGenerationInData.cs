/*
 * Carries the sequence to analyze into AQ dispensation order generation, adding nothing to the
 * shared base input.
 */
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public class AQDispensationOrderGenerationInData : DispensationOrderGenerationInData
    {
        #region Constructors

        public AQDispensationOrderGenerationInData(Sequence sequenceToAnalyze)
            : base(sequenceToAnalyze)
        {
        }
        #endregion
    }
}
