/*
 * Contract for a controller that edits one well setup entry: its dispensation order and S2A
 * sequence, the per-dispensation peak and blank selections, polymorphism settings, lock and dirty
 * state, saving and change logging. Each bool-array property comes with an Allowed method of the
 * same theme. The polymorphism queries take the setup to read as an argument, so callers can pass
 * the result of GetSetup or another setup.
 */
using System;
using System.Collections.Generic;
using PririRa.Utils;
namespace PririRa.Interfaces
{

    /// <summary>
    /// Interface for entrycontroller.
    /// </summary>
    public interface IEntryController
    {
        bool[] AllowedBlankCheckDispensations();
        bool[] AllowedBlankFailDispensations();
        /// <summary>
        /// The matching NonSpecificSignalSubtraction property holds decimals, unlike the bool
        /// arrays paired with the other Allowed methods.
        /// </summary>
        bool[] AllowedNonSpecificSignalSubtractionDispensations();
        bool[] AllowedNormalizationPeaks();
        bool[] AllowedQualityPeaks();
        bool[] AllowedReferencePeaks();
        bool[] BlankCheckLimit
        {
            get;
            set;
        }
        bool[] BlankFailLimit
        {
            get;
            set;
        }
        bool Dirty
        {
            get;
            set;
        }
        bool Locked
        {
            get;
            set;
        }
        bool ObsoleteDispOrder
        {
            get;
            set;
        }
        string DispensationOrder
        {
            get;
            set;
        }
        /// <summary>
        /// Get-only, so the list itself cannot be replaced;
        /// ClearDispensationOrderGenerationMessages is the interface's way to reset it.
        /// </summary>
        IList<string> DispensationOrderGenerationMessages
        {
            get;
        }
        void ClearDispensationOrderGenerationMessages();
        /// <summary>
        /// Declared directly because the interface does not extend IDisposable, so a using
        /// statement cannot take an IEntryController reference and callers must call Dispose
        /// themselves.
        /// </summary>
        void Dispose();
        IPyroSmartBO Document
        {
            get;
        }
        /// <summary>
        /// Unlike the read-only Document, this view of the entry can be reassigned.
        /// </summary>
        IWellSetup DocumentAsIWellSetup
        {
            get;
            set;
        }
        string GenerateDispOrder();
        List<ValuePair<float, float>> GetTheoreticalPeakHeights();
        string GetValidS2A(string sequence);
        bool HasTheAnalysisSetupDefaultValues();
        bool HasTheDispensationOrderDefaultValues(int startDispIndex);
        /// <summary>
        /// Mirror of MapS2AStretchToDispOrder: both take a start and length in one sequence and
        /// return an int pair for the other.
        /// </summary>
        ValuePair<int, int> MapDispOrderStretchToS2A(int start, int length);
        ValuePair<int, int> MapS2AStretchToDispOrder(int start, int length);
        string Name
        {
            get;
            set;
        }
        decimal[] NonSpecificSignalSubtraction
        {
            get;
            set;
        }
        bool[] NormalizationPeaks
        {
            get;
            set;
        }
        string Note
        {
            get;
            set;
        }
        event EventHandler OnDirtyChanged;
        bool[] QualityPeaks
        {
            get;
            set;
        }
        bool[] ReferencePeaks
        {
            get;
            set;
        }
        DispensationRegionType[] RegionTypes();
        void RevertAllParametersToDefault();
        string S2A
        {
            get;
            set;
        }
        void Save();
        void Save(string file_name);

        void UpdatePolymorphism(int nr, string name,
                                bool? analyze,
                                decimal? lowNormalMethylation,
                                decimal? highNormalMethylation);



        /// <summary>
        /// Gets an array containing the numbers of the polymorphism belonging to the dispensation as numbers.
        /// e.g. for the dispensation order abcgtagagt gives {1 0 1 2 1 2 3 4 5 3} as answer if the polymorphism are
        /// as follows; pos 3,4 = polymorphism 1, pos 10 = polymorphism 1 etc.
        /// </summary>
        int[] WhatRegionIsTheDispensationPartOf();


        IPolymorphismWellAnalysisSetup GetSetup();
        int GetTotalNrPolymorphisms(IPolymorphismWellAnalysisSetup PolymorphismWellAnalysisSetup);
        PolymorphismType GetPolymorphismType(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup);
        string GetPolymorphismName(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup);
        bool GetPolymorphismAnalyze(int polymorphismNr, IPolymorphismWellAnalysisSetup polymorphismWellAnalysisSetup);

        void LogAndResetChanges();
        /// <summary>
        /// Any IWellAnalysisSetup or IPolymorphismWellAnalysisSetup can be passed for either
        /// argument, since both extend IWellAnalysisSetupParameters.
        /// </summary>
        void LogChanges(IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues);
    }
}
