/*
 * Holds what the baseline measurement returns: filtered intensities, per-dispensation offset and
 * drift histograms, the noise value and the RMSES value. The filtered intensities and noise are
 * read through IFilteredPyrogramProvider by the peak-characterisation input.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine {
	#region Using Directives (Framework first, then alphabetical)


	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Analysis;

	#endregion

	public class MeasureBaseLineResult : IAnalysisStepResult, IFilteredPyrogramProvider {
		#region Members
		private double[] _FilteredIntensities = new double[0];
		private Histogram _OffsetValues = new Histogram();
		private double _NoiseValue;
		private Histogram _BaselineDriftValues;
		private double _RMSESValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves an empty intensity array, an empty offset histogram, a null drift histogram, and
		/// zero noise and RMSES.
		/// </summary>
		public MeasureBaseLineResult() { }

		/// <summary>
		/// Stores the given references as they are, with no null checks. Argument order matters
		/// because both histograms share one type.
		/// </summary>
		public MeasureBaseLineResult(double[] filteredIntensities, Histogram offsetValues, double noiseValue, Histogram baselineDriftValues, double rmsESValue) {
			_FilteredIntensities = filteredIntensities;
			_OffsetValues = offsetValues;
			_NoiseValue = noiseValue;
			_BaselineDriftValues = baselineDriftValues;
			_RMSESValue = rmsESValue;
		}
		#endregion

		#region IFilteredPyrogramProvider Members
		public double[] FilteredIntensities {
			get {
				return _FilteredIntensities;
			}
		}

		public Histogram OffsetValues {
			get {
				return _OffsetValues;
			}
		}

		public double NoiseValue {
			get {
				return _NoiseValue;
			}
		}

		public Histogram BaselineDriftValues {
			get {
				return _BaselineDriftValues;
			}
		}
		#endregion

		/// <summary>
		/// NaN here means the native routine returned -1.
		/// </summary>
		public double RmsESValue {
			get { return _RMSESValue; }
		}
	}
}
