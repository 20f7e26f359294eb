/*
 * Holds every output of peak characterisation as histograms and index arrays, most in two forms:
 * one with an InclES suffix and one without. The full constructor stores each argument as given.
 * It derives the reagent peak area, width and signal-to-noise values from the InclES histograms
 * when those are exactly two entries longer than their plain counterparts; otherwise those values
 * stay NaN. The values are exposed read-only through IPeakPropertiesProvider and
 * ISignalValuesProvider. SignalValues returns the modified values, and the unmodified ones are
 * offered separately.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation {
	#region Using Directives (Framework first, then alphabetical)


	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Utils;

	#endregion

	public class PeakCharacterisationResult : IAnalysisStepResult, IPeakPropertiesProvider, ISignalValuesProvider {
		#region Members
		/// <summary>
		/// Each histogram and index array starts empty, so the parameterless constructor yields no
		/// null collections.
		/// </summary>
		private Histogram _ModifiedSignalValues = new Histogram();
		private Histogram _UnModifiedSignalValues = new Histogram();
		private Histogram _UnModifiedSignalValuesInclES = new Histogram();

		private Histogram _DispIntervalMaxValuesInclES = new Histogram();
		private Histogram _DispIntervalMaxValues = new Histogram();

		private Histogram _PeakWidthsInclES = new Histogram();
		private Histogram _PeakWidths = new Histogram();

		private Histogram _PeakAreasInclES = new Histogram();
		private Histogram _PeakAreas = new Histogram();

		private Histogram _SignalNoiseValuesInclES = new Histogram();
		private Histogram _SignalNoiseValues = new Histogram();

		private int[] _RealPeaksInclES = new int[0];
		private int[] _RealPeaks = new int[0];

		/// <summary>
		/// NaN marks a value that was not supplied or could not be derived.
		/// </summary>
		private double _ReagentPeakHeight = double.NaN;
		private double _ReagentPeakWidth = double.NaN;
		private double _ReagentPeakArea = double.NaN;
		private double _ReagentSignalToNoise = double.NaN;
		private double _RealPeakLevel = double.NaN;
		#endregion

		#region Constructors
		public PeakCharacterisationResult() { }

		/// <summary>
		/// The fifteen arguments are positional and most share the Histogram type, so a swapped
		/// pair still compiles. The reagent peak height is taken directly from its argument, while
		/// area, width and signal-to-noise are derived below.
		/// </summary>
		public PeakCharacterisationResult(Histogram modifiedSignalValues, Histogram unModifiedSignalValues, Histogram unModifiedSignalValuesInclES, Histogram dispIntervalMaxValuesInclES, Histogram dispIntervalMaxValues, Histogram peakWidthsInclES, Histogram peakWidths, Histogram peakAreasInclES, Histogram peakAreas, Histogram signalNoiseValuesInclES, Histogram signalNoiseValues, int[] realPeaksInclES, int[] realPeaks, double reagentPeakHeight,  double realPeakLevel) {
			_ModifiedSignalValues = modifiedSignalValues;
			_UnModifiedSignalValues = unModifiedSignalValues;
			_UnModifiedSignalValuesInclES = unModifiedSignalValuesInclES;
			_DispIntervalMaxValuesInclES = dispIntervalMaxValuesInclES;
			_DispIntervalMaxValues = dispIntervalMaxValues;
			_PeakWidthsInclES = peakWidthsInclES;
			_PeakWidths = peakWidths;
			_PeakAreasInclES = peakAreasInclES;
			_PeakAreas = peakAreas;
			_SignalNoiseValuesInclES = signalNoiseValuesInclES;
			_SignalNoiseValues = signalNoiseValues;
			_RealPeaksInclES = realPeaksInclES;
			_RealPeaks = realPeaks;
			_ReagentPeakHeight = reagentPeakHeight;
			_RealPeakLevel = realPeakLevel;

			// When the InclES areas hold exactly two more entries than the plain areas, the entry
			// at index 1 is taken as the reagent peak area. With 12 and 10 entries,
			// _ReagentPeakArea becomes peakAreasInclES[1]; with 11 and 10, or a null histogram, it
			// stays NaN.
			if (peakAreasInclES != null && peakAreas != null && peakAreasInclES.Length - peakAreas.Length == 2) {
				_ReagentPeakArea = peakAreasInclES[1];
			}
			// The same rule applies to widths: only a length difference of exactly two takes index
			// 1.
			if (peakWidthsInclES != null && peakWidths != null && peakWidthsInclES.Length - peakWidths.Length == 2) {
				_ReagentPeakWidth = peakWidthsInclES[1];
			}
			// The same rule applies to signal-to-noise. The three checks are independent, so one
			// value can be set while the others stay NaN.
			if (signalNoiseValuesInclES != null && signalNoiseValues != null && signalNoiseValuesInclES.Length - signalNoiseValues.Length == 2) {
				_ReagentSignalToNoise = signalNoiseValuesInclES[1];
			}
		}
		#endregion

		#region IPeakProperties Members

		public Histogram DispIntervalMaxValuesInclES {
			get {
				return _DispIntervalMaxValuesInclES;
			}
		}

		public Histogram DispIntervalMaxValues {
			get {
				return _DispIntervalMaxValues;
			}
		}

		public Histogram PeakWidthsInclES {
			get {
				return _PeakWidthsInclES;
			}
		}

		public Histogram PeakWidths {
			get {
				return _PeakWidths;
			}
		}

		public Histogram PeakAreasInclES {
			get {
				return _PeakAreasInclES;
			}
		}

		public Histogram PeakAreas {
			get {
				return _PeakAreas;
			}
		}

		public Histogram SignalToNoiseValuesInclES {
			get {
				return _SignalNoiseValuesInclES;
			}
		}

		public Histogram SignalToNoiseValues {
			get {
				return _SignalNoiseValues;
			}
		}

		/// <summary>
		/// Index arrays are returned as stored, so callers receive the same array instance the
		/// constructor was given.
		/// </summary>
		public int[] RealPeaksInclES {
			get {
				return _RealPeaksInclES;
			}
		}

		public int[] RealPeaks {
			get {
				return _RealPeaks;
			}
		}

		/// <summary>
		/// Passed in directly, and NaN when the object was built with the parameterless
		/// constructor.
		/// </summary>
		public double RealPeakLevel {
			get {
				return _RealPeakLevel;
			}
		}

		public double ReagentPeakHeight {
			get {
				return _ReagentPeakHeight;
			}
		}


		public double ReagentPeakSignalToNoise {
			get {
				return _ReagentSignalToNoise;
			}
		}

		public double ReagentPeakWidth {
			get {
				return _ReagentPeakWidth;
			}
		}

		public double ReagentPeakArea {
			get {
				return _ReagentPeakArea;
			}
		}
		#endregion

		#region ISignalValuesProvider Members

		public Histogram UnModifiedSignalValues {
			get {
				return _UnModifiedSignalValues;
			}
		}

		public Histogram UnModifiedSignalValuesInclES {
			get {
				return _UnModifiedSignalValuesInclES;
			}
		}

		/// <summary>
		/// Returns the modified values, so consumers reading ISignalValuesProvider get the modified
		/// histogram rather than the unmodified ones above.
		/// </summary>
		public Histogram SignalValues {
			get {
				return _ModifiedSignalValues;
			}
		}
		#endregion
	}
}
