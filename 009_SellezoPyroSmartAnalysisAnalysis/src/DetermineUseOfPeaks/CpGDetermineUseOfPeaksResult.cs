/*
 * Carries the peak-use result for CpG analysis: the base scale, quality and window flags, plus two
 * bisulfite flag arrays.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
	public class CpGDetermineUseOfPeaksResult : DetermineUseOfPeaksResult
	{
		private bool[] m_bisulfiteTreatmentControls;
		private bool[] m_possibleBisulfiteControlPositions;

		/// <summary>
		/// Both arrays are stored as given, not copied, and can be replaced later through the
		/// setters.
		/// </summary>
		public CpGDetermineUseOfPeaksResult( bool[] scalePeaks, bool[] qualityPeaks, bool[] allPeaksWithinAndBetweenQWins, bool[] bisulfiteTreatmentControls, bool[] possibleBisulfiteControlPositions ) : base( scalePeaks, qualityPeaks, allPeaksWithinAndBetweenQWins )
		{
			m_bisulfiteTreatmentControls = bisulfiteTreatmentControls;
			m_possibleBisulfiteControlPositions = possibleBisulfiteControlPositions;
		}

		public bool[] BisulfiteTreatmentControls
		{
			get { return m_bisulfiteTreatmentControls; }
			set { m_bisulfiteTreatmentControls = value; }
		}

		public bool[] PossibleBisulfiteControlPositions
		{
			get { return m_possibleBisulfiteControlPositions; }
			set { m_possibleBisulfiteControlPositions = value; }
		}
	}
}
