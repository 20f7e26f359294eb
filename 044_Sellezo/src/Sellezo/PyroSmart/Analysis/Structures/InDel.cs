using System;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// Summary description for InDel.
	/// </summary>
	[Serializable]
	public class InDel : Polymorphism, ICloneable 
	{
		#region Constructor

		/// <summary>
		/// Parsing sets the alleles before SetActiveAllele runs, so that call sees the parsed list.
		/// </summary>
		public InDel(string sequence):base(sequence)
		{
			m_analyze = true;
			m_alleles = ParseSequence(sequence);
			SetActiveAllele();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// The string representation of this InDel.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if (m_representationMode == RepresentationModeType.MixedBase)
				return base.ToString();
			return Alleles[ActiveAlleleIdx].ToString();
		}

		/// <summary>
		/// Checks if this Indel is a homopolymer.
		/// </summary>
		/// <returns>true if it is homopolymer, false otherwise.</returns>
		public bool IsHomopolymer()
		{
			bool isHomopolymer = false;
			if (Alleles.Count == 2)
			{
				// Takes the first allele when it is non-empty, else the second; one base never
				// counts as a homopolymer.
				string homoPeaks = Alleles[0].Length > 0 ? Alleles[0] : Alleles[1];

				if (homoPeaks.Length > 1)
				{
					isHomopolymer = true;
					char first = homoPeaks[0];
					foreach (char peak in homoPeaks)
						if (peak != first)
						{
							isHomopolymer = false;
							break;
						}
				}
			}
			return isHomopolymer;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Calculates the two different alleles of this InDel.
		/// </summary>
		/// <param name="seq">String to be parsed</param>
		/// <seealso cref="RegEx"/>
		/// <returns>String collection containing the two alleles.</returns>
		StringCollection ParseSequence(string seq)
		{
			// Every allele list starts with an empty allele at index 0, the deletion side.
			Regex r = new Regex(RegEx);
			MatchCollection mc = r.Matches(seq);

			StringCollection alleles = new StringCollection();
			alleles.Add(string.Empty);

			Regex snpRegEx = new Regex(SNP.RegEx);
			foreach (System.Text.RegularExpressions.Match m in mc)
			{
				// Only bracket matches whose insert group captured exactly once add an allele.
				if (m.Groups["insert"].Captures.Count == 1)
				{
					string insert = m.Groups["insert"].Captures[0].ToString();
					MatchCollection csnpMatch = snpRegEx.Matches(insert);
					// A slashed insert such as A/G is treated as a candidate SNP: it sets the
					// IUPAC and slashed forms and adds each slash-separated base as its own
					// allele.
					if (csnpMatch.Count > 0)
					{		 
						// This means that the represented is a candidate SNP	  
						string slashedInsert = SNP.GetSNPAlleles(insert);
						m_iupacRepresentation = '[' + IUPACCodes.ToIUPAC(slashedInsert).ToString() + ']';
						m_slashedRepresentation = '[' + slashedInsert + ']';

						alleles.AddRange(slashedInsert.Split('/'));
					}
					else
						alleles.Add(insert);
				}
			}
			return alleles;
		}

		#endregion

		#region Properties

		/// <summary>
		/// In MixedBase mode indexes the base representation; otherwise indexes the active allele.
		/// </summary>
		public override char this[int idx]
		{
			get 
			{
				if (m_representationMode == RepresentationModeType.MixedBase)
					return ToString()[idx];
				return Alleles[ActiveAlleleIdx][idx];
			}
		}

		public override int Length
		{
			get
			{
				if (m_representationMode == RepresentationModeType.MixedBase)
					return base.ToString().Length;
				return Alleles[m_activeAlleleIdx].ToString().Length;
			}
		}

		public static string RegEx
		{
			// Matches one bracket group: a run of nucleotides (which may be empty), one IUPAC
			// code, or nucleotides joined by slashes, each captured as "insert".
			get{ return @"(?<inDel>" +						// BEGIN InDel
													@"(([[])" +										// BEGIN inner	'[' and((A]) -> InDel
														"(" +									// BEGIN primer inner '((A])'
														   "(?<insert>[" + IUPACCodes.NucleotideCodes + "]*)" +	 // Insert sequence
							                               "|(?<insert>[" + IUPACCodes.IupacCodes + "])" +
														   @"|(?<insert>([" + IUPACCodes.NucleotideCodes + @"]/){1,}[" + IUPACCodes.NucleotideCodes + "])" +  //csnp

														")([]])))"; // END
			}
		}
		#endregion

		#region ICloneable Members

		public override object Clone()
		{
			// Reparses Representation to rebuild alleles, then copies the state parsing does not
			// set.
			InDel cln = new InDel(Representation);
			cln.m_analysisResult = m_analysisResult;
			cln.m_activeAlleleIdx = m_activeAlleleIdx;
			cln.m_representationMode = m_representationMode;
			cln.m_analyze = m_analyze;
			return cln;
		}

		#endregion
	}
}
