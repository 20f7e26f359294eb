using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using PririRa.Utils;


namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality
{
    public class MethCalculateQualityResult : AQCalculateQualityResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MethCalculateQualityResult"/> class.
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram.</param>
        public MethCalculateQualityResult(TheoreticalHistogram theoreticalHistogram)
            : base(theoreticalHistogram)
        {
        }

        /// <summary>
        /// Gets the CpN site qualities.
        /// </summary>
        public List<Quality> GetMethylationSiteQualites()
        {
            return GetMethylationSiteQualites(Quality.Undefined);
        }

        /// <summary>
        /// Returns the Quality of every CpN site. If a quality is given as <paramref name="overridingQuality"/> this is inserted as the Quality of every entry in the list.
        /// </summary>
        /// <param name="overridingQuality">If it is not <see cref="Quality.Undefined"/> this quality is inserted as the Quality of every entry in the list.</param>
        public List<Quality> GetMethylationSiteQualites(Quality overridingQuality)
        {
            // One entry per CpN site, in region then sub-sequence order; regions that are not
            // MethRegion add nothing.
            List<Quality> res = new List<Quality>();

            foreach (var region in TheoreticalHistogram.Regions)
            {
                MethRegion methRegion = region as MethRegion;

                if (methRegion == null)
                    continue;

                foreach (var subSeq in methRegion.Sequence.SubSequences)
                {
                    Quality iQuality = Quality.Undefined;

                    // CpG sites are counted here only if CpG derives from CpN; other sub-sequence
                    // types are skipped.
                    CpN cpn = subSeq as CpN;

                    if (cpn != null)
                    {
                        // An override wins even where the site has its own result.
                        if (overridingQuality != Quality.Undefined)
                        {
                            iQuality = overridingQuality;
                        }
                        else if (cpn.AnalysisResult != null)
                        {
                            iQuality = cpn.AnalysisResult.Quality.Quality;
                        }

                        // A CpN with no analysis result and no override is still listed, as
                        // Undefined, so indexes stay aligned with the sites.
                        res.Add(iQuality);
                    }
                }
            }

            return res;
        }

    }
}
