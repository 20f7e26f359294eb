/*
 * Collects the parameter objects for the five SQA analysis steps and offers write-only shortcuts
 * that push single settings into them. The constructor builds one SQADefaultParameters and hands
 * it to each step's parameter constructor, so every step starts from the same default source. Each
 * shortcut setter forwards only to the step object its property holds at that moment. Replacing a
 * step object after setting a shortcut leaves that value behind on the old object, and setting a
 * step object to null makes its shortcuts throw NullReferenceException.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
	/// <summary>
	/// Class definition for SQA Analysis parameters
	/// </summary>
	public class SQAAnalysisParameters : ISetSQAAnalysisMethodParameters
	{
		/// <summary>
		/// Stays 0 until WellNr is set.
		/// </summary>
		private int m_wellNr;
		/// <summary>
		/// Starts as an empty string, so RunName is not null before it is first set.
		/// </summary>
		private string m_runName = string.Empty;

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public SQAAnalysisParameters()
		{
			// One provider instance is shared by all five step parameter objects built below.
			SQADefaultParameters defaultParameters = new SQADefaultParameters();
			MeasureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
			PeakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
			AdjustPeaksParameters = new AdjustPeaksParameters(defaultParameters);
			CompensateAndClassifyParameters = new SQACompensateAndClassifyParameters(defaultParameters);
			CalculateQualityParameters = new SQACalculateQualityParameters(defaultParameters);
		}
		#endregion

		#region Properties
		public string RunName 
		{ 
			get
			{
				return m_runName;
			}
			set
			{
				m_runName = value;
			}
		}

		public int WellNr
		{
			get
			{
				return m_wellNr;
			}
			set
			{
				m_wellNr = value;
			}
		}

		public MeasureBaseLineParameters MeasureBaseLineParameters { get; set; }

		public PeakCharacterisationParameters PeakCharacterisationParameters { get; set; }


		public AdjustPeaksParameters AdjustPeaksParameters { get; set; }

		public SQACompensateAndClassifyParameters CompensateAndClassifyParameters { get; set; }

		public SQACalculateQualityParameters CalculateQualityParameters { get; set; }

		/// <summary>
		/// The shortcut setters have no getters, so read the values back through the step parameter
		/// properties.
		/// </summary>
		public int[] KnownDispensations 
		{ 
			set
			{
				CompensateAndClassifyParameters.KnownDispensations = value;
			}
		}

		public double APeakReductionFactor 
		{ 
			set
			{
				AdjustPeaksParameters.Factor = value;
			}
		}

		public bool PlusShiftCompensationOn
		{ 
			set
			{
				CompensateAndClassifyParameters.PlusShiftCompensation = value;
			}
		}

		public bool MinusShiftCompensationOn
		{ 
			set
			{
				CompensateAndClassifyParameters.MinusShiftCompensation = value;
			}
		}

		public bool StrictHomopolymerScoring
		{
			set
			{
				CalculateQualityParameters.StrictHomopolymerScoring = value;
			}
		}

		public int QualityWindowSize
		{ 
			set
			{
				CalculateQualityParameters.QualityWindowSize = value;
			}
		}

		public Utils.ValuePair<double, double> RluCutoffLimits
		{
			// The value is written through a cast to the general calculate-quality parameters
			// type, so the object held in CalculateQualityParameters must be usable as that type
			// for this setter to work.
			set
			{
				((AnalysisSteps.CalculateQuality.CalculateQualityParameters)CalculateQualityParameters).RluCutoffLimits = value;
			}
		}
		#endregion
	}
}
