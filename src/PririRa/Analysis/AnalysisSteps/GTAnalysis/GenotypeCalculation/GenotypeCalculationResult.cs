/*
 * Genotype calculation result that carries a theoretical histogram and passes it unchanged to
 * PolymorphismCalculationResult, adding no members of its own.
 */
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation {
    public class GenotypeCalculationResult : PolymorphismCalculationResult {
        /////////////////////////////////////////////////////////////
        public GenotypeCalculationResult(TheoreticalHistogram theoreticalHistogram) 
            : base(theoreticalHistogram) { }

    }
}
