/*
 * Gathers the inputs of the peak-characterisation step from two sources. Filtered intensities and
 * the noise value come from the filtered-pyrogram provider, and timestamps, dispensation indexes
 * and order come from the run data. All values are read once in the constructor and then exposed
 * read-only.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation {
	#region Using Directives (Framework first, then alphabetical)

	using System;

	using Sellezo.PyroSmart.Analysis.Structures;

	#endregion

	public class PeakCharacterisationInData : IAnalysisStepInData {
		#region Members
		private double[] _FilteredIntensities;
		private int[] _DispensationIndexes;
		private int[] _Timestamps;
		private string _DispensationOrder;
		private double _NoiseValue;
		#endregion

		#region Constructors
		/// <summary>
		/// Both providers are required. adjustedPyrogramData is checked first, so when both are
		/// null the exception names that argument.
		/// </summary>
		public PeakCharacterisationInData(IRunDataProvider analysisInData, IFilteredPyrogramProvider adjustedPyrogramData) {
			if (adjustedPyrogramData == null) {
				throw new ArgumentNullException("adjustedPyrogramData");
			}

			if (analysisInData == null) {
				throw new ArgumentNullException("analysisInData");
			}

			_FilteredIntensities = adjustedPyrogramData.FilteredIntensities;
			_Timestamps = analysisInData.TimeStamps;

			_NoiseValue = adjustedPyrogramData.NoiseValue;

			// The dispensation indexes are fetched once through GetDispIndexes and stored, not
			// fetched again on each property read.
			_DispensationIndexes = analysisInData.GetDispIndexes();
			_DispensationOrder = analysisInData.DispOrder;
		}
		#endregion

		#region Properties
		public double[] FilteredIntensities {
			get {
				return _FilteredIntensities;
			}
		}

		public int[] Timestamps {
			get {
				return _Timestamps;
			}
		}

		public int[] DispensationIndexes {
			get {
				return _DispensationIndexes;
			}
		}

		public string DispensationOrder {
			get {
				return _DispensationOrder;
			}
		}

		public double NoiseValue {
			get {
				return _NoiseValue;
			}
		}
		#endregion
	}
}
