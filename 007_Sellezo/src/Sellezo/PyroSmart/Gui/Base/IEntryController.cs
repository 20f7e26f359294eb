/*
 * Contract for the controller that edits a single entry's setup. Entry data covers the
 * dispensation order, the S2A sequence, the peak selections, blank-check and blank-fail limits,
 * non-specific signal subtraction, and polymorphism settings. The Allowed* methods give the
 * choices that the matching selection properties may take. Dirty, Locked and OnDirtyChanged track
 * editing state, and LogChanges compares a previous and a current set of parameters so the change
 * can be logged.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    public interface IEntryController
    {
        bool[] AllowedBlankCheckDispensations();

        bool[] AllowedBlankFailDispensations();

        bool[] AllowedNonSpecificSignalSubtractionDispensations();

        bool[] AllowedNormalizationPeaks();

        bool[] AllowedQualityPeaks();

        bool[] AllowedReferencePeaks();

        Boolean[] BlankCheckLimit { get; set; }

        Boolean[] BlankFailLimit { get; set; }

        bool Dirty { get; set; }

        bool Locked { get; set; }

        String DispensationOrder { get; set; }

        void Dispose();

        IPyroSmartBO Document { get; }

        String GenerateDispOrder();

        List<ValuePair<float, float>> GetTheoreticalPeakHeights();

        String GetValidS2A(String sequence);

        bool HasTheAnalysisSetupDefaultValues();

        bool HasTheDispensationOrderDefaultValues(int startDispIndex);

        /// <summary>
        /// The two mapping methods translate a stretch, given as a start and a length, between
        /// dispensation-order positions and S2A positions, and return the result as a pair.
        /// </summary>
        ValuePair<int, int> MapDispOrderStretchToS2A(int start, int length);

        ValuePair<int, int> MapS2AStretchToDispOrder(int start, int length);

        String Name { get; set; }

        decimal[] NonSpecificSignalSubtraction { get; set; }

        bool[] NormalizationPeaks { get; set; }

        String Note { get; set; }

        event EventHandler OnDirtyChanged;

        bool[] QualityPeaks { get; set; }

        bool[] ReferencePeaks { get; set; }

        DispensationRegionType[] RegionTypes();

        void RevertAllParametersToDefault();

        String S2A { get; set; }

        void Save();

        void Save(String file_name);

        /// <summary>
        /// The nullable arguments let a caller leave analyze and the two methylation limits without
        /// a value.
        /// </summary>
        void UpdatePolymorphism(int nr, string name, bool? analyze, decimal? lowNormalMethylation, decimal? highNormalMethylation);

        int[] WhatRegionIsTheDispensationPartOf();

        // Analysis setup interface
        IPolymorphismWellAnalysisSetup GetSetup();

        int GetTotalNrPolymorphisms(IPolymorphismWellAnalysisSetup PolymorphismWellAnalysisSetup);

        PolymorphismType GetPolymorphismType(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup);

        string GetPolymorphismName(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup);

        bool GetPolymorphismAnalyze(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup);

        void LogAndResetChanges();

        void LogChanges(IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues);
    }
}
