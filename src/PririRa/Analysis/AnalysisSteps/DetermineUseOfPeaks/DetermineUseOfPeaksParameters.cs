/*
 * Holds the settings for the peak-use step. The constructor copies four numeric values from a
 * provider, and the two user masks start null until a caller assigns them. All properties are
 * plain read/write fields with no checks.
 */
namespace PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks {
	public class DetermineUseOfPeaksParameters : IAnalysisStepParameters {
		private int nrOfIncludedDispensationsAfterVariableRegion;

		private int minimumNumberOfPeaksInWindow;

		private int maxPeakHeightForQualityPeaks;

		/// <summary>
		/// Inclusive upper bound on a dispensation's ideal intensity for it to be a scale peak.
		/// </summary>
		private double maxPeakHeight;

		/// <summary>
		/// Indexed by histogram position. When it is null or too short, the missing positions count
		/// as true.
		/// </summary>
		private bool[] userDefinedScalePeaks;

		/// <summary>
		/// Passed unchanged to each out-of-phase region when its quality window peaks are selected.
		/// </summary>
		private bool[] userDefinedQualityPeaks;

		/// <summary>
		/// Initializes a new instance of the <see cref="DetermineUseOfPeaksParameters"/> class.
		/// </summary>
		/// <param name="defaultParameters">The default parameters.</param>
		public DetermineUseOfPeaksParameters( IDetermineUseOfPeaksDefaultParameterProvider defaultParameters ) {
			// With a null provider every numeric setting stays 0. MaxPeakHeight 0.0 then means no
			// position can be a scale peak, because the ideal intensity must be above 0 and at
			// most 0.
			if( defaultParameters != null ) {//Null means that default parameters are wished
				maxPeakHeightForQualityPeaks = defaultParameters.MaxPeakHeightForQualityPeaks;
				maxPeakHeight = defaultParameters.MaxPeakHeight;
				// The provider names this value NrOfIncludedQualityPeaksAfterVariableRegion.
				nrOfIncludedDispensationsAfterVariableRegion = defaultParameters.NrOfIncludedQualityPeaksAfterVariableRegion;
				minimumNumberOfPeaksInWindow = defaultParameters.MinimumNumberOfPeaksInWindow;
			}
		}

		public int NrOfIncludedDispensationsAfterVariableRegion {
			get {
				return nrOfIncludedDispensationsAfterVariableRegion;
			}
			set {
				nrOfIncludedDispensationsAfterVariableRegion = value;
			}
		}

		public int MinimumNumberOfPeaksInWindow {
			get {
				return minimumNumberOfPeaksInWindow;
			}
			set {
				minimumNumberOfPeaksInWindow = value;
			}
		}
		
		public int MaxPeakHeightForQualityPeaks {
			get {
				return maxPeakHeightForQualityPeaks;
			}
			set {
				maxPeakHeightForQualityPeaks = value;
			}
		}

		public double MaxPeakHeight {
			get {
				return maxPeakHeight;
			}
			set {
				maxPeakHeight = value;
			}
		}

		public bool[] UserDefinedScalePeaks {
			get {
				return userDefinedScalePeaks;
			}
			set {
				userDefinedScalePeaks = value;
			}
		}

		public bool[] UserDefinedQualityPeaks {
			get {
				return userDefinedQualityPeaks;
			}
			set {
				userDefinedQualityPeaks = value;
			}
		}
	}
}
