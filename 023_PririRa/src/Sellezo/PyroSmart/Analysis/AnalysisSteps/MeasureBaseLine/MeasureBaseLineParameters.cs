/*
 * Holds the four interval settings that the baseline measurement passes to MATLAB: stop moment,
 * nominal length, start moment and drift interpolation range. They are filled from a
 * default-parameter provider when one is given.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine {
	#region Using Directives (Framework first, then alphabetical)


	using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

	#endregion

	public class MeasureBaseLineParameters : IAnalysisStepParameters {
		#region Members
		/// <summary>
		/// The initial values 50, 30, 30 and 10 remain only when the provider is null; a non-null
		/// provider overwrites all four.
		/// </summary>
		private int _DefaultIntervalLength = 50;
		private int _StartMoment = 30;
		private int _StopMoment = 30;
		private int _BaselineDriftInterpolationRange = 10;
		#endregion

		#region Constructors
		public MeasureBaseLineParameters(IMeasureBaseLineDefaultParameterProvider defaultParameters) {
			if (defaultParameters != null) {
				_DefaultIntervalLength = defaultParameters.DefaultIntervalLength;
				_StartMoment = defaultParameters.StartMoment;
				_StopMoment = defaultParameters.StopMoment;
				_BaselineDriftInterpolationRange = defaultParameters.BaselineDriftInterpolationRange;
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// The setters on these properties store any integer, including zero or negative values,
		/// without checking.
		/// </summary>
		public int DefaultIntervalLength {
			get {
				return _DefaultIntervalLength;
			}
			set {
				_DefaultIntervalLength = value;
			}
		}

		public int StartMoment {
			get {
				return _StartMoment;
			}
			set {
				_StartMoment = value;
			}
		}

		public int StopMoment {
			get {
				return _StopMoment;
			}
			set {
				_StopMoment = value;
			}
		}

		public int BaselineDriftInterpolationRange {
			get {
				return _BaselineDriftInterpolationRange;
			}
			set {
				_BaselineDriftInterpolationRange = value;
			}
		}
		#endregion
	}
}
