using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.DispensationOrderGeneration
{
    /// <summary>
    /// Result of the GT dispensation order generation: the order and the conflict messages.
    /// </summary>
    public class GTDispensationOrderGenerationResult : DispensationOrderGenerationResult
    {
        public GTDispensationOrderGenerationResult(string dispensationOrder, List<string> messages)
            : base(dispensationOrder, messages)
        {
        }
    }
}
