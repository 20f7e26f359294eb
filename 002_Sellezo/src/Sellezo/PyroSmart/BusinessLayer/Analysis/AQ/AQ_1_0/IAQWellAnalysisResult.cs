/*
 * Declares what an AQ well result offers on top of the polymorphism and general well results it
 * extends: allele checks, per-polymorphism patterns and their qualities, one overall pattern
 * quality, and region warnings. Qualities are set and read back by index, while warnings are added
 * under a region number and read back by polymorphism index.
 */
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    public interface IAQWellAnalysisResult : IPolymorphismWellAnalysisResult, IWellAnalysisResult
    {
        bool ExistsAllele(int polymorphismIndex, string allele);

        string GetPolymorphismPattern(int index);
        Quality[] GetPatternQualitiesForAllDispensatedPolymorphisms();
        Quality GetPolymorphismPatternQuality(int index);
        string GetPolymorphismResultPattern(int index);
        void SetPolymorphismPatternQuality(int index, Quality quality);
        
        void SetPolymorphismPatternOverallQuality(Quality q);
        Quality GetPolymorphismPatternOverallQuality();

        /// <summary>
        /// Warnings are added by region number but read by polymorphism index, and nothing here
        /// states how the two numbers map onto each other.
        /// </summary>
        void AddResultPatternWarning(int regionNr, string message, WarningSeverity severity, WarningType type);
        void AddQuantificationWarning(int regionNr, string message, WarningSeverity severity, WarningType type);
        IRegionWarning[] GetResultPatternWarnings(int polymorphismIndex);
        IRegionWarning[] GetAllResultPatternWarnings(int polymorphismIndex);
        IRegionWarning[] GetQuantificationWarnings(int polymorphismIndex);
        IRegionWarning[] GetAllQuantificationWarnings(int polymorphismIndex);

        PolymorphismType GetPolymorphismType(int polymorphismNr);
        string[] GetPolymorphismAlleles(int nr);
    }
}
