/*
 * Bundles the inputs for the variable-position quality calculation on top of
 * CalculateQualityInData. It adds the analyzed theoretical histogram, the regression quality and
 * marginal drop-off from the scale and drop-off step, and the peak-use flags from the
 * determine-use-of-peaks step. ReferencePeaks and ConstantPeaks are recomputed from these fields
 * on every read, so changing ScalePeaks, QualityPeaks or the histogram changes what they return.
 */
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
	public class VariablePositionCalculateQualityInData : CalculateQualityInData
	{
		#region Member Variables
		private TheoreticalHistogram m_theoreticalHistogram = null;
		private bool[] m_qualityPeaks = null;
		private bool[] m_scalePeaks = null;
		private bool[] m_allPassed;
		private double m_qualityOfRegression;
		private double m_marginalDropOffDecrease;

		/// <summary>
		/// Takes the quality inputs plus the analyzed histogram, the regression results and the
		/// peak use; the template scale factor is the normalization amplitude.
		/// </summary>
		public VariablePositionCalculateQualityInData(IRunDataProvider analysisInData, TheoreticalHistogram analyzedTheoreticalHistogram,
			IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties,
			ComputeScaleAndDropOffResult computeScaleAndDropOffResult, DetermineUseOfPeaksResult determineUseOfPeaksResult)
			: base(analysisInData, filteredPyrogram, peakProperties, computeScaleAndDropOffResult.TemplateScaleFactor)
		{
			m_theoreticalHistogram = analyzedTheoreticalHistogram;
			m_qualityOfRegression = computeScaleAndDropOffResult.QualityOfRegression;
			m_marginalDropOffDecrease = computeScaleAndDropOffResult.MarginalDropOffDecrease;
			m_scalePeaks = determineUseOfPeaksResult.ScalePeaks;
			m_qualityPeaks = determineUseOfPeaksResult.QualityPeaks;
			m_allPassed = determineUseOfPeaksResult.AllPeaksWithinAndBetweenQWins;
		}
		#endregion

		#region Properties
		public TheoreticalHistogram AnalyzedTheoreticalHistogram
		{
			get { return m_theoreticalHistogram; }
			set { m_theoreticalHistogram = value; }
		} // AnalyzedTheoreticalHistogram

		/// <summary>
		/// Marks a dispensation when it is either a quality peak or a scale peak; for example,
		/// quality [T,F,F] and scale [F,F,T] give [T,F,T]. It returns null when either array is
		/// missing or their lengths differ, and builds a new array on each read.
		/// </summary>
		public bool[] ReferencePeaks
		{
			get
			{
				if (m_qualityPeaks == null || m_scalePeaks == null)
					return null;
				if (m_qualityPeaks.Length != m_scalePeaks.Length)
					return null;

				bool[] referencePeaks =  new bool[m_qualityPeaks.Length];
				for (int i = 0; i < m_qualityPeaks.Length; ++i)
				{
					referencePeaks[i] = m_qualityPeaks[i] || m_scalePeaks[i];
				} // foreach disp

				return referencePeaks;
			} // get
		} // ReferencePeaks

		/// <summary>
		/// Flags dispensations that are constant peaks with a positive ideal intensity and are not
		/// already reference peaks. This is the same counting rule as NrOfConstantPeaksConstraint,
		/// minus the peaks used for scale or quality. It returns null when the reference peaks or
		/// histogram are missing or their lengths differ.
		/// </summary>
		public bool[] ConstantPeaks
		{
			get
			{
				bool[] refPeaks = ReferencePeaks;
				// A null histogram gives length 0 here, and the check below then returns null.
				int nLength = AnalyzedTheoreticalHistogram == null ? 0 : AnalyzedTheoreticalHistogram.Length;
				if (refPeaks == null || AnalyzedTheoreticalHistogram == null || refPeaks.Length != nLength)
					return null;

				bool[] constantPeaks = new bool[nLength];
				for (int i = 0; i < nLength; ++i)
				{
					SequenceDispensation disp = AnalyzedTheoreticalHistogram[i];
					if (disp.IsConstantPeak() && disp.GetIdealIntensity() > 0 && !refPeaks[i])
						constantPeaks[i] = true;
				} // foreach disp

				return constantPeaks;
			}
		} // ConstantPeaks

		public bool[] ScalePeaks
		{
			get { return m_scalePeaks; }
			set { m_scalePeaks = value; }
		} // ScalePeaks

		public bool[] QualityPeaks
		{
			get { return m_qualityPeaks; }
			set { m_qualityPeaks = value; }
		} // QualityPeaks

		public double QualityOfRegression
		{
			get { return m_qualityOfRegression; }
			set { m_qualityOfRegression = value; }
		} // QualityOfRegression

		public double MarginalDropOffDecrease
		{
			get { return m_marginalDropOffDecrease; }
			set { m_marginalDropOffDecrease = value; }
		} // MarginalDropOffDecrease

		public bool[] AllPeaksWithinAndBetweenQWins
		{
			get { return m_allPassed; }
			set { m_allPassed = value; }
		} // AllPeaksWithinAndBetweenQWins
		#endregion
	} // class VariablePositionCalculateQualityInData
} // namespace PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality
