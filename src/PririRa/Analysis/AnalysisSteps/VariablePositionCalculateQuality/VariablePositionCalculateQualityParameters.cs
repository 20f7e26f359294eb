/*
 * Adds variable-position quality limits on top of the base quality parameters, all copied once
 * from a default provider in the constructor. Two piecewise-linear lookups turn a peak
 * multiplicity into a lower or higher error tolerance by interpolating between points of a curve
 * given as (multiplicity, tolerance) pairs. A third method scales the normalization deviation
 * limits by one of three factors, picked by the stringency level each time it is called. Most
 * values have setters, so defaults can be overridden after construction. The two curves and the
 * factor list have only getters.
 */
using System.Collections.Generic;
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
	public class VariablePositionCalculateQualityParameters : CalculateQualityParameters
	{
		private int m_NrOfIncludedQualityPeaksAfterVariableRegion;

		private int m_MinimumNumberOfPeaksInWindow;

		private double m_NrOfSpfPercentageForOverallWarning;

		private double m_NrOfSpfForOverallWarning;

		private int m_maxPeakHeightForQualityPeaks;

		/// <summary>
		/// Each limits pair holds two doubles, Value1 and Value2. Apart from the normalization
		/// pair, this class only stores them and hands them out.
		/// </summary>
		private ValuePair<double, double> m_polymorphismSignalToNoiseLimits;

		private ValuePair<double, double> m_polymorphismSpfLimits;

		private ValuePair<double, double> m_surroundingSpfLimits;

		private ValuePair<double, double> m_surroundingScoreLimits;

		private ValuePair<double, double> m_nrOfReferencePeaksLimits;

		private ValuePair<double, double> m_referencePeakPatternLimits;

		private ValuePair<double, double> m_qNormLimits;

		private ValuePair<double, double> m_qDropOffLimits;

		private int m_inDelHomopolymerWarningLimit;

		private double m_surroundingScoreInDelFactor;

		private double m_surroundingSpfInDelFactor;

		/// <summary>
		/// The unscaled normalization pair. GetStringencyAdaptedNormalizationLimits reads it but
		/// never writes to it.
		/// </summary>
		private ValuePair<double, double> m_normalizationDeviationLimits;

		/// <summary>
		/// Points used by GetLowerPeakErrorTolerance, keyed by integer multiplicity. Keys must
		/// ascend for the bracket search to pick the right segment.
		/// </summary>
		private List<KeyValuePair<int, double>> m_lowerPeakErrorToleranceCurves;

		private List<KeyValuePair<int, double>> m_higherPeakErrorToleranceCurves;

		/// <summary>
		/// Selects which of the three normalization factors applies: stringent, lenient, or any
		/// other level.
		/// </summary>
		private StringencyValue m_NormalizationDeviationStringencyLevel;

		/// <summary>
		/// Scaling only takes place when this list holds exactly three factors.
		/// </summary>
		private List<double> m_NormalizationStringencyFactors;

		/// <summary>
		/// Every field is copied from the provider once, here.
		/// </summary>
		public VariablePositionCalculateQualityParameters(IVariablePositionCalculateQualityDefaultParameterProvider defaultValues) : base(defaultValues)
		{
			// The provider is dereferenced here without a null check, so it must not be null.
			m_NrOfIncludedQualityPeaksAfterVariableRegion = defaultValues.NrOfIncludedQualityPeaksAfterVariableRegion;
			m_MinimumNumberOfPeaksInWindow = defaultValues.MinimumNumberOfPeaksInWindow;
			m_NrOfSpfPercentageForOverallWarning = defaultValues.NumberOfSpfPercentageForOverallWarning;
			m_NrOfSpfForOverallWarning = defaultValues.NumberOfSpfForOverallWarning;
			m_maxPeakHeightForQualityPeaks = defaultValues.MaxPeakHeightForQualityPeaks;
			m_polymorphismSignalToNoiseLimits = defaultValues.PolymorphismSignalToNoiseLimits;
			m_polymorphismSpfLimits = defaultValues.PolymorphismSpfLimits;
			m_surroundingSpfLimits = defaultValues.SurroundingSpfLimits;
			m_surroundingScoreLimits = defaultValues.SurroundingScoreLimits;
			m_nrOfReferencePeaksLimits = defaultValues.NrOfReferencePeaksLimits;
			m_referencePeakPatternLimits = defaultValues.ReferencePeakPatternLimits;
			m_qNormLimits = defaultValues.QNormLimits;
			m_qDropOffLimits = defaultValues.QDropOffLimits;
			m_inDelHomopolymerWarningLimit = defaultValues.InDelHomopolymerWarningLimit;
			m_surroundingScoreInDelFactor = defaultValues.SurroundingScoreInDelFactor;
			m_surroundingSpfInDelFactor = defaultValues.SurroundingSpfInDelFactor;
			m_normalizationDeviationLimits = defaultValues.NormalizationDeviationLimits;
			m_lowerPeakErrorToleranceCurves = defaultValues.LowerPeakErrorToleranceCurves;
			m_higherPeakErrorToleranceCurves = defaultValues.HigherPeakErrorToleranceCurves;
			m_NormalizationDeviationStringencyLevel = defaultValues.NormalizationDeviationStringencyLevel;
			m_NormalizationStringencyFactors = defaultValues.NormalizationStringencyFactors;
			// APeakReductionFactor is an auto-property, so it is filled through its setter rather
			// than a backing field.
			APeakReductionFactor = defaultValues.APeakReductionFactor;
		}

		/// <summary>
		/// Scans consecutive curve points and, for the first pair whose keys bracket the
		/// multiplicity, interpolates linearly. Example: with points (1, 0.2) and (3, 0.6), a
		/// multiplicity of 2 gives 0.2 + (2 - 1) / (3 - 1) * 0.4 = 0.4. The key difference is an
		/// int, but the numerator is a double, so no integer division occurs.
		/// </summary>
		public double GetLowerPeakErrorTolerance(double multiplicity)
		{
			for (var i = 0; i < LowerPeakErrorToleranceCurves.Count - 1; i++)
			{
				if (multiplicity >= LowerPeakErrorToleranceCurves[i].Key && multiplicity <= LowerPeakErrorToleranceCurves[i + 1].Key)
				{
					return LowerPeakErrorToleranceCurves[i].Value + (multiplicity - LowerPeakErrorToleranceCurves[i].Key) / (LowerPeakErrorToleranceCurves[i + 1].Key - LowerPeakErrorToleranceCurves[i].Key) * (LowerPeakErrorToleranceCurves[i + 1].Value - LowerPeakErrorToleranceCurves[i].Value);
				}
			}
			// Reached when no segment brackets the multiplicity, that is, below the first key,
			// above the last, or with a single point. The tolerance then scales in proportion to
			// the last point: with last point (5, 1.0), a multiplicity of 8 gives 8 * 1.0 / 5 =
			// 1.6. An empty curve makes this index -1 and throws.
			return multiplicity * LowerPeakErrorToleranceCurves[LowerPeakErrorToleranceCurves.Count - 1].Value / LowerPeakErrorToleranceCurves[LowerPeakErrorToleranceCurves.Count - 1].Key;
		}

		/// <summary>
		/// Same interpolation and proportional fallback as GetLowerPeakErrorTolerance, applied to
		/// the higher-tolerance curve, with the same need for ascending keys and at least one
		/// point.
		/// </summary>
		public double GetHigherPeakErrorTolerance(double multiplicity)
		{
			for (var i = 0; i < HigherPeakErrorToleranceCurves.Count - 1; i++)
			{
				if (multiplicity >= HigherPeakErrorToleranceCurves[i].Key && multiplicity <= HigherPeakErrorToleranceCurves[i + 1].Key)
				{
					return HigherPeakErrorToleranceCurves[i].Value + (multiplicity - HigherPeakErrorToleranceCurves[i].Key) / (HigherPeakErrorToleranceCurves[i + 1].Key - HigherPeakErrorToleranceCurves[i].Key) * (HigherPeakErrorToleranceCurves[i + 1].Value - HigherPeakErrorToleranceCurves[i].Value);
				}
			}
			return multiplicity * HigherPeakErrorToleranceCurves[HigherPeakErrorToleranceCurves.Count - 1].Value / HigherPeakErrorToleranceCurves[HigherPeakErrorToleranceCurves.Count - 1].Key;
		}

		public ValuePair<double, double> GetStringencyAdaptedNormalizationLimits()
		{
			// A new pair is built so that the scaling below never changes the stored limits
			// between calls.
			var limits = new ValuePair<double, double>(m_normalizationDeviationLimits.Value1, m_normalizationDeviationLimits.Value2);

			// Without exactly three factors, the unscaled copy is returned. Example: limits (0.8,
			// 1.2) with factors [0.5, 1, 2] at Lenient give (1.6, 2.4).
			if (m_NormalizationStringencyFactors != null && m_NormalizationStringencyFactors.Count == 3)
			{
				switch (m_NormalizationDeviationStringencyLevel)
				{
					case StringencyValue.Stringent:
						limits.Value1 = m_normalizationDeviationLimits.Value1 * m_NormalizationStringencyFactors[0];
						limits.Value2 = m_normalizationDeviationLimits.Value2 * m_NormalizationStringencyFactors[0];
						break;
					case StringencyValue.Lenient:
						limits.Value1 = m_normalizationDeviationLimits.Value1 * m_NormalizationStringencyFactors[2];
						limits.Value2 = m_normalizationDeviationLimits.Value2 * m_NormalizationStringencyFactors[2];
						break;
					// Covers every level other than Stringent and Lenient, so any other value uses
					// the middle factor.
					default:
						limits.Value1 = m_normalizationDeviationLimits.Value1 * m_NormalizationStringencyFactors[1];
						limits.Value2 = m_normalizationDeviationLimits.Value2 * m_NormalizationStringencyFactors[1];
						break;
				}
			}
			return limits;
		}

        #region Properties

        public ValuePair<double, double> PolymorphismSignalToNoiseLimits
        {
            get
            {
                return m_polymorphismSignalToNoiseLimits;
			}
            set
            {
                m_polymorphismSignalToNoiseLimits = value;
            }
        }

		public ValuePair<double, double> PolymorphismSpfLimits
		{
			get
			{
				return m_polymorphismSpfLimits;
			}
			set
			{
				m_polymorphismSpfLimits = value;
			}
		}

		/// <summary>
		/// Replacing these limits changes the next result of
		/// GetStringencyAdaptedNormalizationLimits, since the scaling is recomputed on each call.
		/// </summary>
		public ValuePair<double, double> NormalizationDeviationLimits
		{
			get
			{
				return m_normalizationDeviationLimits;
			}
			set
			{
				m_normalizationDeviationLimits = value;
			}
		}

		public double SurroundingSpfInDelFactor
		{
			get
			{
				return m_surroundingSpfInDelFactor;
			}
			set
			{
				m_surroundingSpfInDelFactor = value;
			}
		}

		public ValuePair<double, double> SurroundingSpfLimits
		{
			get
			{
				return m_surroundingSpfLimits;
			}
			set
			{
				m_surroundingSpfLimits = value;
			}
		}

		public double SurroundingScoreInDelFactor
		{
			get
			{
				return m_surroundingScoreInDelFactor;
			}
			set
			{
				m_surroundingScoreInDelFactor = value;
			}
		}

		public ValuePair<double, double> SurroundingScoreLimits
		{
			get
			{
				return m_surroundingScoreLimits;
			}
			set
			{
				m_surroundingScoreLimits = value;
			}
		}

		public int NrOfIncludedQualityPeaksAfterVariableRegion
		{
			get
			{
				return m_NrOfIncludedQualityPeaksAfterVariableRegion;
			}
			set
			{
				m_NrOfIncludedQualityPeaksAfterVariableRegion = value;
			}
		}

		public int MinimumNumberOfPeaksInWindow
		{
			get
			{
				return m_MinimumNumberOfPeaksInWindow;
			}
			set
			{
				m_MinimumNumberOfPeaksInWindow = value;
			}
		}

		public int MaxPeakHeightForQualityPeaks
		{
			get
			{
				return m_maxPeakHeightForQualityPeaks;
			}
			set
			{
				m_maxPeakHeightForQualityPeaks = value;
			}
		}

		public ValuePair<double, double> NrOfReferencePeaksLimits
		{
			get
			{
				return m_nrOfReferencePeaksLimits;
			}
			set
			{
				m_nrOfReferencePeaksLimits = value;
			}
		}

		public ValuePair<double, double> ReferencePeakPatternLimits
		{
			get
			{
				return m_referencePeakPatternLimits;
			}
			set
			{
				m_referencePeakPatternLimits = value;
			}
		}

		public ValuePair<double, double> QNormLimits
		{
			get
			{
				return m_qNormLimits;
			}
			set
			{
				m_qNormLimits = value;
			}
		}

		public ValuePair<double, double> QDropOffLimits
		{
			get
			{
				return m_qDropOffLimits;
			}
			set
			{
				m_qDropOffLimits = value;
			}
		}

		public int InDelHomopolymerWarningLimit
		{
			get
			{
				return m_inDelHomopolymerWarningLimit;
			}
			set
			{
				m_inDelHomopolymerWarningLimit = value;
			}
		}

		public double NumberOfSpfPercentageForOverallWarning
		{
			get
			{
				return m_NrOfSpfPercentageForOverallWarning;
			}
			set
			{
				m_NrOfSpfPercentageForOverallWarning = value;
			}
		}

		public double NumberOfSpfForOverallWarning
		{
			get
			{
				return m_NrOfSpfForOverallWarning;
			}
			set
			{
				m_NrOfSpfForOverallWarning = value;
			}
		}

		/// <summary>
		/// The reference cannot be swapped, but edits to the returned list's contents change later
		/// results of GetLowerPeakErrorTolerance.
		/// </summary>
		public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
		{
			get
			{
				return m_lowerPeakErrorToleranceCurves;
			}
		}

		/// <summary>
		/// Edits to the returned list's contents change later results of
		/// GetHigherPeakErrorTolerance.
		/// </summary>
		public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
		{
			get
			{
				return m_higherPeakErrorToleranceCurves;
			}
		}

		/// <summary>
		/// Its only assignment in this class comes from the provider in the constructor.
		/// </summary>
		public double APeakReductionFactor { get; set; }

		/// <summary>
		/// Editing the returned list so that it no longer holds three entries turns the
		/// normalization scaling off.
		/// </summary>
		public List<double> NormalizationStringencyFactors
		{
			get
			{
				return m_NormalizationStringencyFactors;
			}
		}

		/// <summary>
		/// Changing the level takes effect on the next call to
		/// GetStringencyAdaptedNormalizationLimits, because no scaled result is stored.
		/// </summary>
		public StringencyValue NormalizationDeviationStringencyLevel
		{
			get
			{
				return m_NormalizationDeviationStringencyLevel;
			}
			set
			{
				m_NormalizationDeviationStringencyLevel = value;
			}
		}

        #endregion
    }
}
