/*
 * Carries the settings of the polymorphism calculation step. The constructor copies six values
 * from a provider, or leaves them all at zero when the provider is null. Every value can be
 * overwritten afterwards through a property, with no range check.
 */
namespace PririRa.Analysis.AnalysisSteps.PolymorphismCalculation {
	public class PolymorphismCalculationParameters : IAnalysisStepParameters {
		/// <summary>
		/// Backs the PolymorphismSignalToNoiseLimit property and is filled from the provider member
		/// of that name, although the field name differs.
		/// </summary>
		private double polymorphismTemplateSNLimitHigh;

		private int homopolymerMultiplicity;

		private int nrOfInsufficientDataDispensations;

		private double insufficientDataWarningPercentage;

		private double peakDetectionLimit;
		
		private double analyzableTemplateSNLimit;

		/// <summary>
		/// Initializes a new instance of the <see cref="PolymorphismCalculationParameters"/> class.
		/// </summary>
		/// <param name="defaultParameters">The default parameters.</param>
		public PolymorphismCalculationParameters( IPolymorphismCalculationDefaultParameterProvider defaultParameters ) {
			// With a null provider all six fields keep their zero defaults, so a caller must set
			// each value it needs through the properties.
			if( defaultParameters != null ) {//Null means that default parameters are wished
				polymorphismTemplateSNLimitHigh = defaultParameters.PolymorphismSignalToNoiseLimit;
				homopolymerMultiplicity = defaultParameters.HomopolymerMultiplicity;
				nrOfInsufficientDataDispensations = defaultParameters.NrOfInsufficientDataDispensations;
				insufficientDataWarningPercentage = defaultParameters.InsufficientDataWarningPercentage;
				peakDetectionLimit = defaultParameters.PeakDetectionLimit;
				analyzableTemplateSNLimit = defaultParameters.AnalyzableTemplateSNLimit;
			}
		}

		/// <summary>
		/// Exposes polymorphismTemplateSNLimitHigh under the provider's name, so the field and the
		/// property names do not match.
		/// </summary>
		public double PolymorphismSignalToNoiseLimit {
			get {
				return polymorphismTemplateSNLimitHigh;
			}
			set {
				polymorphismTemplateSNLimitHigh = value;
			}
		}

		public int HomopolymerMultiplicity {
			get {
				return homopolymerMultiplicity;
			}
			set {
				homopolymerMultiplicity = value;
			}
		}

		public int NrOfInsufficientDataDispensations {
			get {
				return nrOfInsufficientDataDispensations;
			}
			set {
				nrOfInsufficientDataDispensations = value;
			}
		}

		public double InsufficientDataWarningPercentage {
			get {
				return insufficientDataWarningPercentage;
			}
			set {
				insufficientDataWarningPercentage = value;
			}
		}

		public double PeakDetectionLimit {
			get {
				return peakDetectionLimit;
			}
			set {
				peakDetectionLimit = value;
			}
		}

		/// <summary>
		/// Like every setter here, it replaces the value copied from the provider; nothing checks
		/// the new value.
		/// </summary>
		public double AnalyzableTemplateSNLimit {
			get {
				return analyzableTemplateSNLimit;
			}
			set {
				analyzableTemplateSNLimit = value;
			}
		}
	}
}
