/*
 * Carries the adjusted signal histogram out of the peak-adjustment step and exposes it as
 * SignalValues through ISignalValuesProvider.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks {
	#region Using Directives (Framework first, then alphabetical)


	using Sellezo.PyroSmart.Analysis.Structures;

	#endregion



	public class AdjustPeaksResult : IAnalysisStepResult, ISignalValuesProvider {
		#region Members
		private Histogram _AdjustedSignalValues = new Histogram();
		#endregion

		#region Constructors
		/// <summary>
		/// Leaves an empty histogram, so SignalValues is not null unless the other constructor is
		/// given null.
		/// </summary>
		public AdjustPeaksResult() { }

		public AdjustPeaksResult(Histogram adjustedSignalValues) {
			_AdjustedSignalValues = adjustedSignalValues;
		}
		#endregion

		#region ISignalValuesProvider Members
		public Histogram SignalValues {
			get {
				return _AdjustedSignalValues;
			}
		}
		#endregion
	}
}
