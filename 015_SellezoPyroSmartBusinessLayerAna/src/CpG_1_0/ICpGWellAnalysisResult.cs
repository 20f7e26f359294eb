using Sellezo.PyroSmart.Data;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.Data;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
    /// <summary>
    /// Interface that represents a well analyzed as a CpG well
    /// </summary>
    public interface ICpGWellAnalysisResult : IPolymorphismWellAnalysisResult
    {

        /// <summary>
        /// Returns the methylation of the polymorphism/assayPosition if it is a CpG.
        /// If it isn't a CpG null is returned
        /// </summary>
        decimal? GetPolymorphismMethylation(int index);

        /// <summary>
        /// Returns the mean methylation of all the CpG sites
        /// </summary>
        decimal? GetMeanCpGMethylation();

        /// <summary>
        /// Returns the mean methylation of the CpG sites that has the specified quality
        /// </summary>
        decimal? GetMeanCpGMethylation(Quality quality);

        /// <summary>
        /// Returns the amount of methylation values that are available for the specified quality
        /// </summary>
        int? GetNumberOfItemsInMethylation(Quality quality);

        /// <summary>
        /// Returns the standard deviation of all the CpG sites
        /// </summary>
        decimal? GetStdValue();

        /// <summary>
        /// Returns the standard deviation of the CpG sites that has the specified quality
        /// </summary>
        decimal? GetStdValue(Quality quality);

        /// <summary>
        /// Largest and smallest methylation among CpG sites with the given quality; null is allowed
        /// as the result.
        /// </summary>
        decimal? GetMaxValue(Quality quality);
        decimal? GetMinValue(Quality quality);

        /// <summary>
        /// Returns the quality of all dispensated CpG sites in this assay
        /// </summary>
        Quality[] GetQualityiesForAllDispensatedCpGs();

        /// <summary>
        /// Returns the methylation of all analyzed CpG sites
        /// </summary>
        decimal[] GetMethylationForAllAnalyzedCpGs();

        /// <summary>
        /// Indexes of the CpG sites that lie in the dispensation order.
        /// </summary>
        int[] GetIndexesForCpGpolymorphismsInDispensation();

        int[] GetIndexesForCpGsInRegion(int regionNr);

        int GetNrCpGsInRegion(int regionNr);

        /// <summary>
        /// Methylation level flag for one polymorphism, for all of them, or for the whole well.
        /// </summary>
        MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr);
        MetyhlationLevelFlag[] GetMethylationLevels();
        MetyhlationLevelFlag GetMethylationLevel();
    }

    public interface ICpGWellAnalysisSetup : IPolymorphismWellAnalysisSetup, ICpGWellAnalysisSetupParameters
    {
        /// <summary>
        /// Returns the total number of CpGs in this setup
        /// </summary>
        int GetTotalNrCpGs();
        /// <summary>
        /// Marks which positions serve as bisulfite treatment controls.
        /// </summary>
        bool[] BisulfiteTreatmentControls { get; set; }
        /// <summary>
        /// Per-polymorphism limits for low and high methylation; the getters may return null.
        /// </summary>
        decimal? GetPolymorphismLowMethylationLimit(int polymorphismNr);
        decimal? GetPolymorphismHighMethylationLimit(int polymorphismNr);
        void SetPolymorphismLowMethylationLimit(int polymorphismNr, decimal limit);
        void SetPolymorphismHighMethylationLimit(int polymorphismNr, decimal limit);

        int[] GetIndexesForCpGsInRegion(int regionNr);
        int GetNrCpGsInRegion(int regionNr);

    }

    public interface ICpGWellAnalysisSetupParameters : IPolymorphismWellAnalysisSetupParameters
    {
        string SequenceBeforeBisulfiteTreatment { get; set; }

        /// <summary>
        /// The stringency value for dispensation order - mixture that will be used for pattern distance calculations
        /// </summary>
        StringencyValue CpGPatternDistanceStringencyValue { get; set; }

        /// <summary>
        /// The stringency value for dispensation order - mixture that will be used for sum distance calculations
        /// </summary>
        StringencyValue CpGSumDistanceStringencyValue { get; set; }

        /// <summary>
        /// Levels at which a bisulfite treatment control is marked as checked or as failed.
        /// </summary>
        decimal BisulfiteTreatmentControlCheckLevel { get; set; }
        decimal BisulfiteTreatmentControlFailedLevel { get; set; }
    }
}
