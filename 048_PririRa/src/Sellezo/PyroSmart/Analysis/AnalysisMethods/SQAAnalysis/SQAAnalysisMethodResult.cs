using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
	/// <summary>
	/// The Summarized SQA Analysis result class.
	/// </summary>
	public class SQAAnalysisMethodResult : BaseAnalysisMethodResult, ISQAAnalysisMethodResult
	{
		/// <summary>
		/// Construktor
		/// </summary>
		public SQAAnalysisMethodResult()
		{
		}
 
		/// <summary>
		/// The Analysis Result from the Measure Base Line step.
		/// </summary>
		public MeasureBaseLineResult MeasureBaseLineAnalysisResult { get; set; }

		/// <summary>
		/// The Analysis Result from the Peak Characterisation step.
		/// </summary>
		public PeakCharacterisationResult PeakCharacterisationAnalysisResult { get; set; }
		
		/// <summary>
		/// The Analysis Result from the Adjust Peak step.
		/// </summary>
		public AdjustPeaksResult AdjustPeaksResult { get; set; }

		/// <summary>
		/// The Analysis Result from the Compensate & Classify SQA step.
		/// </summary>
		public SQACompensateAndClassifyResult CompensateAndClassifyResult { get; set; }

		/// <summary>
		/// The result from the SQA quality calculation.
		/// </summary>
		public SQACalculateQualityResult SQACalculateQualityResult { get; set; }

		#region ISQAAnalysisMethodResult Members

		/// <summary>
		/// The signal values before the Adjust Peaks step.
		/// </summary>
		public double[] SignalValues
		{
			get
			{
				// Each getter returns null when the peak characterisation step has not produced a
				// result, so callers must check for null before using the array.
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities();
				}
				return null;
			}
		}

		/// <summary>
		/// Values of the peak areas.
		/// </summary>
		public double[] PeakAreas
		{
			get
			{
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.PeakAreas.GetIntensities();
				}
				return null;
			}
		}

		/// <summary>
		/// Values of the peak widths.
		/// </summary>
		public double[] PeakWidths
		{
			get
			{
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.PeakWidths.GetIntensities();
				}
				return null;
			}
		}

		/// <summary>
		/// Values of the signal to noise at the given peak intercept point.
		/// </summary>
		public double[] SignalToNoise
		{
			get
			{
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities();
				}
				return null;
			}
		}

		/// <summary>
		/// Values of the baseline offset values.
		/// </summary>
		public double[] BaselineOffset
		{
			get
			{
				if (MeasureBaseLineAnalysisResult != null)
				{
					return MeasureBaseLineAnalysisResult.OffsetValues.GetIntensities();
				}
				return null;
			}
		}

		/// <summary>
		/// Value of the noise after the baseline has been removed
		/// </summary>
		public double ESNoise
		{
			get
			{
				if (MeasureBaseLineAnalysisResult != null)
				{
					return MeasureBaseLineAnalysisResult.RmsESValue;
				}
				return double.NaN;
			}
		}

		/// <summary>
		/// Value of the height at the reagent peak
		/// </summary>
		public double ReagentPeakHeight
		{
			get
			{
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.ReagentPeakHeight;
				}
				return double.NaN;
			}
		}

		/// <summary>
		/// Value of the width at the reagent peak
		/// </summary>
		public double ReagentPeakWidth
		{
			get
			{
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.ReagentPeakWidth;
				}
				return double.NaN;
			}
		}

		/// <summary>
		/// Value of the area at the reagent peak
		/// </summary>
		public double ReagentPeakArea
		{
			get
			{
				// This returns the reagent peak area reported by the peak characterisation step.
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.ReagentPeakArea;
				}
				return double.NaN;
			}
		}

		/// <summary>
		/// Value of the signal to noise ratio at the reagent peak
		/// </summary>
		public double ReagentPeakSignalToNoise
		{
			get
			{
				if (PeakCharacterisationAnalysisResult != null)
				{
					return PeakCharacterisationAnalysisResult.ReagentPeakSignalToNoise;
				}
				return double.NaN;
			}
		}

		/// <summary>
		/// Values of the SQA normalized signal values.
		/// </summary>
		public decimal[] GetNormalizedSignalValues()
		{
			// The values are converted one by one from double to decimal; a NaN or infinite
			// intensity makes the cast throw an OverflowException. With no result an empty array
			// comes back, not null.
			if (CompensateAndClassifyResult != null)
			{
				decimal[] signalValues = new decimal[CompensateAndClassifyResult.NormalizedSignalValues.Length];
				for (int i = 0; i < CompensateAndClassifyResult.NormalizedSignalValues.Length; i++)
				{
					signalValues[i] = (decimal)CompensateAndClassifyResult.NormalizedSignalValues.GetIntensity(i);
				}
				return signalValues;
			}
			return new decimal[0];
		}
		
		/// <summary>
		/// Values of the SQA compensated signal values.
		/// </summary>
		public decimal[] GetCompensatedSignalValues()
		{
			if (CompensateAndClassifyResult != null)
			{
				decimal[] signalValues = new decimal[CompensateAndClassifyResult.CompensatedData.Length];
				for (int i = 0; i < CompensateAndClassifyResult.CompensatedData.Length; i++)
				{
					signalValues[i] = (decimal)CompensateAndClassifyResult.CompensatedData.GetIntensity(i);
				}
				return signalValues;
			}
			return new decimal[0];
		}

		/// <summary>
		/// Values of the SQA compensated signal values with drop off compensation.
		/// </summary>
		public decimal[] GetCompensatedSignalValuesWithDropOff()
		{
			if (CompensateAndClassifyResult != null)
			{
				// The output has one entry per compensated value and stays all zeros when the
				// length check below fails, so a mismatch yields zeros rather than an empty array.
				decimal[] returnValues = new decimal[CompensateAndClassifyResult.CompensatedData.Length];
				decimal[] signalValues = GetCompensatedSignalValues();
				if (signalValues != null && DropOffFunctions != null && Classification != null)
				{
					double compensationFactor;
					int homoPolymerLength;
					// The second dimension of DropOffFunctions indexes dispensations, so its
					// length must match both the signal count and the classification count before
					// any scaling happens.
					int length = DropOffFunctions.GetUpperBound(1) + 1;
					if (signalValues.Length == length && signalValues.Length == Classification.Length)
					{
						for (int i = 0; i < signalValues.Length; i++)
						{
							// A classification of 2 or more maps to row classification minus one,
							// and 0 or 1 maps to row 0. For example, a classification of 3 uses
							// row 2 of the drop-off table.
							homoPolymerLength = Classification[i] > 1 ? (int)Classification[i] - 1 : 0;
							// The factor is taken relative to the first dispensation in the same
							// row: if row 2 holds 0.8 at dispensation 0 and 0.6 at dispensation i,
							// the factor is 0.75. A zero in column 0 gives an infinite or NaN
							// factor, which makes the decimal cast throw.
							compensationFactor = DropOffFunctions[homoPolymerLength, i] / DropOffFunctions[homoPolymerLength, 0];
							returnValues[i] = (decimal) (CompensateAndClassifyResult.CompensatedData.GetIntensity(i) * compensationFactor);
						}
					}
					return returnValues;
				}
			}
			return new decimal[0];
		}

		/// <summary>
		/// The sequence data as read by the SQA software
		/// </summary>
		public string BasecalledSequence
		{
			get
			{
				if (CompensateAndClassifyResult != null)
				{
					return CompensateAndClassifyResult.BasecalledSequence;
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// The classification of each dispensation.
		/// </summary>
		public Histogram Classification
		{
			get
			{
				if (CompensateAndClassifyResult != null)
				{
					return CompensateAndClassifyResult.Classification;
				}
				// With no result these getters return empty objects or sentinels: an empty
				// Histogram, -1 for NormAmp and the counts, an empty 0-by-0 array and a new
				// warning list, so callers can tell a missing result from a real zero.
				return new Histogram();
			}
		}

		/// <summary>
		/// Amplitude normalization factor (if normalization steps are performed).
		/// </summary>
		public double NormAmp
		{
			get
			{
				if (CompensateAndClassifyResult != null)
				{
					return CompensateAndClassifyResult.NormAmp;
				}
				return -1;
			}
		}

		/// <summary>
		/// Calculated drop off functions for each base on a per dispensation basis.
		/// </summary>
		public double[,] DropOffFunctions 
		{ 
			get
			{
				if (CompensateAndClassifyResult != null)
				{
					return CompensateAndClassifyResult.DropOffFunctions;
				}
				return new double[0,0];
			}
		}

		/// <summary>
		/// The calculated Nr of Good Bases.
		/// </summary>
		public int NrGoodBases 
		{ 
			get
			{
				if (SQACalculateQualityResult != null)
				{
					return SQACalculateQualityResult.NrGoodBases;
				}
				return -1;
			}
		}

		/// <summary>
		/// The calculated Nr of Uncertain Bases. 
		/// </summary>
		public int NrUncertainBases 
		{ 
			get
			{
				if (SQACalculateQualityResult != null)
				{
					return SQACalculateQualityResult.NrUncertainBases;
				}
				return -1;
			}
		}

		/// <summary>
		/// The calculated Nr of Failed Bases.
		/// </summary>
		public int NrFailedBases 
		{ 
			get
			{
				if (SQACalculateQualityResult != null)
				{
					return SQACalculateQualityResult.NrFailedBases;
				}
				return -1;
			}
		}

		/// <summary>
		/// The calculated Nr of Good Dispensations.
		/// </summary>
		public int NrOfGoodDispensations 
		{ 
			get
			{
				if (SQACalculateQualityResult != null)
				{
					return SQACalculateQualityResult.NrOfGoodDispensations;
				}
				return -1;
			}
		}

		/// <summary>
		/// The calculated Nr of Uncertain Dispensations.
		/// </summary>
		public int NrOfUncertainDispensations 
		{ 
			get
			{
				if (SQACalculateQualityResult != null)
				{
					return SQACalculateQualityResult.NrOfUncertainDispensations;
				}
				return -1;
			}
		}

		/// <summary>
		/// The calculated Nr of Failed Dispensations.
		/// </summary>
		public int NrOfFailedDispensations 
		{ 
			get
			{
				if (SQACalculateQualityResult != null)
				{
					return SQACalculateQualityResult.NrOfFailedDispensations;
				}
				return -1;
			}
		}

		/// <summary>
		/// A list of warning messages found in this analysis.
		/// </summary>
		public List<Warning> WarningMessages
		{
			get
			{
				if (SQACalculateQualityResult != null)
				{
					return SQACalculateQualityResult.WarningMessages;
				}
				return new List<Warning>();
			}
		}
		#endregion

		#region IAnalysisMethodResult Members

		/// <summary>
		/// These explicit interface implementations forward to the base class, so setting a value
		/// through the interface and through the base class stores it in one place.
		/// </summary>
		System.Version IAnalysisMethodResult.AnalysisMethodVersion
		{
			get
			{
				return base.AnalysisMethodVersion;
			}
			set
			{
				base.AnalysisMethodVersion = value;
			}
		}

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
