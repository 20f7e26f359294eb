/*
 * Adds settable SQA options (quality window, homopolymer scoring, shift compensation, known
 * dispensations) to the general setup, plus access to a short dispensation order.
 */
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
	public interface ISQAWellAnalysisSetup : IWellAnalysisSetup, ISQAWellAnalysisSetupParameters
	{
		int QualityControlWindow { get; set; }
		bool Homopolymer{get; set; }
		bool MinusShiftCompensation { get; set; }
		bool PlusShiftCompensation { get; set; }
		int[] KnownDisps { get; set; }
		void SetShortDispOrder(string shortDispOrder);
		string GetShortDispOrder();
	}
}
