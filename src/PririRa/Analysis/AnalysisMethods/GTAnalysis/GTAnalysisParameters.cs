using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation;
using PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
	/// <summary>
	/// Implementation of the IGTAnalysisMethodParameters interface.
	/// </summary>
	public class GTAnalysisParameters : ISetGTAnalysisMethodParameters, IGTAnalysisMethodParameters
	{
		/// <summary>
		/// Constructor for initialization
		/// Sets all analysis step parameter upon default parameter values.
		/// </summary>
		public GTAnalysisParameters(IGTDefaultParameterProvider defaultParameters)
		{
			// Each step bundle is built from the same default provider, so all steps start from
			// one consistent set of defaults. Overrides from the setters below must come after
			// construction, or they would be lost when these bundles are created.
			MeasureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
			PeakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
			// This bundle takes no defaults. Polymorphism indices reach it only through
			// AnalyzePolymorphismIndices.
			ParseSequenceParameters = new ParseSequenceParameters();
			DetermineUseOfPeaksParameters = new DetermineUseOfPeaksParameters(defaultParameters);
			ComputeScaleAndDropOffParameters = new ComputeScaleAndDropOffParameters(defaultParameters);
			CompensateTheoreticalHistogramParameters = new CompensateTheoreticalHistogramParameters(defaultParameters);
			GTCalculateQualityParameters = new GTCalculateQualityParameters(defaultParameters);
			GenotypeCalculationParameters = new GenotypeCalculationParameters(defaultParameters);
			// This copies the flag's current value from the provider. Later changes on the
			// provider do not reach this object.
			PeakStatistics = defaultParameters.PeakStatistics;
		}

		#region IGTAnalysisMethodParameters Members

		/// <summary>
		/// Sets and gets all analysis step parameters for a parameter bundle pf type MeasureBaseLineParameters.
		/// All values are set upon default values.
		/// </summary>
		public MeasureBaseLineParameters MeasureBaseLineParameters { get; set; }

		/// <summary>
		/// Sets and gets all analysis step parameters for a parameter bundle pf type PeakCharacterisationParameters.
		/// All values are set upon default values.
		/// </summary>
		public PeakCharacterisationParameters PeakCharacterisationParameters { get; set; }

		/// <summary>
		/// Gets and sets a ParseSequenceParameters object that stores the parameters for the analysis step.
		/// </summary>
		public ParseSequenceParameters ParseSequenceParameters { get; set; }

		/// <summary>
		/// Gets and sets a DetermineUseOfPeaksParameters object that stores the parameters for the analysis step.
		/// Values are set to default values.
		/// </summary>
		public DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; set; }

		/// <summary>
		/// Sets and gets all analysis step parameters for a parameter bundle pf type CreateTheoreticalHistogramParameters.
		/// </summary>
		public CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; set; }

		/// <summary>
		/// Sets and gets all analysis step parameters for a parameter bundle pf type ComputeScaleAndDropOffParameters.
		/// All values are set upon default values.
		/// </summary>
		public ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; set; }

		/// <summary>
		/// Sets and gets all analysis step parameters for a parameter bundle pf type CompensateTheoreticalHistogramParameters.
		/// All values are set upon default values.
		/// </summary>
		public CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; set; }

		/// <summary>
		/// Gets and sets a GenotypeCalculationParameters object that stores the parameters for the analysis step.
		/// Values are set to default values.
		/// </summary>
		public GenotypeCalculationParameters GenotypeCalculationParameters { get; set; }

		/// <summary>
		/// Gets and sets a GTCalculateQualityParameters object that stores and interacts quality stringency values for the analysis step.
		/// Values are set to default values.
		/// </summary>
		public GTCalculateQualityParameters GTCalculateQualityParameters { get; set; }

		/// <summary>
		/// Activates or deactivates peak top to peak statistics calcuation.
		/// </summary>
		public bool PeakStatistics { get; set; }

		/// <summary>
		/// A name of a run
		/// </summary>
		public string RunName { get; set; }

		/// <summary>
		/// The number of a well that contains a sample
		/// </summary>
		public int WellNr { get; set; }

		#endregion
		#region ISetGTAnalysisMethodParameters Members

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type AnalyzePolymorphism through a bundle of type ParseqSequenceParameters.
		/// </summary>
		public int[] AnalyzePolymorphismIndices
		{
			// Write-only pass-through: the value goes straight into the current
			// ParseSequenceParameters bundle and is not kept here. If that bundle property has
			// been replaced, later writes land in the replacement; if it was set to null, this
			// setter throws a NullReferenceException. The same holds for every setter below and
			// its target bundle. The array reference itself is stored, so later changes to the
			// caller's array are seen by the bundle.
			set { ParseSequenceParameters.AnalyzePolymorphismIndexes = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CompensateTheoreticalHistogram through a bundle of type CompensateTheoreticalHistogramParameters
		/// </summary>
		public double APeakReductionFactor
		{
			// The value is stored on the bundle as APeakAdjustmentFactor. The property name
			// differs between this class and the bundle.
			set { CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type DetermineUseOfPeaks through a bundle of type DetermineUseOfPeaksParamerters.
		/// </summary>
		public bool[] UserDefinedQualityPeaks
		{
			// The user's peak selection replaces any quality-peak array the bundle held from
			// defaults. The array reference is stored, not a copy.
			set { DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type DetermineUseOfPeaks through a bundle of type DetermineUseOfPeaksParamerters.
		/// </summary>
		public bool[] UserDefinedScalePeaks
		{
			// This works like UserDefinedQualityPeaks but is kept in a separate array. Setting one
			// does not change the other.
			set { DetermineUseOfPeaksParameters.UserDefinedScalePeaks = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public bool SaveIgnoredWarnings
		{
			// This only forwards the flag. The quality step decides how saved ignored warnings are
			// used.
			set { GTCalculateQualityParameters.SaveIgnoredWarnings = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public bool IgnoreHighPreSequencingSignal
		{
			set { GTCalculateQualityParameters.IgnoreHighPreSequencingSignal = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public bool IgnoreInitialBaselineDrift
		{
			set { GTCalculateQualityParameters.IgnoreInitialBaselineDrift = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public bool IgnoreLowSignalToNoiseRatio
		{
			set { GTCalculateQualityParameters.IgnoreLowSignalToNoiseRatio = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public bool IgnorePossibleDispensationErrors
		{
			set { GTCalculateQualityParameters.IgnorePossibleDispensationErrors = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public bool IgnoreWidePeaks
		{
			set { GTCalculateQualityParameters.IgnoreWidePeaks = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public ValuePair<double, double> RluCutoffLimits
		{
			// Both cutoff limits are replaced together as one pair. No ordering or range check
			// between the two values is made here.
			set { GTCalculateQualityParameters.RluCutoffLimits = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type VariablePositionCalculateQuality through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public StringencyValue NormalizationDeviationStringencyLevel
		{
			// This stringency level is stored in the GT quality bundle, not in a separate bundle
			// for that step. Replacing GTCalculateQualityParameters therefore also drops this
			// level.
			set { GTCalculateQualityParameters.NormalizationDeviationStringencyLevel = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type GenotypeCalculation through a bundle of type GTCalculateQualityParameters.
		/// </summary>
		public StringencyValue GenotypeQualityStringencyLevel
		{
			// This also writes to the GT quality bundle. It shares that bundle's lifetime with the
			// ignore flags and the RLU cutoffs.
			set { GTCalculateQualityParameters.GenotypeQualityStringencyLevel = value; }
		}

		/// <summary>
		/// Sets all analysis step parameters relevant for step of type CompensateTheoreticalHistogram through a bundle of type CompensateTheoreticalHistogramParameters.
		/// </summary>
		public double[] NonSpecificSignalSubstraction
		{
			// The array reference is passed to the compensation bundle as is. The same bundle also
			// receives APeakReductionFactor, so both settings follow whichever
			// CompensateTheoreticalHistogramParameters object is current.
			set { CompensateTheoreticalHistogramParameters.NonspecificSignalSubtraction = value; }
		}

		#endregion
	}
}
