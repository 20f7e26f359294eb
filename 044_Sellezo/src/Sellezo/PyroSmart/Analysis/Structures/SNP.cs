using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

using System.Collections.Specialized;

using Sellezo.PyroSmart.Exceptions;

using Sellezo.PyroSmart.Analysis.Properties;

using Sellezo.PyroSmart.Utils;


namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// Represents a single nucleotide polymorphism
	/// </summary>
	// ==========================================================================================
	[Serializable]
	public class SNP : Polymorphism, ICloneable
	{
		// Use a static dictionary as a cache for the SNPs
		private static SortedDictionary<string, SNPCacheItem> _snpCache;

		// Structure to store calculated SNP allele collections and slashed notation / IUPAC notation in _snpCache
		private struct SNPCacheItem
		{
			public string slashNotation, iupacNotation;
			public StringCollection stringCollection;
		}


		/// <summary>
		/// Constructor
		/// </summary>
		public SNP(string sequence) : base(sequence)
		{
			// Set before parsing so the constructor leaves the SNP marked for analysis regardless
			// of what the base constructor chose.
			m_analyze = true;
			// Parse the sequence
			m_alleles = ParseSequence(sequence);
			// Runs after m_alleles is assigned, since choosing the active allele needs the parsed
			// allele list.
			SetActiveAllele();
		}

		/// <summary>
		/// String representation of polymorphism
		/// </summary>
		/// <returns></returns>
		override public string ToString()
		{
			if (m_representationMode == PolymorphismRepresentationMode.Generic)
				return base.ToString();
			else
				return Alleles[ActiveAlleleIdx].ToString();
		}


		/// <summary>
		/// Factory method for creating SNP objects
		/// </summary>
		public static SNP CreateSNP(string sequence)
		{
			// A sequence qualifies only with exactly one IUPAC match and no slashed match, or
			// exactly one slashed match and no IUPAC match; "A/G" gives one slashed hit, while two
			// separate polymorphisms give two hits and are rejected.
			int iupacHits = new Regex(IupacRegEx).Matches(sequence).Count;
			int slashedHits = new Regex(SlashedRegEx).Matches(sequence).Count;

			// Any parse failure inside the constructor is rethrown as the same CouldNotCreateSnp
			// error, so callers see one exception type.
			try
			{
				if ((iupacHits == 1 && slashedHits == 0) || (iupacHits == 0 && slashedHits == 1))
					return new SNP(sequence);
				else
					throw new SequenceException(ExceptionMessages.CouldNotCreateSnp);
			}
			catch
			{
				throw new SequenceException(ExceptionMessages.CouldNotCreateSnp);
			}
		}


		/// <summary>
		/// Checks if an SNP is part of a CpG motif. To be a CpG-SNP the C-T/G-A polymorphism
		/// must be followed by a G
		/// </summary>
		/// <returns></returns>
		public bool IsCpG()
		{
			if (Next != null && Next.Length > 0 && Next is ConservedSequence && 
				Alleles.Contains("T") && Alleles.Contains("C") && Next[0] == 'G')
				return true;
			else if(Previous != null && Previous.Length > 0 && Previous is ConservedSequence &&
				Alleles.Contains("A") && Alleles.Contains("G") && Previous[Previous.Length - 1] == 'C')
				return true;
			else
				return false;
		}


		/// <summary>
		/// Parses the SNP sequence and returns a collection of alleles
		/// </summary>
		private StringCollection ParseSequence(string seq)
		{
			// Max 3 characters in sequence (not including slashes) for SNP strings to be cached
			const int MaxLenSNPCacheLimit = 3;

			// The cache is created lazily and shared by all instances, with no locking around it.
			if (_snpCache == null)
				_snpCache = new SortedDictionary<string, SNPCacheItem>();

			string snpString = string.Empty;

			// If the SNP representation (seq) is short ( = faster to calculate SNPs sequences and less use of memory, 
			// then one should use the snpCache) use stored allele collection and slashed / IUPAC notations  if they are already calculated, 
			// otherwise calculate allele collection and store it and the notations in SNPCache
			if (seq.Length <= MaxLenSNPCacheLimit && _snpCache.ContainsKey(seq))
			{
				// A cache hit must still restore both notations on this instance, because only the
				// allele list is returned.
				SNPCacheItem item = _snpCache[seq];
				m_iupacRepresentation = item.iupacNotation;
				m_slashedRepresentation = item.slashNotation;
				return item.stringCollection;
			}

			// Get the slashed representation of the SNP
			snpString = GetSNPAlleles(seq);

			// Create an IUPAC representation of the SNP
			m_iupacRepresentation = IUPACCodes.ToIUPAC(snpString).ToString();

			// Create a slashed representation of the SNP
			m_slashedRepresentation = snpString;

			// Save calculated allele collection and the notations in SNPCache if sequence length is short
			if (seq.Length <= MaxLenSNPCacheLimit)
			{
				SNPCacheItem item = new SNPCacheItem();
				item.slashNotation = m_slashedRepresentation;
				item.iupacNotation = m_iupacRepresentation;
				item.stringCollection = new StringCollection();
				// Allele lists are built from the normalised slashed string, so "G/A" is stored as
				// "A" and "G".
				item.stringCollection.AddRange(snpString.Split('/'));
				_snpCache.Add(seq, item);
				// The cached StringCollection is returned itself, so every SNP built from the same
				// short string shares one allele list.
				return item.stringCollection;
			}
			
			// It was faster to calculate sequence so create an allele collection and return it
			StringCollection res = new StringCollection();
			res.AddRange(snpString.Split('/'));
			return res;
		}


		/// <summary>
		/// Returns a slashed representation of a SNP
		/// </summary>
		public static string GetSNPAlleles(string seq)
		{
			string res = string.Empty;

			int pos = 0;

			try
			{
				string selected = string.Empty;
				foreach (char character in seq)
				{
					// Ambiguity codes expand to their slashed alleles, and any base that is
					// already present makes the sequence invalid.
					if (IUPACodes.IndexOf(character) != -1 && character != '/')
					{
						// Convert IUPAC code to slashed representation and check for duplicate alleles
						string slashed = IUPACCodes.ToSlashed(character);
						StringCollection allele = new StringCollection();
						allele.AddRange(slashed.Split('/'));
						foreach (string str in allele)
						{
							if (res.IndexOf(str) > -1)
								throw new InvalidSequenceException(new SequenceError(ExceptionMessages.RepeatedPolyInSequence + " " + character + " = " + slashed, new SequenceArea(pos, 1)));
						}
						selected = slashed;
						res += selected;
					}
					else if (SubSequence.NucleotideCodes.IndexOf(character) != -1 || character == '/')
					{
						// A plain base already in the result is rejected as a duplicate, so "A/A"
						// and "R/A" both fail.
						if ((character != '/') && res.IndexOf(character) > -1)
							throw new InvalidSequenceException(new SequenceError(ExceptionMessages.RepeatedPolyInSequence + " " + character, new SequenceArea(pos, 1)));
						// Throws when the first slash in the result sits at the position just
						// before the current character.
						if ((character == '/') && res.IndexOf(character) == pos - 1)
							throw new InvalidSequenceException(ExceptionMessages.RepeatedSlashInSequence);
						
						res += character;
					}
					else
						throw new InvalidSequenceException(new SequenceError(ExceptionMessages.CouldNotCreateSnp + " (" + seq + ")", new SequenceArea(pos, 1)));

					pos++;
				}
				
				// Split(...).GetUpperBound(0) equals the number of occurrences, so these are
				// counts for each base.
				int A = res.Split('A').GetUpperBound(0);
				int C = res.Split('C').GetUpperBound(0);
				int G = res.Split('G').GetUpperBound(0);
				int T = res.Split('T').GetUpperBound(0);
				res = "";
				// The output is rebuilt in fixed A, C, G, T order, so "T/C" and "Y" both become
				// "C/T".
				if (A > 0) res = "A";
				if (C > 0) res += (res.Length > 0 ? "/" : "") + "C";
				if (G > 0) res += (res.Length > 0 ? "/" : "") + "G";
				if (T > 0) res += (res.Length > 0 ? "/" : "") + "T";
			}
			catch
			{
				throw new InvalidSequenceException(new SequenceError(ExceptionMessages.CouldNotCreateSnp + " (" + seq + ")", new SequenceArea(pos, 1)));
			}

			return res;
		}


		/// <summary>
		///  Returns the character at index idx
		/// </summary>
		public override char this[int idx]
		{
			get 
			{
				// In Generic mode the index is into the whole text; otherwise only the first
				// character of the active allele is returned, whatever idx is.
				if (m_representationMode == PolymorphismRepresentationMode.Generic)
					return ToString()[idx];
				else
					return Alleles[ActiveAlleleIdx][0];
			}
		}


		/// <summary>
		///  Returns the length in characters of this SNP
		/// </summary>
		public override int Length
		{
			get 
			{
				if (m_representationMode == PolymorphismRepresentationMode.Generic)
					return base.ToString().Length;
				else
					return Alleles[m_activeAlleleIdx].ToString().Length;
			}
		}


		/// <summary>
		/// The reg ex for IUPAC codes
		/// </summary>
		public static string IupacRegEx
		{
			// A match needs a code that has no slash on either side, so "A/G" is not counted as
			// IUPAC hits.
			get { return @"([^/]|^)(?<iupacSNP>["+ Utils.IUPACCodes.IupacCodes + "])([^/]|$)"; }
		}

		
		/// <summary>
		/// The reg ex for slashed codes
		/// </summary>
		public static string SlashedRegEx
		{
			// This needs at least two bases joined by slashes, with no slash just outside them.
			get { return @"([^/]|^)(?<slashedSNP>([" + Utils.IUPACCodes.NucleotideCodes + @"]/){1,}[" + Utils.IUPACCodes.NucleotideCodes + "])([^/]|$)"; }
		}
		

		/// <summary>
		/// A reg ex for recognizing a SNP sequence string
		/// </summary>
		public static string RegEx
		{
			get { return @"(?<SNP>[" + Utils.IUPACCodes.IupacCodes + "])|(?<SNP>([" + Utils.IUPACCodes.NucleotideCodes + @"]/){1,}[" + Utils.IUPACCodes.NucleotideCodes + "])"; }
		}


		/// <summary>
		/// The string of valid codes
		/// </summary>
		public static string IUPACodes
		{
			get { return Sellezo.PyroSmart.Utils.IUPACCodes.IupacCodes; }
		}


		/// <summary>
		/// Allowed codes in this Polymorphism type
		/// </summary>
		public static string AllowedCodes
		{
			get { return Sellezo.PyroSmart.Utils.IUPACCodes.IupacCodes + "/"; }
		}


		/// <summary>
		/// Clones this SNP
		/// </summary>
		public override object Clone()
		{
			// The copy is re-parsed from Representation, so it gets its allele list from the cache
			// or from a fresh parse rather than from this instance.
			SNP newSNP = new SNP(Representation);
			// The analysis result is shared by reference and is not cloned.
			newSNP.m_analysisResult = m_analysisResult;
			newSNP.m_activeAlleleIdx = m_activeAlleleIdx;
			newSNP.m_representationMode = m_representationMode;
			newSNP.m_analyze = m_analyze;
			return newSNP;
		}
	}
}
