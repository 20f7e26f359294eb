/*
 * Joins the well and polymorphism setup contracts with the genotyping parameters, and adds getting
 * the sequence to analyze and clearing warnings.
 */
using PririRa.Analysis.Structures;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
	public interface IGTWellAnalysisSetup : IWellAnalysisSetup, IPolymorphismWellAnalysisSetup, IGTWellAnalysisSetupParameters, IWellAnalysisSetupParameters, IPolymorphismWellAnalysisSetupParameters
	{
		#region Methods

        Sequence GetSequenceToAnalyze();
        void ClearWarnings();
		
		#endregion
	}
}
