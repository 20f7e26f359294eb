/*
 * Adds two read-write stringency settings, one for genotypes and one for SNP sum distance, to the
 * inherited well and polymorphism setup parameters.
 */
using PririRa.Analysis.Structures;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
	public interface IGTWellAnalysisSetupParameters : IPolymorphismWellAnalysisSetupParameters, IWellAnalysisSetupParameters
	{
		#region Properties

		StringencyValue GenotypeStringencyValue { get; set; }
		StringencyValue SNPSumDistanceStringencyValue { get; set; }
		
		#endregion
	}
}
