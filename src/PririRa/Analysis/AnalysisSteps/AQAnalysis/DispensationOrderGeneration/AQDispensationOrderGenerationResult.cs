/*
 * Returns the generated dispensation order, optionally with messages, passing both unchanged to
 * the shared DispensationOrderGenerationResult.
 */
using System.Collections.Generic;

using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration
{
    public class AQDispensationOrderGenerationResult : DispensationOrderGenerationResult
    {
        #region Constructor

        public AQDispensationOrderGenerationResult(string dispensationOrder)
            : base(dispensationOrder)
        { 
        }

        public AQDispensationOrderGenerationResult(string dispensationOrder, List<string> messages)
            : base(dispensationOrder, messages)
        {
        }

        #endregion
    }
}
