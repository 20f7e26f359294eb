using System;

namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// Used for holding analysis results for CpG motifs
	/// </summary>
	// =============================================================================
	[Serializable]
	public class CpG : SNP, ICloneable
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="sequence">The CpG sequence</param>
		public CpG(string sequence) : base(sequence)
		{
			// Repeated after the SNP constructor has already set it.
			m_analyze = true;
		}


		/// <summary>
		/// Analysis result
		/// </summary>
		public PolymorphismAnalysisResult AnalysisResult
		{
			get { return m_analysisResult; }
			set { m_analysisResult = value; }
		}


		/// <summary>
		/// Returns the direction of this CpG.
		/// G" is interpreted as being the nucleotide preceding a C
		/// </summary>
		public SequenceDirection GetDirection()
		{
			// G/A is checked first, so alleles that contain all four bases report Reverse.
			if (Alleles.Contains("G") && Alleles.Contains("A"))
				return SequenceDirection.Reverse;
			else if (Alleles.Contains("C") && Alleles.Contains("T"))
				return SequenceDirection.Forward;
			else
				return SequenceDirection.Unknown;
		}


		/// <summary>
		/// Clones an object
		/// </summary>
		public override object Clone()
		{
			// The result object is shared by reference, the same as SNP.Clone does.
			CpG cpgClone = new CpG(Representation);

			cpgClone.m_analysisResult = m_analysisResult;
			cpgClone.m_activeAlleleIdx = m_activeAlleleIdx;
			cpgClone.m_representationMode = m_representationMode;
			cpgClone.m_analyze = m_analyze;

			return cpgClone;
		}
	}
}
