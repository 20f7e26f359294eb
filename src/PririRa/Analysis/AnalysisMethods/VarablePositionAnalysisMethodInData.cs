/*
 * Pairs measured run data, which both constructors pass unchanged to the base class, with a
 * Sequence to analyze held in a plain read-write property.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisMethods
{
	public class VarablePositionAnalysisMethodInData : AnalysisInData, ITheoreticalDataProvider
	{
		Sequence m_SequenceToAnalyze;

		public VarablePositionAnalysisMethodInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, Sequence sequenceToAnalyze)
			: base(intensities, timeStamps, dispMoments, dispOrder)
		{
			SequenceToAnalyze = sequenceToAnalyze;
		}

		/// <summary>
		/// Differs from the other constructor only by forwarding a multi-shot dispensation order
		/// string to the base constructor.
		/// </summary>
		public VarablePositionAnalysisMethodInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, string multiShotDispensationOrder, Sequence sequenceToAnalyze)
			: base(intensities, timeStamps, dispMoments, dispOrder, multiShotDispensationOrder)
		{
			SequenceToAnalyze = sequenceToAnalyze;
		}

		public Sequence SequenceToAnalyze
		{
			get { return m_SequenceToAnalyze; }
			set { m_SequenceToAnalyze = value; }
		}
	}
}
