/*
 * Holds the settings for the quality-calculation step and exposes them through three parameter and
 * limit interfaces. The constructor fills all twenty fields from a default-value provider, and
 * nothing else is read from that provider afterwards. Five numeric settings (integration interval,
 * stop moment, both noise factors and the height factor) have getters only, so they stay as the
 * provider gave them. All other limits and ignore flags have setters, so callers can override them
 * one at a time after construction.
 */
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.CalculateQuality
{
	/// <summary>
	/// Nothing here checks ranges or relations between fields, so whatever the provider or a setter
	/// supplies is what consumers read.
	/// </summary>
	public class CalculateQualityParameters : IAnalysisStepParameters, IPyrogramWarningLimits, IPyrogramAnalysisParameters
	{
		/// <summary>
		/// These first five fields are written only by the constructor, because their properties
		/// have no setter.
		/// </summary>
		private int integrationInterval;

		private int stopMoment;

		private double minNoiseFactorType1;

		private double minNoiseFactorType2;

		private double minHeightFactor;

		private double missingPeaksInCycleDetectionLimit;

		private double substratePeakSNLimit;

		/// <summary>
		/// The ValuePair fields are stored and returned as given; nothing here compares or orders
		/// their two components.
		/// </summary>
		private ValuePair<double, double> substratePeaksLimits;

		private ValuePair<double, double> meanPeakWidthLimits;

		private ValuePair<double, double> dispensationErrorLimits;

		private ValuePair<double, double> missingPeaksInCycleLimits;

		private ValuePair<double, double> overallBaselineDriftLimits;

		private ValuePair<double, double> templateNoiseDeviationLimits;

		/// <summary>
		/// Nothing in this class reads these flags to change any other value, so their effect lies
		/// with the code that consumes the parameters.
		/// </summary>
		private bool ignoreHighPreSequencingSignal;

		private bool saveIgnoredWarnings;

		private bool ignoreLowSignalToNoiseRatio;

		private bool ignoreInitialBaselineDrift;

		private bool ignorePossibleDispensationErrors;

		private bool ignoreWidePeaks;

		private ValuePair<double, double> rluCutoffLimits;

		/// <summary>
		/// Every field is copied from the provider once, here.
		/// </summary>
		public CalculateQualityParameters(ICalculateQualityDefaultParameterProvider defaultValues)
		{
			// A null provider fails on this first member access with a NullReferenceException,
			// before any field is set.
			this.integrationInterval = defaultValues.IntegrationInterval;
			this.minHeightFactor = defaultValues.MinHeightFactor;
			this.ignoreHighPreSequencingSignal = defaultValues.IgnoreHighPreSequencingSignal;
			this.ignoreInitialBaselineDrift = defaultValues.IgnoreInitialBaselineDrift;
			this.ignorePossibleDispensationErrors = defaultValues.IgnorePossibleDispensationErrors;
			this.ignoreWidePeaks = defaultValues.IgnoreWidePeaks;
			this.minNoiseFactorType1 = defaultValues.MinNoiseFactorType1;
			this.minNoiseFactorType2 = defaultValues.MinNoiseFactorType2;
			this.saveIgnoredWarnings = defaultValues.SaveIgnoredWarnings;
			this.dispensationErrorLimits = defaultValues.DispensationErrorLimits;
			this.meanPeakWidthLimits = defaultValues.MeanPeakWidthLimits;
			this.missingPeaksInCycleLimits = defaultValues.MissingPeaksInCycleLimits;
			this.missingPeaksInCycleDetectionLimit = defaultValues.MissingPeaksInCycleDetectionLimit;
			this.overallBaselineDriftLimits = defaultValues.OverallBaselineDriftLimits;
			this.rluCutoffLimits = defaultValues.RluCutoffLimits;
			this.ignoreLowSignalToNoiseRatio = defaultValues.IgnoreLowSignalToNoiseRatio;
			this.stopMoment = defaultValues.StopMoment;
			this.substratePeakSNLimit = defaultValues.SubstratePeakSNLimit;
			this.substratePeaksLimits = defaultValues.SubstratePeaksLimits;
			this.templateNoiseDeviationLimits = defaultValues.TemplateNoiseDeviationLimits;
		}

		/// <summary>
		/// The setters from here to MissingPeaksInCycleDetectionLimit replace the constructor
		/// default outright, and the last write wins.
		/// </summary>
		public ValuePair<double, double> TemplateNoiseDeviationLimits
		{
			get
			{
				return this.templateNoiseDeviationLimits;
			}
			set
			{
				this.templateNoiseDeviationLimits = value;
			}
		}

		public double SubstratePeakSNLimit
		{
			get
			{
				return this.substratePeakSNLimit;
			}
			set
			{
				this.substratePeakSNLimit = value;
			}
		}

		public ValuePair<double, double> SubstratePeaksLimits
		{
			get
			{
				return this.substratePeaksLimits;
			}
			set
			{
				this.substratePeaksLimits = value;
			}
		}

		public ValuePair<double, double> MeanPeakWidthLimits
		{
			get
			{
				return this.meanPeakWidthLimits;
			}
			set
			{
				this.meanPeakWidthLimits = value;
			}
		}

		public ValuePair<double, double> DispensationErrorLimits
		{
			get
			{
				return this.dispensationErrorLimits;
			}
			set
			{
				this.dispensationErrorLimits = value;
			}
		}

		public ValuePair<double, double> MissingPeaksInCycleLimits
		{
			get
			{
				return this.missingPeaksInCycleLimits;
			}
			set
			{
				this.missingPeaksInCycleLimits = value;
			}
		}

		public ValuePair<double, double> OverallBaselineDriftLimits
		{
			get
			{
				return this.overallBaselineDriftLimits;
			}
			set
			{
				this.overallBaselineDriftLimits = value;
			}
		}

		public double MissingPeaksInCycleDetectionLimit
		{
			get
			{
				return this.missingPeaksInCycleDetectionLimit;
			}
			set
			{
				this.missingPeaksInCycleDetectionLimit = value;
			}
		}

		/// <summary>
		/// Because this property has no setter, the provider's value is final for the life of the
		/// instance.
		/// </summary>
		public int IntegrationInterval
		{
			get
			{
				return this.integrationInterval;
			}
		}

		public int StopMoment
		{
			get
			{
				return this.stopMoment;
			}
		}

		public double MinNoiseFactorType1
		{
			get
			{
				return this.minNoiseFactorType1;
			}
		}

		public double MinNoiseFactorType2
		{
			get
			{
				return this.minNoiseFactorType2;
			}
		}

		public double MinHeightFactor
		{
			get
			{
				return this.minHeightFactor;
			}
		}

		/// <summary>
		/// The ignore flags and SaveIgnoredWarnings are independent booleans, and this class
		/// enforces no combination among them.
		/// </summary>
		public bool IgnoreHighPreSequencingSignal
		{
			get
			{
				return this.ignoreHighPreSequencingSignal;
			}
			set
			{
				this.ignoreHighPreSequencingSignal = value;
			}
		}

		public bool SaveIgnoredWarnings
		{
			get
			{
				return this.saveIgnoredWarnings;
			}
			set
			{
				this.saveIgnoredWarnings = value;
			}
		}

		public bool IgnoreLowSignalToNoiseRatio
		{
			get
			{
				return this.ignoreLowSignalToNoiseRatio;
			}
			set
			{
				this.ignoreLowSignalToNoiseRatio = value;
			}
		}

		public bool IgnoreInitialBaselineDrift
		{
			get
			{
				return this.ignoreInitialBaselineDrift;
			}
			set
			{
				this.ignoreInitialBaselineDrift = value;
			}
		}

		public bool IgnorePossibleDispensationErrors
		{
			get
			{
				return this.ignorePossibleDispensationErrors;
			}
			set
			{
				this.ignorePossibleDispensationErrors = value;
			}
		}

		public bool IgnoreWidePeaks
		{
			get
			{
				return this.ignoreWidePeaks;
			}
			set
			{
				this.ignoreWidePeaks = value;
			}
		}

		/// <summary>
		/// This pair has a setter like the other limit pairs, but it is declared after all the
		/// flags.
		/// </summary>
		public ValuePair<double, double> RluCutoffLimits
		{
			get
			{
				return this.rluCutoffLimits;
			}
			set
			{
				this.rluCutoffLimits = value;
			}
		}
	}
}
