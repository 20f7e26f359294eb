using PririRa.Utils;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Contains specific setup for polymorphism well analysis setup.
    /// </summary>
    public interface IPolymorphismWellAnalysisSetup : IWellAnalysisSetup, IPolymorphismWellAnalysisSetupParameters
    {

        /// <summary>
        /// Get method which will give you the total number of polymorphism/regions to be analysed.
        /// </summary>
        int GetTotalNrPolymorphisms();

        /// <summary>
        /// Get method which will give you the total number of polymorphism/regions to be analysed.
        /// </summary>
        int GetNrPolymorphismsInDispensation();


        /// <summary>
        /// Sets the name of the polymorphism
        /// </summary>
        /// <param name="name">Name of polymorphism</param>
        /// <param name="polymorphismNr">Which polymorphism in dispensation</param>
        void SetPolymorphismName(string name, int polymorphismNr);


        /// <summary>
        /// Gets the name of a polymorphism
        /// </summary>
        /// <param name="polymorphismNr">The nr of the polymorphism in question</param>
        /// <returns>The name of the polymorphism</returns>
        string GetPolymorphismName(int polymorphismNr);


        /// <summary>
        /// Gets the type of a polymorphism
        /// </summary>
        /// <param name="polymorphismNr">The nr of the polymorphism in question</param>
        /// <returns>The type of the polymorphism</returns>
        PolymorphismType GetPolymorphismType(int polymorphismNr);               

        /// <summary>
        /// Gets the pattern of a polymorphism
        /// </summary>
        /// <param name="nr">The nr of the polymorphism in question</param>
        /// <returns>The pattern of the polymorphism</returns>
        string GetPolymorphismPattern(int nr);


        /// <summary>
        /// Gets the alleles of a polymorphism
        /// </summary>
        /// <param name="nr">The nr of the polymorphism in question</param>
        /// <returns>The alleles of the polymorphism</returns>
        string[] GetPolymorphismAlleles(int nr);


        /// <summary>
        /// Method which returns a flag array.
        /// </summary>
        /// <returns>A flag array</returns>
        PolymorphismFlag[] GetPolymorphismFlagForAllRegions();

        
        /// <summary>
        /// Not for SNP yet.
        /// </summary>
        int MaximalNrCheckedOrFailedForPassedQuality { get; set; }

        /// <summary>
        /// Not for SNP yet.
        /// </summary>
        int MaximalNrFailedForCheckedQuality { get; set; }


        /// <summary>
        /// Signal-to-noise limits for each polymorphism: one for a check result, one for failed.
        /// </summary>
        decimal SignalToNoise_PolymorphismCheckLimit { get; set; }
        /// <summary>
        /// Below this limit the polymorphism fails.
        /// </summary>
        decimal SignalToNoise_PolymorphismFailedLimit { get; set; }


        /// <summary>
        /// Sets the analyze decision of a polymorphism
        /// </summary>
        /// <param name="polymorphismNr">Which polymorphism</param>
        /// <param name="analyze">True if polymorphism should be analyzed</param>
        void SetAnalyzePolymorphism(int polymorphismNr, bool analyze);


        /// <summary>
        /// Gets the analyze decision of a polymorphism
        /// </summary>
        /// <param name="polymorphismNr">Which polymorphism</param>
        /// <returns></returns>
        bool GetAnalyzePolymorphism(int polymorphismNr);


        /// <summary>
        /// Accessor for the stringency level in the setting.
        /// </summary>
        StringencyLevel StringencyLevel { get; set; }

        /// <summary>
        /// Region type of each dispensation.
        /// </summary>
        DispensationRegionType[] RegionTypes();
        /// <summary>
        /// Region number of each dispensation.
        /// </summary>
        int[] WhatRegionIsTheDispensationPartOf();
        /// <summary>
        /// Number of dispensations that can be analysed.
        /// </summary>
        int AnalyzableDispensationOrderLength();
        /// <summary>
        /// Indexes of the polymorphisms in the given region.
        /// </summary>
        int[] GetIndexesForPolymorphismsInRegion(int regionNr);
        /// <summary>
        /// How many polymorphisms the region holds.
        /// </summary>
        int GetNrPolymorphismsInRegion(int regionNr);
        /// <summary>
        /// Number of regions in the dispensation order.
        /// </summary>
        int GetNrRegions();
        /// <summary>
        /// Dispensation indexes that make up the region.
        /// </summary>
        int[] WhatDispensationsArePartOfThisRegion(int regionNr);
    }

    /// <summary>
    /// Interface for parameters when using the entrycontroller.
    /// </summary>
    public interface IPolymorphismWellAnalysisSetupParameters : IWellAnalysisSetupParameters
    {
        /// <summary>
        /// Sequence to analyse.
        /// </summary>
        string GetS2A();
        /// <summary>
        /// One flag per dispensation.
        /// </summary>
        bool[] ReferencePeaks { get; set; }
        /// <summary>
        /// One value per dispensation.
        /// </summary>
        decimal[] NonSpecificSignalSubtraction { get; set; }
        /// <summary>
        /// Numbers of the polymorphisms chosen for analysis.
        /// </summary>
        int[] GetAnalyzePolymorphisms();


    }
}
