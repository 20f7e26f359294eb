using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// In-data of the GT dispensation order generation: the sequence to analyze.
    /// </summary>
    public class GTDispensationOrderGenerationInData : DispensationOrderGenerationInData
    {
        public GTDispensationOrderGenerationInData(Sequence sequenceToAnalyze)
            : base(sequenceToAnalyze)
        {
        }
    }
}
