/*
 * Contract for a genotyping result of one well, adding per-polymorphism allele checks and genotype
 * access by index to the inherited result members.
 */
using PririRa.Analysis.Structures;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
	public interface IGTWellAnalysisResult : IPolymorphismWellAnalysisResult, IWellAnalysisResult
	{
		#region Methods

		bool ExistsAllele(int polymorphismIndex, string allele);
		string GetGenotype(int index);
		/// <summary>
		/// Takes the genotype as two separate alleles, whereas GetGenotype returns it as a single
		/// string.
		/// </summary>
		void SetGenotype(int index, string firstAllele, string secondAllele);
		string[] GetPolymorphismAlleles(int nr);

		#endregion
	}
}
