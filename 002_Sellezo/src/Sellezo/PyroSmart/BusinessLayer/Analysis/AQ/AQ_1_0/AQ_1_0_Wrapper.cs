namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;

	using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.Properties;
	using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Exceptions;
	using Sellezo.PyroSmart.Utils;
	using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
	using Sellezo.PyroSmart.Interfaces.Analysis.AQ;

	using DAL_AQ1_0 = Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

	/// <summary>
	/// Wraps one stored AQ analysis object. The setup side (S2A) holds every polymorphism of the
	/// sequence. The regions side holds only what a dispensation order covers, along with its
	/// results, qualities and warnings.
	/// </summary>
	internal class AQ_1_0_Wrapper
	{
		#region Fields

		private DAL_AQ1_0.AQAnalysis _do = null;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Builds a new setup from a sequence string. The regions stay empty until SetDispOrder is
		/// called, so results and region queries find nothing until then.
		/// </summary>
		public AQ_1_0_Wrapper(String s2a)
		{
			Sequence seq = GenerateAndValidateS2A(s2a);
                        
			BuildAnalysisSetup(seq);

			// Naming needs the setup to exist first. Setup polymorphisms get "Pos 1", "Pos 2", and
			// so on. There are no results yet, so the result side is skipped.
			GivePolymorphismsDefaultNames();
		}

		private AQ_1_0_Wrapper()
		{
		}

		/// <summary>
		/// Wraps the given object itself rather than a copy, so changes made here show up in the
		/// caller's object.
		/// </summary>
		public AQ_1_0_Wrapper(DAL_AQ1_0.AQAnalysis setup)
		{
			_do = setup;
		}

		public AQ_1_0_Wrapper(XmlElement xmlElement)
		{
			// The element must deserialize as an AQAnalysis, or the serializer throws.
			_do = AQ_1_0_Wrapper.XMLElementToAQ_DO(xmlElement);
		}

		#endregion Constructor

		#region Commands

		/// <summary>
		/// Sets the name of the polymorphism at the position specified.
		/// </summary>
		/// <param name="name">The name of the polymorphism.</param>
		/// <param name="nr">The current polymorphism index.</param>
		public void SetPolymorphismName(String name, int nr)
		{
			// The setup name is set first because it throws on a duplicate name before any result
			// is renamed, which keeps the two names in step.
			SetPolymorphismSetupName(name, nr);
			SetPolymorphismResultName(name, nr);
		}

		/// <summary>
		/// Sets the name of the polymorphism result at the position specified.
		/// </summary>
		/// <param name="name">The name of the polymorphism.</param>
		/// <param name="nr">The current polymorphism index.</param>
		public void SetPolymorphismResultName(String name, int nr)
		{
			DAL_AQ1_0.CPolymorphism oldPolymorphism = GetPolymorphismResult(nr);

			// A polymorphism outside the dispensation has no result, so only its setup name is
			// kept.
			if (oldPolymorphism == null)
			{
				return;
			}

			DAL_AQ1_0.CPolymorphism polymorphismWithTheSameName = GetPolymorphismResult(name);
			if (polymorphismWithTheSameName != null)
			{
				// Renaming a polymorphism to its own current name is allowed and changes nothing.
				if (Object.Equals(oldPolymorphism, polymorphismWithTheSameName))
				{
					return;
				}
				throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
			}
			oldPolymorphism.Name = name;
		}

		/// <summary>
		/// Sets the name of the polymorphism at the position specified.
		/// </summary>
		/// <param name="name">The name of the polymorphism.</param>
		/// <param name="nr">The current polymorphism index.</param>
		public void SetPolymorphismSetupName(String name, int nr)
		{
			// This lookup throws when nr is at or beyond the total count, so that case never
			// reaches the null check below.
			CPolymorphismSetup oldPolymorphism = GetPolymorphismSetup(nr);
			CPolymorphismSetup polymorphismWithTheSameName = GetPolymorphismSetup(name);
			if (polymorphismWithTheSameName != null)
			{
				if (Object.Equals(oldPolymorphism, polymorphismWithTheSameName))
				{
					return;
				}
				throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
			}
			if (oldPolymorphism == null)
			{
				throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
			}
			oldPolymorphism.Name = name;
		}

		/// <summary>
		/// Gets the polymorphism result of the specified name.
		/// </summary>
		/// <param name="name">The name of the polymorphism.</param>
		/// <returns></returns>
		private CPolymorphismResult GetPolymorphismResult(String name)
		{
			foreach (CVariableRegion varReg in _do.AQ_1_0.Regions.VariableRegionCollection)
			{
				foreach (CPolymorphismResult pol in varReg.PolymorphismCollection)
				{
					if (pol.Name == name)
					{
						return pol;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the polymorphism result specified by index.
		/// </summary>
		/// <param name="nr">The current polymorphism index.</param>
		/// <returns></returns>
		private CPolymorphismResult GetPolymorphismResult(int nr)
		{
			if (nr >= GetNrPolymorphismsInDispensation())
			{
				return null;
			}
			Int32 NrRegions = GetNrRegions();
			for (Int32 regionCounter = 0; regionCounter < NrRegions; regionCounter++)
			{
				CRegion reg = GetRegion(regionCounter);
				if (reg is CVariableRegion)
				{
					CVariableRegion varReg = (CVariableRegion)reg;
					if (nr < varReg.PolymorphismCollection.Count)
					{
						foreach (CPolymorphismResult pol in varReg.PolymorphismCollection)
						{
							// The rank is the number of polymorphisms in the same region with a
							// smaller Position. Positions within a region are unique, so each rank
							// appears once.
							int hit = 0;
							int polPos = pol.Position;
							foreach (CPolymorphismResult pol2 in varReg.PolymorphismCollection)
							{
								if (pol2.Position < polPos)
								{
									hit++;
								}
							}
							if (hit == nr)
							{
								return pol;
							}
						}
					}
					else
					{
						// Shift nr past this region's polymorphisms so it becomes an index into
						// the next variable region.
						nr -= varReg.PolymorphismCollection.Count;
					}
				}
			}

			throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
		}

		/// <summary>
		/// Gets the polymorphism result at the specified region position and sub sequence position.
		/// </summary>
		/// <param name="regionPosition">The position of the region.</param>
		/// <param name="subSequencePosition">The position of the sub sequence within the region.</param>
		/// <returns></returns>
		private CPolymorphismResult GetPolymorphismResult(Int32 regionPosition, Int32 subSequencePosition)
		{
			foreach (CVariableRegion varReg in _do.AQ_1_0.Regions.VariableRegionCollection)
			{
				if (varReg.Position == regionPosition)
				{
					foreach (CPolymorphismResult pol in varReg.PolymorphismCollection)
					{
						if (pol.Position == subSequencePosition)
						{
							return pol;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Updates the result polymorphism type from setup.
		/// </summary>
		private void UpdateResultPolymorphismTypeFromSetup()
		{
			// Result polymorphisms are rebuilt from the histogram regions, so their types are
			// copied from the setup at the same index. This relies on setup index j and result
			// index j naming the same polymorphism.
			for (int j = 0; j < GetNrPolymorphismsInDispensation(); j++)
			{
				CPolymorphismSetup setupPol = GetPolymorphismSetup(j);
				CPolymorphism resultPol = GetPolymorphismResult(j);
				resultPol.Type = setupPol.Type;
			}
		}

		/// <summary>
		/// Gets the setup polymorphism of the specified name.
		/// </summary>
		/// <param name="name">The name of the polymorphism.</param>
		/// <returns></returns>
		private CPolymorphismSetup GetPolymorphismSetup(String name)
		{
			foreach (CPolymorphismSetup pol in _do.AQ_1_0.S2A.PolymorphismCollection)
			{
				if (pol.Name == name)
				{
					return pol;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the polymorphism setup specified by index.
		/// </summary>
		/// <param name="nr">The current polymorphism index.</param>
		/// <returns></returns>
		private CPolymorphismSetup GetPolymorphismSetup(int nr)
		{
			if (nr >= GetTotalNrPolymorphisms())
			{
				throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
			}
			foreach (CPolymorphismSetup polSetup in _do.AQ_1_0.S2A.PolymorphismCollection)
			{
				int hit = 0;
				int oldPos = polSetup.Position;

				foreach (CPolymorphismSetup secPolSetup in _do.AQ_1_0.S2A.PolymorphismCollection)
				{
					if (secPolSetup.Position < oldPos)
					{
						hit++;
					}
				}
				if (hit == nr)
				{
					return polSetup;
				}
			}
			throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
		}

		/// <summary>
		/// Sets the allele frequency at the position specified.
		/// </summary>
		/// <param name="polymorphismIndex">The position of the polymorphism.</param>
		/// <param name="alleleFrequency">The allele frequency to be inserted.</param>
		public void SetAlleleFrequency(Int32 polymorphismIndex, String allele, Decimal alleleFrequency)
		{
			// Frequencies must lie within 0 to 1 inclusive.
			if (alleleFrequency > 1.0m)
			{
				throw new PyroSmartException(ExceptionMessages.FrequencyExceedsOne);
			}

			if (alleleFrequency < 0.0m)
			{
				throw new PyroSmartException(ExceptionMessages.FrequencylessThanZero);
			}

			CAlleleResult allelesDO = GetAlleleResult(polymorphismIndex, allele.ToString());
			// Stored to 4 decimals using Decimal.Round's default to-even rounding. For example,
			// 0.123456 becomes 0.1235, and 0.12345 becomes 0.1234.
			allelesDO.Frequency = Decimal.Round(alleleFrequency, 4);
		}

		/// <summary>
		/// Gets the allele frequency for the allele and position in the polymorphism.
		/// </summary>
		/// <param name="polymorphismIndex">The current polymorphism index.</param>
		/// <param name="allele">The allele.</param>
		/// <returns></returns>
		public Decimal? GetAlleleFrequency(Int32 polymorphismIndex, String allele)
		{
			CAlleleResult allelesDO = GetAlleleResult(polymorphismIndex, allele);
			if (allelesDO == null)
			{
				return null;
			}
			return allelesDO.Frequency;
		}

		/// <summary>
		/// Sets the polymorphism pattern.
		/// </summary>
		/// <param name="polymorphismIndex">The position of the polymorphism.</param>
		/// <param name="polymorphismPattern">The polymorphism pattern.</param>
		public void SetPolymorphismPattern(Int32 polymorphismIndex, String polymorphismPattern)
		{
			DAL_AQ1_0.CPolymorphismResult polymorphism = GetPolymorphismResult(polymorphismIndex);
			polymorphism.Pattern = polymorphismPattern;
		}

		/// <summary>
		/// Gets the selected polymorphism sequence result matching a sequence string.
		/// Throws an ICSException if the sequence isn't present in the polymorphism.
		/// </summary>
		/// <param name="alleleStr">The allele.</param>
		/// <returns></returns>
		public CAlleleResult GetAlleleResult(Int32 polIdx, String alleleStr)
		{
			CPolymorphismResult polymorphism = GetPolymorphismResult(polIdx);
			if (polymorphism == null)
			{
				throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
			}
			foreach (CAlleleResult candAllele in polymorphism.AlleleCollection)
			{
				if (alleleStr == candAllele.Pattern)
				{
					return candAllele;
				}
			}
			throw new PyroSmartException(ExceptionMessages.NoAlleleWithThisPattern);
		}

		/// <summary>
		/// Sees if the selected polymorphism sequence result matching a sequence string exists
		/// </summary>
		/// <param name="alleleStr">The allele.</param>
		/// <returns></returns>
		public Boolean ExistsAllele(Int32 polIdx, String alleleStr)
		{
			CPolymorphismResult polymorphism = GetPolymorphismResult(polIdx);
			if (polymorphism == null)
			{
				return false;
			}
			foreach (CAlleleResult candAllele in polymorphism.AlleleCollection)
			{
				if (alleleStr == candAllele.Pattern)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets the quality stored for the selected polymorphism.
		/// </summary>
		/// <param name="position">The position of the polymorphism.</param>
		/// <param name="q">Quality q.</param>
		public void SetPolymorphismQuality(int polymorphismNr, Quality q)
		{
			DAL_AQ1_0.CPolymorphismResult polymorphism = GetPolymorphismResult(polymorphismNr);
			if (polymorphism == null)
			{
				throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
			}
			polymorphism.Quality = ToQuality(q);
		}

		/// <summary>
		/// Sets the quality stored for whole AQ.
		/// </summary>
		/// <param name="q">Quality q.</param>
		public void SetOverallQuality(Quality q)
		{
			_do.AQ_1_0.Regions.OverallQuality = ToQuality(q);
		}

		/// <summary>
		/// Maps the external quality to the stored one. Any value without a case throws, so a new
		/// Quality member needs a case here and in the reverse mapping.
		/// </summary>
		private static STResultQuality ToQuality(Quality q)
		{
			switch (q)
			{
				case Quality.PASSED: return STResultQuality.PASSED;

				case Quality.CHECKED: return STResultQuality.CHECKED;

				case Quality.FAILED: return STResultQuality.FAILED;

				case Quality.NOT_APPLICABLE: return STResultQuality.NOT_APPLICABLE;

				case Quality.NOT_DETERMINABLE: return STResultQuality.NOT_DETERMINABLE;

				case Quality.BLANK_FAILED: return STResultQuality.BLANK_FAILED;

				case Quality.BLANK_CHECKED: return STResultQuality.BLANK_CHECKED;

				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
					}
			}
		}

		/// <summary>
		/// Gets the overall quality.
		/// </summary>
		/// <returns></returns>
		public Quality GetOverallQuality()
		{
			return ToQuality(_do.AQ_1_0.Regions.OverallQuality);
		}

		private static Quality ToQuality(STResultQuality quality)
		{
			switch (quality)
			{
				case STResultQuality.PASSED: return Quality.PASSED;

				case STResultQuality.CHECKED: return Quality.CHECKED;

				case STResultQuality.FAILED: return Quality.FAILED;

				case STResultQuality.NOT_APPLICABLE: return Quality.NOT_APPLICABLE;

				case STResultQuality.NOT_DETERMINABLE: return Quality.NOT_DETERMINABLE;

				case STResultQuality.BLANK_FAILED: return Quality.BLANK_FAILED;

				case STResultQuality.BLANK_CHECKED: return Quality.BLANK_CHECKED;

				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
					}
			}
		}

		/// <summary>
		/// Gets the name of the polymorphism.
		/// </summary>
		/// <param name="nr">The current polymorphism index.</param>
		/// <returns></returns>
		public String GetPolymorphismName(Int32 nr)
		{
			if (nr >= GetTotalNrPolymorphisms())
			{
				throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
			}
			CPolymorphismSetup resultDO = GetPolymorphismSetup(nr);
			return resultDO.Name;
		}

		/// <summary>
		/// Gets the pattern of the polymorphism.
		/// </summary>
		/// <param name="nr">The current polymorphism index.</param>
		/// <returns></returns>
		public String GetPolymorphismPattern(Int32 nr)
		{
			if (nr >= GetTotalNrPolymorphisms())
			{
				throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
			}
			CPolymorphismSetup resultDO = GetPolymorphismSetup(nr);
			return resultDO.Pattern;
		}

		/// <summary>
		/// Gets the alleles of the polymorphism.
		/// </summary>
		/// <param name="nr">The current polymorphism index.</param>
		/// <returns></returns>
		public String[] GetPolymorphismAlleles(Int32 nr)
		{
			if (nr >= GetTotalNrPolymorphisms())
			{
				throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
			}
			CPolymorphismSetup polResult = GetPolymorphismSetup(nr);
			String[] alleles = new String[polResult.AlleleCollection.Count];
			for (int i = 0; i < polResult.AlleleCollection.Count; i++)
			{
				alleles[i] = polResult.AlleleCollection[i].Pattern;
			}
			return alleles;
		}

		/// <summary>
		/// Get the Polymophism type at position.
		/// </summary>
		/// <param name="polymorphismNr">The polymorphism nr.</param>
		/// <returns></returns>
		public PolymorphismType GetPolymorphismType(Int32 polymorphismNr)
		{
			if (polymorphismNr >= GetTotalNrPolymorphisms())
			{
				throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
			}
			CPolymorphism polResult = GetPolymorphismSetup(polymorphismNr);
			switch (polResult.Type)
			{
				case STPolymorphismType.INDEL:
					return PolymorphismType.INDEL;

				case STPolymorphismType.SNP:
					return PolymorphismType.SNP;

				default:
					throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
			}
		}

		/// <summary>
		/// Sets the DispensationOrder
		/// </summary>
		/// <param name="dispOrder">The disp order.</param>
		public void SetDispOrder(String dispOrder)
		{
			// A null or empty order clears the regions and all results instead of building them.
			if (dispOrder != null && dispOrder != String.Empty)
			{
				// The sequence is rebuilt from the pattern stored with the regions, which
				// InitializeDO copies from the setup.
				Sequence seq = GenerateAndValidateS2A(GetS2A());
				TheoreticalHistogram th;
				try
				{
					th = new TheoreticalHistogram(seq, dispOrder);
                    BuildRegions(th);
				}
				catch (AnalysisException)
				{
					// If the histogram cannot be built for this sequence and order, the call
					// returns without renaming or updating types.
					return;
				}
				// Names are read from the setup, which BuildRegions leaves alone, and then copied
				// onto the new result polymorphisms.
				String[] polNamesArray = GetPolymorphismNames();
				
				SetPolymorphismsNames(polNamesArray);
				UpdateResultPolymorphismTypeFromSetup();
			}
			else
			{
				ClearRegions();
			}
		}

		/// <summary>
		/// Gets the DispensationOrder
		/// </summary>
		/// <returns></returns>
		public String GetDispOrder()
		{
			if (!String.IsNullOrEmpty(_do.AQ_1_0.Regions.DispensationOrder))
			{
				return _do.AQ_1_0.Regions.DispensationOrder;
			}
			return String.Empty;
		}

		/// <summary>
		/// Counts characters of the full stored order, including any undefined tail that is not
		/// analyzable.
		/// </summary>
		public Int32 NrDispensations()
		{
			if (!String.IsNullOrEmpty(_do.AQ_1_0.Regions.DispensationOrder))
			{
				return _do.AQ_1_0.Regions.DispensationOrder.Length;
			}
			return 0;
		}

		public string Note
		{
			get
			{
				return _do.AQ_1_0.Note;
			}
			set
			{
				_do.AQ_1_0.Note = value;
			}
		}

		/// <summary>
		/// Gets the qualityies for all polymorphisms.
		/// </summary>
		/// <returns></returns>
		public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
		{
			Int32[] indexes = GetIndexesForPolymorphismsInDispensation();
			return GetQualityiesForAllDispensatedPolymorphisms(indexes);
		}

		/// <summary>
		/// Gets the qualityies for all polymorphisms in the dispensation.
		/// </summary>
		/// <returns></returns>
		public Quality[] GetQualityiesForAllDispensatedPolymorphisms(Int32[] AQIndexes)
		{
			Quality[] q = new Quality[AQIndexes.Length];

			int i = 0;
			foreach (int index in AQIndexes)
			{
				q[i] = GetPolymorphismQuality(index);
				++i;
			}

			return q;
		}

		/// <summary>
		/// A manually edited quality takes precedence over the computed one. An index beyond the
		/// dispensation gives NOT_APPLICABLE instead of throwing.
		/// </summary>
		public Quality GetPolymorphismQuality(Int32 index)
		{
			CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				if (pol.__EditedQualitySpecified)
				{
					return ToQuality(pol.EditedQuality);
				}
				return ToQuality(pol.Quality);
			}
			return Quality.NOT_APPLICABLE;
		}

		/// <summary>
		/// Returns the edit date only while an edited quality is present, and null otherwise.
		/// </summary>
		public DateTime? GetPolymorphismQualityEditedDate(Int32 index)
		{
			CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				if (pol.__EditedQualitySpecified)
				{
					return pol.QualityEditedDate;
				}
			}
			return null;
		}

		public String GetPolymorphismQualityEditedBy(Int32 index)
		{
			CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				if (pol.__EditedQualitySpecified)
				{
					return pol.QualityEditedBy;
				}
			}
			return null;
		}

		/// <summary>
		/// Clears the regions.
		/// </summary>
		public void ClearRegions()
		{
			// Replacing the regions drops every region, result, warning and overall quality.
			// InitializeDO then restores the pattern and copy number.
			_do.AQ_1_0.Regions = new DAL_AQ1_0.CRegions();
			InitializeDO();
		}

		#endregion Commands

		#region Private methods

		/// <summary>
		/// Initializes the DO.
		/// </summary>
		private void InitializeDO()
		{
			_do.AQ_1_0.Regions.Pattern = _do.AQ_1_0.S2A.Pattern;
			// Every new or cleared region set starts with copy number 2.
			_do.AQ_1_0.Regions.CopyNumber = 2;
		}

		/// <summary>
		/// Defines the analysis setup.
		/// </summary>
		/// <param name="seq">A Sequence.</param>
		/// <returns></returns>
		private void BuildAnalysisSetup(Sequence seq)
		{
			_do = new DAL_AQ1_0.AQAnalysis();
			DAL_AQ1_0.CS2A s2a = new DAL_AQ1_0.CS2A();
			s2a.Pattern = seq.ToString();
			_do.AQ_1_0.S2A = s2a;

			InitializeDO();

			Int32 pos = 0;
			foreach (SubSequence sub in seq.SubSequences)
			{
				DAL_AQ1_0.CSequence subSeq;
				if (sub is SNP)
				{
					subSeq = new DAL_AQ1_0.CPolymorphismSetup();
					DAL_AQ1_0.CPolymorphismSetup polymorphism = (DAL_AQ1_0.CPolymorphismSetup)subSeq;
					polymorphism.Type = STPolymorphismType.SNP;
					foreach (String allele in sub.Alleles)
					{
						CAlleleSetup alleleResult = new CAlleleSetup();
						alleleResult.Pattern = allele;
						// Nr takes the count before the allele is added, which numbers the alleles
						// 0, 1, 2 in sequence order.
						alleleResult.Nr = polymorphism.Count;
						alleleResult.Name = String.Empty;
						polymorphism.Add(alleleResult);
					}
				}
				else if (sub is InDel)
				{
					subSeq = new DAL_AQ1_0.CPolymorphismSetup();
					DAL_AQ1_0.CPolymorphismSetup polymorphism = (DAL_AQ1_0.CPolymorphismSetup)subSeq;
					polymorphism.Type = STPolymorphismType.INDEL;
					foreach (String allele in sub.Alleles)
					{
						CAlleleSetup alleleResult = new CAlleleSetup();
						alleleResult.Pattern = allele;
						alleleResult.Nr = polymorphism.Count;
						alleleResult.Name = String.Empty;
						polymorphism.Add(alleleResult);
					}
				}
				else if (sub is ConservedSequence)
				{
					subSeq = new DAL_AQ1_0.CSequence();
				}
				else
				{
					throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
				}
				subSeq.Position = pos;
				subSeq.Pattern = sub.ToString();

				if (subSeq is DAL_AQ1_0.CPolymorphismSetup)
				{
					s2a.PolymorphismCollection.Add(subSeq);
					pos++;
				}
				else if (subSeq is DAL_AQ1_0.CSequence)
				{
					s2a.SequenceCollection.Add(subSeq);
					pos++;
				}
				else
				{
					throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
				}
			}
		}

		/// <summary>
		/// Builds the regions.
		/// </summary>
		/// <param name="theoHist">A TheoreticalHistogram.</param>
		private void BuildRegions(TheoreticalHistogram theoHist)
		{
			ClearRegions();
			// Starts at -1 so the first region's increment gives position 0.
			Int32 regionPosCounter = -1;
			Int32 undefCounter = 0;

			_do.AQ_1_0.Regions.DispensationOrder = theoHist.GetDispensationOrder();

			foreach (SubSequence sub in theoHist.Regions)
			{
				// An undefined region must be the last one, and any region after it throws.
				if (undefCounter != 0)
				{
					throw new UnsupportedStateException(ExceptionMessages.NoRegionsAfterUndefinedRegions);
				}
				else if (sub is SequenceRegion)
				{
					regionPosCounter++;
					SequenceRegion seqReg = (SequenceRegion)sub;
					if (seqReg is InPhaseRegion)
					{
						InPhaseRegion inPhaseReg = (InPhaseRegion)seqReg;
						DAL_AQ1_0.CRegion region = new DAL_AQ1_0.CRegion();
						region.Position = regionPosCounter;
						region.Pattern = inPhaseReg.ToString();
						region.DispensationOrder = inPhaseReg.DispensationOrder;
						_do.AQ_1_0.Regions.ConstantRegionCollection.Add(region);
					}
					else if (seqReg is InDelRegion)
					{
						InDelRegion indelReg = (InDelRegion)seqReg;

						DAL_AQ1_0.CVariableRegion vRegDO = new DAL_AQ1_0.CVariableRegion();
						vRegDO.Position = regionPosCounter;
						vRegDO.Pattern = indelReg.ToString();
						vRegDO.DispensationOrder = indelReg.DispensationOrder;

						Int32 seqpos = 0;
						foreach (SubSequence seq in indelReg.Sequence.SubSequences)
						{
							if (seq is InDel)
							{
								DAL_AQ1_0.CPolymorphismResult pol = GeneratePolymorphismResult(seqpos, seq, STPolymorphismType.INDEL);
								vRegDO.PolymorphismCollection.Add(pol);
							}
							else if (seq is ConservedSequence)
							{
								DAL_AQ1_0.CSequence conServ = new DAL_AQ1_0.CSequence();
								conServ.Pattern = seq.ToString();
								conServ.Position = seqpos;
								vRegDO.SequenceCollection.Add(conServ);
							}
							else
							{
								throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
							}
							seqpos++;
						}
						_do.AQ_1_0.Regions.VariableRegionCollection.Add(vRegDO);
					}
					else if (seqReg is SNPRegion)
					{
						SNPRegion snpReg = (SNPRegion)seqReg;

						DAL_AQ1_0.CVariableRegion vRegDO = new DAL_AQ1_0.CVariableRegion();
						vRegDO.Position = regionPosCounter;
						vRegDO.Pattern = snpReg.ToString();
						vRegDO.DispensationOrder = snpReg.DispensationOrder;

						Int32 seqpos = 0;
						foreach (SubSequence seq in snpReg.Sequence.SubSequences)
						{
							if (seq is SNP)
							{
								DAL_AQ1_0.CPolymorphismResult pol = GeneratePolymorphismResult(seqpos, seq, STPolymorphismType.SNP);
								vRegDO.PolymorphismCollection.Add(pol);
							}
							else if (seq is ConservedSequence)
							{
								DAL_AQ1_0.CSequence conServ = new DAL_AQ1_0.CSequence();
								conServ.Pattern = seq.ToString();
								conServ.Position = seqpos;
								vRegDO.SequenceCollection.Add(conServ);
							}
							else
							{
								throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
							}
							seqpos++;
						}
						_do.AQ_1_0.Regions.VariableRegionCollection.Add(vRegDO);
					}
					else if (seqReg is MixedRegion)
					{
						MixedRegion snpReg = (MixedRegion)seqReg;

						DAL_AQ1_0.CVariableRegion vRegDO = new DAL_AQ1_0.CVariableRegion();
						vRegDO.Position = regionPosCounter;
						vRegDO.Pattern = snpReg.ToString();
						vRegDO.DispensationOrder = snpReg.DispensationOrder;

						Int32 seqpos = 0;
						foreach (SubSequence seq in snpReg.Sequence.SubSequences)
						{
							if (seq is InDel)
							{
								DAL_AQ1_0.CPolymorphismResult pol = GeneratePolymorphismResult(seqpos, seq, STPolymorphismType.INDEL);
								vRegDO.PolymorphismCollection.Add(pol);
							}
							else if (seq is SNP)
							{
								DAL_AQ1_0.CPolymorphismResult pol = GeneratePolymorphismResult(seqpos, seq, STPolymorphismType.SNP);
								vRegDO.PolymorphismCollection.Add(pol);
							}
							else if (seq is ConservedSequence)
							{
								DAL_AQ1_0.CSequence conServ = new DAL_AQ1_0.CSequence();
								conServ.Pattern = seq.ToString();
								conServ.Position = seqpos;
								vRegDO.SequenceCollection.Add(conServ);
							}
							else
							{
								throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
							}
							seqpos++;
						}
						_do.AQ_1_0.Regions.VariableRegionCollection.Add(vRegDO);
					}
					else if (seqReg is UnDefinedRegion)
					{
						// An undefined region gets no stored region, although it still uses up a
						// position number. Its dispensation length is remembered so it can be
						// excluded from the analyzable part.
						undefCounter = seqReg.DispensationOrder.Length;
					}
				}
				else
				{
					throw new UnsupportedStateException(ExceptionMessages.OnlySequenceRegionsInTheoreticalHistograms);
				}
			}

			// For example, an order of 20 dispensations ending in an undefined region of 4 leaves
			// 16 analyzable dispensations.
			_do.AQ_1_0.Regions.AnalyzableDispensationOrderLength = _do.AQ_1_0.Regions.DispensationOrder.Length - undefCounter;
		}

		/// <summary>
		/// Generates the polymorphism result.
		/// </summary>
		/// <param name="subSeqPos">The sub seq pos.</param>
		/// <param name="sub">The sub.</param>
		/// <param name="type">The type.</param>
		/// <returns></returns>
		private static DAL_AQ1_0.CPolymorphismResult GeneratePolymorphismResult(Int32 subSeqPos, SubSequence sub, DAL_AQ1_0.STPolymorphismType type)
		{
			DAL_AQ1_0.CPolymorphismResult pol = new DAL_AQ1_0.CPolymorphismResult();
			if (sub is SNP)
			{
				SNP snp = (SNP)sub;
				pol.Pattern = snp.ToString();
				pol.Position = subSeqPos;
				pol.Type = type;
				foreach (String allele in snp.Alleles)
				{
					CAlleleResult alls = new CAlleleResult();
					alls.Pattern = allele;
					alls.Nr = pol.Count;
					alls.Name = String.Empty;
					pol.Add(alls);
				}
			}
			else if (sub is InDel)
			{
				InDel sndel = (InDel)sub;
				pol.Pattern = sndel.ToString();
				pol.Position = subSeqPos;
				pol.Type = type;
				foreach (String allele in sndel.Alleles)
				{
					CAlleleResult alls = new CAlleleResult();
					alls.Pattern = allele;
					alls.Nr = pol.Count;
					alls.Name = String.Empty;
					pol.Add(alls);
				}
			}
			return pol;
		}

		/// <summary>
		/// Gets the polymorphism names in an array.
		/// </summary>
		/// <returns></returns>
		public String[] GetPolymorphismNames()
		{
			if (GetTotalNrPolymorphisms() == 0)
			{
				return null;
			}

			String[] SQNames = new String[GetTotalNrPolymorphisms()];
			for (Int32 i = 0; i < SQNames.Length; i++)
			{
				SQNames[i] = GetPolymorphismName(i);
			}
			return SQNames;
		}

		/// <summary>
		/// Gives the SQ's default names.
		/// </summary>
		private void GivePolymorphismsDefaultNames()
		{
			String[] SQNames = new String[GetTotalNrPolymorphisms()];
			for (Int32 i = 0; i < SQNames.Length; i++)
			{
				SQNames[i] = ("Pos " + (i + 1).ToString());
			}
			SetPolymorphismsNames(SQNames);
		} 

		/// <summary>
		/// A string array (of same length as nr of polymorphisms in the AQ) with the names of the polymorphisms.
		/// </summary>
		/// <param name="names">names.</param>
		private void SetPolymorphismsNames(String[] names)
		{
			// Stops at whichever is shorter, the names or the polymorphisms, so a short array
			// renames only the first ones.
			for (Int32 i = 0; i < GetTotalNrPolymorphisms() && i < names.Length; i++)
			{
				SetPolymorphismName(names[i], i);
			}
		}

		/// <summary>
		/// Gets the disp order created by all Regions' disp orders.
		/// </summary>
		/// <returns></returns>
		private String GetDispensationOrder()
		{
			String dispensationOrder = String.Empty;
			for (Int32 i = 0; i < GetNrRegions(); i++)
			{
				DAL_AQ1_0.CRegion region = GetRegion(i);
				dispensationOrder += region.DispensationOrder;
			} 
			return dispensationOrder;
		}

		/// <summary>
		/// Gets the nr of polymorphisms within the dispensation order.
		/// </summary>
		/// <returns></returns>
		public Int32 GetNrPolymorphismsInDispensation()
		{
			Int32 nr = 0;

			foreach (DAL_AQ1_0.CVariableRegion vReg in _do.AQ_1_0.Regions.VariableRegionCollection)
			{
				nr += vReg.PolymorphismCollection.Count;
			}

			return nr;
		}

		/// <summary>
		/// Gets the indexes, for all Polymorphisms in dispensation, for the stored ic.
		/// </summary>
		/// <returns></returns>
		public Int32[] GetIndexesForPolymorphismsInDispensation()
		{
			Int32 nrPolymorphisms = GetNrPolymorphismsInDispensation();
			Int32 polymorphismPlace = 0;
			Int32[] polymorphismsIndexes = new Int32[nrPolymorphisms];

			for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
			{
				if (polymorphismPlace < nrPolymorphisms)
				{
					polymorphismsIndexes[polymorphismPlace] = i;
					++polymorphismPlace;
				}
			}

			return polymorphismsIndexes;
		}

		/// <summary>
		/// Gets set of PolymorphismFlags for the polymoprhisms in a region.
		/// </summary>
		/// <param name="regionNr">The region nr.</param>
		/// <returns></returns>
		public PolymorphismFlag GetPolymorphismFlagForRegion(Int32 regionNr)
		{
			Int32[] indexes = GetIndexesForPolymorphismsInRegion(regionNr);
			PolymorphismFlag polFlag = 0;
			for (int i = 0; i < indexes.Length; i++)
			{
				polFlag |= Polymorphism.ToPolymorphismFlag(GetPolymorphismType(indexes[i]));
			}
			return polFlag;
		}

		/// <summary>
		/// Gets set of PolymorphismFlags for the polymoprhisms in all regions.
		/// </summary>
		/// <returns></returns>
		public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
		{
			Int32 nrRegions = GetNrRegions();
			PolymorphismFlag[] polFlags = new PolymorphismFlag[nrRegions];
			for (int r = 0; r < nrRegions; r++)
			{
				polFlags[r] = GetPolymorphismFlagForRegion(r);
			}
			return polFlags;
		}

		/// <summary>
		/// This method is used to get the index of the polymorphisms in a 
		/// certain region's sequence.
		/// </summary>
		/// <param name="regionNr">region number</param>
		/// <returns>
		/// Returns an array with the indexes for the polymorphisms in a 
		/// certain region's sequence.
		/// </returns>
		public Int32[] GetIndexesForPolymorphismsInRegion(Int32 regionNr)
		{
			Int32 nrPolymorphisms = GetNrPolymorphismsInRegion(regionNr);
			CRegion region = GetRegion(regionNr);

			Int32 index = 0;
			Int32[] polymorphismsIndexes = new Int32[nrPolymorphisms];

			if (region is CVariableRegion)
			{
				CVariableRegion varRegion = (CVariableRegion)region;

				for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++)
				{
					CPolymorphism pol = GetPolymorphismResult(i);
					if (varRegion.PolymorphismCollection.Contains(pol))
					{
						polymorphismsIndexes[index] = i;
						index++;
					}
				}
			}
			return polymorphismsIndexes;
		}

		/// <summary>
		/// Gets the nr of polymorphisms in the region, nr.
		/// </summary>
		/// <param name="regionNr">The nr.</param>
		/// <returns></returns>
		public Int32 GetNrPolymorphismsInRegion(Int32 regionNr)
		{
			CRegion region = GetRegion(regionNr);
			if (region is CVariableRegion)
			{
				return ((CVariableRegion)region).PolymorphismCollection.Count;
			}
			return 0;
		}

		/// <summary>
		/// Gets the total nr of polymorphisms.
		/// </summary>
		/// <returns></returns>
		public Int32 GetTotalNrPolymorphisms()
		{
			return _do.AQ_1_0.S2A.PolymorphismCollection.Count;
		}

		/// <summary>
		/// Gets the region specified by the region number.
		/// </summary>
		/// <param name="nr">The region number of the variable region.</param>
		/// <returns></returns>
		private DAL_AQ1_0.CRegion GetRegion(int nr)
		{
			foreach (DAL_AQ1_0.CRegion varReg in _do.AQ_1_0.Regions.VariableRegionCollection)
			{
				if (varReg.Position == nr)
				{
					return varReg;
				}
			}
			foreach (DAL_AQ1_0.CRegion constReg in _do.AQ_1_0.Regions.ConstantRegionCollection)
			{
				if (constReg.Position == nr)
				{
					return constReg;
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the region position of the variable region with the given index,
		/// counted in order of position.
		/// </summary> 
		/// <param name="nr">The variable region index.</param>
		/// <returns>
		/// Returns the position of the region, or -1 if the index is out of range.
		/// </returns>
		Int32 GetVariableRegionIndex(Int32 nr)
		{
			if (nr < 0 || nr > _do.AQ_1_0.Regions.VariableRegionCollection.Count - 1)
			{
				return -1;
			}
			else
			{
				Int32[] positions = new Int32[_do.AQ_1_0.Regions.VariableRegionCollection.Count];
				Int32 i = 0;
				foreach (CRegion region in _do.AQ_1_0.Regions.VariableRegionCollection)
				{
					positions[i] = region.Position;
					i++;
				}
				Array.Sort(positions);

				return positions[nr];
			}
		}

		/// <summary>
		/// Gets the index of the region a certain polymorphism position resides in.
		/// </summary>
		/// <param name="polymorphismIndex">The polymorphism index.</param>
		/// <returns></returns>
		private Int32? GetRegionIndex(int polymorphismIndex)
        {
            if (polymorphismIndex >= GetNrPolymorphismsInDispensation())
            {
                return null;
            }
            Int32 NrRegions = GetNrRegions();
            for (Int32 regionCounter = 0; regionCounter < NrRegions; regionCounter++)
            {
                CRegion reg = GetRegion(regionCounter);
                if (reg is CVariableRegion)
                {
                    CVariableRegion varReg = (CVariableRegion)reg;
                    if (polymorphismIndex < varReg.PolymorphismCollection.Count)
                    {
                        foreach (CPolymorphismResult pol in varReg.PolymorphismCollection)
                        {
                            int hit = 0;
                            int polPos = pol.Position;
                            foreach (CPolymorphismResult pol2 in varReg.PolymorphismCollection)
                            {
                                if (pol2.Position < polPos)
                                {
                                    hit++;
                                }
                            }
                            if (hit == polymorphismIndex)
                            {
                                return regionCounter;
                            }
                        }
                    }
                    else
                    {
                        polymorphismIndex -= varReg.PolymorphismCollection.Count;
                    }
                }
            }
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

		/// <summary>
		/// Gets the region at a certain dispensation.
		/// </summary>
		/// <param name="nr">
		/// The nr of the dispensation the region is dispensated at
		/// </param>
		/// <returns></returns>
		private DAL_AQ1_0.CRegion GetRegionAtDispensation(Int32 nr)
		{
			if (AnalyzableDispensationOrderLength() <= nr)
			{
				throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
			}

			Int32 NrRegions = GetNrRegions();
			for (Int32 regionCounter = 0; regionCounter < NrRegions; regionCounter++)
			{
                DAL_AQ1_0.CRegion reg = GetRegion(regionCounter);
				if (nr < reg.DispensationOrder.Length)
				{
					return reg;
				}
				nr = nr - reg.DispensationOrder.Length;
			}
			throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
		}

		/// <summary>
		/// Gets the compensated theoretical peak haights string in the region.
		/// </summary>
		/// <param name="nr">The nr.</param>
		/// <returns></returns>
		private String GetCompensatedTheoreticalPeakHaightsInRegion(Int32 nr)
		{
			DAL_AQ1_0.CRegion reg = GetRegion(nr);
			String comTHs = reg.CompensatedTheoreticalHeights;

			if (comTHs != null)
			{
				comTHs.TrimEnd(';');
			} else
			{
				comTHs = String.Empty;
			}
			return comTHs;
		}

		/// <summary>
		/// Gets the compensated theoretical peak haights.
		/// </summary>
		/// <returns></returns>
		public Decimal[] GetCompensatedTheoreticalPeakHaights()
		{
			// Sized to the defined regions' total order length, so every region's heights fit end
			// to end.
			Decimal[] comTh = new Decimal[GetDispensationOrder().Length];

			Int32 NrRegions = GetNrRegions();
			Int32 totalIndex = 0;
			for (Int32 regionCounter = 0; regionCounter < NrRegions; regionCounter++)
			{
				String str = GetCompensatedTheoreticalPeakHaightsInRegion(regionCounter);
				Decimal[] comThs = ArrayAsString.ToDecimals(str);
				// If any region's stored heights do not have one value per dispensation, the
				// result is an empty array rather than a partial one.
				if (comThs.Length != GetRegion(regionCounter).DispensationOrder.Length){
					return new Decimal[0];
				}
				Array.Copy(comThs, 0, comTh, totalIndex, comThs.Length);
				totalIndex += comThs.Length;
			}
			return comTh;
		}

		/// <summary>
		/// Sets the compensated theoretical peak haights in the region.
		/// </summary>
		/// <param name="nr">The nr.</param>
		/// <param name="heights">The heights.</param>
		public void SetCompensatedTheoreticalPeakHaightsInRegion(Int32 nr, Decimal[] heights)
		{
			DAL_AQ1_0.CRegion reg = GetRegion(nr);
			reg.CompensatedTheoreticalHeights = (ArrayAsString.ToString(heights));
		}


		/// <summary>
		/// Gets the nr of different regions.
		/// </summary>
		/// <returns></returns>
		public int GetNrRegions()
		{
			return _do.AQ_1_0.Regions.VariableRegionCollection.Count + _do.AQ_1_0.Regions.ConstantRegionCollection.Count;
		}

		/// <summary>
		/// Generates a sequence dependent on a string.
		/// This can be used to see if a sequence is valid or not.
		/// </summary>
		/// <param name="s2a">A Sequence.</param>
		/// <returns></returns>
		public static Sequence GenerateAndValidateS2A(String s2a)
		{
			Sequence sub = new Sequence(s2a);
			return sub;
		}

		/// <summary>
		/// Generates a theoretical histogram based on the sequence and disp. order/
		/// This can be used to see if a disp. order and a sequence fit together.
		/// </summary>
		/// <param name="seq">A Sequence.</param>
		/// <param name="disp">A string with the disp order.</param>
		/// <returns></returns>
		public static TheoreticalHistogram GenerateTH(Sequence seq, String disp)
		{
			TheoreticalHistogram th = new TheoreticalHistogram(seq, disp);
			return th;
		}

		/// <summary>
		/// Gets the s2A in a string.
		/// </summary>
		/// <returns></returns>
		public String GetS2A()
		{
			return _do.AQ_1_0.Regions.Pattern;
		}

		/// <summary>
		/// Converts an xmlElement into an AQ-DO
		/// </summary>
		/// <param name="setupXML">An XmlElememt.</param>
		/// <returns></returns>
		private static DAL_AQ1_0.AQAnalysis XMLElementToAQ_DO(XmlElement setupXML)
		{
			XmlSerializer xs1 = new XmlSerializer(typeof(XmlElement));
			Stream str = null;
			int capacity = 10 * 1024;
			str = new MemoryStream(capacity);
			xs1.Serialize(str, setupXML);

			XmlSerializer xs2 = new XmlSerializer(typeof(DAL_AQ1_0.AQAnalysis));
			// The stream must be rewound so the deserializer reads from the start.
			str.Position = 0;
			DAL_AQ1_0.AQAnalysis analysis = (DAL_AQ1_0.AQAnalysis)xs2.Deserialize(str);
			if (str != null)
			{
				str.Close();
				str.Dispose();
				str = null;
			}
			xs2 = null;
			xs1 = null;
			return analysis;
		}

		/// <summary>
		/// Returns this object AQAnalysis DO converted into an Xml Element.
		/// </summary>
		/// <returns></returns>
		public XmlElement ToXMLElement()
		{
			return ToXMLElement(_do);
		}

		/// <summary>
		/// Converts an AQ-DO into an xmlElement
		/// </summary>
		/// <param name="AQDO">An AQAnalysis.</param>
		/// <returns></returns>
		private static XmlElement ToXMLElement(DAL_AQ1_0.AQAnalysis AQDO)
		{
			XmlSerializer xs1 = new XmlSerializer(typeof(DAL_AQ1_0.AQAnalysis));
			Stream str = null;
			int capacity = 10 * 1024;
			str = new MemoryStream(capacity);
			xs1.Serialize(str, AQDO);
			xs1 = null;
			XmlSerializer xs2 = new XmlSerializer(typeof(XmlElement));
			str.Position = 0;
			XmlElement xmlElement = (XmlElement)xs2.Deserialize(str);
			if (str != null)
			{
				str.Close();
				str.Dispose();
				str = null;
			}
			xs2 = null;
			return xmlElement;
		}

		/// <summary>
		/// A Deep Copy of the a DO.
		/// </summary>
		/// <param name="original">An AQAnalysis.</param>
		/// <returns></returns>
		private static DAL_AQ1_0.AQAnalysis DeepCopy(DAL_AQ1_0.AQAnalysis original)
		{
			// The serialize-then-deserialize round trip produces an object graph that shares no
			// objects with the original.
			return XMLElementToAQ_DO(ToXMLElement(original));
		}

		/// <summary>
		/// Gets Region types for all positions in the dispensation order.
		/// </summary>
		/// <returns></returns>
		public DispensationRegionType[] RegionTypes()
		{
			// One entry per dispensation. Entries past the analyzable length are UNDEFINED.
			DispensationRegionType[] regTypes = new DispensationRegionType[NrDispensations()];
			for (int i = 0; i < regTypes.Length; i++)
			{
				if (i >= AnalyzableDispensationOrderLength())
				{
					regTypes[i] = DispensationRegionType.UNDEFINED;
				}
				else
				{
					regTypes[i] = GetRegionTypeAtDispensation(i);
				}
			}
			return regTypes;
		}

		/// <summary>
		/// Helper function used to get RegionType
		/// </summary>
		/// <param name="nr"></param>
		/// <returns></returns>
		private DispensationRegionType GetRegionTypeAtDispensation(Int32 nr)
		{
			DAL_AQ1_0.CRegion region = GetRegionAtDispensation(nr);

			if (region == null)
			{
				throw new PyroSmartException(ExceptionMessages.NoRegionMatchedTheRegionNumber);
			}
			if (region is DAL_AQ1_0.CVariableRegion)
			{
				return DispensationRegionType.VARIABLE;
			}
			if (region != null)
			{
				return DispensationRegionType.CONSTANT;
			}
			throw new UnsupportedStateException(ExceptionMessages.TheRegionShouldBeVariableOrConstant);
		}

		/// <summary>
		/// Gets the analyzable dispensation order length.
		/// </summary>
		/// <returns></returns>
		public Int32 AnalyzableDispensationOrderLength()
		{
			return _do.AQ_1_0.Regions.AnalyzableDispensationOrderLength;
		}

		/// <summary>
		/// Gets the regionStartId that all dispensations is a part of.
		/// </summary>
		/// <returns></returns>
		public Int32[] WhatRegionIsTheDispensationPartOf()
		{
			Int32[] regionStarts = new Int32[NrDispensations()];
			for (int i = 0; i < regionStarts.Length; i++)
			{
				if (i >= AnalyzableDispensationOrderLength())
				{
					regionStarts[i] = -1;
				}
				else
				{
					DAL_AQ1_0.CRegion region = GetRegionAtDispensation(i);

					if (region == null)
					{
						throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
					}

					regionStarts[i] = region.Position;
				}
			}
			return regionStarts;
		}

		/// <summary>
		/// Gets the dispensationStartId of the all dispensations, that is a part of the region specified.
		/// </summary>
		/// <param name="regionNr">The region nr.</param>
		/// <returns></returns>
		public Int32[] WhatDispensationsArePartOfThisRegion(Int32 regionNr)
		{
			DAL_AQ1_0.CRegion region = GetRegion(regionNr);
			if (region == null)
			{
				return null;
			}
			int regLength = region.DispensationOrder.Length;

			Int32[] dispensationStarts = new Int32[regLength];

			int j = 0;
			for (Int32 i = 0; i < AnalyzableDispensationOrderLength(); i++)
			{
                DAL_AQ1_0.CRegion curReg = GetRegionAtDispensation(i);

				if (Object.Equals(region, curReg))
				{
					dispensationStarts[j] = i;
					++j;
				}
			}
			return dispensationStarts;
		}


		/// <summary>
		/// gets or sets NormalizationPeaks.
		/// </summary>
		/// <value>An Array of bools.</value>
		public bool[] NormalizationPeaks
		{
			get
			{
				return ArrayAsString.ToBooleans(_do.AQ_1_0.Parameters.DispensationParameters.NormalizationPeaks);
			}
			set
			{
				_do.AQ_1_0.Parameters.DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value);
			}
		}

		/// <summary>
		/// gets or sets NonSpecificSignalSubtraction.
		/// </summary>
		/// <value>An array of Decimals.</value>
		public decimal[] NonSpecificSignalSubtraction
		{
			get
			{
				return ArrayAsString.ToDecimals(_do.AQ_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction);
			}
			set
			{
				_do.AQ_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value);
			}
		}

		/// <summary>
		/// gets or sets BlankFail.
		/// </summary>
		/// <value>An Array of bools.</value>
		public bool[] BlankFail
		{
			get
			{
				return ArrayAsString.ToBooleans(_do.AQ_1_0.Parameters.DispensationParameters.BlankFail);
			}

			set
			{
				_do.AQ_1_0.Parameters.DispensationParameters.BlankFail = ArrayAsString.ToString(value);
			}
		}

		/// <summary>
		/// gets or sets BlankCheck.
		/// </summary>
		/// <value>An Array of bools.</value>
		public bool[] BlankCheck
		{
			get
			{
				return ArrayAsString.ToBooleans(_do.AQ_1_0.Parameters.DispensationParameters.BlankCheck);
			}

			set
			{
				_do.AQ_1_0.Parameters.DispensationParameters.BlankCheck = ArrayAsString.ToString(value);
			}
		}

		/// <summary>
		/// gets or sets QualityPeak.
		/// </summary>
		/// <value>An Array of bools.</value>
		public bool[] QualityPeak
		{
			get   
			{
				return ArrayAsString.ToBooleans(_do.AQ_1_0.Parameters.DispensationParameters.QualityPeaks);
			}

			set
			{
				_do.AQ_1_0.Parameters.DispensationParameters.QualityPeaks = ArrayAsString.ToString(value);
			}
		}

		/// <summary>
		/// Gets or sets the APeakReductionFactor.
		/// </summary>
		/// <value>A Decimal.</value>
		public decimal APeakReductionFactor
		{
			get
			{
				// When unspecified, the getter writes the default into the stored object, so the
				// next serialization includes it.
				if (!_do.AQ_1_0.Parameters.__APeakReductionFactorSpecified)
				{
					_do.AQ_1_0.Parameters.APeakReductionFactor = Analysis.ApeakReductionFactorStartValue;
				}
				return _do.AQ_1_0.Parameters.APeakReductionFactor;
			}
			set
			{
				_do.AQ_1_0.Parameters.APeakReductionFactor = value;
			}
		}

		/// <summary>
		/// gets or sets RLUCutOffCheckValue.
		/// </summary>
		public decimal RLUCutOffCheckValue
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.RLUCutOff.__CheckLimitSpecified)
				{
					// An older single cut-off value, if present, becomes the check limit before
					// the default is used.
					if (_do.AQ_1_0.Parameters.__RLUCutOffValueSpecified)
					{
						_do.AQ_1_0.Parameters.RLUCutOff.CheckLimit = _do.AQ_1_0.Parameters.RLUCutOffValue;
					}
					else
					{
						_do.AQ_1_0.Parameters.RLUCutOff.CheckLimit = Analysis.RLUCutOffCheckValueStartValue;
					}
				}

				return _do.AQ_1_0.Parameters.RLUCutOff.CheckLimit;
			}
			set
			{
				_do.AQ_1_0.Parameters.RLUCutOff.CheckLimit = value;
			}
		}

		/// <summary>
		/// gets or sets RLUCutOffFailedValue.
		/// </summary>
		public decimal RLUCutOffFailedValue
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
				{
					_do.AQ_1_0.Parameters.RLUCutOff.FailedLimit = Analysis.RLUCutOffFailedValueStartValue;
				}
				return _do.AQ_1_0.Parameters.RLUCutOff.FailedLimit;
			}
			set
			{
				_do.AQ_1_0.Parameters.RLUCutOff.FailedLimit = value;
			}
		}

		/// <summary>
		/// gets or sets MaximalNrCheckedOrFailedForPassedQuality.
		/// </summary>
		public Int32 MaximalNrCheckedOrFailedForPassedQuality
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.Quality.__MaximumNrCheckedOrFailedForPassedQualitySpecified)
				{
					// The default depends on how many polymorphisms are dispensed at the first
					// read. It is then stored and no longer follows later changes to the order.
					_do.AQ_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(GetNrPolymorphismsInDispensation());
				}
				return _do.AQ_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality;
			}
			set
			{
				_do.AQ_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = value;
			}
		}

		/// <summary>
		/// gets or sets MaximalNrFailedForCheckedQualityValue.
		/// </summary>
		public Int32 MaximalNrFailedForCheckedQuality
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.Quality.__MaximumNrFailedForCheckedQualitySpecified)
				{
					_do.AQ_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(GetNrPolymorphismsInDispensation());
				}
				return _do.AQ_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality;
			}
			set
			{
				_do.AQ_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = value;
			}
		}

		/// <summary>
		/// gets or sets SignalToNoise_TemplateLimit.
		/// </summary>
		public Decimal SignalToNoise_TemplateLimit
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SignalToNoise.__TemplateLimitSpecified)
				{
					_do.AQ_1_0.Parameters.SignalToNoise.TemplateLimit = Analysis.TemplateLimitSignalToNoiseStartValue;
				}
				return _do.AQ_1_0.Parameters.SignalToNoise.TemplateLimit;
			}
			set
			{
				_do.AQ_1_0.Parameters.SignalToNoise.TemplateLimit = value;
			}
		}

		/// <summary>
		/// gets or sets SignalToNoise_PolymorphismCheckLimit.
		/// </summary>
		public decimal SignalToNoise_PolymorphismCheckLimit
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SignalToNoise.__PolymorphismCheckLimitSpecified)
				{
					_do.AQ_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
				}
				return _do.AQ_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit;
			}
			set
			{
				_do.AQ_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = value;
			}
		}

		/// <summary>
		/// gets or sets SignalToNoise_PolymorphismFailedLimit.
		/// </summary>
		public decimal SignalToNoise_PolymorphismFailedLimit
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SignalToNoise.__PolymorphismFailedLimitSpecified)
				{
					_do.AQ_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
				}
				return _do.AQ_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit;
			}
			set
			{
				_do.AQ_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = value;
			}
		}

		/// <summary>
		/// Sets if a certain polymorphism is analyzed.
		/// </summary>
		/// <param name="polymorphismNr">The polymorphism's nr.</param>
		/// <param name="analyze">if not</param>
		public void SetAnalyzePolymorphism(Int32 polymorphismNr, Boolean analyze)
		{
			if (polymorphismNr >= GetTotalNrPolymorphisms())
			{
				throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
			}
			CPolymorphismSetup resultDO = GetPolymorphismSetup(polymorphismNr);
			resultDO.Analyze = analyze;
		}

		/// <summary>
		/// Gets the polymorphisms that are should be analyzed.
		/// </summary>
		/// <returns></returns>
		public Int32[] GetAnalyzePolymorphisms()
		{
			List<Int32> pols = new List<int>();
			Int32 count = GetTotalNrPolymorphisms();
			for (int i = 0; i < count; ++i)
			{
				if (GetAnalyzePolymorphism(i))
				{
					pols.Add(i);
				}
			}
			return pols.ToArray();
		}

		/// <summary>
		/// Get polymorphism setup for the polymorphism at nr.
		/// </summary>
		/// <param name="polymorphismNr">The polymorphism nr.</param>
		/// <returns></returns>
		public Boolean GetAnalyzePolymorphism(Int32 polymorphismNr)
		{
			if (polymorphismNr >= GetTotalNrPolymorphisms())
			{
				throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
			}
			CPolymorphismSetup resultDO = GetPolymorphismSetup(polymorphismNr);
			if (!resultDO.__AnalyzeSpecified)
			{
				resultDO.Analyze = true;
			}

			return resultDO.Analyze;
		}

		/// <summary>
		/// Gets or sets IgnoreHighPreSequencingSignal
		/// </summary>
		public Boolean IgnoreHighPreSequencingSignal
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SupressWarnings.__IgnoreHighPreSequencingSignalSpecified)
				{
					_do.AQ_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
				}
				return _do.AQ_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal;
			}
			set
			{
				_do.AQ_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = value;
			}
		}

		/// <summary>
		/// Gets or sets SaveIgnoredWarnings
		/// </summary>
		public Boolean SaveIgnoredWarnings
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SupressWarnings.__SaveIgnoredWarningsSpecified)
				{
					_do.AQ_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
				}
				return _do.AQ_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings;
			}
			set
			{
				_do.AQ_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = value;
			}
		}

		/// <summary>
		/// Gets or sets IgnoreLowSignalToNoiseRatio
		/// </summary>
		public Boolean IgnoreLowSignalToNoiseRatio
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SupressWarnings.__IgnoreLowSignalToNoiseRatioSpecified)
				{
					_do.AQ_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
				}
				return _do.AQ_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio;
			}
			set
			{
				_do.AQ_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = value;
			}
		}

		/// <summary>
		/// Gets or sets IgnoreInitialBaselineDrift
		/// </summary>
		public Boolean IgnoreInitialBaselineDrift
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SupressWarnings.__IgnoreInitialBaselineDriftSpecified)
				{
					_do.AQ_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
				}
				return _do.AQ_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift;
			}
			set
			{
				_do.AQ_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = value;
			}
		}

		/// <summary>
		/// Gets or sets IgnorePossibleDispensationErrors
		/// </summary>
		public Boolean IgnorePossibleDispensationErrors
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SupressWarnings.__IgnorePossibleDispensationErrorsSpecified)
				{
					_do.AQ_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
				}
				return _do.AQ_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors;
			}
			set
			{
				_do.AQ_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = value;
			}
		}

		/// <summary>
		/// Gets or sets IgnoreWidePeaks
		/// </summary>
		public Boolean IgnoreWidePeaks
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.SupressWarnings.__IgnoreWidePeaksSpecified)
				{
					_do.AQ_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
				}
				return _do.AQ_1_0.Parameters.SupressWarnings.IgnoreWidePeaks;
			}
			set
			{
				_do.AQ_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = value;
			}
		}

		/// <summary>
		/// Gets or sets StringencyLevel
		/// </summary>
		public StringencyLevel StringencyLevel
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.StringencyLevel.__LevelSpecified)
				{
					_do.AQ_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(Analysis.StringencyLevelStartValue);
				}
				return ToStringencyLevel(_do.AQ_1_0.Parameters.StringencyLevel.Level);
			}
			set
			{
				_do.AQ_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(value);
			}
		}

		/// <summary>
		/// Gets or sets SNPPatternDistanceStringencyValue
		/// </summary>
		public StringencyValue SNPPatternDistanceStringencyValue
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.StringencyLevel.__PatternStringencySpecified)
				{
					_do.AQ_1_0.Parameters.StringencyLevel.PatternStringency = ToStringencyValue(Analysis.SNPPatternStringencyStartValue);
				}
				// When the level is not CUSTOM, the level decides the value and overwrites any
				// stored value on each read.
				if (_do.AQ_1_0.Parameters.StringencyLevel.__LevelSpecified && _do.AQ_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.CUSTOM)
				{
					_do.AQ_1_0.Parameters.StringencyLevel.PatternStringency = ToStringencyValue(_do.AQ_1_0.Parameters.StringencyLevel.Level);
				}
				return ToStringencyValue(_do.AQ_1_0.Parameters.StringencyLevel.PatternStringency);
			}
			set
			{
				// A value that differs from what the current level implies switches the level to
				// CUSTOM first, so the getter does not overwrite it with the level's value.
				if (StringencyLevel != StringencyLevel.CUSTOM && Sellezo.PyroSmart.Utils.AnalysisUtils.ToStringencyValue(StringencyLevel) != value)
				{
					StringencyLevel = StringencyLevel.CUSTOM;
				}
				_do.AQ_1_0.Parameters.StringencyLevel.PatternStringency = ToStringencyValue(value);
			}
		}

		/// <summary>
		/// Gets or sets SNPSumDistanceStringencyValue
		/// </summary>
		public StringencyValue SNPSumDistanceStringencyValue
		{
			get
			{
				if (!_do.AQ_1_0.Parameters.StringencyLevel.__SumStringencySpecified)
				{
					_do.AQ_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(Analysis.SNPSumStringencyStartValue);
				}
				if (_do.AQ_1_0.Parameters.StringencyLevel.__LevelSpecified && _do.AQ_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.CUSTOM)
				{
					_do.AQ_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(_do.AQ_1_0.Parameters.StringencyLevel.Level);
				}
				return ToStringencyValue(_do.AQ_1_0.Parameters.StringencyLevel.SumStringency);
			}
			set
			{
				// Same rule as the pattern stringency setter: a differing value switches the level
				// to CUSTOM.
				if (StringencyLevel != StringencyLevel.CUSTOM && Sellezo.PyroSmart.Utils.AnalysisUtils.ToStringencyValue(StringencyLevel) != value)
				{
					StringencyLevel = StringencyLevel.CUSTOM;
				}
				_do.AQ_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(value);
			}
		}

		/// <summary>
		/// Converts string StringencyLevel into an stronglytyped value.
		/// </summary>
		/// <param name="level">The stored level.</param>
		/// <returns></returns>
		public static StringencyLevel ToStringencyLevel(STStringencyLevel level)
		{
			switch (level)
			{
				case STStringencyLevel.HIGH: return StringencyLevel.HIGH;
				case STStringencyLevel.LOW: return StringencyLevel.LOW;
				case STStringencyLevel.NORMAL: return StringencyLevel.NORMAL;
				case STStringencyLevel.CUSTOM: return StringencyLevel.CUSTOM;
				default :
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
					}
			}
		}

		/// <summary>
		/// Converts StringencyValue into an strongly typed value.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <returns></returns>
		public static STStringencyLevel ToStringencyLevel(StringencyLevel level)
		{
			switch (level)
			{
				case StringencyLevel.HIGH: return STStringencyLevel.HIGH;
				case StringencyLevel.LOW: return STStringencyLevel.LOW;
				case StringencyLevel.NORMAL: return STStringencyLevel.NORMAL;
				case StringencyLevel.CUSTOM: return STStringencyLevel.CUSTOM;
				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
					}
			}
		}

		/// <summary>
		/// Converts string StringencyValue into an strongly typed value.
		/// </summary>
		/// <param name="value">The string value.</param>
		/// <returns></returns>
		public static StringencyValue ToStringencyValue(STStringencyValue value)
		{
			switch (value)
			{
				case STStringencyValue.HIGH: return StringencyValue.HIGH;
				case STStringencyValue.LOW: return StringencyValue.LOW;
				case STStringencyValue.NORMAL: return StringencyValue.NORMAL;
				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
					}
			}
		}

		/// <summary>
		/// Converts StringencyValue into an strong typed value.
		/// </summary>
		/// <param name="value">The string value.</param>
		/// <returns></returns>
		public static STStringencyValue ToStringencyValue(StringencyValue value)
		{
			switch (value)
			{
				case StringencyValue.HIGH: return STStringencyValue.HIGH;
				case StringencyValue.LOW: return STStringencyValue.LOW;
				case StringencyValue.NORMAL: return STStringencyValue.NORMAL;
				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
					}
			}
		}

		/// <summary>
		/// Converts StringencyValue into an strongly typed value.
		/// </summary>
		/// <param name="level">The stored level.</param>
		/// <returns></returns>
		public static STStringencyValue ToStringencyValue(STStringencyLevel level)
		{
			switch (level)
			{
				case STStringencyLevel.HIGH: return STStringencyValue.HIGH;
				case STStringencyLevel.LOW: return STStringencyValue.LOW;
				case STStringencyLevel.NORMAL: return STStringencyValue.NORMAL;
				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
					}
			}
		}

		/// <summary>
		/// Adds a <see cref="IRegionWarning"/> with the specified values.
		/// </summary>
		/// <param name="regionNr"></param>
		/// <param name="message"></param>
		/// <param name="severity"></param>
		/// <param name="type"></param>
		public void AddWarning(Int32 regionNr, String message, WarningSeverity severity, WarningType type)
		{
			DAL_AQ1_0.CWarning w = new DAL_AQ1_0.CWarning();
			w.Message = message;
			w.Severity = ToWarningSeverity(severity);
			w.Type = ToWarningType(type);

			DAL_AQ1_0.CRegion region = GetRegion(regionNr);

			// Only variable regions can hold warnings. Constant, undefined and unknown region
			// numbers throw.
			if (region is CVariableRegion)
			{
				((CVariableRegion)region).Warnings.WarningCollection.Add(w);
			}
			else
			{
				throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
			}
		}

		/// <summary>
		/// Adds a <see cref="IRegionWarning"/> with the specified values.
		/// </summary>
		/// <param name="message"></param>
		/// <param name="severity"></param>
		/// <param name="type"></param>
		public void AddWarning(String message, WarningSeverity severity, WarningType type)
		{
			DAL_AQ1_0.CWarning w = new DAL_AQ1_0.CWarning();
			w.Message = message;
			w.Severity = ToWarningSeverity(severity);
			w.Type = ToWarningType(type);

			// Analysis-level warning that is not tied to any region.
			_do.AQ_1_0.Regions.Warnings.WarningCollection.Add(w);
		}

		/// <summary>
		/// Adds a <see cref="IRegionWarning"/> to the resultpattern with the specified values.
		/// </summary>
		/// <param name="regionNr"></param>
		/// <param name="message"></param>
		/// <param name="severity"></param>
		/// <param name="type"></param>
		public void AddResultPatternWarning(Int32 regionNr, String message, WarningSeverity severity, WarningType type)
		{
			DAL_AQ1_0.CWarning w = new DAL_AQ1_0.CWarning();
			w.Message = message;
			w.Severity = ToWarningSeverity(severity);
			w.Type = ToWarningType(type);

			DAL_AQ1_0.CRegion region = GetRegion(regionNr);

			if (region is CVariableRegion)
			{
				((CVariableRegion)region).Warnings.ResultPatternWarningCollection.Add(w);
			}
			else
			{
				throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
			}
		}

		/// <summary>
		/// Gets all <see cref="IRegionWarning">s</see> that are a part of the result for a <see cref="CPolymorphismResult"/>
		/// </summary>
		/// <param name="polymorphismIndex"></param>
		/// <returns></returns>
		public IRegionWarning[] GetResultPatternWarnings(Int32 polymorphismIndex)
		{
			// Warnings are looked up on the region that holds the polymorphism.
			Int32? idx = GetRegionIndex(polymorphismIndex);
			DAL_AQ1_0.CRegion reg = GetRegion(idx.Value);
			DAL_AQ1_0.CVariableRegion vReg = reg as DAL_AQ1_0.CVariableRegion;

			if (vReg == null)
			{
				return new IRegionWarning[0];
			}

			Int32 nrWarnings = vReg.Warnings.ResultPatternWarningCollection.Count;

			IRegionWarning[] warnings = new IRegionWarning[nrWarnings];
			for (int i = 0; i < nrWarnings; i++)
			{
				Warning warning = new Warning(idx.Value, ((DAL_AQ1_0.CVariableRegion)reg).Warnings.ResultPatternWarningCollection[i].Message, ((DAL_AQ1_0.CVariableRegion)reg).Warnings.ResultPatternWarningCollection[i].Type, ((DAL_AQ1_0.CVariableRegion)reg).Warnings.ResultPatternWarningCollection[i].Severity);
				warnings[i] = warning;
			}

			return warnings;
		}

		/// <summary>
		/// Adds a <see cref="IRegionWarning"/> to the quantification with the specified values.
		/// </summary>
		/// <param name="regionNr"></param>
		/// <param name="message"></param>
		/// <param name="severity"></param>
		/// <param name="type"></param>
		public void AddQuantificationWarning(Int32 regionNr, String message, WarningSeverity severity, WarningType type)
		{
			DAL_AQ1_0.CWarning w = new DAL_AQ1_0.CWarning();
			w.Message = message;
			w.Severity = ToWarningSeverity(severity);
			w.Type = ToWarningType(type);

			DAL_AQ1_0.CRegion region = GetRegion(regionNr);

			if (region is CVariableRegion)
			{
				((CVariableRegion)region).Warnings.QuantificationWarningCollection.Add(w);
			}
			else
			{
				throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
			}
		}

		/// <summary>
		/// Gets all <see cref="IRegionWarning"/>s that are a part of the result for a <see cref="CPolymorphismResult "/>
		/// </summary>
		/// <param name="polymorphismIndex"></param>
		/// <returns></returns>
		public IRegionWarning[] GetQuantificationWarning(Int32 polymorphismIndex)
		{
			Int32? idx = GetRegionIndex(polymorphismIndex);
			DAL_AQ1_0.CRegion reg = GetRegion(idx.Value);
			DAL_AQ1_0.CVariableRegion vReg = reg as DAL_AQ1_0.CVariableRegion;

			if (vReg == null)
			{
				return new IRegionWarning[0];
			}

			Int32 nrWarnings = vReg.Warnings.QuantificationWarningCollection.Count;

			IRegionWarning[] warnings = new IRegionWarning[nrWarnings];
			for (int i = 0; i < nrWarnings; i++)
			{
				Warning warning = new Warning(idx.Value, ((DAL_AQ1_0.CVariableRegion)reg).Warnings.QuantificationWarningCollection[i].Message, ((DAL_AQ1_0.CVariableRegion)reg).Warnings.QuantificationWarningCollection[i].Type, ((DAL_AQ1_0.CVariableRegion)reg).Warnings.QuantificationWarningCollection[i].Severity);
				warnings[i] = warning;
			}

			return warnings;
		}

		/// <summary>
		/// Gets the nr of warnings at certain region.
		/// </summary>
		/// <param name="regionIndex"></param>
		/// <returns></returns>
		public Int32 NrWarnings(Int32 regionIndex)
		{
			DAL_AQ1_0.CRegion region = GetRegion(regionIndex);

			if (region is CVariableRegion)
			{
				return ((CVariableRegion)region).Warnings.WarningCollection.Count;
			}
			return 0;
		}

		/// <summary>
		/// Gets the total nr of warnings.
		/// </summary>
		/// <returns></returns>
		public Int32 NrWarnings()
		{
			// Counts only the general warnings of each region and the analysis. Result-pattern and
			// quantification warnings are not included.
			Int32 nrRegions = GetNrRegions();

			Int32 sum = 0;

			for (Int32 i = 0; i < nrRegions; i++)
			{
				sum += NrWarnings(i);
			}
			return sum + _do.AQ_1_0.Regions.Warnings.WarningCollection.Count;
		}

		/// <summary>
		/// Gets all the warnings, for all regions and for the whole analysis.
		/// </summary>
		/// <returns></returns>
		public IRegionWarning[] GetAllWarnings()
		{
			// Order is general warnings region by region in position order, followed by the
			// analysis-level warnings. The array size comes from NrWarnings, so both must count
			// the same collections.
			Int32 nrWarnings = NrWarnings();

			IRegionWarning[] warnings = new IRegionWarning[nrWarnings];

			Int32 nrRegions = GetNrRegions();

			Int32 counter = 0;

			for (Int32 i = 0; i < nrRegions; i++)
			{
				IRegionWarning[] regionWarnings = GetWarnings(i);
				Array.Copy(regionWarnings, 0, warnings, counter, regionWarnings.Length);
				counter += regionWarnings.Length;
			}

			IRegionWarning[] totalWarnings = GetWarnings();
			Array.Copy(totalWarnings, 0, warnings, counter, totalWarnings.Length);
			counter += totalWarnings.Length;

			return warnings;
		}

		/// <summary>
		/// Analysis-level warnings carry no region index.
		/// </summary>
		public IRegionWarning[] GetWarnings()
		{
			Int32 nrWarnings = _do.AQ_1_0.Regions.Warnings.WarningCollection.Count;

			IRegionWarning[] warnings = new IRegionWarning[nrWarnings];

			for (int i = 0; i < nrWarnings; i++)
			{
				Warning warning = new Warning(_do.AQ_1_0.Regions.Warnings.WarningCollection[i].Message, _do.AQ_1_0.Regions.Warnings.WarningCollection[i].Type, _do.AQ_1_0.Regions.Warnings.WarningCollection[i].Severity);
				warnings[i] = warning;
			}

			return warnings;
		}

		/// <summary>
		/// Gets all the warnings, for the specified region, of the specified type.
		/// </summary>
		/// <param name="regionIndex"></param>
		/// <param name="warningType"></param>
		/// <returns></returns>
		public IRegionWarning[] GetWarnings(Int32 regionIndex, STWarningType warningType)
		{
			DAL_AQ1_0.CRegion region = GetRegion(regionIndex);

			if (!(region is DAL_AQ1_0.CVariableRegion))
			{
				return new IRegionWarning[0];
			}
			Int32 nrWarnings = NrWarnings(regionIndex);

			List<IRegionWarning> warnings = new List<IRegionWarning>();

			for (int i = 0; i < nrWarnings; i++)
			{
				DAL_AQ1_0.CWarning warn = ((DAL_AQ1_0.CVariableRegion)region).Warnings.WarningCollection[i];
				if (warn.Type == warningType)
				{
					warnings.Add(new Warning(warn.Message, warn.Type, warn.Severity));
				}
			}
			return warnings.ToArray();
		}

		/// <summary>
		/// Gets all the warnings, for the specified region.
		/// </summary>
		/// <param name="regionIndex"></param>
		/// <returns></returns>
		public IRegionWarning[] GetWarnings(Int32 regionIndex)
		{
			DAL_AQ1_0.CRegion region = GetRegion(regionIndex);

			if (!(region is DAL_AQ1_0.CVariableRegion))
			{
				return new IRegionWarning[0];
			}
			Int32 nrWarnings = NrWarnings(regionIndex);

			IRegionWarning[] warnings = new IRegionWarning[nrWarnings];

			for (int i = 0; i < nrWarnings; i++)
			{
				Warning warning = new Warning(regionIndex, ((DAL_AQ1_0.CVariableRegion)region).Warnings.WarningCollection[i].Message, ((DAL_AQ1_0.CVariableRegion)region).Warnings.WarningCollection[i].Type, ((DAL_AQ1_0.CVariableRegion)region).Warnings.WarningCollection[i].Severity);
				warnings[i] = warning;
			}

			return warnings;
		}

		/// <summary>
		/// Gets all the warnings, for the specified polymorphism.
		/// </summary>
		/// <param name="polymorphismIndex"></param>
		/// <returns></returns>
		public IRegionWarning[] GetPolymorphismWarnings(Int32 polymorphismIndex)
		{
			// An index beyond the dispensation gives an empty array. Otherwise all general
			// warnings of the containing region are returned, not only those of this polymorphism.
			Int32? idx = GetRegionIndex(polymorphismIndex);
			if (!idx.HasValue)
			{
				return new IRegionWarning[0];
			}
			Int32 index = idx.Value;
			return GetWarnings(index);
		}

		/// <summary>
		/// Gets all the warnings, for the specified polymorphism, of the specified type.
		/// </summary>
		/// <param name="polymorphismIndex"></param>
		/// <param name="warningType"></param>
		/// <returns></returns>
		public IRegionWarning[] GetPolymorphismWarnings(Int32 polymorphismIndex, STWarningType warningType)
		{
			Int32? idx = GetRegionIndex(polymorphismIndex);
			if (!idx.HasValue)
			{
				return new IRegionWarning[0];
			}
			Int32 index = idx.Value;
			return GetWarnings(index, warningType);
		}

		/// <summary>
		/// Converts the internal Warning DO severity into the external Warning Severity.
		/// </summary>
		/// <param name="severity"></param>
		/// <returns></returns>
		public static WarningSeverity ToWarningSeverity(STWarningSeverity severity)
		{
			switch (severity)
			{
				case STWarningSeverity.LESS_IMPORTANT :
					{
						return WarningSeverity.LESS_IMPORTANT;
					}
				case STWarningSeverity.INFORMATION :
					{
						return WarningSeverity.INFO;
					}
				case STWarningSeverity.IMPORTANT:
					{
						return WarningSeverity.IMPORTANT;
					}
				case STWarningSeverity.VERY_IMPORTANT :
					{
						return WarningSeverity.VERY_IMPORTANT;
					}
				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
					}
			}
		}

		/// <summary>
		/// Converts the internal WarningType DO type into the external WarningType.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static WarningType ToWarningType(STWarningType type)
		{
			switch (type)
			{
				case STWarningType.BASELINE:
					{
						return WarningType.BASELINE;
					}
				case STWarningType.EXTRA_PEAK:
					{
						return WarningType.EXTRA_PEAK;
					}
				case STWarningType.GENERAL:
					{
						return WarningType.GENERAL;
					}
				case STWarningType.LOW_QUALITY_VALUE:
					{
						return WarningType.LOW_QUALITY_PEAK;
					}
				case STWarningType.INVALID_GEL_IMAGE:
					{
						return WarningType.INVALID_GEL_IMAGE;
					}
				case STWarningType.SIGNAL_TO_NOISE:
					{
						return WarningType.SIGNAL_TO_NOISE;
					}
				case STWarningType.LOW_BLANK:
					{
					return WarningType.LOW_BLANK;
					}
			}
			throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
		}

		/// <summary>
		/// Converts the external Warning Severity into the internal WarningType DO.
		/// </summary>
		/// <param name="severity"></param>
		/// <returns></returns>
		public static STWarningSeverity ToWarningSeverity(WarningSeverity severity)
		{
			switch (severity)
			{
				case WarningSeverity.LESS_IMPORTANT:
					{
						return STWarningSeverity.LESS_IMPORTANT;
					}
				case WarningSeverity.INFO:
					{
						return STWarningSeverity.INFORMATION;
					}
				case WarningSeverity.IMPORTANT:
					{
						return STWarningSeverity.IMPORTANT;
					}
				case WarningSeverity.VERY_IMPORTANT:
					{
						return STWarningSeverity.VERY_IMPORTANT;
					}
				default:
					{
						throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
					}
			}
		}

		/// <summary>
		/// Converts a the external WarningType to the internal WarningType DO.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static STWarningType ToWarningType(WarningType type)
		{
			switch (type)
			{
				case WarningType.BASELINE:
					{
						return STWarningType.BASELINE;
					}
				case WarningType.EXTRA_PEAK:
					{
						return STWarningType.EXTRA_PEAK;
					}
				case WarningType.GENERAL:
					{
						return STWarningType.GENERAL;
					}
				case WarningType.LOW_QUALITY_PEAK:
					{
						return STWarningType.LOW_QUALITY_VALUE;
					}
				case WarningType.INVALID_GEL_IMAGE:
					{
						return STWarningType.INVALID_GEL_IMAGE;
					}
				case WarningType.SIGNAL_TO_NOISE:
					{
						return STWarningType.SIGNAL_TO_NOISE;
					}
				case WarningType.LOW_BLANK:
					{
						return STWarningType.LOW_BLANK;
					}
			}
			throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
		}

		/// <summary>
		/// Determines whether this quality is EDITED (index/18), by whether the EditedQuality is set.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if edited, otherwise <c>false</c> .
		/// </returns>
		public Boolean IsEdited()
		{
			int nrPols = GetNrPolymorphismsInDispensation();

			for (int i = 0; i < nrPols; ++i)
			{
				if (IsEdited(i))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Determines whether the <see cref="Polymorphism"/> at the index is edited.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Boolean IsEdited(int index)
		{
			DAL_AQ1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
			// An edit that sets the same quality as the computed one does not count as edited.
			if (pol != null && pol.__EditedQualitySpecified && pol.EditedQuality != pol.Quality)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Gets the original Quality, for editing purposes. 
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Quality GetOriginalQuality(int index)
		{
			// Always returns the computed quality and ignores any edit.
			DAL_AQ1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				return ToQuality(pol.Quality);
			}
			return Quality.NOT_APPLICABLE; // Indicates that the polymorphism doesn't exist and will therefore not fail.
		}

		/// <summary>
		/// Edits the <see cref="STResultQuality">quality</see> for the <see cref="CPolymorphism"/> at regionIndex.
		/// </summary>
		/// <param name="regionIndex"></param>
		/// <param name="q"></param>
		public void EditRegionQuality(Int32 regionIndex, Quality q)
		{
			// regionIndex counts variable regions only and is mapped to a region position. An
			// out-of-range index maps to -1, which matches no region, so nothing is edited.
			Int32[] varRegionIndexes = GetIndexesForPolymorphismsInRegion(GetVariableRegionIndex(regionIndex));

			DAL_AQ1_0.CPolymorphismResult pol;

			foreach (Int32 i in varRegionIndexes)
			{
				pol = GetPolymorphismResult(i);
				if (pol != null)
				{
					// Each edit records the current user and the local time along with the
					// quality.
					pol.EditedQuality = ToQuality(q);
					pol.QualityEditedBy = PyroSmartUser.Instance().Name;
					pol.QualityEditedDate = DateTime.Now;
				}
			}
		}

		/// <summary>
		/// Gets the pattern qualities for all polymorphisms in dispensation.
		/// </summary>
		/// <returns></returns>
		public Quality[] GetPatternQualitiesForAllDispensatedPolymorphisms()
		{
			Int32[] indexes = GetIndexesForPolymorphismsInDispensation();
			return GetPatternQualitiesForAllDispensatedPolymorphisms(indexes);
		}

		/// <summary>
		/// Gets the <see cref="STResultQuality">quality</see>s for all polymorphisms in dispensation.
		/// </summary>
		/// <returns></returns>
		public Quality[] GetPatternQualitiesForAllDispensatedPolymorphisms(Int32[] indexes)
		{
			Quality[] q = new Quality[indexes.Length];

			int i = 0;
			foreach (int index in indexes)
			{
				q[i] = GetPolymorphismPatternQuality(index);
				++i;
			}

			return q;
		}

		/// <summary>
		/// Gets the <see cref="STResultQuality">quality</see> for the <see cref="CPolymorphismResult"/> at index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Quality GetPolymorphismPatternQuality(Int32 index)
		{
			DAL_AQ1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				if (pol.__EditedResultPatternQualitySpecified)
				{
					return ToQuality(pol.EditedResultPatternQuality);
				}
				return ToQuality(pol.ResultPatternQuality);
			}
			throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
		}

		/// <summary>
		/// Gets the specified polymorphism's resultpattern.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public String GetPolymorphismResultPattern(Int32 index)
		{
			DAL_AQ1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				// A non-empty edited result pattern takes precedence over the computed one.
				if (!String.IsNullOrEmpty(pol.__EditedResultPattern))
				{
					return pol.EditedResultPattern;
				}
				return pol.ResultPattern;
			}
			throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
		}

		/// <summary>
		/// Gets the overall pattern quality.
		/// </summary>
		/// <returns></returns>
		public Quality GetOverallPatternQuality()
		{
			return ToQuality(_do.AQ_1_0.Regions.ResultPatternOverallQuality);
		}

		/// <summary>
		/// Sets the "result pattern" for the <see cref="CPolymorphismResult"/> at index.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="firstAllele"></param>
		/// <param name="secondAllele"></param>
		public void SetPolymorphismResultPattern(Int32 index, String firstAllele, String secondAllele)
		{
			DAL_AQ1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				// Stored as "first/second", for example "A" and "G" become "A/G".
				pol.ResultPattern = firstAllele + "/" + secondAllele;
			}
			else
			{
				throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
			}
		}

		/// <summary>
		/// Sets the <see cref="STResultQuality">quality</see> for the <see cref="CPolymorphismResult"/> at index.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="quality"></param>
		public void SetPolymorphismPatternQuality(Int32 index, Quality quality)
		{
			DAL_AQ1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
			if (pol != null)
			{
				pol.ResultPatternQuality = ToQuality(quality);
			}
			else
			{
				throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
			}
		}

		/// <summary>
		/// Gets the overall pattern quality.
		/// </summary>
		/// <returns></returns>
		public Quality GetPolymorphismPatternOverallQuality()
		{
			return ToQuality(_do.AQ_1_0.Regions.ResultPatternOverallQuality);
		}

		/// <summary>
		/// Sets the overall pattern quality.
		/// </summary>
		/// <param name="q"></param>
		public void SetPolymorphismPatternOverallQuality(Quality q)
		{
			_do.AQ_1_0.Regions.ResultPatternOverallQuality = ToQuality(q);
		}

		#endregion Private methods

		#region INTERNAL_CLASSES

		/// <summary>
		/// Internal warning class used when reading from the DAL object.
		/// </summary>
		private class Warning : Sellezo.PyroSmart.Interfaces.Analysis.AQ.IRegionWarning
		{
			#region Fields

			private WarningSeverity _severity;
			private WarningType _type;
			private int? _regionIndex = null;
			private string _message = String.Empty;

			#endregion Fields

			#region Constructor

			public Warning(String message, WarningType type, WarningSeverity severity)
			{
				_message = message;
				_type = type;
				_severity = severity;
			}

			public Warning(String message, STWarningType type, STWarningSeverity severity)
			{
				_message = message;
				_type = AQ_1_0_Wrapper.ToWarningType(type);
				_severity = AQ_1_0_Wrapper.ToWarningSeverity(severity);
			}

			public Warning(Int32 regionIndex, String message, WarningType type, WarningSeverity severity)
				: this(message, type, severity)
			{
				_regionIndex = regionIndex;
			}

			public Warning(Int32 regionIndex, String message, STWarningType type, STWarningSeverity severity)
				: this(message, type, severity)
			{
				_regionIndex = regionIndex;
			}

			#endregion Constructor

			#region Properties

			public Int32? RegionIndex
			{
				get
				{
					return _regionIndex;
				}
			}

			public String Message
			{
				get
				{
					return _message;
				}
			}

			public WarningSeverity Severity
			{
				get
				{
					return _severity;
				}
			}

			public WarningType Type
			{
				get
				{
					return _type;
				}
			}

			#endregion Properties
		}

		#endregion INTERNAL_CLASSES
	}
}
