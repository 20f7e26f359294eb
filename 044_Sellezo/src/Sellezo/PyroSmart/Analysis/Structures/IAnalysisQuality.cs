/*
 * Gathers the quality and warnings of an analysis: the Add methods feed entries in, and the
 * Quality and Warnings properties read them back.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    public interface IAnalysisQuality
    {
        void AddQuality(Quality quality);
        void AddWarning(Warning warning);
        void AddWarnings(List<Warning> warnings);
        Quality Quality { get; }
        List<Warning> Warnings { get; }
    }
}
