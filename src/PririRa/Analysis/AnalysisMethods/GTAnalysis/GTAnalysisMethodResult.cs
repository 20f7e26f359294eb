/*
 * Collects the results of each step of a genotype analysis and answers per-site and per-region
 * queries by walking the theoretical histograms those results carry. Each step result is assigned
 * through its setter and stays null until then, and no order is enforced. Every query checks the
 * step it reads for null and falls back to an empty list, Quality.NA, IN_PHASE, a new default
 * object, null or NaN. Sites are numbered by counting Polymorphism subsequences across all regions
 * in order, so the site methods share one numbering.
 */
using System;
using System.Collections.Generic;

using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Utils = PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
	/// <summary>
	/// The interface members at the end are explicit implementations that only forward to the base
	/// class, so they are reachable only through an interface-typed reference.
	/// </summary>
	public class GTAnalysisMethodResult : Analysis.Structures.VariablePositionAnalysisMethodResult, IGTAnalysisMethodResult, IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
	{
		/// <summary>
		/// Baseline and peak results feed the signal, noise and reagent-peak properties near the
		/// end of the class.
		/// </summary>
		private MeasureBaseLineResult measureBaseLineAnalysisResult;
		private PeakCharacterisationResult peakCharacterisationAnalysisResult;

		/// <summary>
		/// Sequence, histogram, scaling and peak-use step results; only some of them are read by
		/// the query methods below.
		/// </summary>
		private ParseSequenceResult parseSequenceAnalysisResult;
		private CreateTheoreticalHistogramResult createTheoreticalHistogramResult;
		private CompensateTheoreticalHistogramResult compensateTheoreticalHistogramResult;
		private DetermineUseOfPeaksResult determineUseOfPeaksResult;
		private ComputeScaleAndDropOffResult computeScaleAndDropOffResult;


		/// <summary>
		/// The genotype result's histogram drives most site lookups, while the quality result's
		/// histogram drives per-region analysis lookups.
		/// </summary>
		private GenotypeCalculationResult genotypeCalculationResult;
		private GTCalculateQualityResult calculateQualityResult;

		public GTAnalysisMethodResult ()
		{
		}

		public MeasureBaseLineResult MeasureBaseLineAnalysisResult {
			get {
				return this.measureBaseLineAnalysisResult;
			}
			set {
				this.measureBaseLineAnalysisResult = value;
			}
		}

		public PeakCharacterisationResult PeakCharacterisationAnalysisResult {
			get {
				return this.peakCharacterisationAnalysisResult;
			}
			set {
				this.peakCharacterisationAnalysisResult = value;
			}
		}

		public ParseSequenceResult ParseSequenceAnalysisResult {
			get {
				return this.parseSequenceAnalysisResult;
			}
			set {
				this.parseSequenceAnalysisResult = value;
			}
		}

		public CreateTheoreticalHistogramResult CreateTheoreticalHistogramResult {
			get {
				return this.createTheoreticalHistogramResult;
			}
			set {
				this.createTheoreticalHistogramResult = value;
			}
		}

		public CompensateTheoreticalHistogramResult CompensateTheoreticalHistogramResult {
			get {
				return this.compensateTheoreticalHistogramResult;
			}
			set {
				this.compensateTheoreticalHistogramResult = value;
			}
		}

		public DetermineUseOfPeaksResult DetermineUseOfPeaksResult {
			get {
				return this.determineUseOfPeaksResult;
			}
			set {
				this.determineUseOfPeaksResult = value;
			}
		}

		public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult {
			get {
				return this.computeScaleAndDropOffResult;
			}
			set {
				this.computeScaleAndDropOffResult = value;
			}
		}

		public GenotypeCalculationResult GenotypeCalculationResult {
			get {
				return this.genotypeCalculationResult;
			}
			set {
				this.genotypeCalculationResult = value;
			}
		}

		public GTCalculateQualityResult CalculateQualityResult {
			get {
				return this.calculateQualityResult;
			}
			set {
				this.calculateQualityResult = value;
			}
		}

		/// <summary>
		/// When no quality step result exists, each SNP subsequence in the parsed sequence gets the
		/// inherited overall quality; for example, three SNPs give three copies of it. Without
		/// either result the list is empty.
		/// </summary>
		public override List<Utils.Quality> GetSiteQualites ()
		{
			List<Utils.Quality> siteQualities = new List<Utils.Quality> ();
			if (this.CalculateQualityResult != null) {
				if (this.m_overallQuality != null) {
					siteQualities = this.CalculateQualityResult.GetPolymorphismQualities (this.m_overallQuality.Quality);
				} else {
					siteQualities = this.CalculateQualityResult.GetPolymorphismQualities ();
				}
			} else if (this.m_overallQuality != null && this.ParseSequenceAnalysisResult != null) {
				foreach (Analysis.Structures.SubSequence subSequence in this.ParseSequenceAnalysisResult.ParsedS2A.SubSequences) {
					if (subSequence is Analysis.Structures.SNP) {
						siteQualities.Add (this.m_overallQuality.Quality);
					}
				}
			}

			return siteQualities;
		}

		/// <summary>
		/// A match needs the index, a complete region and a non-null result together. Otherwise the
		/// counter still advances, so if site 1 is in an incomplete region, the call for 1 moves
		/// idx to 2, nothing later matches, and NA is returned.
		/// </summary>
		public Utils.Quality GetSiteQuality(int polyIdx)
		{
			int idx = 0;

			// Sites are counted over every region of the genotype histogram, including incomplete
			// ones, so indices line up with GetSiteResult and GetAnalyzedSNPIndices.
			if (this.GenotypeCalculationResult != null) {
				foreach (Analysis.Structures.SequenceRegion region in this.GenotypeCalculationResult.TheoreticalHistogram.Regions) {
					foreach (Analysis.Structures.SubSequence subSequence in region.Sequence.SubSequences) {
						if (subSequence is Analysis.Structures.Polymorphism){
							if (region.IsComplete && idx == polyIdx && ((Analysis.Structures.Polymorphism)subSequence).AnalysisResult != null) {
								return ((Analysis.Structures.Polymorphism)subSequence).AnalysisResult.Quality.Quality;
							} else {
								idx ++;
							}
						}
					}
				}
			}

			return PririRa.Utils.Quality.NA;
		}

		/// <summary>
		/// Only an OutOfPhaseRegion carries its own result type; any other region kind, an index
		/// past the end, or a missing genotype result reports IN_PHASE.
		/// </summary>
		public override Utils.ResultType GetRegionResultType (int regionIdx)
		{
			if (this.GenotypeCalculationResult != null && this.GenotypeCalculationResult.TheoreticalHistogram.Regions.Count > regionIdx) {
				PririRa.Analysis.Structures.OutOfPhaseRegion region = this.GenotypeCalculationResult.TheoreticalHistogram.Regions[regionIdx] as PririRa.Analysis.Structures.OutOfPhaseRegion;
				if (region != null) {
					return region.ResultType;
				}
			}
			return PririRa.Utils.ResultType.IN_PHASE;
		}

		/// <summary>
		/// Same site numbering as GetSiteQuality but without the completeness check. A miss returns
		/// a fresh default result instead of null, so callers always get an object.
		/// </summary>
		public Analysis.Structures.PolymorphismAnalysisResult GetSiteResult (int polyIdx)
		{
			int siteIdx = 0;
			if (this.GenotypeCalculationResult != null) {
				foreach (Analysis.Structures.SequenceRegion region in this.GenotypeCalculationResult.TheoreticalHistogram.Regions) {
					foreach (Analysis.Structures.SubSequence subSequence in region.Sequence.SubSequences) {
						if (subSequence is Analysis.Structures.Polymorphism){
							if (siteIdx == polyIdx && ((Analysis.Structures.Polymorphism)subSequence).AnalysisResult != null) {
								return ((Analysis.Structures.Polymorphism)subSequence).AnalysisResult;
							} else {
								siteIdx ++;
							}
						}
					}
				}
			}
			return new Analysis.Structures.PolymorphismAnalysisResult();
		}

		/// <summary>
		/// Counts regions of the uncompensated histogram up to the first UnDefinedRegion. For
		/// example, in-phase, out-of-phase, undefined, in-phase gives 2.
		/// </summary>
		public int GetNrOfRegions() {
			int nrOfRegions = 0;

			if (this.CreateTheoreticalHistogramResult != null) {
				foreach (Analysis.Structures.SequenceRegion region in this.CreateTheoreticalHistogramResult.TheoreticalHistogram.Regions) {
					if (region is Analysis.Structures.UnDefinedRegion) {
						return nrOfRegions;
					}
					nrOfRegions++;
				 }
			}

			return nrOfRegions;
		}

		/// <summary>
		/// Both the compensated and genotype histograms must cover regionIdx; the compensated one
		/// is only checked for length, and the values come from elsewhere.
		/// </summary>
		public decimal[] GetRegionCompensatedTheoreticalHistograms (int regionIdx)
		{
			if (this.CompensateTheoreticalHistogramResult != null && this.CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram.Regions.Count > regionIdx
				&& this.GenotypeCalculationResult != null && this.GenotypeCalculationResult.TheoreticalHistogram.Regions.Count > regionIdx) {
				Analysis.Structures.SequenceRegion region = (Analysis.Structures.SequenceRegion)this.GenotypeCalculationResult.TheoreticalHistogram.Regions[regionIdx];
				// Sized by the region length; any position not filled below stays 0.
				decimal[] compMeasurements = new decimal[region.Length];
				Analysis.Structures.TheoreticalAlternative alt = null;
				// If several variable-position results are present, the last one's normalized
				// combination wins.
				foreach (Analysis.Structures.IRegionResult regionResult in region.RegionResults) {
					if (regionResult is PririRa.Analysis.AnalysisSteps.VariablePositionRegionResult) {
						alt = regionResult.NormalizedResultCombination;
					}
				}

				// In-phase regions, or regions without a chosen combination, take compensated
				// intensities from the scale-and-drop-off histogram. If that step is absent or too
				// short, an empty array is returned.
				if (region is Analysis.Structures.InPhaseRegion || alt == null) {
					if (this.ComputeScaleAndDropOffResult == null || this.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram.Regions.Count <= regionIdx) {
						return new decimal[0];
					}
					int idx = 0;
					foreach (Analysis.Structures.SequenceDispensation compDisp in this.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram.Regions[regionIdx]) {
						compMeasurements[idx] = (decimal)compDisp.GetCompensatedIntensity();
						idx++;
					}
				} else {
					// Out-of-phase regions use the intensities of the chosen theoretical
					// alternative, one per position up to its length.
					for (int idx = 0; idx < alt.Length; idx++) {
						compMeasurements[idx] = (decimal)alt.GetIntensity(idx);
					}
				}
				return compMeasurements;
			}
			return new decimal[0];
		}

		/// <summary>
		/// Unlike the site methods, idx counts every region, so regionIdx is a region position. The
		/// result is the first polymorphism's result in that region, or null if the region is
		/// incomplete, has no polymorphism, or the quality step is missing.
		/// </summary>
		public Analysis.Structures.PolymorphismAnalysisResult GetRegionAnalysisResult (int regionIdx)
		{
			int idx = 0;
			if (this.CalculateQualityResult != null) {
				foreach (Analysis.Structures.SequenceRegion region in this.CalculateQualityResult.TheoreticalHistogram.Regions) {
					if (region.IsComplete && idx == regionIdx) {
						foreach (Analysis.Structures.SubSequence subSequence in region.Sequence.SubSequences) {
							Analysis.Structures.Polymorphism pol = subSequence as Analysis.Structures.Polymorphism;
							if (pol != null) {
								return pol.AnalysisResult;
							}
						}
					}
					idx ++;
				}
			}
			return null;
		}

		/// <summary>
		/// Same site numbering again. The site's result must also be a GTAnalysisResult; otherwise
		/// a new default GenotypeResult is returned.
		/// </summary>
		public Analysis.AnalysisSteps.GTAnalysis.GenotypeResult GetSiteGenotypeResult (int polyIdx)
		{
			int siteIdx = 0;
			if (this.GenotypeCalculationResult != null) {
				foreach (Analysis.Structures.SequenceRegion region in this.GenotypeCalculationResult.TheoreticalHistogram.Regions) {
					foreach (Analysis.Structures.SubSequence subSequence in region.Sequence.SubSequences) {
						if (subSequence is Analysis.Structures.Polymorphism){
							if (siteIdx == polyIdx && ((Analysis.Structures.Polymorphism)subSequence).AnalysisResult != null && ((Analysis.Structures.Polymorphism)subSequence).AnalysisResult is PririRa.Analysis.AnalysisSteps.GTAnalysis.GTAnalysisResult) {
								return ((Analysis.AnalysisSteps.GTAnalysis.GTAnalysisResult)((Analysis.Structures.Polymorphism)subSequence).AnalysisResult).GenotypeResult;
							} else {
								siteIdx ++;
							}
						}
					}
				}
			}
			return new Analysis.AnalysisSteps.GTAnalysis.GenotypeResult();
		}

		/// <summary>
		/// Returns the site numbers whose polymorphism has a result. For example, results on the
		/// first and third sites give [0, 2]. These are valid indices for GetSiteResult.
		/// </summary>
		public List<int> GetAnalyzedSNPIndices ()
		{
			List<int> siteIds = new List<int>();
			if (this.GenotypeCalculationResult != null) {
				int id = 0;
				foreach (Analysis.Structures.SequenceRegion region in this.GenotypeCalculationResult.TheoreticalHistogram.Regions) {
					foreach (Analysis.Structures.SubSequence subSequence in region.Sequence.SubSequences) {
						if (subSequence is Analysis.Structures.Polymorphism){
							if (((Analysis.Structures.Polymorphism)subSequence).AnalysisResult != null) {
								siteIds.Add(id);
							}
							id ++;
						}
					}
				}
			}
			return siteIds;
		}

		/// <summary>
		/// The array properties below return null when their step result is missing, rather than an
		/// empty array.
		/// </summary>
		public double[] SignalValues {
			get {
				if(this.PeakCharacterisationAnalysisResult != null)
				{
					return this.PeakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities();
				}
				else
					return null;
			}
		}

		public double[] PeakAreas {
			get {
				if (this.PeakCharacterisationAnalysisResult != null) {
					return this.PeakCharacterisationAnalysisResult.PeakAreas.GetIntensities();
				} else {
					return null;
				}
			}
		}

		public double[] PeakWidths
		{
			get
			{
				if(this.PeakCharacterisationAnalysisResult != null)
				{
					return this.PeakCharacterisationAnalysisResult.PeakWidths.GetIntensities();
				}
				else
					return null;
			}
		}

		public double[] SignalToNoise
		{
			get
			{
				if(this.PeakCharacterisationAnalysisResult != null)
				{
					return this.PeakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities();
				}
				else
					return null;
			}
		}

		/// <summary>
		/// Offsets come from the baseline step, not peak characterisation.
		/// </summary>
		public double[] BaselineOffset
		{
			get
			{
				if(this.MeasureBaseLineAnalysisResult != null)
				{
					return this.MeasureBaseLineAnalysisResult.OffsetValues.GetIntensities();
				}
				else
					return null;
			}
		}

		/// <summary>
		/// Scalar properties report NaN when their step result is missing.
		/// </summary>
		public double ESNoise {
			get {
				if(this.MeasureBaseLineAnalysisResult != null)
				{
					return this.MeasureBaseLineAnalysisResult.RmsESValue;
				}
				else
					return Double.NaN;
			}
		}

		/// <summary>
		/// Reagent peak values come from peak characterisation.
		/// </summary>
		public double ReagentPeakHeight
		{
			get
			{
				if(this.PeakCharacterisationAnalysisResult != null)
				{
					return this.PeakCharacterisationAnalysisResult.ReagentPeakHeight;
				}
				else
					return Double.NaN;
			}
		}

		public double ReagentPeakWidth
		{
			get
			{
				if(this.PeakCharacterisationAnalysisResult != null)
				{
					return this.PeakCharacterisationAnalysisResult.ReagentPeakWidth;
				}
				else
					return Double.NaN;
			}
		}

		public double ReagentPeakArea
		{
			get
			{
				if(this.PeakCharacterisationAnalysisResult != null)
				{
					return this.PeakCharacterisationAnalysisResult.ReagentPeakArea;
				}
				else
					return Double.NaN;
			}
		}

		public double ReagentPeakSignalToNoise
		{
			get
			{
				if(this.PeakCharacterisationAnalysisResult != null)
				{
					return this.PeakCharacterisationAnalysisResult.ReagentPeakSignalToNoise;
				}
				else
					return Double.NaN;
			}
		}

		#region IGTAnalysisMethodResult Members

		/// <summary>
		/// Forwards to the base class's implementation.
		/// </summary>
		List<Analysis.Structures.Warning> IGTAnalysisMethodResult.GetOverallWarnings ()
		{
			return base.GetOverallWarnings();
		}

		Utils.Quality IGTAnalysisMethodResult.GetTotalQuality (int i, int j)
		{
			return base.GetTotalQuality(i, j);
		}

		#endregion

		#region IAnalysisMethodResult Members

		/// <summary>
		/// Version and name are stored by the base class; this only exposes them through the
		/// interface.
		/// </summary>
		Version IAnalysisMethodResult.AnalysisMethodVersion {
			get {
				return base.AnalysisMethodVersion;
			}
			set {
				base.AnalysisMethodVersion = value;
			}
		}

		string IAnalysisMethodResult.AnalysisMethodName {
			get {
				return base.AnalysisMethodName;
			}
			set {
				base.AnalysisMethodName = value;
			}
		}

		#endregion
	}
}
