/*
 * Empty step that implements IAnalysisStep with only a parameterless constructor, adding no state
 * or behavior of its own.
 */
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.Settings.AnalysisSettingsSets;
using Sellezo.PyroSmart.Analysis.RunTimeStructures;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps
{
    public class BaseAnalysisStep : IAnalysisStep
    {
        public BaseAnalysisStep()
        {
        }
    }
}
