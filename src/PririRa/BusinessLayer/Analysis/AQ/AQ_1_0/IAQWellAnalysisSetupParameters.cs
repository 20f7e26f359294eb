/*
 * Adds two stringency settings, one for SNP pattern distance and one for SNP sum distance, to the
 * shared polymorphism and well setup parameters.
 */
using PririRa.Interfaces;
using PririRa.Utils;
namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0
{
	public interface IAQWellAnalysisSetupParameters : IPolymorphismWellAnalysisSetupParameters, IWellAnalysisSetupParameters
	{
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
