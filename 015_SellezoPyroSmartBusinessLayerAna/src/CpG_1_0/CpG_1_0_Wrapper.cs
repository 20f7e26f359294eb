/*
 * Wraps a CpG analysis data object that holds a setup part (the sequence pattern and its
 * polymorphisms) and a regions part built from a dispensation order, and exposes index-based reads
 * and writes over both. A wrapper is built from a sequence string, an existing data object or an
 * XML element. SetDispOrder then builds regions through a theoretical histogram and re-applies the
 * setup names and types to the new result polymorphisms. Polymorphism indexes are ranks by stored
 * position, and result ranks are counted across regions in region-position order, so most queries
 * walk the collections again on each call. Getters of analysis parameters write start values into
 * the data object when no value is specified yet, so reading can change what is later serialized.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.Properties;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;

using Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
  /// <summary>
  /// Holds a single data object in _do and reads and writes straight through it; nothing is cached,
  /// so any change to the data object is seen at once by later calls.
  /// </summary>
  internal class CpG_1_0_Wrapper
  {
    /// <summary>
    /// The wrapped data object. Setup data lives under CpG_1_0.S2A, and the dispensation layout,
    /// results and warnings live under CpG_1_0.Regions. BuildAnalysisSetup replaces it with a new
    /// object.
    /// </summary>
    private CpGAnalysis _do;

    /// <summary>
    /// Initiate a analysis setup
    /// </summary>
    /// <param name="s2a">Analysis setup</param>
    public CpG_1_0_Wrapper(string s2a)
    {
      // Validation throws if the sequence breaks the CpG allele or sequence constraints, so no
      // data object is built for a bad string.
      Sequence seq = GenerateAndValidateS2A(s2a);
      BuildAnalysisSetup(seq);
      // Naming must come after the setup is built. No regions exist yet, so the result lookup
      // returns null for every index and only the setup names are written.
      GivePolymorphismsDefaultNames();
    }

    /// <summary>
    /// This constructor should not be used..
    /// </summary>
    private CpG_1_0_Wrapper()
    {
    }

    /// <summary>
    /// Creates an analysis setup from an other analysissetup
    /// </summary>
    /// <param name="setup"></param>
    public CpG_1_0_Wrapper(CpGAnalysis setup)
    {
      // No validation or default naming happens here, unlike the string constructor.
      _do = setup;
    }

    /// <summary>
    /// Creates an analysis setup from an XML element.
    /// </summary>
    /// <param name="xmlElement"></param>
    public CpG_1_0_Wrapper(XmlElement xmlElement)
    {
      // The element goes through an XML serialization round trip into a new data object; see
      // XMLElementToCpG_DO.
      _do = XMLElementToCpG_DO(xmlElement);
    }

    /// <summary>
    /// Changes the name of the polymorphism. It will change the name used in both the result and the setup. Do only use
    /// this if the sub sequence has been not been analysed. If it have been analysed use the set result name.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="nr"></param>
    public void SetPolymorphismName(string name, int nr)
    {
      // The setup rename runs first, so a duplicate name throws before any result is changed. The
      // result rename then does nothing when the regions are not built yet.
      SetPolymorphismSetupName(name, nr);
      SetPolymorphismResultName(name, nr);
    }

    /// <summary>
    /// Changes the name of a polymorphism's result
    /// </summary>
    /// <param name="name">The new name</param>
    /// <param name="nr">The polymorphism index</param>
    public void SetPolymorphismResultName(string name, int nr)
    {
      // The index lookup returns null when nr is at or past the number of result polymorphisms,
      // for example before a dispensation order is set, and the rename is then skipped.
      CPolymorphism polyResult = GetPolymorphismResult(nr);
      if (polyResult == null)
      {
        return;
      }

      // Names must be unique among result polymorphisms. Finding this very object under the name
      // means the name is already in place.
      CPolymorphism poly = GetPolymorphismResult(name);
      if (poly != null)
      {
        if (object.Equals(poly, polyResult))
        {
          // It's the same, so we don't have to rename it.
          return;
        }

        throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
      }

      polyResult.Name = name;
    }

    /// <summary>
    /// Changes the name of a polymorphism's setup
    /// </summary>
    /// <param name="name">The new name</param>
    /// <param name="nr">The polymorphism index</param>
    public void SetPolymorphismSetupName(string name, int nr)
    {
      // Unlike the result rename, an out-of-range index throws here from GetPolymorphismSetup,
      // before the duplicate check below runs.
      CPolymorphism polyResult = GetPolymorphismSetup(nr);
      CPolymorphism poly = GetPolymorphismSetup(name);
      if (poly != null)
      {
        if (object.Equals(poly, polyResult))
        {
          // It's the same, so we don't have to rename it.
          return;
        }

        throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
      }

      if (polyResult == null)
      {
        throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
      }

      polyResult.Name = name;
    }

    /// <summary>
    /// Linear search over every result polymorphism in every variable region. The first exact,
    /// case-sensitive match wins, and null means no result uses the name.
    /// </summary>
    private CPolymorphismResult GetPolymorphismResult(string name)
    {
      foreach (CVariableRegion var in _do.CpG_1_0.Regions.VariableRegionCollection)
      {
        foreach (CPolymorphismResult pol in var.PolymorphismCollection)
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
    /// Maps a dispensation-wide index to a result polymorphism. Regions are visited by position 0,
    /// 1, and so on, and each variable region's polymorphism count is subtracted until the index
    /// falls inside a region. There the polymorphism whose rank by Position equals the remainder is
    /// returned. Example: regions 0 and 2 are variable with 2 and 3 polymorphisms; nr = 3 skips
    /// region 0 (nr becomes 1) and returns the region 2 polymorphism that has exactly one lower
    /// Position.
    /// </summary>
    private CPolymorphismResult GetPolymorphismResult(int nr)
    {
      // Indexes past the total give null rather than an exception. The rename, quality and edit
      // methods rely on this.
      if (nr >= GetNrPolymorphismsInDispensation())
      {
        return null;
      }

      int nrRegions = GetNrRegions();
      for (int i = 0; i < nrRegions; ++i)
      {
        // GetRegion looks regions up by Position, so i is a region position and not a list index.
        CRegion reg = GetRegion(i);
        if (reg is CVariableRegion)
        {
          CVariableRegion varReg = ((CVariableRegion)reg);
          if (nr >= varReg.PolymorphismCollection.Count)
          {
            nr -= varReg.PolymorphismCollection.Count;
            continue;
          }

          // Now it's time to look for the polymorphism.
          foreach (CPolymorphismResult pol in varReg.PolymorphismCollection)
          {
            // The rank is the number of polymorphisms in the same region with a smaller Position,
            // which makes the index independent of the order of the collection.
            int position = 0;
            int myPos = pol.Position;
            foreach (CPolymorphismResult aPol in varReg.PolymorphismCollection)
            {
              if (aPol.Position < myPos)
              {
                ++position;
              }
            }
            if (position == nr)
            {
              // Our polyorphism has been found!
              return pol;
            }
          }
        }
      }
      // Reached for a negative nr, which matches no rank in any region.
      throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
    }

    /// <summary>
    /// Finds a result polymorphism by its region's Position and its position inside that region.
    /// Null when either position has no match.
    /// </summary>
    private CPolymorphismResult GetPolymorphismResult(int regionPosition, int subSequencePosition)
    {
      foreach (CVariableRegion var in _do.CpG_1_0.Regions.VariableRegionCollection)
      {
        if (var.Position == regionPosition)
        {
          foreach (CPolymorphismResult pol in var.PolymorphismCollection)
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

    #region Hack: To solve a problem with the theoretical histogram not knowing a polymorphism is a CpG.

    /// <summary>
    ///  This Method update the Polymorphism type for all results.
    ///  This hack that solves a problem with the theoretical histogram not knowing a polymorphism is a CpG.
    /// </summary>
    private void UpdateResultPolymorphismTypeFromSetup()
    {
      // Pairs setup index i with result index i and copies the setup's polymorphism type onto the
      // result. Both lists rank polymorphisms by position, so the pairing holds as long as the
      // results cover the leading setup polymorphisms. SetDispOrder calls this after the regions
      // are rebuilt.
      int nr = GetNrPolymorphismsInDispensation();
      for (int i = 0; i < nr; ++i)
      {
        CPolymorphism setup = GetPolymorphismSetup(i);
        CPolymorphism setting = GetPolymorphismResult(i);
        // GetPolymorphismSetup throws if i is not below the setup count, so the results must not
        // outnumber the setup polymorphisms.
        setting.Type = setup.Type;
      }
    }

    #endregion

    /// <summary>
    /// Exact-match search over the setup polymorphisms; null means no setup polymorphism carries
    /// the name.
    /// </summary>
    private CPolymorphismSetup GetPolymorphismSetup(string name)
    {
      foreach (CPolymorphismSetup pol in _do.CpG_1_0.S2A.PolymorphismCollection)
      {
        if (pol.Name == name)
        {
          return pol;
        }
      }
      return null;
    }

    /// <summary>
    /// Maps a setup index to the polymorphism whose rank by Position equals it. Setup positions
    /// count every subsequence, conserved ones included, so they have gaps. Example: for conserved,
    /// SNP, conserved, CpG the polymorphisms sit at positions 1 and 3, and indexes 0 and 1 return
    /// them in that order.
    /// </summary>
    private CPolymorphismSetup GetPolymorphismSetup(int nr)
    {
      if (nr >= GetTotalNrPolymorphisms())
      {
        throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
      }

      foreach (CPolymorphismSetup pol in _do.CpG_1_0.S2A.PolymorphismCollection)
      {
        int position = 0;
        int myPos = pol.Position;
        foreach (CPolymorphismSetup aPol in _do.CpG_1_0.S2A.PolymorphismCollection)
        {
          if (aPol.Position < myPos)
          {
            ++position;
          }
        }
        if (position == nr)
        {
          // Our polyorphism has been found!
          return pol;
        }
      }
      // Reached when nr is negative or when no polymorphism has that rank.
      throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
    }

    /// <summary>
    /// Set a the methylation value of a given polymorphism. It sets the alleles correctly. This may only be used on
    /// CpGs, an exeption is otherwise thrown
    /// </summary>
    /// <param name="polIdx">Index of the polymorphsim. A zero based number</param>
    /// <param name="percentage">The percentage methylation. For example a value of 1 equals a methylation of 100%</param>
    public void SetMethylation(int polIdx, decimal percentage)
    {
      // The result lookup gives null past the end, and VerifyIsCpG treats null as not a CpG, so an
      // out-of-range index ends in the NotACpG exception.
      CPolymorphismResult pol = GetPolymorphismResult(polIdx);
      if (!VerifyIsCpG(pol))
      {
        throw new PyroSmartException(ExceptionMessages.NotACpG);
      }
      // percentage is a fraction. The C or G allele gets it and the T or A allele gets the rest.
      // Example: 0.73456 stores C = 0.7346 and T = 0.2654 after SetAllelePercentage rounds each
      // value to four decimals.
      if (((CAllele)pol.AlleleCollection[0]).Pattern == "C" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "T" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "T" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "C")
      {
        SetAllelePercentage(polIdx, "C", percentage);
        SetAllelePercentage(polIdx, "T", 1.0M - percentage);
      }
      else if (((CAllele)pol.AlleleCollection[0]).Pattern == "G" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "A" ||
               ((CAllele)pol.AlleleCollection[0]).Pattern == "A" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "G")
      {
        SetAllelePercentage(polIdx, "G", percentage);
        SetAllelePercentage(polIdx, "A", 1.0M - percentage);

      }
    }

    /// <summary>
    /// A CpG here is a polymorphism typed CpG with exactly two alleles forming C/T or G/A, in
    /// either order; null is not a CpG. The count test runs first, so the indexed allele reads
    /// after it never go past two alleles.
    /// </summary>
    private static bool VerifyIsCpG(CPolymorphismResult pol)
    {
      if (pol == null)
      {
        return false;
      }

      if (pol.AlleleCollection.Count == 2 &&
          pol.Type == STPolymorphismType.CpG &&
          (((CAllele)pol.AlleleCollection[0]).Pattern == "C" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "T" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "T" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "C" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "A" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "G" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "G" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "A"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// The same test for setup polymorphisms; the two overloads differ only in the parameter type.
    /// </summary>
    private static bool VerifyIsCpG(CPolymorphismSetup pol)
    {
      if (pol == null)
      {
        return false;
      }

      if (pol.AlleleCollection.Count == 2 &&
          pol.Type == STPolymorphismType.CpG &&
          (((CAllele)pol.AlleleCollection[0]).Pattern == "C" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "T" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "T" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "C" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "A" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "G" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "G" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "A"))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Stores the frequency rounded to four decimals with decimal.Round's default, which rounds
    /// midpoints to even: 0.12345 becomes 0.1234.
    /// </summary>
    public void SetAllelePercentage(int polIdx, string alleleStr, decimal percentage)
    {
      // Throws if the index or the allele pattern has no match, so a missing allele is never
      // written.
      CAlleleResult allRes = GetAlleleResult(polIdx, alleleStr);

      allRes.Frequency = decimal.Round(percentage, 4);
    }

    /// <summary>
    /// The pattern match is exact and case-sensitive, and the first allele with that pattern is
    /// returned.
    /// </summary>
    public CAlleleResult GetAlleleResult(int polIdx, string alleleStr)
    {
      CPolymorphismResult pol = GetPolymorphismResult(polIdx);
      if (pol == null)
      {
        throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
      }

      foreach (CAlleleResult allRes in pol.AlleleCollection)
      {
        if (alleleStr == allRes.Pattern)
        {
          return allRes;
        }
      }
      throw new PyroSmartException(ExceptionMessages.NoAlleleWithThisPattern);
    }

    public void SetPolymorphismQuality(int polymorphismNr, Quality q)
    {
      CPolymorphismResult pol = GetPolymorphismResult(polymorphismNr);

      if (pol == null)
      {
        throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
      }

      // This writes the analysis quality, not the edited one. An edited quality, when specified,
      // still wins in GetPolymorphismQuality.
      pol.Quality = ToQuality(q);
    }

    public void SetOverallQuality(Quality q)
    {
      // The overall quality is one value for the whole run, stored on the regions object, so
      // ClearRegions resets it.
      _do.CpG_1_0.Regions.OverallQuality = ToQuality(q);
    }

    /// <summary>
    /// Maps public quality values one to one onto the stored schema values. Any value without a
    /// case throws.
    /// </summary>
    private static STResultQuality ToQuality(Quality q)
    {
      switch (q)
      {
        case Quality.PolymorphismPrimary:
          return STResultQuality.PolymorphismPrimary;
        case Quality.PolymorphismCheck:
          return STResultQuality.PolymorphismCheck;
        case Quality.PolymorphismPassed:
          return STResultQuality.PolymorphismPassed;
        case Quality.UninformativeData:
          return STResultQuality.UninformativeData;
        case Quality.NotPossibleToAnalyse:
          return STResultQuality.NotPossibleToAnalyze;
        case Quality.DispensationFail:
          return STResultQuality.DispensationFail;
        case Quality.BisulfiteControlCheck:
          return STResultQuality.BisulfitTreatmentControlCheck;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
      }
    }

    public Quality GetOverallQuality()
    {
      return ToQuality(_do.CpG_1_0.Regions.OverallQuality);
    }

    /// <summary>
    /// The inverse of the mapping above; stored values outside the seven cases throw.
    /// </summary>
    private static Quality ToQuality(STResultQuality quality)
    {
      switch (quality)
      {
        case STResultQuality.PolymorphismPrimary:
          return Quality.PolymorphismPrimary;
        case STResultQuality.PolymorphismCheck:
          return Quality.PolymorphismCheck;
        case STResultQuality.PolymorphismPassed:
          return Quality.PolymorphismPassed;
        case STResultQuality.UninformativeData:
          return Quality.UninformativeData;
        case STResultQuality.NotPossibleToAnalyze:
          return Quality.NotPossibleToAnalyse;
        case STResultQuality.DispensationFail:
          return Quality.DispensationFail;
        case STResultQuality.BisulfitTreatmentControlCheck:
          return Quality.BisulfiteControlCheck;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
      }
    }

    public string GetPolymorphismName(int nr)
    {
      if (nr >= GetTotalNrPolymorphisms())
      {
        throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
      }

      // Names come from the setup, so they can be read before any dispensation order is set.
      CPolymorphismSetup pol = GetPolymorphismSetup(nr);
      return pol.Name;
    }

    public string GetPolymorphismPattern(int nr)
    {
      if (nr >= GetTotalNrPolymorphisms())
      {
        throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
      }

      CPolymorphismSetup pol = GetPolymorphismSetup(nr);
      return pol.Pattern;
    }

    public string[] GetPolymorphismAlleles(int nr)
    {
      if (nr >= GetTotalNrPolymorphisms())
      {
        throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
      }

      CPolymorphismSetup pol = GetPolymorphismSetup(nr);
      // Allele patterns are returned in stored collection order, not sorted.
      string[] result = new string[pol.AlleleCollection.Count];
      for (int i = 0; i < pol.AlleleCollection.Count; ++i)
      {
        result[i] = ((CAllele)pol.AlleleCollection[i]).Pattern;
      }

      return result;
    }
    
    public PolymorphismType GetPolymorphismType(int polymorphismNr)
    {
      if (polymorphismNr >= GetTotalNrPolymorphisms())
      {
        throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
      }

      CPolymorphismSetup setup =  GetPolymorphismSetup(polymorphismNr);

      // Only the CpG and SNP types map. Any other stored type falls out of the switch to the
      // exception below.
      switch (setup.Type)
      {
        case STPolymorphismType.CpG:
          return PolymorphismType.CpG;
        case STPolymorphismType.SNP:
          return PolymorphismType.SNP;
      }
      throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
    }

    public void SetDispOrder(string dispOrder)
    {
      // A non-empty order rebuilds all regions from the stored sequence; a null or empty order
      // clears them.
      if (!(dispOrder == null || dispOrder == string.Empty))
      {
        // The sequence is parsed again from Regions.Pattern, which InitializeDO keeps equal to the
        // setup pattern, so the stored sequence must still pass validation.
        Sequence seq = GenerateAndValidateS2A(GetS2A());
        TheoreticalHistogram th;
        try
        {
          th = new TheoreticalHistogram(seq, dispOrder);
          BuildRegions(th);
        }
        catch (AnalysisException)
        {
          // An AnalysisException ends the call without an error, and the naming and type steps
          // below are then skipped.
          return;
        }

        // BuildRegions creates new, unnamed result polymorphisms, so the setup names are read and
        // written back. Each setup rename finds the same object and returns early, and each result
        // takes the name of the setup polymorphism with the same index.
        string[] polNames = GetPolymorphismNames();
        // With no polymorphisms polNames is null, but the loop in SetPolymorphismsNames stops on
        // the zero count before it reads the array length.
        SetPolymorphismsNames(polNames);

        // Runs last so that every result polymorphism carries its setup's type.
        UpdateResultPolymorphismTypeFromSetup();

        return;
      }
      ClearRegions();
    }

    public string GetDispOrder()
    {
      // Returns string.Empty instead of null when no order is stored.
      if (!string.IsNullOrEmpty(_do.CpG_1_0.Regions.DispensationOrder))
      {
        return _do.CpG_1_0.Regions.DispensationOrder;
      }
      return string.Empty;
    }

    public int NrDispensations()
    {
      // One character of the stored order is one dispensation; the count is 0 when no order is
      // stored.
      if (!string.IsNullOrEmpty(_do.CpG_1_0.Regions.DispensationOrder))
      {
        return _do.CpG_1_0.Regions.DispensationOrder.Length;
      }
      return 0;
    }

    public string Note
    {
      get
      {
        return _do.CpG_1_0.Note;
      }
      set
      {
        _do.CpG_1_0.Note = value;
      }
    }

    public string SequenceBeforeBisulfiteTreatment
    {
      get
      {
        return _do.CpG_1_0.SequenceBeforeBisulfiteTreatment;
      }
      set
      {
        _do.CpG_1_0.SequenceBeforeBisulfiteTreatment = value;
      }
    }

    /// <summary>
    /// Returns the stored frequency of the C or G allele, which SetMethylation writes as the
    /// methylated fraction. Null when the effective quality (edited first) is not Check, Passed or
    /// Primary, when the polymorphism is not typed CpG, or when its analysis quality is
    /// UninformativeData or NotPossibleToAnalyze.
    /// </summary>
    public decimal? GetPolymorphismMethylation(int polymorphismIdx)
    {
      // Past the end this is null, but GetPolymorphismQuality then returns UninformativeData, so
      // the method returns null below before pol is used.
      CPolymorphismResult pol = GetPolymorphismResult(polymorphismIdx);
      Quality pQuality = GetPolymorphismQuality(polymorphismIdx);
      if (!(pQuality == Quality.PolymorphismCheck ||
            pQuality == Quality.PolymorphismPassed ||
            pQuality == Quality.PolymorphismPrimary))
      {
        return null;
      }
      // The edited quality was checked above; here the raw analysis quality is checked as well.
      if (pol.Type == STPolymorphismType.CpG && pol.Quality != STResultQuality.UninformativeData && pol.Quality != STResultQuality.NotPossibleToAnalyze)
      {
        foreach (CAlleleResult result in pol.AlleleCollection)
        {
          if (result.Pattern == "G" ||
              result.Pattern == "C")
          {
            // An allele whose frequency was never written yields null rather than 0.
            if (result.__FrequencySpecified)
            {
              return result.Frequency;
            }
            return null;
          }
        }
        // A CpG-typed result with neither a C nor a G allele is treated as an invalid state.
        throw new UnsupportedStateException(ExceptionMessages.NoCpGAllele);
      }
      return null;
    }

    public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
    {
      // GetAlleleResult throws for a bad index or pattern rather than returning null.
      CAlleleResult result = GetAlleleResult(polymorphismIndex, allele);
      if (result == null)
      {
        return null;
      }
      return result.Frequency;
    }

    /// <summary>
    /// Test if 2 quality values are as good as each other
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    private static bool IsAsGoodAs(Quality left, Quality right)
    {
      // right is the minimum quality required and left the actual one; Primary is the loosest
      // threshold and Passed the strictest. Example: right = Check accepts Check or Passed, and
      // right = Primary accepts anything, even UninformativeData. Any other right accepts nothing.
      switch (right)
      {
        case Quality.PolymorphismPrimary:
          return true;
        case Quality.PolymorphismCheck:
          return left == Quality.PolymorphismCheck || left == Quality.PolymorphismPassed;
        case Quality.PolymorphismPassed:
          return left == Quality.PolymorphismPassed;
      }
      return false;
    }

    public IEnumerable<decimal> GetMetyhylationsWithQuality(Quality quality)
    {
      // Iterator method: nothing runs until it is enumerated, and each enumeration walks the
      // polymorphisms again. Only CpGs that already have a methylation value are visited, so the
      // HasValue test below only repeats that filter next to the quality test.
      int[] cpgs = GetIndexesForCpGsWithAnalysisResults();

      foreach (int i in cpgs)
      {
        decimal? metyhlation = GetPolymorphismMethylation(i);
        Quality qual = GetPolymorphismQuality(i);

        if (IsAsGoodAs(qual, quality) && metyhlation.HasValue)
        {
          yield return metyhlation.Value;
        }
      }
    }
    
    public decimal? GetMeanMethylation()
    {
      // A plain mean over every CpG in the dispensation that has a methylation value, with no
      // quality threshold. Example: 0.2 and 0.4 give 0.3, and no values give null.
      decimal[] methylations = GetMethylationForAllAnalyzedCpGs();
      decimal result = 0;
      for (int i = 0; i < methylations.Length; ++i)
      {
        result += methylations[i];
      }
      if (methylations.Length > 0)
      {
        return result / methylations.Length;
      }
      return null;
    }

    public decimal? GetMeanMethylation(Quality quality)
    {
      decimal result = 0;
      // set and nr record whether any value came through, so an empty set returns null instead of
      // dividing by zero.
      bool set = false;
      int nr = 0;

      foreach (decimal dec in GetMetyhylationsWithQuality(quality))
      {
        result += dec;
        set = true;
        ++nr;
      }
      if (set)
      {
        return result / nr;
      }
      return null;
    }

    public int? GetNumberOfItemsInMethylation(Quality quality)
    {
      // Counts the values passing the threshold; 0 is reported as null.
      int count = 0;

      foreach (decimal dec in GetMetyhylationsWithQuality(quality))
      {
        ++count;
      }
      if (count > 0)
      {
        return count;
      }
      return null;
    }

    public decimal? GetMinValue(Quality quality)
    {
      // The start value decimal.MaxValue doubles as the empty marker, so null is returned when
      // nothing was enumerated.
      decimal result = decimal.MaxValue;
      foreach (decimal dec in GetMetyhylationsWithQuality(quality))
      {
        result = Math.Min(result, dec);
      }

      if (result == decimal.MaxValue)
      {
        return null;
      }
      return result;
    }

    public decimal? GetMaxValue(Quality quality)
    {
      // decimal.MinValue is the empty marker here, mirroring GetMinValue.
      decimal result = decimal.MinValue;
      foreach (decimal dec in GetMetyhylationsWithQuality(quality))
      {
        result = Math.Max(result, dec);
      }
      if (result == decimal.MinValue)
      {
        return null;
      }
      return result;
    }

    /// <summary>
    /// Sample standard deviation of the values passing the threshold, scaled by 100 and rounded to
    /// two decimals: sqrt((Σx² − (Σx)²/n)/(n−1)) × 100. Example: 0.2 and 0.4 give Σx = 0.6 and Σx²
    /// = 0.2; 0.2 − 0.36/2 = 0.02, and sqrt(0.02/1) ≈ 0.1414 gives 14.14. Fewer than two values
    /// give null.
    /// </summary>
    public decimal? GetStdValue(Quality quality)
    {
      double result = 0;

      double sum = 0;
      double sumOfSquares = 0;
      int number = 0;

      foreach (decimal dec in GetMetyhylationsWithQuality(quality))
      {
        double value = Convert.ToDouble(dec);
        sum += value;
        sumOfSquares += Math.Pow(value, 2);
        ++number;
      }
      if (number <= 1)
      {
        return null;
      }
      // sum now holds the square of the sum, not the sum itself.
      sum = Math.Pow(sum, 2);

      // In exact arithmetic this difference is never negative. Rounding to six places and
      // returning 0 for a negative result keeps floating-point error away from Math.Sqrt, which
      // gives NaN for negative input.
      double temp = Math.Round(sumOfSquares - sum / number, 6);
      if (temp < 0)
      {
        return 0.0M;
      }

      result = Math.Sqrt(temp / (number - 1));
      result = Math.Round(result * 100, 2);
      return Convert.ToDecimal(result);
    }

    /// <summary>
    /// Same formula over all CpGs with a methylation value and no quality filter. Here fewer than
    /// two values give 0 instead of null.
    /// </summary>
    public decimal? GetStdValue()
    {
      double result = 0;

      double sum = 0;
      double sumOfSquares = 0;

      decimal[] methylations = GetMethylationForAllAnalyzedCpGs();
      if (methylations.Length <= 1)
      {
        return new decimal(0);
      }
      for (int i = 0; i < methylations.Length; ++i)
      {
        double value = Convert.ToDouble(methylations[i]);
        sum += value;
        sumOfSquares += Math.Pow(value, 2);
      }

      sum = Math.Pow(sum, 2);

      double temp = Math.Round(sumOfSquares - sum / methylations.Length, 6);
      if (temp < 0)
      {
        return 0.0M;
      }

      result = Math.Sqrt(temp / (methylations.Length - 1));
      result = Math.Round(result * 100, 2);
      return Convert.ToDecimal(result);
    }

    public decimal[] GetMethylationForAllAnalyzedCpGs()
    {
      // Values are collected in CpG index order, and CpGs whose methylation is null are dropped.
      int[] indexes = GetIndexesForCpGPolymorphismsInDispensation();
      List<decimal> result = new List<decimal>();

      foreach (int idx in indexes)
      {
        decimal? methyl = GetPolymorphismMethylation(idx);
        if (methyl.HasValue)
        {
          result.Add(methyl.Value);
        }
      }
      return result.ToArray();
    }

    public int[] GetIndexesForCpGsWithAnalysisResults()
    {
      // Same filter as GetMethylationForAllAnalyzedCpGs, but the indexes are returned instead of
      // the values.
      int[] indexes = GetIndexesForCpGPolymorphismsInDispensation();
      List<int> result = new List<int>();

      foreach (int idx in indexes)
      {
        decimal? methyl = GetPolymorphismMethylation(idx);
        if (methyl.HasValue)
        {
          result.Add(idx);
        }
      }
      return result.ToArray();
    }

    public Quality[] GetQualityiesForAllDispensatedCpGs()
    {
      // Returns one quality per CpG index, in the same order as the indexes.
      int[] indexes = GetIndexesForCpGPolymorphismsInDispensation();
      return GetQualityiesForAllDispensatedPolymorphisms(indexes);
    }

    public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
    {
      int[] indexes = GetIndexesForPolymorphismsInDispensation();
      return GetQualityiesForAllDispensatedPolymorphisms(indexes);
    }

    /// <summary>
    /// Each entry comes from GetPolymorphismQuality, so an edited quality wins and an index past
    /// the results gives UninformativeData.
    /// </summary>
    public Quality[] GetQualityiesForAllDispensatedPolymorphisms(int[] cpgIndexes)
    {
      Quality[] quals = new Quality[cpgIndexes.Length];
      int i = 0;
      foreach (int idx in cpgIndexes)
      {
        quals[i] = GetPolymorphismQuality(idx);
        ++i;
      }
      return quals;
    }

    public Quality GetPolymorphismQuality(int index)
    {

      // A specified edited quality overrides the analysis quality. An index past the results
      // yields UninformativeData rather than an exception.
      CPolymorphismResult pol = GetPolymorphismResult(index);
      if (pol != null)
      {
        if (pol.__EditedQualitySpecified)
        {
          return ToQuality(pol.EditedQuality);
        }
        return ToQuality(pol.Quality);
      }
      return Quality.UninformativeData;
    }

    public DateTime? GetPolymorphismQualityEditedDate(int index)
    {
      // The edit date is only reported when an edited quality is specified; otherwise the result
      // is null.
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

    public string GetPolymorphismQualityEditedBy(int index)
    {
      // The editor name is reported under the same rule as the edit date.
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
    /// Remove all regions currently defined. Not polymorphisms inside the regions
    /// </summary>
    public void ClearRegions()
    {
      // Setup polymorphisms are untouched. The regions object is replaced and seeded again by
      // InitializeDO, which drops every result, region warning, run-wide warning and the overall
      // quality.
      _do.CpG_1_0.Regions = new CRegions();
      InitializeDO();
    }

    private void InitializeDO()
    {
      // Regions.Pattern must mirror the setup pattern, because GetS2A and SetDispOrder read the
      // sequence back from it.
      _do.CpG_1_0.Regions.Pattern = _do.CpG_1_0.S2A.Pattern;
      _do.CpG_1_0.Regions.CopyNumber = 2;
    }

    private void BuildAnalysisSetup(Sequence seq)
    {
      // Any previous data object is replaced.
      _do = new CpGAnalysis();

      CS2A s2a = new CS2A();
      // The setup pattern is the text form of the validated sequence.
      s2a.Pattern = seq.ToString();

      _do.CpG_1_0.S2A = s2a;

      InitializeDO();

      // pos counts every subsequence, polymorphic or conserved, so both setup collections share
      // one run of positions.
      int pos = 0;

      foreach (SubSequence sub in seq.SubSequences)
      {
        CSequence cSeq;
        if (sub is SNP && !(sub is Sellezo.PyroSmart.Analysis.Structures.CpG))
        {
          cSeq = new CPolymorphismSetup();
          CPolymorphismSetup cPol = (CPolymorphismSetup)cSeq;
          cPol.Type = STPolymorphismType.SNP;
          foreach (String allele in sub.Alleles)
          {
            CAlleleSetup all = new CAlleleSetup();
            all.Pattern = allele;
            // Allele numbers follow insertion order: 0, 1, and so on.
            all.Nr = cPol.Count;
            all.Name = string.Empty;

            cPol.Add(all);
          }
        }
        else if (sub is Sellezo.PyroSmart.Analysis.Structures.CpG) // Actually a SNP also, however we don't want any CpG to become a SNP..
        {
          cSeq = new CPolymorphismSetup();
          CPolymorphismSetup cPol = (CPolymorphismSetup)cSeq;
          cPol.Type = STPolymorphismType.CpG;
          foreach (String allele in sub.Alleles)
          {
            CAlleleSetup all = new CAlleleSetup();
            all.Pattern = allele;
            all.Nr = cPol.Count;
            all.Name = string.Empty;

            cPol.Add(all);
          }
        }
        else if (sub is ConservedSequence)
        {
          // Conserved parts keep only their pattern and position.
          cSeq = new CSequence();
        }
        else
        {
          throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
        }

        cSeq.Position = pos;
        cSeq.Pattern = sub.ToString();
        if (cSeq is CPolymorphismSetup)
        {
          s2a.PolymorphismCollection.Add(cSeq);
          ++pos;
        }
        else if (cSeq != null)
        {
          s2a.SequenceCollection.Add(cSeq);
          ++pos;
        }
        else
        {
          throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
        }
      }
    }

    private void BuildRegions(TheoreticalHistogram theoHist)
    {
      // The old regions are dropped before building, so an exception from the loop below leaves
      // only the regions built up to that point.
      ClearRegions();

      // Region positions start at 0, and every sequence region takes the next position, undefined
      // regions included.
      int pos = -1;

      // Becomes non-zero once an undefined region is seen. It then holds that region's
      // dispensation count and marks it as the last region allowed.
      int nrUndefinedInRegion = 0;

      _do.CpG_1_0.Regions.DispensationOrder = theoHist.GetDispensationOrder();

      foreach (SubSequence sub in theoHist.Regions)
      {
        // An undefined region may only come last; any region after it throws.
        if (nrUndefinedInRegion != 0)
        {
          throw new UnsupportedStateException(ExceptionMessages.NoRegionsAfterUndefinedRegions);
        }

        // Ok, lets create a sequence or a polymorphism if possible
        if (sub is SequenceRegion)
        {
          ++pos;
          SequenceRegion seqReg = (SequenceRegion)sub;
          // An in-phase region becomes a constant region without polymorphisms.
          if (seqReg is InPhaseRegion)
          {
            InPhaseRegion inPhase = (InPhaseRegion)seqReg;
            CRegion reg;

            reg = new CRegion();
            reg.Position = pos;

            reg.Pattern = inPhase.ToString();

            reg.DispensationOrder = inPhase.DispensationOrder;

            _do.CpG_1_0.Regions.ConstantRegionCollection.Add(reg);
          }
          else if (seqReg is SNPRegion || seqReg is MixedRegion)
          {
            // Both SNP and mixed regions are read as out-of-phase regions with their own
            // subsequences, and each becomes a variable region.
            OutOfPhaseRegion outPhase = seqReg as OutOfPhaseRegion;
            CVariableRegion var = new CVariableRegion();
            var.Position = pos;

            var.Pattern = outPhase.ToString();

            var.DispensationOrder = outPhase.DispensationOrder;

            // Positions inside a variable region start at 0 and count every subsequence, so result
            // polymorphism positions can have gaps just as setup positions do.
            int subSeqPos = 0;
            foreach (SubSequence subSeq in outPhase.Sequence.SubSequences)
            {
              // CpG is tested before SNP, so a CpG keeps its CpG type.
              if (subSeq is Sellezo.PyroSmart.Analysis.Structures.CpG)
              {
                CPolymorphismResult pol = GeneratePolymorphismResult(subSeqPos, subSeq, STPolymorphismType.CpG);
                var.PolymorphismCollection.Add(pol);
              }
              else if (subSeq is SNP)
              {
                CPolymorphismResult pol = GeneratePolymorphismResult(subSeqPos, subSeq, STPolymorphismType.SNP);
                var.PolymorphismCollection.Add(pol);
              }
              else if (subSeq is ConservedSequence)
              {
                CSequence seq = new CSequence();
                seq.Pattern = subSeq.ToString();
                seq.Position = subSeqPos;

                var.SequenceCollection.Add(seq);
              }
              else
              {
                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
              }
              ++subSeqPos;
            }

            _do.CpG_1_0.Regions.VariableRegionCollection.Add(var);
          }
          else if (seqReg is UnDefinedRegion)
          {
            // An undefined region adds no region object; only its length is kept, to shorten the
            // analyzable order.
            nrUndefinedInRegion = seqReg.DispensationOrder.Length;
            continue;
          }
        }
        else
        {
          throw new UnsupportedStateException(ExceptionMessages.OnlySequenceRegionsInTheoreticalHistograms);
        }
      }
      // Example: a 20-dispensation order ending in a 4-dispensation undefined region gives 16.
      // Without an undefined region the value equals the full length.
      _do.CpG_1_0.Regions.AnalyzableDispensationOrderLength = _do.CpG_1_0.Regions.DispensationOrder.Length -
                                                              nrUndefinedInRegion;
    }

    /// <summary>
    /// Builds a result polymorphism with alleles numbered 0, 1, and so on in the subsequence's
    /// allele order. The caller passes only CpG or SNP subsequences, and both are read through the
    /// SNP type here.
    /// </summary>
    private static CPolymorphismResult GeneratePolymorphismResult(int subSeqPos, SubSequence sub, STPolymorphismType type)
    {
      CPolymorphismResult result = new CPolymorphismResult();
      result.Pattern = ((SNP)sub).ToString();
      result.Position = subSeqPos;
      result.Type = type;

      foreach (string str in ((SNP)sub).Alleles)
      {
        CAlleleResult all = new CAlleleResult();
        all.Pattern = str;
        all.Nr = result.Count;
        all.Name = string.Empty;
        result.Add(all);
      }
      return result;
    }

    public string[] GetPolymorphismNames()
    {
      // Returns null, not an empty array, when the setup has no polymorphisms.
      if (GetTotalNrPolymorphisms() == 0)
      {
        return null;
      }
      string[] result = new string[GetTotalNrPolymorphisms()];
      for (int i = 0; i < result.Length; ++i)
      {
        result[i] = GetPolymorphismName(i);

      }
      return result;
    }

    private void GivePolymorphismsDefaultNames()
    {
      string[] names = new string[GetTotalNrPolymorphisms()];

      for (int i = 0; i < names.Length; ++i)
      {
        // Default names are 1-based: indexes 0 and 1 become "Pos 1" and "Pos 2".
        names[i] = "Pos " + (i + 1);
      }
      SetPolymorphismsNames(names);
    }

    private void SetPolymorphismsNames(string[] names)
    {
      // Stops at the shorter of the names array and the setup count. Extra names are ignored, and
      // indexes without a name keep their current one. Each name goes through the uniqueness
      // checks in SetPolymorphismName.
      for (int i = 0; i < GetTotalNrPolymorphisms() && i < names.Length; ++i)
      {
        SetPolymorphismName(names[i], i);
      }
    }

    /// <summary>
    /// Joins the per-region dispensation orders in region-position order. An undefined region has
    /// no region object, so its dispensations are not included.
    /// </summary>
    private string GetDispensationOrder()
    {
      string result = string.Empty;
      for (int i = 0; i < GetNrRegions(); ++i)
      {
        CRegion reg = GetRegion(i);
        result += reg.DispensationOrder;
      }
      return result;
    }

    public int GetNrPolymorphismsInDispensation()
    {
      int result = 0;

      // Counts result polymorphisms across all variable regions; this is 0 before a dispensation
      // order is set.
      foreach (CVariableRegion var in _do.CpG_1_0.Regions.VariableRegionCollection)
      {
        result += var.PolymorphismCollection.Count;
      }
      return result;
    }

    public int GetNrCpGsInDispensation()
    {
      int result = 0;

      // The loop bound is evaluated again on each step, and each GetPolymorphismResult call walks
      // the regions from the start.
      for (int i = 0; i < GetNrPolymorphismsInDispensation(); ++i)
      {
        CPolymorphism pol = GetPolymorphismResult(i);
        if (pol.Type == STPolymorphismType.CpG)
        {
          ++result;
        }
      }

      return result;
    }

    /// <summary>
    /// Returns an array describing all the CpGs in the dispensation
    /// </summary>
    /// <returns></returns>
    public int[] GetIndexesForCpGPolymorphismsInDispensation()
    {
      // The array size comes from the result CpGs, but the indexes come from the setup CpGs in
      // setup order, so the first that many setup CpG indexes are taken. Example: setup CpGs at
      // indexes 1, 3 and 4 with two CpG results give [1, 3].
      int nrCpGsInDispensation = GetNrCpGsInDispensation();

      int[] result = new int[nrCpGsInDispensation];
      int count = 0;

      for (int i = 0; i < GetTotalNrPolymorphisms(); ++i)
      {
        CPolymorphism pol = GetPolymorphismSetup(i);
        if (pol.Type == STPolymorphismType.CpG)
        {
          if (count < nrCpGsInDispensation)
          {
            result[count] = i;
            ++count;
          }
        }
      }
      Array.Sort(result);
      return result;
    }

    /// <summary>
    /// Returns an array describing all the polymorphisms in the dispensation
    /// </summary>
    /// <returns></returns>
    public int[] GetIndexesForPolymorphismsInDispensation()
    {
      // Returns 0, 1, and so on up to the smaller of the result count and the setup count.
      // Example: 3 results and 5 setup polymorphisms give [0, 1, 2]. If the setup has fewer
      // polymorphisms, the unfilled slots stay 0.
      int nrPolymorphismsInDispensation = GetNrPolymorphismsInDispensation();

      int count = 0;
      int[] result = new int[nrPolymorphismsInDispensation];

      for (int i = 0; i < GetTotalNrPolymorphisms(); ++i)
      {
        if (count < nrPolymorphismsInDispensation)
        {
          result[count] = i;
          ++count;
        }
      }
      return result;
    }
    
    /// <summary>
    /// Get all polymorphisms flags that sumarizes what polymorphisms exists in region number: regionNr
    /// </summary>
    /// <param name="regionNr">The number for the region</param>
    /// <returns>flags describing what polymorphism exists in a region</returns>
    public PolymorphismFlag GetPolymorphismFlagForRegion(int regionNr)
    {
      // Starts from UnDefined and ORs in one flag per polymorphism type found. A constant region,
      // a region without polymorphisms or a missing region returns UnDefined unchanged.
      int[] idx = GetIndexesForPolymorphismsInRegion(regionNr);
      PolymorphismFlag res = PolymorphismFlag.UnDefined;
      for (int i = 0; i < idx.Length; ++i)
      {
        res |= Sellezo.PyroSmart.Utils.Polymorphism.ToPolymorphismFlag(GetPolymorphismType(idx[i]));
      }
      return res;
    }

    /// <summary>
    /// Get all polymorphisms flags that sumarizes what polymorphisms exists in all regions
    /// </summary>
    /// <returns>flags describing what polymorphism exists in a region</returns>
    public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
    {
      // Index i is a region position, so the array follows region-position order.
      int nr = GetNrRegions();
      PolymorphismFlag[] res = new PolymorphismFlag[nr];
      for (int i = 0; i < nr; ++i )
      {
        res[i] = GetPolymorphismFlagForRegion(i);
      }
      return res;
    }

    /// <summary>
    /// Returns an array describing all the polymorphisms in the region
    /// </summary>
    /// <returns></returns>
    public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
    {
      // The array is sized from the region's own polymorphism count. The loop then finds which
      // dispensation-wide indexes belong to this region, in ascending index order. Constant or
      // missing regions give an empty array.
      int nrPolymorphisms = GetNrPolymorphismsInRegion(regionNr);
      CRegion reg = GetRegion(regionNr);

      int count = 0;

      int[] result = new int[nrPolymorphisms];

      if (reg is CVariableRegion)
      {
        CVariableRegion var = (CVariableRegion)reg;

        for (int i = 0; i < GetNrPolymorphismsInDispensation(); ++i)
        {
          CPolymorphism pol = GetPolymorphismResult(i);

          if (var.PolymorphismCollection.Contains(pol))
          {
            result[count] = i;
            ++count;
          }
        }
      }

      return result;    
    }
    
    /// <summary>
    /// Returns an array describing all the CpGs in the region
    /// </summary>
    /// <returns></returns>
    public int[] GetIndexesForCpGsInRegion(int regionNr)
    {
      // The same scan as GetIndexesForPolymorphismsInRegion, limited to CpG-typed results.
      int nrCpGs = GetNrCpGsInRegion(regionNr);
      CRegion reg = GetRegion(regionNr);

      int count = 0;

      int[] result = new int[nrCpGs];

      if (reg is CVariableRegion)
      {
        CVariableRegion var = (CVariableRegion)reg;

        for (int i = 0; i < GetNrPolymorphismsInDispensation(); ++i)
        {
          CPolymorphism pol = GetPolymorphismResult(i);

          if (pol.Type == STPolymorphismType.CpG)
          {
            if (var.PolymorphismCollection.Contains(pol))
            {
              result[count] = i;
              ++count;
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Returns an number corresponding to how many polymorphisms exists in the region with number: regionNr
    /// </summary>
    /// <param name="regionNr"></param>
    /// <returns></returns>
    public int GetNrPolymorphismsInRegion(int regionNr)
    {
      // Zero for constant or missing regions.
      CRegion reg = GetRegion(regionNr);

      if (reg is CVariableRegion)
      {
        CVariableRegion var = (CVariableRegion)reg;

        return var.PolymorphismCollection.Count;
      }
      return 0;
    }

    public int GetNrCpGsInRegion(int regionNr)
    {
      CRegion reg = GetRegion(regionNr);
      int result = 0;

      if (reg is CVariableRegion)
      {
        CVariableRegion var = (CVariableRegion)reg;

        foreach (CPolymorphism pol in var.PolymorphismCollection)
        {
          if (pol.Type == STPolymorphismType.CpG)
          {
            ++result;
          }
        }
        return result;
      }

      return 0;
    }

    public int GetTotalNrPolymorphisms()
    {
      // The setup count includes polymorphisms that the dispensation order does not cover.
      return _do.CpG_1_0.S2A.PolymorphismCollection.Count;
    }

    public int GetTotalNrCpGs()
    {
      int result = 0;

      for (int i = 0; i < GetTotalNrPolymorphisms(); ++i)
      {
        CPolymorphism pol = GetPolymorphismSetup(i);
        if (pol.Type == STPolymorphismType.CpG)
        {
          ++result;
        }
      }
      return result;
    }

    public int[] GetIndexesForCpGPolymorphismsInSetup()
    {
      // Setup indexes of every CpG-typed setup polymorphism, in ascending order.
      int[] result = new int[GetTotalNrCpGs()];

      int count = 0;
      for (int i = 0; i < GetTotalNrPolymorphisms(); ++i)
      {
        CPolymorphism pol = GetPolymorphismSetup(i);
        if (pol.Type == STPolymorphismType.CpG)
        {
          result[count] = i;
          ++count;
        }
      }
      return result;
    }

    private CRegion GetRegion(int nr)
    {
      // Looks up a region by Position, variable regions first and then constant ones; null when no
      // region has that position.
      foreach (CVariableRegion reg in _do.CpG_1_0.Regions.VariableRegionCollection)
      {
        if (reg.Position == nr)
        {
          return reg;
        }
      }

      foreach (CRegion reg in _do.CpG_1_0.Regions.ConstantRegionCollection)
      {
        if (reg.Position == nr)
        {
          return reg;
        }
      }
      return null;
    }

    private int GetVariableRegionIndex(int nr)
    {
      // Maps the nr-th variable region, counted in ascending position, to its region position, and
      // returns -1 when nr is out of range. Example: variable regions at positions 3 and 1 with nr
      // = 1 give 3.
      if (nr < 0 || nr > _do.CpG_1_0.Regions.VariableRegionCollection.Count - 1)
      {
        return -1;
      }

      int[] positions = new int[_do.CpG_1_0.Regions.VariableRegionCollection.Count];

      int i = 0;
      foreach (CRegion reg in _do.CpG_1_0.Regions.VariableRegionCollection)
      {
        positions[i] = reg.Position;
        ++i;
      }
      Array.Sort(positions);
      return positions[nr];
    }

    private int? GetRegionIndex(int polymorphismIndex)
    {
      // Finds the position of the region holding a dispensation-wide polymorphism index, using the
      // same walk as GetPolymorphismResult; null past the end.
      if (polymorphismIndex >= GetNrPolymorphismsInDispensation())
      {
        return null;
      }

      int nrRegions = GetNrRegions();
      for (int i = 0; i < nrRegions; ++i)
      {
        CRegion reg = GetRegion(i);
        if (reg is CVariableRegion)
        {
          CVariableRegion varReg = ((CVariableRegion)reg);
          if (polymorphismIndex >= varReg.PolymorphismCollection.Count)
          {
            polymorphismIndex -= varReg.PolymorphismCollection.Count;
            continue;
          }

          // Now it's time to look for the polymorphism.
          foreach (CPolymorphismResult pol in varReg.PolymorphismCollection)
          {
            int position = 0;
            int myPos = pol.Position;
            foreach (CPolymorphismResult aPol in varReg.PolymorphismCollection)
            {
              if (aPol.Position < myPos)
              {
                ++position;
              }
            }
            if (position == polymorphismIndex)
            {
              // Our polyorphism has been found!
              return i;
            }
          }
        }
      }
      throw new UnsupportedStateException(ExceptionMessages.NoRegionMatchedTheRegionNumber);
    }

    private CRegion GetRegionAtDispensation(int nr)
    {
      // Walks the regions in position order, subtracting each region's dispensation count until nr
      // falls inside one. Example: region 0 has 3 dispensations and region 1 has 2; nr = 4 becomes
      // 1 after region 0 and lands in region 1. Indexes in the trailing undefined part throw.
      if (AnalyzableDispensationOrderLength() <= nr)
      {
        throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
      }

      CRegion reg;
      for (int i = 0; i < GetNrRegions(); ++i)
      {
        reg = GetRegion(i);
        if (nr < reg.DispensationOrder.Length)
        {
          return reg;
        }

        nr -= reg.DispensationOrder.Length;
      }
      throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
    }

    private string GetCompensatedTheoreticalPeakHaightsInRegion(int nr)
    {
      CRegion reg = GetRegion(nr);
      string str = reg.CompensatedTheoreticalHeights;
      return str;
    }

    public decimal[] GetCompensatedTheoreticalPeakHaights()
    {
      // The result is sized by the summed region orders, and each region fills its slice in
      // region-position order.
      decimal[] result = new decimal[GetDispensationOrder().Length];
      int nrRegions = GetNrRegions();
      int pos = 0;
      for (int i = 0; i < nrRegions; ++i)
      {
        string str = GetCompensatedTheoreticalPeakHaightsInRegion(i);
        decimal[] heights;
        if (!string.IsNullOrEmpty(str))
        {
          str.TrimEnd(';');
        }
        else
        {
          str = string.Empty;
        }
        // A missing height string is parsed as empty, which then fails the length test for any
        // region that has dispensations.
        heights = ArrayAsString.ToDecimals(str);
        // If any region's height count differs from its dispensation count, the whole result is an
        // empty array, never a partial one.
        if (heights.Length != GetRegion(i).DispensationOrder.Length)
        {
          return new decimal[0];
        }
        Array.Copy(heights, 0, result, pos, heights.Length);
        pos += heights.Length;
      }
      return result;
    }

    public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
    {
      CRegion reg = GetRegion(nr);
      // Heights are stored as one string through ArrayAsString. The count is not checked here,
      // only when the heights are read back.
      reg.CompensatedTheoreticalHeights = ArrayAsString.ToString(heights);
    }

    public int GetNrRegions()
    {
      // Undefined regions are not stored, so they are not counted here.
      return _do.CpG_1_0.Regions.VariableRegionCollection.Count + _do.CpG_1_0.Regions.ConstantRegionCollection.Count;
    }

    /// <summary>
    /// Given a sequence this method generates a sequence that this wrapper can use. It will also make a validation check that the
    /// sequence is ok to be used. If not an exception will be thrown.
    /// </summary>
    /// <param name="s2a"></param>
    /// <returns></returns>
    public static Sequence GenerateAndValidateS2A(string s2a)
    {
      Sequence seq = new Sequence(s2a);
      seq.Validate(new CpGAllelesConstraint(), new CpGSequenceConstraint());

      return seq;
    }

    /// <summary>
    /// Given a sequence this method generates a Theoretical histograms (TH) that this wrapper can use.
    /// The dispensation order must match the sequence.
    /// </summary>
    /// <param name="seq"></param>
    /// <param name="disp"></param>
    /// <returns></returns>
    public static TheoreticalHistogram GenerateTH(Sequence seq, string disp)
    {
      TheoreticalHistogram ret = new TheoreticalHistogram(seq, disp);
      return ret;
    }

    /// <summary>
    /// Returns the sequence used by this wrapper
    /// </summary>
    /// <returns></returns>
    public string GetS2A()
    {
      // Reads Regions.Pattern, which InitializeDO copies from the setup pattern on each reset.
      return _do.CpG_1_0.Regions.Pattern;
    }

    #region  Xml Methods

    private static CpGAnalysis XMLElementToCpG_DO(XmlElement setupXML)
    {
      // Serializes the element into memory and deserializes those bytes as the data type, so the
      // element must hold XML that matches what the CpGAnalysis serializer expects.
      XmlSerializer ser = new XmlSerializer(typeof(XmlElement));
      MemoryStream str = null;

      // This is only the initial capacity of the stream; MemoryStream grows past it as needed.
      const int length = 10*1024;
      str = new MemoryStream(length);
      ser.Serialize(str, setupXML);

      ser = new XmlSerializer(typeof(CpGAnalysis));

      // Rewinds so the deserializer reads from the start of what was just written.
      str.Position = 0;
      CpGAnalysis theResult = (CpGAnalysis)ser.Deserialize(str);

      if (str != null)
      {
        str.Close();
        str.Dispose();
        str = null;
      }
      ser = null;

      return theResult;
    }

    public XmlElement ToXMLElement()
    {
      return ToXMLElement(_do);
    }

    private static XmlElement ToXMLElement(CpGAnalysis cpgDO)
    {
      // The reverse direction: the data object is written as XML and read back as an XmlElement.
      XmlSerializer ser = new XmlSerializer(typeof(CpGAnalysis));
      MemoryStream str = null;

      const int length = 10*1024;
      str = new MemoryStream(length);
      ser.Serialize(str, cpgDO);

      ser = new XmlSerializer(typeof(XmlElement));

      str.Position = 0;
      XmlElement theResult = (XmlElement)ser.Deserialize(str);

      if (str != null)
      {
        str.Close();
        str.Dispose();
        str = null;
      }

      ser = null;

      return theResult;
    }

    #endregion

    /// <summary>
    /// Deep copies an analysis
    /// </summary>
    /// <returns></returns>
    private static CpGAnalysis DeepCopy(CpGAnalysis original)
    {
      // Goes through an XML round trip, so the copy is a new object graph built from the
      // serialized form of the original.
      return XMLElementToCpG_DO(ToXMLElement(original));
    }

    /// <summary>
    /// Returns the types of the diferent regions. Constant regions and Variable regions
    /// </summary>
    /// <returns></returns>
    public DispensationRegionType[] RegionTypes()
    {
      // One entry per dispensation; entries past the analyzable length are Unanalyzable.
      DispensationRegionType[] result = new DispensationRegionType[NrDispensations()];

      for (int i = 0; i < result.Length; ++i)
      {
        if (i >= AnalyzableDispensationOrderLength())
        {
          result[i] = DispensationRegionType.Unanalyzable;
        }
        else
        {
          result[i] = GetRegionTypeAtDispensation(i);
        }
      }
      return result;
    }

    private DispensationRegionType GetRegionTypeAtDispensation(int nr)
    {
      CRegion region = GetRegionAtDispensation(nr);
      if (region == null)
      {
        throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
      }

      if (region is CVariableRegion)
      {
        return DispensationRegionType.Variable;
      }

      // Any region that is not variable is reported as constant.
      if (region is CRegion)
      {
        return DispensationRegionType.Constant;
      }
      throw new UnsupportedStateException(ExceptionMessages.TheRegionShouldBeVariableOrConstant);
    }

    /// <summary>
    /// Returns the aimed dispensation order length. This is the number of dispensation that actually are discribed.
    /// Thus all undefined regions in the end are not counted.
    /// </summary>
    /// <returns></returns>
    public int AnalyzableDispensationOrderLength()
    {
      return _do.CpG_1_0.Regions.AnalyzableDispensationOrderLength;
    }

    /// <summary>
    /// Returns an array with the same length as the number of dispensation. Each index contains the region
    /// number it is associated with
    /// </summary>
    /// <returns></returns>
    public int[] WhatRegionIsTheDispensationPartOf()
    {
      // Entry i is the position of the region holding dispensation i, or -1 in the trailing
      // undefined part. Example: regions of 3 and 2 dispensations followed by 1 undefined
      // dispensation give [0, 0, 0, 1, 1, -1].
      int[] result = new int[NrDispensations()];

      for (int i = 0; i < result.Length; ++i)
      {
        if (i >= AnalyzableDispensationOrderLength())
        {
          result[i] = -1;
        }
        else
        {
          CRegion region = GetRegionAtDispensation(i);
          if (region == null)
          {
            throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
          }
          result[i] = region.Position;
        }
      }

      return result;
    }

    /// <summary>
    /// Returns an array with the same length as the number of the number of dispensations in the region. Each index contains
    /// what dispensation the region is associated with
    /// </summary>
    /// <returns></returns>
    public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
    {
      // Returns null for a missing region, otherwise the dispensation indexes the region covers,
      // in ascending order. Example: for region 1 in the layout above the result is [3, 4].
      CRegion region = GetRegion(regionNr);

      if (region == null)
      {
        return null;
      }

      int[] result = new int[region.DispensationOrder.Length];
      int pos = 0;
      for (int i = 0; i < AnalyzableDispensationOrderLength(); ++i)
      {
        CRegion test = GetRegionAtDispensation(i);

        if (Object.Equals(region, test))
        {
          result[pos] = i;
          ++pos;
        }
      }
      return result;
    }

    /// <summary>
    /// Per-dispensation flags and values are stored as strings through ArrayAsString. Each get
    /// parses the stored string again, and each set replaces it whole.
    /// </summary>
    public bool[] NormalizationPeaks
    {
      get
      {
        return ArrayAsString.ToBooleans(_do.CpG_1_0.Parameters.DispensationParameters.NormalizationPeaks);
      }
      set
      {
        _do.CpG_1_0.Parameters.DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value);
      }
    }

    public bool[] BisulfitTreatmentControls
    {
      get
      {
        return ArrayAsString.ToBooleans(_do.CpG_1_0.Parameters.DispensationParameters.BisulfiteControls);
      }
      set
      {
        _do.CpG_1_0.Parameters.DispensationParameters.BisulfiteControls = ArrayAsString.ToString(value);
      }
    }

    public decimal[] NonSpecificSignalSubtraction
    {
      get
      {
        return ArrayAsString.ToDecimals(_do.CpG_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction);
      }
      set
      {
        _do.CpG_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value);
      }
    }

    public bool[] BlankFail
    {
      get
      {
        return ArrayAsString.ToBooleans(_do.CpG_1_0.Parameters.DispensationParameters.BlankFail);
      }
      set
      {
        _do.CpG_1_0.Parameters.DispensationParameters.BlankFail = ArrayAsString.ToString(value);
      }
    }

    public bool[] BlankCheck
    {
      get
      {
        return ArrayAsString.ToBooleans(_do.CpG_1_0.Parameters.DispensationParameters.BlankCheck);
      }
      set
      {
        _do.CpG_1_0.Parameters.DispensationParameters.BlankCheck = ArrayAsString.ToString(value);
      }
    }

    public bool[] QualityPeak
    {
      get
      {
        return ArrayAsString.ToBooleans(_do.CpG_1_0.Parameters.DispensationParameters.QualityPeaks);
      }
      set
      {
        _do.CpG_1_0.Parameters.DispensationParameters.QualityPeaks = ArrayAsString.ToString(value);
      }
    }

    public decimal APeakReductionFactor
    {
      get
      {
        // When no factor is specified, reading it writes the start value into the data object, so
        // even a read changes what is later serialized. The parameter getters below follow the
        // same pattern.
        if (!_do.CpG_1_0.Parameters.__APeakReductionFactorSpecified)
        {
          _do.CpG_1_0.Parameters.APeakReductionFactor = Analysis.ApeakReductionFactorStartValue;
        }
        return _do.CpG_1_0.Parameters.APeakReductionFactor;
      }
      set
      {
        _do.CpG_1_0.Parameters.APeakReductionFactor = value;
      }
    }

    public decimal BisulfiteTreatmentControlCheckLevel
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.__CheckLevelSpecified)
        {
          _do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel =
            Analysis.BisulfiteTreatmentControlCheckLevelStartValue;
        }
        return _do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel;
      }
      set
      {
        _do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel = value;
      }
    }

    public decimal BisulfiteTreatmentControlFailedLevel
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.__FailLevelSpecified)
        {
          _do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel =
            Analysis.BisulfiteTreatmentControlFailedLevelStartValue;
        }
        return _do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel;
      }
      set
      {
        _do.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel = value;
      }
    }

    public decimal RLUCutOffCheckValue
    {
      get
      {
        // When no check limit is stored, the single RLUCutOffValue is used if it is specified,
        // otherwise the start value. The chosen value is stored, so later reads skip this step.
        if (!_do.CpG_1_0.Parameters.RLUCutOff.__CheckLimitSpecified)
        {
          if (_do.CpG_1_0.Parameters.__RLUCutOffValueSpecified)
          {
            _do.CpG_1_0.Parameters.RLUCutOff.CheckLimit = _do.CpG_1_0.Parameters.RLUCutOffValue;
          }
          else
          {
            _do.CpG_1_0.Parameters.RLUCutOff.CheckLimit = Analysis.RLUCutOffCheckValueStartValue;
          }
        }

        return _do.CpG_1_0.Parameters.RLUCutOff.CheckLimit;
      }
      set
      {
        _do.CpG_1_0.Parameters.RLUCutOff.CheckLimit = value;
      }
    }

    public decimal RLUCutOffFailedValue
    {
      get
      {
        // The same fallback order as the check limit.
        if (!_do.CpG_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
        {
          if (_do.CpG_1_0.Parameters.__RLUCutOffValueSpecified)
          {
            _do.CpG_1_0.Parameters.RLUCutOff.FailedLimit = _do.CpG_1_0.Parameters.RLUCutOffValue;
          }
          else
          {
            _do.CpG_1_0.Parameters.RLUCutOff.FailedLimit = Analysis.RLUCutOffFailedValueStartValue;
          }
        }

        return _do.CpG_1_0.Parameters.RLUCutOff.FailedLimit;
      }
      set
      {
        _do.CpG_1_0.Parameters.RLUCutOff.FailedLimit = value;
      }
    }

    public int MaximalNrCheckedOrFailedForPassedQuality
    {
      get
      {
        // The default depends on the result polymorphism count at the first read. Reading before
        // SetDispOrder stores a default based on 0 polymorphisms, and that value is kept.
        if (!_do.CpG_1_0.Parameters.Quality.__MaximumNrCheckedOrFailedForPassedQualitySpecified)
        {
          _do.CpG_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality =
            Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(GetNrPolymorphismsInDispensation());
        }
        return _do.CpG_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality;
      }
      set
      {
        _do.CpG_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = value;
      }
    }

    public int MaximalNrFailedForCheckedQuality
    {
      get
      {
        // The same count-dependent default as above, stored at the first read.
        if (!_do.CpG_1_0.Parameters.Quality.__MaximumNrFailedForCheckedQualitySpecified)
        {
          _do.CpG_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality =
            Analysis.MaximalNrFailedForCheckQualityStartValue(GetNrPolymorphismsInDispensation());
        }
        return _do.CpG_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality;
      }
      set
      {
        _do.CpG_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = value;
      }
    }

    public decimal SignalToNoise_TemplateLimit
    {
      get
      {
        // The start value is written on the first read when no template limit is specified.
        if(!_do.CpG_1_0.Parameters.SignalToNoise.__TemplateLimitSpecified)
        {
          _do.CpG_1_0.Parameters.SignalToNoise.TemplateLimit = Analysis.TemplateLimitSignalToNoiseStartValue;
        }
        return _do.CpG_1_0.Parameters.SignalToNoise.TemplateLimit;
      }
      set
      {
        _do.CpG_1_0.Parameters.SignalToNoise.TemplateLimit = value;
      }
    }

    public decimal SignalToNoise_PolymorphismCheckLimit
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.SignalToNoise.__PolymorphismCheckLimitSpecified)
        {
          _do.CpG_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit =
            Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
        }
        return _do.CpG_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit;
      }
      set
      {
        _do.CpG_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = value;
      }
    }

    public decimal SignalToNoise_PolymorphismFailedLimit
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.SignalToNoise.__PolymorphismFailedLimitSpecified)
        {
          _do.CpG_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit =
            Analysis.PolymorphismCheckedSignalToNoiseStartValue;
        }
        return _do.CpG_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit;
      }
      set
      {
        _do.CpG_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = value;
      }
    }

    public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
    {
      if (polymorphismNr >= GetTotalNrPolymorphisms())
      {
        throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
      }

      // Analyze is a setup flag, so it is kept when the regions are rebuilt.
      CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
      pol.Analyze = analyze;
    }

    public int[] GetAnalyzePolymorphisms()
    {
      List<int> result = new List<int>();

      // i holds the setup count once, and j walks the setup indexes.
      for (int i = GetTotalNrPolymorphisms(), j = 0; j < i; ++j)
      {
        if(GetAnalyzePolymorphism(j))
        {
          result.Add(j);
        }
      }
      return result.ToArray();
    }

    public bool GetAnalyzePolymorphism(int polymorphismNr)
    {
      if (polymorphismNr >= GetTotalNrPolymorphisms())
      {
        throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
      }

      CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
      // An unspecified flag is stored as true, so a polymorphism is analyzed unless it is switched
      // off.
      if (!pol.__AnalyzeSpecified)
      {
        pol.Analyze = true;
      }
      return pol.Analyze;
    }

    public decimal? GetPolymorphismLowMethylationLimit(int polymorphismNr)
    {
      // GetPolymorphismSetup throws for an index past the setup; non-CpGs give null.
      CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);

      if (!VerifyIsCpG(pol))
      {
        return null;
      }

      // The limit is read from the C or G allele, whichever slot it holds: allele 0 for C/T or
      // G/A, allele 1 for T/C or A/G.
      if (((CAllele)pol.AlleleCollection[0]).Pattern == "C" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "T" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "G" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "A")
      {
        if (!pol.AlleleCollection[0].__MinNormalValueSpecified)
        {
          // The start value is written through the setter, which also sets the partner allele to
          // 100 minus it, and the stored value is then returned.
          SetPolymorphismLowMethylationLimit(polymorphismNr, Analysis.LowNormalMethylationStartValue);
        }
        return pol.AlleleCollection[0].MinNormalValue;
      }
      if (((CAllele)pol.AlleleCollection[0]).Pattern == "A" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "G" ||
               ((CAllele)pol.AlleleCollection[0]).Pattern == "T" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "C")
      {
        if (!pol.AlleleCollection[1].__MinNormalValueSpecified)
        {
          SetPolymorphismLowMethylationLimit(polymorphismNr, Analysis.LowNormalMethylationStartValue);
        }
        return pol.AlleleCollection[1].MinNormalValue;
      }
      return null;
    }

    public decimal? GetPolymorphismHighMethylationLimit(int polymorphismNr)
    {
      CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);

      if (!VerifyIsCpG(pol))
      {
        return null;
      }

      if (((CAllele)pol.AlleleCollection[0]).Pattern == "C" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "T" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "G" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "A")
      {
        // A default high limit is written only when no high limit is stored on the C or G allele.
        if (!pol.AlleleCollection[0].__MaxNormalValueSpecified)
        {
          SetPolymorphismHighMethylationLimit(polymorphismNr, Analysis.HighNormalMethylationStartValue);
        }
        return pol.AlleleCollection[0].MaxNormalValue;
      }
      if (((CAllele)pol.AlleleCollection[0]).Pattern == "A" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "G" ||
               ((CAllele)pol.AlleleCollection[0]).Pattern == "T" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "C")
      {
        if (!pol.AlleleCollection[1].__MaxNormalValueSpecified)
        {
          SetPolymorphismHighMethylationLimit(polymorphismNr, Analysis.HighNormalMethylationStartValue);
        }
        return pol.AlleleCollection[1].MaxNormalValue;
      }
      return null;
    }

    public void SetPolymorphismLowMethylationLimit(int polymorphismNr, decimal limit)
    {
      CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);

      // Non-CpGs are ignored without an error.
      if (!VerifyIsCpG(pol))
      {
        return;
      }

      // Limits are percentages. The C or G allele gets the limit and its partner gets 100 minus
      // it. Example: a low limit of 20 on a C/T pair stores C = 20 and T = 80.
      if (((CAllele)pol.AlleleCollection[0]).Pattern == "C" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "T" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "G" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "A")
      {
        pol.AlleleCollection[0].MinNormalValue = limit;
        pol.AlleleCollection[1].MinNormalValue = 100 - limit;
      }
      else if (((CAllele)pol.AlleleCollection[0]).Pattern == "A" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "G" ||
               ((CAllele)pol.AlleleCollection[0]).Pattern == "T" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "C")
      {
        pol.AlleleCollection[1].MinNormalValue = limit;
        pol.AlleleCollection[0].MinNormalValue = 100 - limit;
      }
    }

    public void SetPolymorphismHighMethylationLimit(int polymorphismNr, decimal limit)
    {
      // High limits use the same allele pairing and the same complement rule as low limits.
      CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);

      if (!VerifyIsCpG(pol))
      {
        return;
      }

      if (((CAllele)pol.AlleleCollection[0]).Pattern == "C" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "T" ||
          ((CAllele)pol.AlleleCollection[0]).Pattern == "G" &&
          ((CAllele)pol.AlleleCollection[1]).Pattern == "A")
      {
        pol.AlleleCollection[0].MaxNormalValue = limit;
        pol.AlleleCollection[1].MaxNormalValue = 100 - limit;
      }
      else if (((CAllele)pol.AlleleCollection[0]).Pattern == "A" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "G" ||
               ((CAllele)pol.AlleleCollection[0]).Pattern == "T" &&
               ((CAllele)pol.AlleleCollection[1]).Pattern == "C")
      {
        pol.AlleleCollection[1].MaxNormalValue = limit;
        pol.AlleleCollection[0].MaxNormalValue = 100 - limit;
      }
    }

    /// <summary>
    /// Test if a polymorphism is methylated or not
    /// </summary>
    /// <returns></returns>
    public MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr)
    {
      // The methylation is a fraction while the limits are percentages, hence the division by 100
      // below.
      decimal? setValue = GetPolymorphismMethylation(polymorphismNr);

      decimal? start = GetPolymorphismLowMethylationLimit(polymorphismNr);
      decimal? end = GetPolymorphismHighMethylationLimit(polymorphismNr);

      Quality qual = GetPolymorphismQuality(polymorphismNr);
      // The quality is checked after the limits are read, so the limit getters may store default
      // limits even when None is returned.
      if (!(qual == Quality.PolymorphismCheck ||
            qual == Quality.PolymorphismPassed ||
            qual == Quality.PolymorphismPrimary))
      {
        return MetyhlationLevelFlag.None;
      }

      if (setValue.HasValue && start.HasValue && end.HasValue)
      {
        // Limits outside 0 to 100 give None instead of a comparison.
        if (!(start >= 0 && start <= 100))
        {
          return MetyhlationLevelFlag.None;
        }

        if (!(end >= 0 && end <= 100))
        {
          return MetyhlationLevelFlag.None;
        }

        start = start / 100;
        end = end / 100;

        // Example: low 20 and high 80 become 0.2 and 0.8. Then 0.85 is Hyper, 0.1 is Hypo, and 0.8
        // is Normal because both bounds are inclusive.
        if (setValue > end)
        {
          return MetyhlationLevelFlag.Hyper;
        }

        if (setValue < start)
        {
          return MetyhlationLevelFlag.Hypo;
        }
        return MetyhlationLevelFlag.Normal;
      }
      return MetyhlationLevelFlag.None;
    }

    public MetyhlationLevelFlag[] GetMethylationLevels()
    {
      // One entry per result polymorphism. Non-CpGs come out as None because their methylation and
      // limits are null.
      int count = GetNrPolymorphismsInDispensation();
      MetyhlationLevelFlag[] results = new MetyhlationLevelFlag[count];

      for (int i = 0; i < count; ++i)
      {
        results[i] = GetMethylationLevel(i);
      }
      return results;
    }

    public MetyhlationLevelFlag GetMethylationLevel()
    {
      MetyhlationLevelFlag[] results = GetMethylationLevels();
      // Bitwise OR of every entry, so a run with both high and low CpGs yields Hyper and Hypo
      // together.
      MetyhlationLevelFlag result = MetyhlationLevelFlag.None;

      for (int i = 0; i < results.Length; ++i)
      {
        result |= results[i];
      }
      return result;
    }

    public bool IgnoreHighPreSequencingSignal
    {
      get
      {
        // Same lazy default as the other parameters: the start value is stored at the first read.
        // The other warning switches below work the same way.
        if (!_do.CpG_1_0.Parameters.SupressWarnings.__IgnoreHighPreSequencingSignalSpecified)
        {
          _do.CpG_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal =
            Analysis.IgnoreHighPreSequencingSignalStartValue;
        }

        return _do.CpG_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal;
      }
      set
      {
        _do.CpG_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = value;
      }
    }

    public bool SaveIgnoredWarnings
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.SupressWarnings.__SaveIgnoredWarningsSpecified)
        {
          _do.CpG_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
        }

        return _do.CpG_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings;
      }
      set
      {
        _do.CpG_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = value;
      }
    }

    public bool IgnoreLowSignalToNoiseRatio
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.SupressWarnings.__IgnoreLowSignalToNoiseRatioSpecified)
        {
          _do.CpG_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
        }

        return _do.CpG_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio;
      }
      set
      {
        _do.CpG_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = value;
      }
    }

    public bool IgnoreInitialBaselineDrift
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.SupressWarnings.__IgnoreInitialBaselineDriftSpecified)
        {
          _do.CpG_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift =
            Analysis.IgnoreInitialBaselineDriftStartValue;
        }

        return _do.CpG_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift;
      }
      set
      {
        _do.CpG_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = value;
      }
    }

    public bool IgnorePossibleDispensationErrors
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.SupressWarnings.__IgnorePossibleDispensationErrorsSpecified)
        {
          _do.CpG_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors =
            Analysis.IgnorePossibleDispensationErrorsStartValue;
        }

        return _do.CpG_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors;
      }
      set
      {
        _do.CpG_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = value;
      }
    }

    public bool IgnoreWidePeaks
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.SupressWarnings.__IgnoreWidePeaksSpecified)
        {
          _do.CpG_1_0.Parameters.SupressWarnings.IgnoreWidePeaks =
            Analysis.IgnoreWidePeaksStartValue;
        }

        return _do.CpG_1_0.Parameters.SupressWarnings.IgnoreWidePeaks;
      }
      set
      {
        _do.CpG_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = value;
      }
    }

    public StringencyLevel StringencyLevel
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.StringencyLevel.__LevelSpecified)
        {
          // A missing level is filled with the start value, converted to the stored type.
          _do.CpG_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(Analysis.StringencyLevelStartValue);
        }

        return ToStringencyLevel(_do.CpG_1_0.Parameters.StringencyLevel.Level);
      }
      set
      {
        _do.CpG_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(value);
      }
    }

    public StringencyValue CpGPatternDistanceStringencyValue
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.StringencyLevel.__CpGPatternStringencySpecified)
        {
          _do.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency =
            ToStringencyValue(Analysis.CpGPatternStringencyStartValue);
        }

        // A non-Special level overrides the stored pattern stringency, which is rewritten to the
        // level's value on each read. Only a Special level keeps a separate value.
        if (_do.CpG_1_0.Parameters.StringencyLevel.__LevelSpecified &&
            _do.CpG_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.Special)
        {
          _do.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency =
            ToStringencyValue(_do.CpG_1_0.Parameters.StringencyLevel.Level);
        }
        return ToStringencyValue(_do.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency);
      }
      set
      {
        // Setting a value that differs from the current level's value switches the level to
        // Special, so the custom value is kept. Example: level Medium and value High give level
        // Special with High stored.
        if (StringencyLevel != StringencyLevel.Special && AnalysisUtils.ToStringencyValue(StringencyLevel) != value)
        {
          StringencyLevel = StringencyLevel.Special;
        }
        _do.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency = ToStringencyValue(value);
      }
    }

    public StringencyValue CpGSumDistanceStringencyValue
    {
      get
      {
        if (!_do.CpG_1_0.Parameters.StringencyLevel.__CpGSumStringencySpecified)
        {
          _do.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency = ToStringencyValue(Analysis.CpGSumStringencyStartValue);
        }

        // The same override rule as the pattern stringency.
        if (_do.CpG_1_0.Parameters.StringencyLevel.__LevelSpecified &&
            _do.CpG_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.Special)
        {
          _do.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency =
            ToStringencyValue(_do.CpG_1_0.Parameters.StringencyLevel.Level);
        }
        return ToStringencyValue(_do.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency);
      }
      set
      {
        if (StringencyLevel != StringencyLevel.Special && AnalysisUtils.ToStringencyValue(StringencyLevel) != value)
        {
          StringencyLevel = StringencyLevel.Special;
        }
        _do.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency = ToStringencyValue(value);
      }
    }

    public static StringencyLevel ToStringencyLevel(STStringencyLevel level)
    {
      switch (level)
      {
        case STStringencyLevel.Low:
          return StringencyLevel.Low;
        case STStringencyLevel.Medium:
          return StringencyLevel.Medium;
        case STStringencyLevel.High:
          return StringencyLevel.High;
        case STStringencyLevel.Special:
          return StringencyLevel.Special;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
      }
    }

    public static STStringencyLevel ToStringencyLevel(StringencyLevel level)
    {
      switch (level)
      {
        case StringencyLevel.Low:
          return STStringencyLevel.Low;
        case StringencyLevel.Medium:
          return STStringencyLevel.Medium;
        case StringencyLevel.High:
          return STStringencyLevel.High;
        case StringencyLevel.Special:
          return STStringencyLevel.Special;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
      }
    }

    public static StringencyValue ToStringencyValue(STStringencyValue value)
    {
      switch (value)
      {
        case STStringencyValue.Low:
          return StringencyValue.Low;
        case STStringencyValue.Medium:
          return StringencyValue.Medium;
        case STStringencyValue.High:
          return StringencyValue.High;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
      }
    }

    public static STStringencyValue ToStringencyValue(StringencyValue value)
    {
      switch (value)
      {
        case StringencyValue.Low:
          return STStringencyValue.Low;
        case StringencyValue.Medium:
          return STStringencyValue.Medium;
        case StringencyValue.High:
          return STStringencyValue.High;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
      }
    }

    public static STStringencyValue ToStringencyValue(STStringencyLevel level)
    {
      // Special has no single value and throws here, so only non-Special levels may be passed.
      switch (level)
      {
        case STStringencyLevel.Low:
          return STStringencyValue.Low;
        case STStringencyLevel.Medium:
          return STStringencyValue.Medium;
        case STStringencyLevel.High:
          return STStringencyValue.High;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
      }
    }

    public void AddWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
    {
      CWarning war = new CWarning();
      war.Message = message;
      war.Severity = ToWarningSeverity(severity);
      war.Type = ToWarningType(type);
      // Region warnings are stored only on variable regions; a constant or missing region throws
      // after the warning object is built.
      CRegion region = GetRegion(regionNr);
      if (region is CVariableRegion)
      {
        ((CVariableRegion)region).Warnings.WarningCollection.Add(war);
        return;
      }
      throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
    }

    public void AddWarning(string message, WarningSeverity severity, WarningType type)
    {
      CWarning war = new CWarning();
      war.Message = message;
      war.Severity = ToWarningSeverity(severity);
      war.Type = ToWarningType(type);
      // Run-wide warnings are stored on the regions object, so ClearRegions drops them too.
      _do.CpG_1_0.Regions.Warnings.WarningCollection.Add(war);
    }

    public int NrWarnings(int regionIndex)
    {
      CRegion region = GetRegion(regionIndex);
      // Zero for constant or missing regions.
      if (region is CVariableRegion)
      {
        return ((CVariableRegion)region).Warnings.WarningCollection.Count;
      }
      return 0;
    }

    public int NrWarnings()
    {
      // The sum over the regions in position order plus the run-wide warnings; GetAllWarnings
      // sizes its array with this number.
      int nrReg = GetNrRegions();
      int nr = 0;
      for (int i = 0; i < nrReg; ++i)
      {
        nr += NrWarnings(i);
      }

      nr += _do.CpG_1_0.Regions.Warnings.WarningCollection.Count;
      return nr;
    }

    public IRegionWarning[] GetAllWarnings()
    {
      int nr = NrWarnings();
      IRegionWarning[] war = new IRegionWarning[nr];

      // Region warnings come first in region-position order, then the run-wide ones. The counts
      // match NrWarnings, so the copies fill the array exactly.
      int nrReg = GetNrRegions();
      int count = 0;
      for (int i = 0; i < nrReg; ++i)
      {
        IRegionWarning[] ws = GetWarnings(i);
        Array.Copy(ws, 0, war, count, ws.Length);
        count += ws.Length;
      }

      IRegionWarning[] res = GetWarnings();
      Array.Copy(res, 0, war, count, res.Length);
      count += res.Length;

      return war;
    }

    public IRegionWarning[] GetWarnings()
    {
      int nr = _do.CpG_1_0.Regions.Warnings.WarningCollection.Count;
      IRegionWarning[] war = new IRegionWarning[nr];

      for (int i = 0; i < nr; ++i)
      {
        // Run-wide warnings carry no region index, so RegionIndex is null for them.
        Warning toReturn = new Warning(_do.CpG_1_0.Regions.Warnings.WarningCollection[i].Message,
          _do.CpG_1_0.Regions.Warnings.WarningCollection[i].Type, _do.CpG_1_0.Regions.Warnings.WarningCollection[i].Severity);
        war[i] = toReturn;
      }
      return war;
    }

    public IRegionWarning[] GetWarnings(int regionIndex, STWarningType warningType)
    {
      // Returns only the warnings of the given stored type, in stored order. Constant or missing
      // regions give an empty array.
      CRegion region = GetRegion(regionIndex);
      if (!(region is CVariableRegion))
      {
        return new IRegionWarning[0];
      }

      int nrWarnings = NrWarnings(regionIndex);
      List<IRegionWarning> ret = new List<IRegionWarning>();
      for (int i = 0; i < nrWarnings; ++i)
      {
        CWarning warning = ((CVariableRegion) region).Warnings.WarningCollection[i];
        if (warning.Type == warningType)
        {
          ret.Add(new Warning(warning.Message, warning.Type, warning.Severity));
        }
      }
      return ret.ToArray();
    }

    public IRegionWarning[] GetWarnings(int regionIndex)
    {
      CRegion region = GetRegion(regionIndex);
      if (!(region is CVariableRegion))
      {
        return new IRegionWarning[0];
      }

      int nr = NrWarnings(regionIndex);
      IRegionWarning[] war = new IRegionWarning[nr];
      for (int i = 0; i < nr; ++i)
      {
        // Region warnings carry the region position as their index.
        Warning toReturn = new Warning(regionIndex,
          ((CVariableRegion)region).Warnings.WarningCollection[i].Message,
          ((CVariableRegion)region).Warnings.WarningCollection[i].Type,
          ((CVariableRegion)region).Warnings.WarningCollection[i].Severity);
        war[i] = toReturn;
      }
      return war;
    }

    public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
    {
      // A polymorphism index past the results has no region and gives an empty array. The warnings
      // returned are all those of the polymorphism's region, not only ones about that
      // polymorphism.
      int? regionIndex = GetRegionIndex(polymorphismIndex);
      if (!regionIndex.HasValue)
      {
        return new IRegionWarning[0];
      }

      int reg = regionIndex.Value;
      return GetWarnings(reg);
    }

    public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex, STWarningType warningType)
    {
      int? regionIndex = GetRegionIndex(polymorphismIndex);
      if (!regionIndex.HasValue)
      {
        return new IRegionWarning[0];
      }

      int reg = regionIndex.Value;
      return GetWarnings(reg, warningType);
    }

    /// <summary>
    /// A read-only value that hands a stored warning to callers, with its enums already converted
    /// to public types.
    /// </summary>
    private class Warning : IRegionWarning
    {
      private int? _regionIndex = null;
      private string _message = string.Empty;
      private WarningSeverity _severity;
      private WarningType _type;

      public Warning(string message, WarningType type, WarningSeverity severity)
      {
        _message = message;
        _type = type;
        _severity = severity;
      }

      /// <summary>
      /// Converts the stored enum values when constructed, so a stored value without a mapping
      /// throws here.
      /// </summary>
      public Warning(string message, STWarningType type, STWarningSeverity severity)
      {
        _message = message;
        _type = ToWarningType(type);
        _severity = ToWarningSeverity(severity);
      }

      /// <summary>
      /// Chains to the three-argument constructor and then adds the region index.
      /// </summary>
      public Warning(int regionIndex, string message, WarningType type, WarningSeverity severity) : this(message, type, severity)
      {
        _regionIndex = regionIndex;
      }

      public Warning(int regionIndex, string message, STWarningType type, STWarningSeverity severity)
        : this(message, type, severity)
      {
        _regionIndex = regionIndex;
      }

      #region Implementation of IRegionWarning

      public int? RegionIndex
      {
        get
        {
          return _regionIndex;
        }
      }

      public string Message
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

      #endregion
    }

    public static WarningSeverity ToWarningSeverity(STWarningSeverity severity)
    {
      // Maps stored severities to public ones; values without a case throw.
      switch (severity)
      {
        case STWarningSeverity.Ignorable:
          return WarningSeverity.Ignorable;
        case STWarningSeverity.NotIgnorable:
          return WarningSeverity.NotIgnorable;
        case STWarningSeverity.Sequencing:
          return WarningSeverity.Sequencing;
        case STWarningSeverity.SequencingSystem:
          return WarningSeverity.SequencingSystem;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
      }
    }
    
    public static WarningType ToWarningType(STWarningType type)
    {
      // Maps stored warning types to public ones; values without a case throw.
      switch (type)
      {
        case STWarningType.LimitReached:
          return WarningType.LimitReached;
        case STWarningType.PolymorphismNotValid:
          return WarningType.PolymorphismNotValid;
        case STWarningType.RegionNotValid:
          return WarningType.RegionNotValid;

        case STWarningType.ImperfectDispensation:
          return WarningType.AlgorithmFailed;
        case STWarningType.PeakProblems:
          return WarningType.PeakProblems;
        case STWarningType.DispensationError:
          return WarningType.DispensationError;
        case STWarningType.AlgorithmFailed:
          return WarningType.AlgorithmFailed;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
      }
    }

    public static STWarningSeverity ToWarningSeverity(WarningSeverity severity)
    {
      // Maps public severities to stored ones; values without a case throw.
      switch (severity)
      {
        case WarningSeverity.Ignorable:
          return STWarningSeverity.Ignorable;
        case WarningSeverity.NotIgnorable:
          return STWarningSeverity.NotIgnorable;
        case WarningSeverity.Sequencing:
          return STWarningSeverity.Sequencing;
        case WarningSeverity.SequencingSystem:
          return STWarningSeverity.SequencingSystem;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
      }
    }

    public static STWarningType ToWarningType(WarningType type)
    {
      // Maps public warning types to stored ones; values without a case throw.
      switch (type)
      {
        case WarningType.LimitReached:
          return STWarningType.LimitReached;
        case WarningType.PolymorphismNotValid:
          return STWarningType.PolymorphismNotValid;
        case WarningType.RegionNotValid:
          return STWarningType.RegionNotValid;

        case WarningType.ImperfectDispensation:
          return STWarningType.ImperfectDispensation;
        case WarningType.PeakProblems:
          return STWarningType.PeakProblems;
        case WarningType.DispensationError:
          return STWarningType.DispensationError;
        case WarningType.AlgorithmFailed:
          return STWarningType.AlgorithmFailed;
        default:
          throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
      }
    }

    /// <summary>
    /// Checks if the result has been edited by the user
    /// </summary>
    /// <returns></returns>
    public bool IsEdited()
    {
      // True as soon as any result polymorphism counts as edited; false before a dispensation
      // order is set.
      int nr = GetNrPolymorphismsInDispensation();
      for (int i = 0; i < nr; ++i )
      {
        if(IsEdited(i))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Checks if the result has been edited by the user
    /// </summary>
    /// <returns></returns>
    public bool IsEdited(int index)
    {
      CPolymorphismResult pol = GetPolymorphismResult(index);
      if (pol != null)
      {
        // An edited quality equal to the analysis quality does not count as an edit.
        if (pol.__EditedQualitySpecified && pol.EditedQuality != pol.Quality)
        {
          return true;
        }
      }
      return false;
    }

    public Quality GetOriginalQuality(int index)
    {
      // Ignores any edit and returns the analysis quality; UninformativeData past the end.
      CPolymorphismResult pol = GetPolymorphismResult(index);
      if (pol != null)
      {
        return ToQuality(pol.Quality);
      }
      return Quality.UninformativeData;
    }

    /// <summary>
    /// Sets a new Quality to the region
    /// </summary>
    /// <param name="regionIndex"></param>
    /// <param name="q"></param>
    public void EditRegionQuality(int regionIndex, Quality q)
    {
      // regionIndex counts variable regions only, in ascending position, and is turned into a
      // region position first. An out-of-range number maps to -1, which has no region, so nothing
      // is edited.
      int[] indexes = GetIndexesForPolymorphismsInRegion(GetVariableRegionIndex(regionIndex));
      foreach (int i in indexes)
      {
        CPolymorphismResult pol = GetPolymorphismResult(i);
        if (pol != null)
        {
          // The analysis quality stays as it was. Only the edited quality, the current user's name
          // and the local time are written, and IsEdited and the edit getters read these.
          pol.EditedQuality = ToQuality(q);
          pol.QualityEditedBy = BusinessObjects.PyroSmartUser.Instance().Name;
          pol.QualityEditedDate = DateTime.Now;
        }
      }
    }
  }
}
