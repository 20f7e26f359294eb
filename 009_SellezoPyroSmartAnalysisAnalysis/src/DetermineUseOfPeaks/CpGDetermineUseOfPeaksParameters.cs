/*
 * Extends the peak-use parameters with the bisulfite control bases and positions that CpG analysis
 * needs, taken once from a default provider at construction. The four characters are read-only
 * afterwards; only the user-defined control flags can be replaced.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
	public class CpGDetermineUseOfPeaksParameters : DetermineUseOfPeaksParameters
	{
		/// <summary>
		/// Stays null until a caller assigns it. The setter keeps the given array itself, so later
		/// changes to that array show through here.
		/// </summary>
		private bool[] m_userDefinedBisulfiteControls;
		private char m_forwardBisulfiteControl;
		private char m_reverseBisulfiteControl;
		private char m_forwardBisulfiteControlPosition;
		private char m_reverseBisulfiteControlPosition;

		/// <summary>
		/// The same provider also feeds the base parameters, so one source supplies all the
		/// defaults.
		/// </summary>
		public CpGDetermineUseOfPeaksParameters( ICpGDetermineUseOfPeaksDefaultParameterProvider defaultParameters )
			: base( defaultParameters )
		{
			m_forwardBisulfiteControl = defaultParameters.ForwardBisulfiteControl;
			m_reverseBisulfiteControl = defaultParameters.ReverseBisulfiteControl;
			m_forwardBisulfiteControlPosition = defaultParameters.ForwardBisulfiteControlPosition;
			m_reverseBisulfiteControlPosition = defaultParameters.ReverseBisulfiteControlPosition;
		}

		public char ForwardBisulfiteControl
		{
			get { return m_forwardBisulfiteControl; }
		}

		public char ReverseBisulfiteControl
		{
			get { return m_reverseBisulfiteControl; }
		}

		public char ForwardBisulfiteControlPosition
		{
			get { return m_forwardBisulfiteControlPosition; }
		}

		public char ReverseBisulfiteControlPosition
		{
			get { return m_reverseBisulfiteControlPosition; }
		}

		public bool[] UserDefinedBisulfiteControls
		{
			get { return m_userDefinedBisulfiteControls; }
			set { m_userDefinedBisulfiteControls = value; }
		}
	}
}
