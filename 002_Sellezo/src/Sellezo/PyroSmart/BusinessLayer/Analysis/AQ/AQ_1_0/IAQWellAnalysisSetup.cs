/*
 * Writable AQ well setup that merges the setup and parameter contracts and adds setters to both
 * SNP stringency values.
 */
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
    public interface IAQWellAnalysisSetup : IPolymorphismWellAnalysisSetup, 
        IWellAnalysisSetup, IAQWellAnalysisSetupParameters, 
        IPolymorphismWellAnalysisSetupParameters, IWellAnalysisSetupParameters
    {
        /// <summary>
        /// One public get/set property can implement both this member and the read-only parameter
        /// member.
        /// </summary>
        StringencyValue SNPPatternDistanceStringencyValue
        {
            get;
            set;
        }

        StringencyValue SNPSumDistanceStringencyValue
        {
            get;
            set;
        }
    }
}
