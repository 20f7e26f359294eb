/*
 * Holds the three values that the peak-adjustment step passes to MATLAB: the base character, the
 * factor and the compensation level. Each comes from a default-parameter provider or is set later
 * through its property.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks {
	#region Using Directives (Framework first, then alphabetical)


	using Sellezo.PyroSmart.Analysis.AnalysisSteps.Properties;

	#endregion



	public class AdjustPeaksParameters : IAnalysisStepParameters {
		#region Members
		/// <summary>
		/// These initial values apply only when the constructor gets a null provider; a non-null
		/// provider replaces all three.
		/// </summary>
		private char _Base = 'A';
		private double _Factor = 0.86;
		private int _CompensationLevel = 2;
		#endregion

		#region Constructors
		public AdjustPeaksParameters(IAdjustPeaksDefaultParameterProvider defaultParameters) {
			if (defaultParameters != null) {
				_Base = defaultParameters.AdjustPeakNucleotide;
				_Factor = defaultParameters.AdjustPeakFactor;
				_CompensationLevel = defaultParameters.AdjustPeakCompensationLevel;
			}
			
		}
		#endregion

		#region Properties
		/// <summary>
		/// The setters store any value without a range check.
		/// </summary>
		public char Base {
			get {
				return _Base;
			}
			set {
				_Base = value;
			}
		}

		public double Factor {
			get {
				return _Factor;
			}
			set {
				_Factor = value;
			}
		}

		public int CompensationLevel {
			get {
				return _CompensationLevel;
			}
			set {
				_CompensationLevel = value;
			}
		}
		#endregion
	}
}
