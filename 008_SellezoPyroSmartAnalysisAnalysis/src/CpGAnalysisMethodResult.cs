using System;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
	/// <summary>
	/// A class describing the results and describing how to interpret the 
	/// resulting class for objects of the CpGAnalysisMethodResult type.
	/// </summary>
	public class CpGAnalysisMethodResult : VariablePositionAnalysisMethodResult, ICpGAnalysisMethodResult, IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
	{
		#region Private member variables

		/// <summary>
		/// Each field holds the output of one analysis step. The fields are null until their step
		/// result is assigned, and every reader checks the field it needs for null first.
		/// </summary>
		MeasureBaseLineResult m_measureBaseLineAnalysisResult;

		PeakCharacterisationResult m_peakCharacterisationAnalysisResult;

      AdjustPeaksResult m_adjustPeaksResult;

		ParseSequenceResult m_parseSequenceAnalysisResult;

		CreateTheoreticalHistogramResult m_createTheoreticalHistogramResult;

		CpGDetermineUseOfPeaksResult m_determineUseOfPeaksResult;

		CompensateTheoreticalHistogramResult m_compensateTheoreticalHistogramResult;

		ComputeScaleAndDropOffResult m_computeScaleAndDropOffResult;

		MethylationCalculationResult m_methylationCalculationResult;

		CpGCalculateQualityResult m_calculateQualityResult;

		#endregion

		#region Public member functions

		/// <summary>
		/// Default constructor.
		/// </summary>
		public CpGAnalysisMethodResult()
		{
		}

		#endregion

		#region Public properties

		/// <summary>
		/// The result from the analysis step MeasureBaseLine
		/// </summary>
		public MeasureBaseLineResult MeasureBaseLineAnalysisResult
		{
			set { m_measureBaseLineAnalysisResult = value; }
			get { return m_measureBaseLineAnalysisResult; }
		}

		/// <summary>
		/// The result from the analysis step PeakCharacterisation
		/// </summary>
		public PeakCharacterisationResult PeakCharacterisationAnalysisResult
		{
			set { m_peakCharacterisationAnalysisResult = value; }
			get { return m_peakCharacterisationAnalysisResult; }
		}

      /// <summary>
      /// The result from the analysis step AdjustPeaks
      /// </summary>
      public AdjustPeaksResult AdjustPeaksResult
      {
         set { m_adjustPeaksResult = value; }
         get { return m_adjustPeaksResult; }
      }
		/// <summary>
		/// The result from the analysis step ParseSequence
		/// </summary>
		public ParseSequenceResult ParseSequenceAnalysisResult
		{
			set { m_parseSequenceAnalysisResult = value; }
			get { return m_parseSequenceAnalysisResult; }
		}



      /// <summary>
      /// The current theoretically predicted pyrogram histogram with 
      /// compensated dispensation heights and dispensation drop off.
      /// </summary>
      public CreateTheoreticalHistogramResult CreateTheoreticalHistogramResult
      {
         set { m_createTheoreticalHistogramResult = value; }
         get { return m_createTheoreticalHistogramResult; }
      }

		/// <summary>
		/// Compensated theoretical histogram in normalized dispensation space. 
		/// </summary>
		public CompensateTheoreticalHistogramResult CompensateTheoreticalHistogramResult
		{
			set { m_compensateTheoreticalHistogramResult = value; }
			get { return m_compensateTheoreticalHistogramResult; }
		}

	   /// <summary>
	   /// The result from the analysis step DetermineUseOfPeaks
	   /// </summary>
	   public CpGDetermineUseOfPeaksResult DetermineUseOfPeaksResult
	   {
		   set { m_determineUseOfPeaksResult = value; }
		   get { return m_determineUseOfPeaksResult; }
	   }
      


      /// <summary>
      /// The current theoretical histogram in the normalized dispensation space with information about scale and drop off
      /// </summary>
      public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult
      {
         set { m_computeScaleAndDropOffResult = value; }
         get { return m_computeScaleAndDropOffResult; }
      }


      /// <summary>
      /// The result from the analysis step MethylationCalculation
      /// </summary>
      public MethylationCalculationResult MethylationCalculationResult
      {
         set { m_methylationCalculationResult = value; }
         get { return m_methylationCalculationResult; }
      }

	   /// <summary>
	   /// The result from the analysis step CalculateQuality
	   /// </summary>
	   public CpGCalculateQualityResult CalculateQualityResult
	   {
		   set { m_calculateQualityResult = value; }
		   get { return m_calculateQualityResult; }
	   }

		#endregion

		#region IPyrogramCharacterisationMethodResult members

		/// <summary>
		/// Return a vector of quality for each CpG site in the sequence.
		/// </summary>
		/// <returns>A vector of qualities</returns>
		public override List<Quality> GetSiteQualites()
		{
			// Sources are tried in order: per-CpG qualities from the quality step, capped by the
			// overall quality when one is set. Failing that, the overall quality is repeated once
			// per CpG in the parsed sequence. With neither source, the list is empty.
			List<Quality> siteQs = new List<Quality>();
			if (m_calculateQualityResult != null)
				if (m_overallQuality != null)
					siteQs = m_calculateQualityResult.GetCpGQualites(m_overallQuality.Quality);
				else
					siteQs = m_calculateQualityResult.GetCpGQualites();
			else if (m_overallQuality != null && m_parseSequenceAnalysisResult != null)
			{
				// The fallback yields one entry per CpG sub-sequence, so its length matches the
				// number of CpG sites.
				foreach (SubSequence sub in m_parseSequenceAnalysisResult.ParsedS2A.SubSequences)
					if (sub is CpG)
						siteQs.Add(m_overallQuality.Quality);
			}
			return siteQs;
		}


      /// <summary>
      /// Retrieve the quality of a certain site.
      /// </summary>
      /// <param name="polyIdx">Index of the CpG for which the calculated methylation is requested (counted from the beginning of the assay).</param>
      /// <returns>The quality of the site.</returns>
      public Quality GetSiteQuality(int polyIdx)
      {
         // Undefined is returned when no methylation result exists or when no complete CpG site
         // matches the index.
         Quality q = Quality.Undefined;
         int idx = 0;
         if (m_methylationCalculationResult != null)
         {
            // The index counts every SNP sub-sequence across all regions, complete or not, so
            // numbering stays the same whatever a region's state. A site in an incomplete region
            // still uses up its index but never yields a quality.
            foreach (SequenceRegion region in m_methylationCalculationResult.TheoreticalHistogram.Regions)
               foreach (SubSequence sub in region.Sequence.SubSequences)
                  if (sub is SNP)
                  {
                     // A match needs a CpG at the index, inside a complete region, with an
                     // analysis result. Otherwise the loop keeps counting and the method falls
                     // through to Undefined.
                     if (sub is CpG && region.IsComplete && idx == polyIdx && ((CpG)sub).AnalysisResult != null)
                     {
                        q = ((CpG)sub).AnalysisResult.Quality.Quality;
                        return q;
                     }
                     idx++;
                  }
         }
         return q;
      }

		/// <summary>
		/// Returns the polymorphism analysis result for the CpG at given index.
		/// </summary>
		/// <param name="polyIdx">Index of the CpG for which to return the analysis result.</param>
		/// <returns>The polymorphism analysis result object for the CpG at given index.</returns>
		public PolymorphismAnalysisResult GetSiteResult(int polyIdx)
		{
			PolymorphismAnalysisResult polyRes = null;
			int idx = 0;
			if (m_methylationCalculationResult != null)
			{
				// Every Polymorphism in every region advances the index, whether or not it was
				// analysed, so indices match those from GetAnalyzedCpGIndices.
				foreach (SequenceRegion region in m_methylationCalculationResult.TheoreticalHistogram.Regions)
					foreach (SubSequence sub in region.Sequence.SubSequences)
						if (sub is Polymorphism)
						{
							if (idx == polyIdx && ((Polymorphism)sub).AnalysisResult != null)
							{
								polyRes = ((Polymorphism)sub).AnalysisResult;
								return polyRes;
							}
							idx++;
						}
			}
			// Callers never receive null. A missing site gives a fresh, empty result object
			// instead.
			return polyRes ?? new PolymorphismAnalysisResult();
		}


		/// <summary>
		/// Return the list of warnings, if any, for the given region.
		/// </summary>
		/// <param name="regionIdx">Index of the region.</param>
		/// <returns>List of warnings, possibly empty.</returns>
		public List<Warning> GetRegionWarnings(int regionIdx)
		{
			List<Warning> warnings = null;
			int idx = 0;
			if (m_calculateQualityResult != null)
			{
				// Each region advances the index, but only a complete region can match. A request
				// for an incomplete region returns an empty list.
				foreach (SequenceRegion region in m_calculateQualityResult.TheoreticalHistogram.Regions)
				{
					if (region.IsComplete && idx == regionIdx)
					{
						// Only the warnings of the first polymorphism with a result in the region
						// are returned. These stand for the whole region.
						foreach (SubSequence sub in region.Sequence.SubSequences)
							if (sub is Polymorphism && ((Polymorphism)sub).AnalysisResult != null)
							{
								warnings = ((Polymorphism)sub).AnalysisResult.Quality.Warnings;
								return warnings;
							}
					}
					idx++;
				}
			}
			// Never null; an empty list means no result or no warnings.
			return warnings ?? new List<Warning>();
		}

      /// <summary>
      /// Return the methylation at the given CpG site in the assay.
      /// </summary>
      /// <param name="polyIdx">Index of the CpG for which the calculated methylation is requested (counted from the beginning of the assay).</param>
      /// <returns>The methylation between 0 - 100% </returns>
      public decimal GetSiteMethylation(int polyIdx)
      {
			// Zero is returned both for a missing or unanalysed site and for a measured 0% level.
			// The return value alone cannot tell these apart.
			decimal meth = 0;
			int idx = 0;
			if (m_methylationCalculationResult != null)
			{
				foreach (SequenceRegion region in m_methylationCalculationResult.TheoreticalHistogram.Regions)
					foreach (SubSequence sub in region.Sequence.SubSequences)
						if (sub is Polymorphism)
						{
						// The index counts all polymorphisms, the same way as GetSiteResult, but a
						// level is read only when the result is a CpGAnalysisResult.
						if (idx == polyIdx && ((Polymorphism)sub).AnalysisResult != null && ((Polymorphism)sub).AnalysisResult is CpGAnalysisResult)
							{
							meth = ((CpGAnalysisResult)((CpG)sub).AnalysisResult).MethylationLevel;
								return meth;
							}
							idx++;
						}
			}
			return meth;
      }

		/// <summary>
		/// Return the indices for all CpG sites that have been analyzed.
		/// </summary>
		/// <returns>A list of indices with an entry for each analyzed CpG site.</returns>
		public List<int> GetAnalyzedCpGIndices()
		{
			List<int> indices = new List<int>();
			if (m_methylationCalculationResult != null)
			{
				// The index advances for unanalysed polymorphisms too, so the returned values are
				// positions in the same numbering as polyIdx. For example, with three
				// polymorphisms where only the first and third were analysed, the list is [0, 2].
				int idx = 0;
				foreach (SequenceRegion region in m_methylationCalculationResult.TheoreticalHistogram.Regions)
					foreach (SubSequence sub in region.Sequence.SubSequences)
					{
						if (sub is Polymorphism)
						{
							if (((Polymorphism)sub).AnalysisResult != null)
								indices.Add(idx);
							idx++;
						}
					}
			}
			return indices;
		}

		/// <summary>
		/// Gets the number of regions of the assay.
		/// </summary>
		/// <returns>The number of regions, not counting any "undefined" regions.</returns>
		public int GetNrOfRegions()
		{
			int count = 0;
			if (m_createTheoreticalHistogramResult != null)
			{
				// Counting stops at the first UnDefinedRegion, and regions after it are not
				// counted. For example, defined, defined, undefined, defined gives 2.
				foreach (SequenceRegion region in m_createTheoreticalHistogramResult.TheoreticalHistogram.Regions)
				{
					if (region is UnDefinedRegion)
						return count;
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Returns a vector with the compensated theoretical histogram for 
		/// the specified assay region. The vector contains all normalized 
		/// intensities of the theoretical pyrogram in the region in the 
		/// correct dispensation order.
		/// </summary>
		/// <param name="regionIdx">Index of the region for which to return the 
		/// compensated histogram.</param>
	    /// <returns>A vector of intensities</returns>
		public decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx)
		{
		   // An index at or beyond the region count of the compensated histogram returns an empty
		   // array, not null.
		   if (m_compensateTheoreticalHistogramResult != null && m_methylationCalculationResult != null && m_compensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram.Regions.Count > regionIdx)
			{
				SequenceRegion region = (SequenceRegion)m_methylationCalculationResult.TheoreticalHistogram.Regions[regionIdx]; 

				// The array is sized from the region length. Entries the chosen source does not
				// fill stay 0.
				decimal[] compHist = new decimal[region.Length]; 
				// check if the region has an AQResult
				TheoreticalAlternative regionCombination = null; 
				// If several AQ region results are present, the last one's normalized combination
				// is used.
				foreach (IRegionResult regRes in region.RegionResults)
				{
					if (regRes is AQRegionResult)
						regionCombination = ((AQRegionResult)regRes).NormalizedResultCombination; 
				}

				// In-phase regions, and regions without an AQ combination, take their values from
				// the scale and drop-off histogram. Other regions use the AQ combination's
				// intensities.
				if ( region is InPhaseRegion || regionCombination == null)
				{
					int i = 0; 
					// Values are written in dispensation order, one per dispensation of the
					// region.
					foreach(SequenceDispensation disp in m_computeScaleAndDropOffResult.CompensatedTheoreticalHistogram.Regions[regionIdx])
					{
						compHist[i] = (decimal) disp.GetCompensatedIntensity();
						i++; 
					}
				}
				else
				{
					for (int i = 0; i < regionCombination.Length; i++)
						compHist[i] = (decimal)regionCombination.GetIntensity(i);
				}
				return compHist;
			}
			else
				return new decimal[0];
		}

	    #endregion

		#region ICpGAnalysisMethodResult Members

		/// <summary>
		/// The array-valued signal properties return null when the step that produces them has not
		/// run.
		/// </summary>
		public double[] SignalValues
		{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities();
					else
						return null;
				}
			}
		
			public double[] PeakAreas
			{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.PeakAreas.GetIntensities();
					else
						return null;
				}
			}
		
			public double[] PeakWidths
			{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.PeakWidths.GetIntensities();
					else
						return null;
				}
			}
		
			public double[] SignalToNoise
			{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities();
					else
						return null;
				}
			}
		
			public double[] BaselineOffset
			{
				get
				{
					if (m_measureBaseLineAnalysisResult != null)
						return m_measureBaseLineAnalysisResult.OffsetValues.GetIntensities();
					else
						return null;
				}
			}
		
			/// <summary>
			/// The scalar signal properties return NaN rather than 0 when their step result is
			/// missing, so absent values stay apart from measured zeros.
			/// </summary>
			public double ESNoise
			{
				get
				{
					if (m_measureBaseLineAnalysisResult != null)
						return m_measureBaseLineAnalysisResult.RmsESValue;
					else
						return double.NaN;
				}
			}
		
			public double ReagentPeakHeight
			{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.ReagentPeakHeight;
					else
						return double.NaN;
				}
			}
		
			public double ReagentPeakWidth
			{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.ReagentPeakWidth;
					else
						return double.NaN;
				}
			}
		
			public double ReagentPeakArea
			{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.ReagentPeakArea;
					else
						return double.NaN;
				}
			}
		
			public double ReagentPeakSignalToNoise
			{
				get
				{
					if (m_peakCharacterisationAnalysisResult != null)
						return m_peakCharacterisationAnalysisResult.ReagentPeakSignalToNoise;
					else
						return double.NaN;
				}
			}

		/// <summary>
		/// Explicit interface members forward to the base class, so both access paths return the
		/// same values.
		/// </summary>
		List<Warning> ICpGAnalysisMethodResult.GetOverallWarnings()
		{
			return base.GetOverallWarnings();
		}
	
		#endregion

		#region ICpGAnalysisMethodResult Members


		Quality ICpGAnalysisMethodResult.GetTotalQuality(int a, int b)
		{
			return base.GetTotalQuality(a,b);
		}

		#endregion

		#region IAnalysisMethodResult Members

		/// <summary>
		/// Get or set the version of the AnalysisMethod that was used to
		/// obtain these results.
		/// </summary>
		Version IAnalysisMethodResult.AnalysisMethodVersion
		{
			get { return base.AnalysisMethodVersion; }
			set { base.AnalysisMethodVersion = value; }
		}
	
		/// <summary>
		/// Gets or sets the name of the analys method.
		/// </summary>
		string IAnalysisMethodResult.AnalysisMethodName
		{
			get
			{
				return base.AnalysisMethodName;
			}
			set
			{
				base.AnalysisMethodName = value;
			}
		}


	#endregion
	}
}
