/*
 * Declares the contracts for methylation well analysis: an internal wrapper over one well's
 * result, and public interfaces for the result, the setup and the setup parameters. The wrapper
 * carries both sides on one object: per-run settings such as thresholds, ignore flags and
 * stringency values, and per-polymorphism outputs such as methylation, allele percentages, quality
 * and warnings. The setup interface extends the parameters interface, so a setup object also
 * exposes every parameter. The result and setup interfaces build on polymorphism-level and general
 * well-level interfaces.
 */
using System;
using System.Collections.Generic;
using PririRa.Utils;
using SequenceDirection = PririRa.Utils.SequenceDirection;
using PririRa.Analysis.Structures;
using PririRa.Interfaces;
using PririRa.DataLayer.Analysis.CpG_1_0;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0 {
    /// <summary>
    /// Interface for wrappers/facades to a meth analysis well analysis result
    /// </summary>
    internal interface IMeth_1_0_Wrapper {
        /// <summary>
        /// Each of these three setters stores a name under a polymorphism number, and each writes a
        /// separate slot: polymorphism, result or setup name.
        /// </summary>
        void SetPolymorphismName(String name, Int32 nr);
        void SetPolymorphismResultName(String name, Int32 nr);
        void SetPolymorphismSetupName(String name, Int32 nr);
        /// <summary>
        /// Methylation is set as a plain Decimal here, but GetPolymorphismMethylation returns a
        /// nullable value, so a polymorphism can be read back with no methylation at all.
        /// </summary>
        void SetMethylation(Int32 polIdx, Decimal percentage);
        /// <summary>
        /// Allele percentages are keyed by polymorphism index plus allele text, and GetAlleleResult
        /// reads back through the same pair of keys.
        /// </summary>
        void SetAllelePercentage(Int32 polIdx, String alleleStr, decimal percentage);
        CAlleleResult GetAlleleResult(Int32 polIdx, String alleleStr);
        /// <summary>
        /// Quality is kept for each polymorphism and once for the whole well (SetOverallQuality /
        /// GetOverallQuality).
        /// </summary>
        void SetPolymorphismQuality(Int32 polymorphismNr, Quality q);
        void SetOverallQuality(Quality q);
        Quality GetOverallQuality();
        String GetPolymorphismName(Int32 nr);
        String GetPolymorphismPattern(Int32 nr);
        String[] GetPolymorphismAlleles(Int32 nr);
        PolymorphismType GetPolymorphismType(Int32 polymorphismNr);
        /// <summary>
        /// The dispensation order is stored as a single string, and NrDispensations reports a count
        /// next to it.
        /// </summary>
        void SetDispOrder(String dispOrder);
        String GetDispOrder();
        Int32 NrDispensations();
        String Note { get; set; }
        String SequenceBeforeBisulfiteTreatment { get; set; }
        SequenceDirection SBBTDirection { get; set; }
        Boolean[] NormalizationPeaks { get; set; }
        Boolean[] BisulfitTreatmentControls { get; set; }
        Decimal[] NonSpecificSignalSubtraction { get; set; }
        Boolean[] BlankFail { get; set; }
        Boolean[] BlankCheck { get; set; }
        Boolean[] QualityPeak { get; set; }
        /// <summary>
        /// These Decimal settings are the numeric thresholds of the analysis; several come as
        /// Check/Failed pairs, giving two severity levels for one measure.
        /// </summary>
        Decimal APeakReductionFactor { get; set; }
        Decimal BisulfiteTreatmentControlCheckLevel { get; set; }
        Decimal BisulfiteTreatmentControlFailedLevel { get; set; }
        Decimal RLUCutOffCheckValue { get; set; }
        Decimal RLUCutOffFailedValue { get; set; }
        /// <summary>
        /// These two counts set how many checked or failed items each overall quality level still
        /// allows.
        /// </summary>
        Int32 MaximalNrCheckedOrFailedForPassedQuality { get; set; }
        Int32 MaximalNrFailedForCheckedQuality { get; set; }
        Decimal SignalToNoise_TemplateLimit { get; set; }
        Decimal SignalToNoise_PolymorphismCheckLimit { get; set; }
        Decimal SignalToNoise_PolymorphismFailedLimit { get; set; }
        /// <summary>
        /// Each Ignore flag switches off one kind of warning; SaveIgnoredWarnings sits beside them.
        /// </summary>
        Boolean IgnoreHighPreSequencingSignal { get; set; }
        Boolean SaveIgnoredWarnings { get; set; }
        Boolean IgnoreLowSignalToNoiseRatio { get; set; }
        Boolean IgnoreInitialBaselineDrift { get; set; }
        Boolean IgnorePossibleDispensationErrors { get; set; }
        Boolean IgnoreWidePeaks { get; set; }
        StringencyLevel StringencyLevel { get; set; }
        StringencyValue SitePatternDistanceStringencyValue { get; set; }
        StringencyValue SiteSumDistanceStringencyValue { get; set; }
        Decimal? GetPolymorphismMethylation(Int32 polymorphismIdx);
        Decimal? GetAlleleFrequency(Int32 polymorphismIndex, String allele);
        /// <summary>
        /// The statistics below come in overloads with and without a Quality argument, and all
        /// except the count return nullable values, so callers must handle a null result.
        /// </summary>
        IEnumerable<Decimal> GetMethylationsWithQuality(Quality quality);
        Decimal? GetMeanMethylation();
        Decimal? GetMeanMethylation(Quality quality);
        Int32? GetNumberOfItemsInMethylation(Quality quality);
        Decimal? GetMinValue(Quality quality);
        Decimal? GetMaxValue(Quality quality);
        Decimal? GetStdValue(Quality quality);
        Decimal? GetStdValue();
        Decimal[] GetMethylationForAllAnalyzedMethylationSites();
        Int32[] GetIndexesForMethylationSitesWithAnalysisResults();
        Quality[] GetQualitiesForAllDispensatedMethylationSites();
        Quality[] GetQualitiesForAllDispensatedPolymorphisms();
        /// <summary>
        /// This overload takes an array of indexes that selects which polymorphisms' qualities are
        /// returned.
        /// </summary>
        Quality[] GetQualitiesForAllDispensatedPolymorphisms(Int32[] cpgIndexes);
        Quality GetPolymorphismQuality(Int32 index);
        DateTime? GetPolymorphismQualityEditedDate(Int32 index);
        String GetPolymorphismQualityEditedBy(Int32 index);
        void ClearRegions();
        String[] GetPolymorphismNames();
        Int32 GetNrPolymorphismsInDispensation();
        Int32 GetNrMethylationSitesInDispensation();
        Int32[] GetIndexesForMethylationSitesInDispensation();
        Int32[] GetIndexesForPolymorphismsInDispensation();
        /// <summary>
        /// Region queries take a region number; the matching index lists come in two kinds,
        /// polymorphisms and methylation sites.
        /// </summary>
        PolymorphismFlag GetPolymorphismFlagForRegion(Int32 regionNr);
        PolymorphismFlag[] GetPolymorphismFlagForAllRegions();
        Int32[] GetIndexesForPolymorphismsInRegion(Int32 regionNr);
        Int32[] GetIndexesForMethylationSitesInRegion(Int32 regionNr);
        Int32 GetNrPolymorphismsInRegion(Int32 regionNr);
        Int32 GetNrMethylationSitesInRegion(Int32 regionNr);
        Int32 GetTotalNrPolymorphisms();
        Int32 GetTotalNrMethylationSites();
        Int32[] GetIndexesForMethylationSitesInSetup();
        Decimal[] GetCompensatedTheoreticalPeakHeights();
        void SetCompensatedTheoreticalPeakHeightsInRegion(Int32 nr, Decimal[] heights);
        Int32 GetNrRegions();
        String GetS2A();
        System.Xml.XmlElement ToXMLElement();
        DispensationRegionType[] RegionTypes();
        Int32 AnalyzableDispensationOrderLength();
        /// <summary>
        /// Maps in both directions: one array entry for each dispensation giving its region, and
        /// for one region the dispensations that belong to it.
        /// </summary>
        Int32[] WhatRegionIsTheDispensationPartOf();
        Int32[] WhatDispensationsArePartOfThisRegion(Int32 regionNr);
        /// <summary>
        /// Each polymorphism has a Boolean analyze switch, and GetAnalyzePolymorphisms returns a
        /// set of polymorphism numbers.
        /// </summary>
        void SetAnalyzePolymorphism(Int32 polymorphismNr, Boolean analyze);
        Int32[] GetAnalyzePolymorphisms();
        Boolean GetAnalyzePolymorphism(Int32 polymorphismNr);
        /// <summary>
        /// The limit getters return nullable values but the setters take a plain decimal, so this
        /// interface can set a limit but cannot clear it back to null.
        /// </summary>
        decimal? GetPolymorphismLowMethylationLimit(int polymorphismNr);
        decimal? GetPolymorphismHighMethylationLimit(int polymorphismNr);
        void SetPolymorphismLowMethylationLimit(int polymorphismNr, decimal limit);
        void SetPolymorphismHighMethylationLimit(int polymorphismNr, decimal limit);
        /// <summary>
        /// The per-polymorphism, all-polymorphism and well-level overloads all return the level
        /// flag type under its spelling MetyhlationLevelFlag.
        /// </summary>
        MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr);
        MetyhlationLevelFlag[] GetMethylationLevels();
        MetyhlationLevelFlag GetMethylationLevel();
        /// <summary>
        /// One AddWarning overload takes a region number and the other does not; both take the same
        /// message, id, severity and type.
        /// </summary>
        void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type);
        void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type);
        Int32 NrWarnings(Int32 regionIndex);
        Int32 NrWarnings();
        IRegionWarning[] GetAllWarnings();
        IRegionWarning[] GetWarnings();
        IRegionWarning[] GetWarnings(Int32 regionIndex, STWarningType warningType);
        IRegionWarning[] GetWarnings(Int32 regionIndex);
        IRegionWarning[] GetPolymorphismWarnings(Int32 polymorphismIndex);
        IRegionWarning[] GetPolymorphismWarnings(Int32 polymorphismIndex, STWarningType warningType);
        /// <summary>
        /// Edit tracking: IsEdited asks about the whole result or one index, GetOriginalQuality
        /// returns the quality as it was before editing, and EditRegionQuality changes it for a
        /// region.
        /// </summary>
        Boolean IsEdited();
        Boolean IsEdited(Int32 index);
        Quality GetOriginalQuality(Int32 index);
        void EditRegionQuality(int regionIndex, Quality q);
        ResultType GetRegionResultType(Int32 regionNr);
    }

    /// <summary>
    /// Interface for a meth analysis well analysis result
    /// </summary>
    public interface IMethylationWellAnalysisResult : IPolymorphismWellAnalysisResult, IWellAnalysisResult {
        Decimal? GetPolymorphismMethylation(Int32 index);
        String GetSequenceBeforeBisulfiteTreatment();
        Decimal? GetMethylation();
        /// <summary>
        /// This is the only setter on the result interface; everything else on it only reads.
        /// </summary>
        void SetSiteMethylation(Int32 cpgIdx, Decimal methylationPercentage);
        Decimal? GetMethylation(Quality quality);
        Int32? GetNumberOfItemsInMethylation(Quality quality);
        Decimal? GetStdValue();
        Decimal? GetStdValue(Quality quality);
        Decimal? GetMaxValue(Quality quality);
        Decimal? GetMinValue(Quality quality);
        /// <summary>
        /// These members use the CpN naming, where the wrapper uses methylation-site naming for
        /// similar queries.
        /// </summary>
        Quality[] GetQualityiesForAllDispensatedCpNs();
        Decimal[] GetMethylationForAllAnalyzedCpNs();
        Int32[] GetIndexesForCpNpolymorphismsInDispensation();
        Int32[] GetIndexesForCpNsInRegion(Int32 regionNr);
        Int32 GetNrCpNsInRegion(Int32 regionNr);
        MetyhlationLevelFlag GetMethylationLevel(Int32 polymorphismNr);
        MetyhlationLevelFlag[] GetMethylationLevels();
        /// <summary>
        /// Declared with new, this hides a parameterless GetMethylationLevel from a base interface,
        /// so a call through IMethylationWellAnalysisResult binds here and a call through the base
        /// interface binds to the base member.
        /// </summary>
        new MetyhlationLevelFlag GetMethylationLevel();
    }

    /// <summary>
    /// Interface for a meth analysis well analysis setup
    /// </summary>
    public interface IMethylationWellAnalysisSetup : IWellAnalysisSetup, IPolymorphismWellAnalysisSetup, IMethylationWellAnalysisSetupParameters {
        // Bisulfite treatment Control
        Boolean[] BisulfiteTreatmentControls { get; set; }
        /// <summary>
        /// Methylation limits and the region's CpG indexes are also exposed on the setup, so they
        /// can be read or set before any result exists.
        /// </summary>
        Int32 GetTotalNrOfMethylationSites();
        Decimal? GetPolymorphismLowMethylationLimit(Int32 polymorphismNr);
        Decimal? GetPolymorphismHighMethylationLimit(Int32 polymorphismNr);
        void SetPolymorphismLowMethylationLimit(Int32 polymorphismNr, Decimal limit);
        void SetPolymorphismHighMethylationLimit(Int32 polymorphismNr, Decimal limit);
        Int32[] GetIndexesForCpGsInRegion(Int32 regionNr);
        Int32 GetNrCpGsInRegion(Int32 regionNr);
        Sequence GetSequenceToAnalyze();
        /// <summary>
        /// ClearWarnings sits on the setup, not the result, and removes warnings held there.
        /// </summary>
        void ClearWarnings();
    }

    /// <summary>
    /// Interface for a meth analysis setup parameters
    /// </summary>
    public interface IMethylationWellAnalysisSetupParameters : IPolymorphismWellAnalysisSetupParameters, IWellAnalysisSetupParameters {
        // Bisulfite treatment controls
        new String SequenceBeforeBisulfiteTreatment { get; set; }
        SequenceDirection SBBTDirection { get; set; }
        /// <summary>
        /// BisulfiteTreatmentControl and SetupType have getters only, so these interfaces give no
        /// way to set either of them.
        /// </summary>
        String BisulfiteTreatmentControl { get; }
        StringencyValue SitePatternDistanceStringencyValue { get; set; }
        StringencyValue SiteSumDistanceStringencyValue { get; set; }
        Decimal BisulfiteTreatmentControlCheckLevel { get; set; }
        Decimal BisulfiteTreatmentControlFailedLevel { get; set; }
        WellAnalysisSetupType SetupType { get; }
    }
}
