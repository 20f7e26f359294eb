/*
 * Holds the integration interval, end factor and noise limit used in peak characterisation. They
 * are set from a default-parameter provider or directly through the three-value constructor.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation {
	#region Using Directives (Framework first, then alphabetical)


	using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

	#endregion


	public class PeakCharacterisationParameters : IAnalysisStepParameters {
		#region Members
		/// <summary>
		/// There are no initial values, so with a null provider all three stay zero. The other
		/// steps' parameter classes keep nonzero defaults instead.
		/// </summary>
		private int _IntegrationInterval;
		private double _EndFactor;
		private double _NoiseLimit;
		#endregion

		#region Constructors
		public PeakCharacterisationParameters(IPeakCharacterisationDefaultParameterProvider defaultParameters) {
			if (defaultParameters != null) {
				_IntegrationInterval = defaultParameters.IntegrationInterval;
				_EndFactor = defaultParameters.EndFactor;
				// The provider's SignalToNoiseLimit becomes NoiseLimit.
				_NoiseLimit = defaultParameters.SignalToNoiseLimit;
			}
		}

		/// <summary>
		/// Sets all three directly without range checks, for example (12, 0.1, 2.5).
		/// </summary>
		public PeakCharacterisationParameters(int integrationInterval, double endFactor, double noiseLimit) {
			_IntegrationInterval = integrationInterval;
			_EndFactor = endFactor;
			_NoiseLimit = noiseLimit;
		}
		#endregion

		#region Properties
		public int IntegrationInterval {
			get {
				return _IntegrationInterval;
			}
			set {
				_IntegrationInterval = value;
			}
		}

		public double EndFactor {
			get {
				return _EndFactor;
			}
			set {
				_EndFactor = value;
			}
		}

		public double NoiseLimit {
			get {
				return _NoiseLimit;
			}
			set {
				_NoiseLimit = value;
			}
		}
		#endregion
	}
}
