/*
 * Describes one well's polymorphism analysis result, extending the base well result with per-index
 * access to qualities, regions, warnings and allele frequencies. Quality can be set or edited per
 * region, per polymorphism or overall. The edit flag, the original quality, the edit date and the
 * editor can then be read back. Regions tie together dispensations and polymorphisms through index
 * arrays that run in both directions. Warnings attach to a region or a polymorphism and can be
 * counted by severity threshold.
 */
using System;
using PririRa.Interfaces;
using PririRa.Utils;
// using PyroMark.PyrogramProtocol; (nothing here uses it)
// using PririRa.BusinessLayer.ReportGeneration; (nothing here uses it)

namespace PririRa.BusinessLayer.Analysis
{
    public interface IPolymorphismWellAnalysisResult : IWellAnalysisResult
    {
        void EditRegionQuality(int regionIndex, Quality q);
        void EditPolymorphismQuality(int polyIndex, Quality q);
        bool IsEdited(int index);
        Quality GetOriginalQuality(int index);
        /// <summary>
        /// The return type is nullable, so callers must handle a missing edit date.
        /// </summary>
        DateTime? GetPolymorphismQualityEditedDate(int polymorphismIndex);
        string GetPolymorphismQualityEditedBy(int polymorphismIndex);
        int GetTotalNrPolymorphisms();
        int GetNrPolymorphismsInDispensation();
        int AnalyzableDispensationOrderLength();
        Quality[] GetQualityiesForAllDispensatedPolymorphisms();
        Quality GetPolymorphismQuality(int index);
        string GetPolymorphismName(int index);
        void SetPolymorphismQuality(int cpgIdx, Quality q);
        void SetOverallQuality(Quality q);
        ResultType GetRegionResultType(int regionIdx);
        void SetRegionResultType(int regionIdx, ResultType resultType);
        PolymorphismType GetPolymorphismType(int polymorphismNr);
        PolymorphismFlag[] GetPolymorphismFlagForAllRegions();
        DispensationRegionType[] RegionTypes();
        /// <summary>
        /// Returns an array that maps dispensations to regions, the reverse of
        /// WhatDispensationsArePartOfThisRegion.
        /// </summary>
        int[] WhatRegionIsTheDispensationPartOf();
        int[] GetIndexesForPolymorphismsInRegion(int regionNr);
        int GetNrPolymorphismsInRegion(int regionNr);
        int GetNrRegions();
        int[] WhatDispensationsArePartOfThisRegion(int regionNr);
        decimal[] GetCompensatedTheoreticalPeakHeights();
        /// <summary>
        /// Replaces the compensated theoretical heights for one region; the flat array from
        /// GetCompensatedTheoreticalPeakHeights covers every region.
        /// </summary>
        void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights);
        void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type);
        void AddGeneralPolymorphismWarning(int regionIndex, string message, int messageId, WarningSeverity severity);
        int NrWarnings(int regionIndex);
        /// <summary>
        /// Counts warnings across the whole result whose severity is at or above the given level,
        /// unlike NrWarnings, which is scoped to one region.
        /// </summary>
        int NrWarningsEqualOrHigher(WarningSeverity warningSeverity);
        IRegionWarning[] GetAllWarnings();
        IRegionWarning[] GetWarnings(int regionIndex);
        IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex);
        IRegionWarning[] GetGeneralPolymorphismWarnings(int polymorphismIndex);
        IRegionWarning[] GetPolymorphismInformation(int polymorphismIndex);
        IPolymorphismWellAnalysisSetup GetPolymorphismSetup();
        int[] GetIndexesForPolymorphismsInDispensation();
        /// <summary>
        /// The return type is nullable, so no frequency may exist for a given polymorphism and
        /// allele pair.
        /// </summary>
        decimal? GetAlleleFrequency(int polymorphismIndex, string allele);
    }
}
