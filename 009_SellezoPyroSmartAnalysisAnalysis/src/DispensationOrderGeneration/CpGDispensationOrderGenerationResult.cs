/*
 * CpG-specific result of dispensation order generation; both constructors pass straight to the
 * base, one with a list of messages and one without.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration
{
	public class CpGDispensationOrderGenerationResult : DispensationOrderGenerationResult
	{
		public CpGDispensationOrderGenerationResult( string dispensationOrder ) : base( dispensationOrder )
		{
		}

		public CpGDispensationOrderGenerationResult( string dispensationOrder, List<string> messages ) : base( dispensationOrder, messages )
		{
		}
	}
}
