/*
 * Declares the AQ well setup, which joins the well and polymorphism setup contracts and their
 * parameters, and adds sequence retrieval and warning clearing.
 */
using PririRa.Analysis.Structures;
using PririRa.Interfaces;
namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0
{
	public interface IAQWellAnalysisSetup : IWellAnalysisSetup, IPolymorphismWellAnalysisSetup, IAQWellAnalysisSetupParameters, IWellAnalysisSetupParameters, IPolymorphismWellAnalysisSetupParameters
	{
		Sequence GetSequenceToAnalyze();
		void ClearWarnings();
	}
}
