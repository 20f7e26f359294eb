/*
 * Read-only view of the AQ parameters: it has only getters for the two SNP distance stringency
 * values, so holders cannot change them.
 */
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    public interface IAQWellAnalysisSetupParameters : IPolymorphismWellAnalysisSetupParameters, IWellAnalysisSetupParameters
    {
        StringencyValue SNPPatternDistanceStringencyValue
        {
            get;
        }

        StringencyValue SNPSumDistanceStringencyValue
        {
            get;
        }
    }
}
