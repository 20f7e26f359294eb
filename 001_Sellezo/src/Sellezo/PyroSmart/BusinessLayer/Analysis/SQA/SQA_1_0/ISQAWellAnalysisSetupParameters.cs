/*
 * Read-only view of the SQA-specific setup options, layered over the general setup parameters.
 */
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
	public interface ISQAWellAnalysisSetupParameters : IWellAnalysisSetupParameters
	{
		int QualityControlWindow { get; }
		bool Homopolymer { get; }
		bool MinusShiftCompensation { get; }
		bool PlusShiftCompensation { get; }
		int[] KnownDisps { get; }
	}
}
