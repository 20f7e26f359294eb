/*
 * Methylation-specific subtype of the dispensation order result. Both constructors pass the order
 * string, and the optional message list, straight to the base class without adding any state.
 */
using System.Collections.Generic;
using global::System.Linq;
using global::System.Text;
using global::PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration
{
    public class MethDispensationOrderGenerationResult : DispensationOrderGenerationResult
    {
        #region Constructors

        public MethDispensationOrderGenerationResult(string dispensationOrder)
            : base(dispensationOrder)
        {}
        public MethDispensationOrderGenerationResult(string dispensationOrder, List<string> messages)
            : base(dispensationOrder, messages)
        {}

        #endregion
    }
}
