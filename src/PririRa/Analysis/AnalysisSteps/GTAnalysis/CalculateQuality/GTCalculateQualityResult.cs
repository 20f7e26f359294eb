/*
 * Builds a list of qualities with one entry per SNP, visiting the theoretical histogram's SNP
 * regions and their SNP subsequences in order. Each entry takes a caller-supplied overriding
 * quality if one is given, otherwise the SNP's analysis result quality, or UnableToCalculate when
 * that result is null.
 */
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    public class GTCalculateQualityResult : VariablePositionCalculateQualityResult
    {
        #region Constructors (1) 

        public GTCalculateQualityResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        { }
        #endregion Constructors 

        #region Methods (2) 

        // Public Methods (2) 

        public List<Quality> GetPolymorphismQualities()
        {
            // UnableToCalculate here means no override, so each entry comes from the SNP's own
            // analysis result.
            return GetPolymorphismQualities(Quality.UnableToCalculate);
        }

        public List<Quality> GetPolymorphismQualities(Quality overridingQuality)
        {
            List<Quality> polymorphismQualities                        = new List<Quality>();

            foreach (SequenceRegion currentRegion in TheoreticalHistogram.Regions)
            {
                if (currentRegion is SNPRegion)
                {
                    SNPRegion currentSNPRegion                          = (SNPRegion)currentRegion;

                    foreach (SubSequence currentSubSequence in currentSNPRegion.Sequence.SubSequences)
                    {
                        // Stays UnableToCalculate for a SNP with no override and a null analysis
                        // result.
                        Quality quality                                 = Quality.UnableToCalculate;

                        // Non-SNP subsequences add nothing, so the list's positions line up with
                        // SNPs only.
                        if (currentSubSequence is SNP)
                        {
                            SNP currentSNP                              = (SNP)currentSubSequence;

                            // An override replaces every SNP's quality, even where an analysis
                            // result exists.
                            if (overridingQuality != Quality.UnableToCalculate)
                            {
                                quality                                 = overridingQuality;
                            }
                            else if (currentSNP.AnalysisResult != null)
                            {
                                quality                                 = currentSNP.AnalysisResult.Quality.Quality;
                            }

                            polymorphismQualities.Add(quality);
                        }
                    }
                }
            }

            return polymorphismQualities;
        }

        #endregion Methods 
    }
}
