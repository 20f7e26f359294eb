/*
 * Wraps one CpNCore.CpNAnalysis data object and gives typed reads and writes over four things: its
 * setup polymorphisms, its dispensation regions with their polymorphism results, its analysis
 * parameters and its warnings. A setup is built from a validated sequence string. A dispensation
 * order then turns it into constant and variable regions through a TheoreticalHistogram, and setup
 * names and types are copied onto the new results. Polymorphisms are addressed by rank of
 * Position, either across the whole setup or across the variable regions in region order, and
 * several methods pass one kind of rank where the other is expected. Many parameter getters write
 * a start value into the object when a field is not specified, so reading can change what is
 * serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
// using PririRa.BusinessLayer.Analysis.Step; (nothing here uses it)
// using PririRa.BusinessLayer.Resource; (nothing here uses it)
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
// using PyroMark.Util; (nothing here uses it)
using PririRa.Utils;
using PririRa.Utils.Instrument;
using PririRa.Analysis;
using PririRa.Exceptions;
using PririRa.BusinessLayer.Analysis.Meth.Properties;
using PririRa.BusinessLayer.BusinessObjects;

using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Collections;

using PririRa.DataLayer.Analysis.CpN_1_0;
using PririRa.Interfaces;
// using PyroMark.Flags; (nothing here uses it)
using CpNCore = PririRa.DataLayer.Analysis.CpN_1_0;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpN_1_0
{
    /// <summary>
    /// Instance members read and write through the single cpnDO field. Nothing else is cached, so
    /// the data object's collections are the only state, and every count or lookup is recomputed
    /// from them on each call.
    /// </summary>
    internal class CpN_1_0_Wrapper
    {
        #region Private variables
        //Business object
        private CpNCore.CpNAnalysis cpnDO;
        #endregion

        #region Constructors

        #region Normal constructor
        /// <summary>
        /// The string is validated first, so a bad sequence throws before any data object exists;
        /// BuildAnalysisSetup then creates a fresh cpnDO and fills its setup. Default names come
        /// last because they need the setup polymorphisms. BuildAnalysisSetup adds no regions, so
        /// while the new object holds none, SetPolymorphismResultName finds no result and only the
        /// setup side gets the names.
        /// </summary>
        public CpN_1_0_Wrapper(string s2a)
        {
            Sequence seq = GenerateAndValidateS2A(s2a);
            this.BuildAnalysisSetup(seq);
            GivePolymorphismsDefaultNames();
        }
        #endregion

        #region Private
        private CpN_1_0_Wrapper()
        {
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Keeps the caller's object itself, so every setter here writes straight into it and the
        /// caller sees the changes.
        /// </summary>
        public CpN_1_0_Wrapper(CpNCore.CpNAnalysis setup)
        {
            cpnDO = setup;
        }
        #endregion

        #region XmlElement constructor
        /// <summary>
        /// XMLElementToCpN_DO turns the element into a new data object; a failed deserialization
        /// reaches the caller as FileOperationException.
        /// </summary>
        public CpN_1_0_Wrapper(XmlElement xmlElement)
        {
            this.cpnDO = XMLElementToCpN_DO(xmlElement);
        }
        #endregion
        #endregion

        #region Names
        /// <summary>
        /// The setup name is set first, and it throws on a clash or a bad index before the result
        /// side is touched. nr is a setup rank on one side and a dispensation rank on the other, so
        /// both sides must list the polymorphisms in the same order for the same polymorphism to
        /// get the name twice.
        /// </summary>
        public void SetPolymorphismName(string name, int nr)
        {
            this.SetPolymorphismSetupName(name, nr);
            this.SetPolymorphismResultName(name, nr);
        }

        /// <summary>
        /// Works on the nr-th polymorphism result in dispensation order and returns quietly when no
        /// such result exists, for example before any dispensation order is set. A name already
        /// held by another result throws UniqueConstraintViolationException; a name already held by
        /// this same result is left as it is.
        /// </summary>
        public void SetPolymorphismResultName(string name, int nr)
        {
            CPolymorphism polymorphism = this.GetPolymorphismResult(nr);
            if (polymorphism == null) return;
            
            CPolymorphism lastPoly = GetPolymorphismResult(name);
            if (lastPoly != null)
            {
                if (lastPoly.Equals(polymorphism))
                    return;

                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }

            polymorphism.Name = name;
        }

        /// <summary>
        /// Unlike the result side, a setup polymorphism that does not exist is an error here.
        /// GetPolymorphismSetup throws for nr at or past the setup count, and the name search runs
        /// before the null check, so a clash with another polymorphism's name is reported first.
        /// </summary>
        public void SetPolymorphismSetupName(string name, int nr)
        {
            CPolymorphism setupPoly = GetPolymorphismSetup(nr);
            CPolymorphism lastPoly = GetPolymorphismSetup(name);
            if (lastPoly != null)
            {
                if (lastPoly.Equals(setupPoly))
                    return;

                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }

            if (setupPoly == null)
                throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);

            setupPoly.Name = name;
        }

        #region private
        /// <summary>
        /// Searches variable regions and their polymorphisms in collection order and returns the
        /// first result whose Name matches exactly, or null. The cast reaches Name through
        /// CPolymorphism.
        /// </summary>
        private CpNCore.CPolymorphismResult GetPolymorphismResult(string name)
        {
            foreach (CpNCore.CVariableRegion region in this.cpnDO.CpN_1_0.Regions.VariableRegionCollection)
            {
                foreach (CpNCore.CPolymorphismResult pol in region.PolymorphismCollection)
                {
                    if (((CPolymorphism)pol).Name == name)
                    {
                        return pol;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a dispensation-wide rank to a result. Regions are visited by Position, and each
        /// variable region either holds rank nr or reduces nr by its polymorphism count. Inside the
        /// right region, a polymorphism's rank is how many siblings have a smaller Position.
        /// Example: with variable regions at Position 1 holding two results and at Position 2
        /// holding three, nr 3 is not below 2, becomes 1, and returns the result with the
        /// second-smallest Position in the second region. An nr at or past the total gives null.
        /// </summary>
        private CpNCore.CPolymorphismResult GetPolymorphismResult(int nr)
        {
            if (nr >= this.GetNrPolymorphismsInDispensation())
                return null;
            int nrRegions = this.GetNrRegions();
            //for each region
            for (int regionNr = 0; regionNr < nrRegions; regionNr++)
            {
                CpNCore.CRegion region = this.GetRegion(regionNr);
                if (region is CpNCore.CVariableRegion)
                {
                    CpNCore.CVariableRegion varRegion = (CpNCore.CVariableRegion)region;
                    //for each polymorphism
                    if (nr < varRegion.PolymorphismCollection.Count)
                    {
                        foreach (CpNCore.CPolymorphismResult pol in varRegion.PolymorphismCollection)
                        {
                            int polymorphismIndex = 0;
                            int subSequencePos = pol.Position;
                            //for each polymorphism
                            foreach (CpNCore.CPolymorphismResult polInside in varRegion.PolymorphismCollection)
                                if (polInside.Position < subSequencePos)
                                    polymorphismIndex++;
                            // Ties in Position give two polymorphisms the same rank and leave
                            // another rank unused, and a search for that unused rank finds nothing
                            // here.
                            if (polymorphismIndex == nr)
                                return pol;
                        }
                        // The target region was scanned without a match, and nr is not reduced, so
                        // later regions are checked with the same value and the search ends in the
                        // exception below. A negative nr also ends there, since it is below every
                        // count.
                        continue;
                    }
                    else
                        nr -= varRegion.PolymorphismCollection.Count;
                }
            }

            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Returns the polymorphism result at the given sub sequence position in the variable region
        /// at the given region position, or null if there is none.
        /// </summary>
        /// <param name="regionPosition"></param>
        /// <param name="subSequencePosition"></param>
        /// <returns></returns>
        private CpNCore.CPolymorphismResult GetPolymorphismResult(int regionPosition, int subSequencePosition)
        {
            // Unlike the rank lookup, this one matches the region by its Position and the
            // polymorphism by its own stored Position inside that region; null when either is
            // absent.
            foreach (CpNCore.CVariableRegion region in this.cpnDO.CpN_1_0.Regions.VariableRegionCollection)
            {
                if (region.Position == regionPosition)
                {
                    foreach (CpNCore.CPolymorphismResult pol in region.PolymorphismCollection)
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
        /// Pairs the i-th result with the i-th setup polymorphism by rank and copies the setup Type
        /// across, so it relies on the regions holding the setup polymorphisms in the same order.
        /// GetPolymorphismSetup throws if the results outnumber the setup polymorphisms.
        /// </summary>
        private void UpdateResultPolymorphismTypeFromSetup()
        {
            for (int i = 0; i < this.GetNrPolymorphismsInDispensation(); i++)
            {
                CPolymorphism fromSetup = this.GetPolymorphismSetup(i);
                CPolymorphism fromResult = this.GetPolymorphismResult(i);
                fromResult.Type = fromSetup.Type;
            }
        }

        /// <summary>
        /// Returns the first setup polymorphism whose Name matches exactly, or null when none does.
        /// </summary>
        private CpNCore.CPolymorphismSetup GetPolymorphismSetup(string name)
        {
            foreach (CpNCore.CPolymorphismSetup polSetup in this.cpnDO.CpN_1_0.S2A.PolymorphismCollection)
            {
                if (((CPolymorphism)polSetup).Name == name)
                {
                    return polSetup;
                }
            }
            return null;
        }

        /// <summary>
        /// A setup rank is the number of setup polymorphisms with a smaller Position.
        /// BuildAnalysisSetup numbers conserved parts and polymorphisms together, so polymorphism
        /// positions have gaps. For example, conserved, CpN, conserved, SNP puts the polymorphisms
        /// at positions 1 and 3, which rank as 0 and 1. An nr at or past the count throws
        /// PyroSmartException; a negative nr, or a rank left unused by tied positions, reaches
        /// UnsupportedStateException.
        /// </summary>
        private CpNCore.CPolymorphismSetup GetPolymorphismSetup(int nr)
        {
            if (nr >= this.GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            foreach (CpNCore.CPolymorphismSetup polSetup in this.cpnDO.CpN_1_0.S2A.PolymorphismCollection)
            {
                int polymorphismIndex = 0;
                int subSequencePos = polSetup.Position;
                //for each polymorphism
                foreach (CpNCore.CPolymorphismSetup polInside in this.cpnDO.CpN_1_0.S2A.PolymorphismCollection)
                    if (polInside.Position < subSequencePos)
                        polymorphismIndex++;
                if (polymorphismIndex == nr) return polSetup;
            }

            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }
        #endregion
        #endregion

        #region Methylation
        /// <summary>
        /// polIdx is a dispensation rank. Methylation is stored as a fraction on the allele whose
        /// pattern is [C/G] or [G/C], and the other allele gets 1 minus it, whichever order the
        /// pair is in. Example: 0.8 on a [T/A],[C/G] pair puts 0.8 on the second allele and 0.2 on
        /// the first. A result that is not one of the four recognised pairs throws NotACpN before
        /// anything is written.
        /// </summary>
        public void SetMethylation(int polIdx, decimal percentage)
        {
            CPolymorphismResult cpgPol = this.GetPolymorphismResult(polIdx);
            if(!VerifyIsCpN(cpgPol))
                throw new PyroSmartException(ExceptionMessages.NotACpN);
            if(((CAllele)cpgPol.AlleleCollection[0]).Pattern == "[C/G]" && ((CAllele)cpgPol.AlleleCollection[1]).Pattern == "[T/A]" || ((CAllele)cpgPol.AlleleCollection[0]).Pattern == "[G/C]" && ((CAllele)cpgPol.AlleleCollection[1]).Pattern == "[A/T]")
            {
                SetAllelePercentage(polIdx, ((CAllele)cpgPol.AlleleCollection[0]).Pattern, percentage);
                SetAllelePercentage(polIdx, ((CAllele)cpgPol.AlleleCollection[1]).Pattern, new decimal(1) - percentage);
            }
            else if(((CAllele)cpgPol.AlleleCollection[0]).Pattern == "[T/A]" && ((CAllele)cpgPol.AlleleCollection[1]).Pattern == "[C/G]" || ((CAllele)cpgPol.AlleleCollection[0]).Pattern == "[A/T]" && ((CAllele)cpgPol.AlleleCollection[1]).Pattern == "[G/C]")
            {
                SetAllelePercentage(polIdx, ((CAllele)cpgPol.AlleleCollection[1]).Pattern, percentage);
                SetAllelePercentage(polIdx, ((CAllele)cpgPol.AlleleCollection[0]).Pattern, new decimal(1) - percentage);
            }
        }

        /// <summary>
        /// Accepts only a result of Type cpn whose first two alleles form one of four ordered
        /// pairs. Null or any other type is rejected before the alleles are read.
        /// </summary>
        private static bool VerifyIsCpN(CPolymorphismResult pol)
        {
            if(pol == null)
                return false;
            else if(((CPolymorphism)pol).Type != STPolymorphismType.cpn)
                return false;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[C/G]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[T/A]")
                return true;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[G/C]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[A/T]")
                return true;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[T/A]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[C/G]")
                return true;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[A/T]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[G/C]")
                return true;
            else return false;
        }

        /// <summary>
        /// Same four pairs as the result overload, but the allele count must be exactly two before
        /// indexes 0 and 1 are read.
        /// </summary>
        private static bool VerifyIsCpN(CPolymorphismSetup pol)
        {
            if(pol == null)
                return false;
            else if(pol.AlleleCollection.Count != 2)
                return false;
            else if(((CPolymorphism)pol).Type != STPolymorphismType.cpn)
                return false;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[C/G]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[T/A]")
                return true;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[G/C]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[A/T]")
                return true;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[T/A]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[C/G]")
                return true;
            else if(((CAllele)pol.AlleleCollection[0]).Pattern == "[A/T]" && ((CAllele)pol.AlleleCollection[1]).Pattern == "[G/C]")
                return true;
            else
                return false;
        }

        /// <summary>
        /// GetAlleleResult throws rather than returning null, so no null case reaches the
        /// assignment. decimal.Round with a digit count rounds half to even: 0.12345 becomes 0.1234
        /// and 0.12355 becomes 0.1236.
        /// </summary>
        public void SetAllelePercentage(int polIdx, string alleleStr, decimal percentage)
        {
            CAlleleResult a = GetAlleleResult(polIdx, alleleStr);
            a.Frequency = decimal.Round(percentage, 4);
        }

        /// <summary>
        /// The pattern must match exactly, brackets and case included. A polymorphism that does not
        /// exist throws NoPolymorphismWithThisIndexExists, and an unmatched pattern throws
        /// NoAlleleWithThisPattern, so the method never returns null.
        /// </summary>
        public CAlleleResult GetAlleleResult(int polIdx, string alleleStr)
        {
            CPolymorphismResult pol = GetPolymorphismResult(polIdx);
            if (pol == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            foreach (CAlleleResult a in pol.AlleleCollection)
            {
                if (alleleStr == a.Pattern)
                {
                    return a;
                }
            }
            throw new PyroSmartException(ExceptionMessages.NoAlleleWithThisPattern);
        }
        #endregion
        #region Accept Status

        /// <summary>
        /// Writes the computed Quality, not EditedQuality. GetPolymorphismQuality prefers
        /// EditedQuality when it is specified, so a value set here does not show through an
        /// existing manual edit.
        /// </summary>
        public void SetPolymorphismQuality(int polymorphismNr, Quality q)
        {
            CPolymorphismResult polymorphism = GetPolymorphismResult(polymorphismNr);
            if (polymorphism == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            polymorphism.Quality = ToQuality(q);
        }

        /// <summary>
        /// The overall quality lives on the Regions object, so ClearRegions resets it, and so does
        /// every dispensation order change that rebuilds regions.
        /// </summary>
        public void SetOverallQuality(Quality q)
        {
            cpnDO.CpN_1_0.Regions.OverallQuality = ToQuality(q);
        }

        /// <summary>
        /// Maps the program-wide Quality one to one onto the stored enum; any value outside the
        /// seven listed throws UnsupportedStateException.
        /// </summary>
        private static STResultQuality ToQuality(Quality q)
        {
            switch (q)
            {
                case Quality.Accepted: return STResultQuality.accepted;
                case Quality.AcceptedQuestionable: return STResultQuality.acceptedQuestionable;
                case Quality.Checked: return STResultQuality.@checked;
                case Quality.CheckRecommended: return STResultQuality.checkRecommended;
                case Quality.NoQuality: return STResultQuality.noQuality;
                case Quality.Questionable: return STResultQuality.questionable;
                case Quality.Rejected: return STResultQuality.rejected;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
            }
        }

        public Quality GetOverallQuality()
        {
            return ToQuality(this.cpnDO.CpN_1_0.Regions.OverallQuality);
        }

        /// <summary>
        /// Reverse of the mapping above. The two must stay in step for stored qualities to read
        /// back as they were written.
        /// </summary>
        private static Quality ToQuality(STResultQuality quality)
        {
            switch (quality)
            {
                case STResultQuality.accepted: return Quality.Accepted;
                case STResultQuality.acceptedQuestionable: return Quality.AcceptedQuestionable;
                case STResultQuality.@checked: return Quality.Checked;
                case STResultQuality.checkRecommended: return Quality.CheckRecommended;
                case STResultQuality.noQuality: return Quality.NoQuality;
                case STResultQuality.questionable: return Quality.Questionable;
                case STResultQuality.rejected: return Quality.Rejected;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
            }
        }
        #endregion        
        #region Polymorphism information
        /// <summary>
        /// nr is a setup rank. The explicit count check throws NoPolymorphismWithThisIndexExists
        /// before GetPolymorphismSetup can throw its own index message.
        /// </summary>
        public string GetPolymorphismName(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            CPolymorphismSetup cpg = GetPolymorphismSetup(nr);
            return cpg.Name;
        }

        public string GetPolymorphismPattern(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            CPolymorphismSetup cpg = GetPolymorphismSetup(nr);
            return cpg.Pattern;
        }

        /// <summary>
        /// Copies the allele patterns in collection order, so index 0 of the array is the setup
        /// polymorphism's first allele.
        /// </summary>
        public string[] GetPolymorphismAlleles(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }

            CPolymorphismSetup cpg = GetPolymorphismSetup(nr);
            string[] res = new string[cpg.AlleleCollection.Count];
            for (int i = 0; i < cpg.AlleleCollection.Count; i++)
            {
                res[i] = cpg.AlleleCollection[i].Pattern;
            }
            return res;
        }

        /// <summary>
        /// Both aq and cpn map to OtherFlag, and only snp maps to SNPFlag, so callers cannot tell
        /// aq and cpn apart through this method.
        /// </summary>
        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            switch (pol.Type)
            {
                case STPolymorphismType.aq:
                case STPolymorphismType.cpn:
                    return PolymorphismType.OtherFlag;
                case STPolymorphismType.snp:
                    return PolymorphismType.SNPFlag;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
            }
        }
        #endregion
        #region Analysis Settings
        /// <summary>
        /// The setup sequence is rebuilt from GetS2A, which reads Regions.Pattern, and is validated
        /// again before a TheoreticalHistogram is made for the new order. If the histogram
        /// constructor throws AnalysisException, the method returns silently and the previous
        /// regions stay. A null or empty order empties the regions through ClearRegions.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            if(dispOrder != null && dispOrder != "")
            {
                Sequence s2aObj = GenerateAndValidateS2A(this.GetS2A());
                TheoreticalHistogram thObj;
                try
                {
                    thObj = new TheoreticalHistogram(s2aObj, dispOrder);
                    this.BuildRegions(thObj);
                }
                catch (AnalysisException ex)
                {
                    return;
                }

                // BuildRegions does not name the new results, so the setup names are read and
                // applied again. On the setup side each name is already held by the same
                // polymorphism and nothing changes, while the results receive their names. The
                // types are copied next so that each result carries its setup Type.
                string[] names = this.GetPolymorphismNames();
                SetPolymorphismsNames(names);
                UpdateResultPolymorphismTypeFromSetup();
            }
            else
                this.ClearRegions();
        }

        /// <summary>
        /// Converts the order with CpNAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder
        /// and stores the outcome. The call is given the S2A pattern kept on Regions and the
        /// sequence before bisulfite treatment. A null or empty order stores an empty string, and
        /// the regions themselves are left unchanged.
        /// </summary>
        public void SetMultiShotDispOrder(string dispOrder)
        {
            if (dispOrder != null && dispOrder != "")
            {
                string multiShotDispOrder = CpNAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder(GetS2A(),dispOrder, GetSequenceBeforeBisulfiteTreatment());
                this.SetMultiShotDispensationOrder(multiShotDispOrder);
            }
            else
                this.SetMultiShotDispensationOrder("");
        }

        /// <summary>
        /// Runs the same steps as SetDispOrder. Neither method writes MultiShotDispensationOrder,
        /// but the ClearRegions inside BuildRegions replaces the Regions object that holds it, so a
        /// multi-shot order stored earlier goes with the old Regions object.
        /// </summary>
        public void SetDispOrderWithoutMultishotDispensationOrder(string dispOrder)
        {
            if (dispOrder != null && dispOrder != "")
            {
                Sequence s2aObj = GenerateAndValidateS2A(this.GetS2A());
                TheoreticalHistogram thObj;
                try
                {
                    thObj = new TheoreticalHistogram(s2aObj, dispOrder);
                    this.BuildRegions(thObj);
                }
                catch (AnalysisException ex)
                {
                    return;
                }
                string[] names = this.GetPolymorphismNames();
                SetPolymorphismsNames(names);
                UpdateResultPolymorphismTypeFromSetup();
            }
            else
                this.ClearRegions();
        }

        /// <summary>
        /// Returns an empty string instead of null.
        /// </summary>
        public string GetDispOrder()
        {
            if (!string.IsNullOrEmpty(this.cpnDO.CpN_1_0.Regions.DispensationOrder))
                return this.cpnDO.CpN_1_0.Regions.DispensationOrder;
            return "";
        }

        /// <summary>
        /// Skips the write when Regions is null, so the value is quietly dropped in that case.
        /// </summary>
        private void SetMultiShotDispensationOrder(string multiShotDispensationOrder)
        {
            if (this.cpnDO.CpN_1_0.Regions != null)
                this.cpnDO.CpN_1_0.Regions.MultiShotDispensationOrder = multiShotDispensationOrder;
        }

        /// <summary>
        /// Returns string.Empty when either Regions or the stored order is null.
        /// </summary>
        public string GetMultiShotDispensationOrder()
        {
            if (this.cpnDO.CpN_1_0.Regions != null && cpnDO.CpN_1_0.Regions.MultiShotDispensationOrder != null)
                return this.cpnDO.CpN_1_0.Regions.MultiShotDispensationOrder;
            return string.Empty;
        }

        /// <summary>
        /// Counts every character of the stored order, including the undefined tail that
        /// AnalyzableDispensationOrderLength leaves out.
        /// </summary>
        public int NrDispensations()
        {
            if(string.IsNullOrEmpty(cpnDO.CpN_1_0.Regions.DispensationOrder))
                return 0;
            return cpnDO.CpN_1_0.Regions.DispensationOrder.Length;
        }

        public string GetNote()
        {
            return cpnDO.CpN_1_0.Note;
        }

        public void SetNote(string value)
        {
            cpnDO.CpN_1_0.Note = value;
        }

        public string GetSequenceBeforeBisulfiteTreatment()
        {
            return this.cpnDO.CpN_1_0.SequenceBeforeBisulfiteTreatment;
        }

        public void SetSequenceBeforeBisulfiteTreatment(string value)
        {
            this.cpnDO.CpN_1_0.SequenceBeforeBisulfiteTreatment = value;
        }

        /// <summary>
        /// Anything other than Forward or Reversed maps to forwardOrReversed. Unlike the quality
        /// and warning mappings, no value throws.
        /// </summary>
        private CpNCore.SequenceDirection ConvertToSBBTDirection(Utils.SequenceDirection direction)
        {
            switch (direction)
            {
                case Utils.SequenceDirection.Forward:
                    return CpNCore.SequenceDirection.forward;
                case Utils.SequenceDirection.Reversed:
                    return CpNCore.SequenceDirection.reversed;
                default:
                    return CpNCore.SequenceDirection.forwardOrReversed;
            }
        }

        /// <summary>
        /// Same fallback in reverse: any stored value other than forward or reversed reads as
        /// ForwardOrReversed.
        /// </summary>
        private Utils.SequenceDirection ConvertFromSBBTDirection(CpNCore.SequenceDirection direction)
        {
            switch (direction)
            {
                case CpNCore.SequenceDirection.forward:
                    return Utils.SequenceDirection.Forward;
                case CpNCore.SequenceDirection.reversed:
                    return Utils.SequenceDirection.Reversed;
                default:
                    return Utils.SequenceDirection.ForwardOrReversed;
            }
        }

        public Utils.SequenceDirection GetSbbtDirection()
        {
            return ConvertFromSBBTDirection(this.cpnDO.CpN_1_0.SBBTDirection);
        }

        public void SetSbbtDirection(Utils.SequenceDirection value)
        {
            this.cpnDO.CpN_1_0.SBBTDirection = ConvertToSBBTDirection(value);
        }
      
        /// <summary>
        /// polymorphismIdx is a dispensation rank. Null comes back unless the effective quality,
        /// with a manual edit taking precedence, is Checked, AcceptedQuestionable or Accepted. The
        /// computed Quality is tested as well, so an edit to Accepted over a computed rejected
        /// still gives null. For an index past the results, pol is null, but GetPolymorphismQuality
        /// returns NoQuality first, so pol is never dereferenced.
        /// </summary>
        public decimal? GetPolymorphismMethylation(int polymorphismIdx)
        {
            CPolymorphismResult pol = this.GetPolymorphismResult(polymorphismIdx);
            Quality q = this.GetPolymorphismQuality(polymorphismIdx);
            if (q != Quality.Checked &&
                q != Quality.AcceptedQuestionable &&
                q != Quality.Accepted)
                return null;
            if (pol.Type == STPolymorphismType.cpn && pol.Quality != STResultQuality.noQuality &&
                pol.Quality != STResultQuality.rejected)
            {
                foreach (CAlleleResult allele in pol.AlleleCollection)
                {
                    // Methylation is read from the [C/G] or [G/C] allele, whichever comes first.
                    // Null is returned if its frequency was never set.
                    if (allele.Pattern == "[C/G]" || allele.Pattern == "[G/C]")
                    {
                        if (allele.__FrequencySpecified)
                        {
                            return allele.Frequency;
                        }
                        return null;
                    }
                }
                // A cpn result with neither [C/G] nor [G/C] among its alleles is treated as a
                // broken state rather than as data without a value.
                throw new UnsupportedStateException(ExceptionMessages.NoCpGAllele);
            }
            return null;
        }

        /// <summary>
        /// Reads Frequency without consulting __FrequencySpecified, unlike
        /// GetPolymorphismMethylation. It throws through GetAlleleResult when the polymorphism or
        /// the pattern cannot be found.
        /// </summary>
        public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            CAlleleResult a = this.GetAlleleResult(polymorphismIndex, allele);
            if (a == null)
                return null;
            return a.Frequency;
        }

        /// <summary>
        /// right is the threshold and left the actual quality, ranked Accepted above
        /// AcceptedQuestionable above Checked. Example: IsAsGoodAs(Checked, AcceptedQuestionable)
        /// is false, while IsAsGoodAs(Accepted, AcceptedQuestionable) is true. A Checked threshold
        /// admits any left value, and any other threshold admits none.
        /// </summary>
        private static bool IsAsGoodAs(Quality left, Quality right)
        {
            switch (right)
            {
                case Quality.Checked:
                    return true;
                case Quality.AcceptedQuestionable: // accepted && accepted_questionable
                    return left == Quality.AcceptedQuestionable || left == Quality.Accepted;
                case Quality.Accepted:
                    return left == Quality.Accepted;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lazy: nothing runs until enumeration, and each enumeration recomputes from the data
        /// object. The indexes come from GetIndexesForCpNsWithAnalysisResults, so only CpNs whose
        /// methylation has a value are visited, and that value is read a second time here.
        /// </summary>
        public IEnumerable<decimal> GetMetyhylationsWithQuality(Utils.Quality quality)
        {
            foreach (int i in this.GetIndexesForCpNsWithAnalysisResults())
            {
                decimal? x = GetPolymorphismMethylation(i);
                Quality q = this.GetPolymorphismQuality(i);
                if (x.HasValue && IsAsGoodAs(q, quality))
                {
                    yield return x.Value;
                }
            }
        }

        /// <summary>
        /// Plain arithmetic mean over every CpN with a methylation value; values 0.2, 0.4 and 0.9
        /// give 0.5. Null when there are none, so callers can tell an empty set from a mean of
        /// zero.
        /// </summary>
        public decimal? GetMeanMethylation()
        {
            decimal[] values = GetMethylationForAllAnalyzedCpNs();
            decimal sum = 0;
            for (int i = 0; i < values.Length; i++)
            {
                sum += values[i];
            }
            return values.Length > 0 ? (decimal?)(sum / values.Length) : null;
        }

        /// <summary>
        /// Same mean, restricted to values whose quality passes IsAsGoodAs for the given threshold;
        /// null when none pass.
        /// </summary>
        public decimal? GetMeanMethylation(Utils.Quality quality)
        {
            decimal sum = 0;
            int nrSumItems = 0;
            foreach (decimal val in GetMetyhylationsWithQuality(quality))
            {
                sum += val;
                ++nrSumItems;
            }
            return nrSumItems > 0 ? (decimal?) (sum / nrSumItems) : null;
        }

        /// <summary>
        /// Returns null rather than 0 when no value passes the threshold.
        /// </summary>
        public int? GetNumberOfItemsInMethylation(Utils.Quality quality)
        {
            int h = 0;
            foreach (decimal val in GetMetyhylationsWithQuality(quality))
            {
                ++h;
            }
            return h > 0 ? h : (int?) null;
        }

        /// <summary>
        /// decimal.MaxValue marks that nothing was seen. It only survives the loop when the
        /// sequence is empty, and that case gives null.
        /// </summary>
        public decimal? GetMinValue(Utils.Quality quality)
        {
            decimal dRes = decimal.MaxValue;
            foreach (decimal val in GetMetyhylationsWithQuality(quality))
            {
                dRes = Math.Min(dRes, val);
            }
            return dRes != decimal.MaxValue ? (decimal?)dRes : null;
        }

        /// <summary>
        /// -1 marks that nothing was seen, which works for methylation fractions that are not
        /// negative; an empty sequence gives null.
        /// </summary>
        public decimal? GetMaxValue(Utils.Quality quality)
        {
            decimal dRes = -1;
            foreach (decimal val in GetMetyhylationsWithQuality(quality))
            {
                dRes = Math.Max(dRes, val);
            }
            return dRes != -1 ? (decimal?)dRes : null;
        }

        /// <summary>
        /// Sample standard deviation from running sums, computed in double: sqrt((sum of squares
        /// minus squared sum over n) over (n minus 1)). The difference is rounded to six places to
        /// absorb floating error, a negative difference gives 0, and the result is scaled by 100
        /// and rounded to two places. Example: for 0.2 and 0.4 the sums are 0.6 and 0.2, and 0.2
        /// minus 0.36/2 is 0.02, whose root is about 0.1414, reported as 14.14. Fewer than two
        /// values give null.
        /// </summary>
        public decimal? GetStdValue(Utils.Quality quality)
        {
            double dStd = 0;
            double dSum = 0;
            double dSumPow = 0;

            int h = 0;

            foreach (decimal val in GetMetyhylationsWithQuality(quality))
            {
                double dVal = Convert.ToDouble(val);
                dSum += dVal;
                dSumPow += Math.Pow(dVal, 2);
                ++h;
            }

            if (h > 1)
            {
                dSum = Math.Pow(dSum, 2);
                double dRoot = Math.Round(dSumPow - dSum / h, 6);
                if (dRoot >= 0)
                {
                    dStd = Math.Sqrt(dRoot / (h - 1));
                    dStd = Math.Round(dStd * 100, 2);
                    return Convert.ToDecimal(dStd);
                }
                else
                {
                    return 0.0m;
                }

            }
            return null;
        }

        /// <summary>
        /// Same formula over every CpN with a methylation value, with no quality threshold. Unlike
        /// the overload above, zero or one value gives 0 rather than null.
        /// </summary>
        public decimal? GetStdValue()
        {
            double dStd = 0;
            double dSum = 0;
            double dSumPow = 0;

            decimal[] values = GetMethylationForAllAnalyzedCpNs();

            if (values.Length <= 1)
            {
                return new decimal(0);
            }

            for (int i = 0; i < values.Length; i++)
            {
                double dVal = Convert.ToDouble(values[i]);
                dSum += dVal;
                dSumPow += Math.Pow(dVal, 2);
            }

            dSum = Math.Pow(dSum, 2);
            double dRoot = Math.Round(dSumPow - dSum / values.Length, 6);
            if (dRoot >= 0)
            {
                dStd = Math.Sqrt(dRoot / (values.Length - 1));
                dStd = Math.Round(dStd * 100, 2);
                return Convert.ToDecimal(dStd);
            }
            else
            {
                return 0.0m;
            }
        }

        /// <summary>
        /// The CpN indexes are chosen by setup Type and then used as dispensation ranks for the
        /// methylation lookup, so setup and regions must list polymorphisms in the same order.
        /// Indexes without a methylation value are skipped, so the array can be shorter than the
        /// CpN count.
        /// </summary>
        public decimal[] GetMethylationForAllAnalyzedCpNs()
        {
            int[] cpnIndexes = GetIndexesForCpNPolymorphismsInDispensation();
            List<decimal> result = new List<decimal>();
            foreach (int i in cpnIndexes)
            {
                decimal? value = GetPolymorphismMethylation(i);
                if (value.HasValue)
                {
                    result.Add(value.Value);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Same filter as GetMethylationForAllAnalyzedCpNs, but returns the indexes in ascending
        /// order instead of the values.
        /// </summary>
        public int[] GetIndexesForCpNsWithAnalysisResults()
        {
            int[] cpnIndexes = GetIndexesForCpNPolymorphismsInDispensation();
            List<int> result = new List<int>();
            foreach (int i in cpnIndexes)
            {
                decimal? value = GetPolymorphismMethylation(i);
                if (value.HasValue)
                {
                    result.Add(i);
                }
            }
            return result.ToArray();
        }

        public Quality[] GetQualityiesForAllDispensatedCpNs()
        {
            int[] cpnIndexes = this.GetIndexesForCpNPolymorphismsInDispensation();
            return GetQualityiesForAllDispensatedPolymorphisms(cpnIndexes);
        }

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            int[] indexes = this.GetIndexesForPolymorphismsInDispensation();
            return GetQualityiesForAllDispensatedPolymorphisms(indexes);
        }

        /// <summary>
        /// Returns one quality per given index, in the order given, each through
        /// GetPolymorphismQuality so that manual edits win.
        /// </summary>
        public Quality[] GetQualityiesForAllDispensatedPolymorphisms(int[] cpgIndexes)
        {
            Quality[] qualies = new Quality[cpgIndexes.Length];
            int j = 0;
            foreach (int i in cpgIndexes)
            {
                qualies[j] = GetPolymorphismQuality(i);
                j++;
            }
            return qualies;
        }

        /// <summary>
        /// A manual edit takes precedence while __EditedQualitySpecified is set. An index past the
        /// results gives NoQuality instead of throwing.
        /// </summary>
        public Quality GetPolymorphismQuality(int index)
        {
            CPolymorphismResult pol = this.GetPolymorphismResult(index);
            if (pol != null)
            {
                if (pol.__EditedQualitySpecified)
                    return ToQuality(pol.EditedQuality);
                else
                    return ToQuality(pol.Quality);
            }
            return Quality.NoQuality;
        }

        /// <summary>
        /// Gets the date when the quality on the polymorphism was edited manually.
        /// ("Manually" means, that the quality was edited by the "edit-polymorphism-quality"-dialog.)
        /// </summary>
        /// <param name="index"> the index of the polymorphism the date will be returned.</param>
        /// <returns>The date when the quality was edited as DateTime
        /// (or null, if the the polymorphism exists but the quality was not edited manually
        /// or the polymorphism does not exist.</returns>
        public DateTime? GetPolymorphismQualityEditedDate(int index)
        {
            CPolymorphismResult pol = this.GetPolymorphismResult(index);
            if (pol != null && pol.__EditedQualitySpecified == true)
                return pol.QualityEditedDate;
            return null;
        }

        /// <summary>
        /// Gets the username who edited the quality at the specified polymorphism.
        /// </summary>
        /// <param name="index"> the index of the polymorphism; the specified quality is from.</param>
        /// <returns>A string containing the name of the user, who edited the polymorphism quality
        /// or null, if the the polymorphism does not exist or the quality wasn't edited.</returns>
        public string GetPolymorphismQualityEditedBy(int index)
        {
            CPolymorphismResult pol = this.GetPolymorphismResult(index);
            if (pol != null && pol.__EditedQualitySpecified == true)
                return pol.QualityEditedBy;
            return null;
        }
        #endregion

        #region Private
        /// <summary>
        /// A new CRegions drops the dispensation order, every region with its results and warnings,
        /// the general warnings, the overall quality and the multi-shot order at once. InitializeDO
        /// then restores the pattern that GetS2A reads.
        /// </summary>
        public void ClearRegions()
        {
            this.cpnDO.CpN_1_0.Regions = new CRegions();
            this.InitializeDO();
        }

        /// <summary>
        /// Regions.Pattern is where GetS2A reads the setup sequence, so it must be copied from S2A
        /// whenever a new CRegions is made. CopyNumber is set to the fixed value 2.
        /// </summary>
        private void InitializeDO()
        {
            this.cpnDO.CpN_1_0.Regions.Pattern = this.cpnDO.CpN_1_0.S2A.Pattern;
            this.cpnDO.CpN_1_0.Regions.CopyNumber = 2;
        }

        /// <summary>
        /// Replaces cpnDO entirely. Subsequences are numbered in sequence order by one Position
        /// counter shared by polymorphisms and conserved parts, which is what GetPolymorphismSetup
        /// ranks against. Any other kind of subsequence throws OnlySNPsAndConservedSequences.
        /// </summary>
        private void BuildAnalysisSetup(Sequence seq)
        {
            #region Initialize
            this.cpnDO = new CpNCore.CpNAnalysis();
            CpNCore.CS2A analysisSetup = new CS2A();
            analysisSetup.Pattern = seq.ToString();

            this.cpnDO.CpN_1_0.S2A = analysisSetup;

            this.InitializeDO();
            int position = 0;
            #endregion

            foreach (PririRa.Analysis.Structures.SubSequence sub in seq.SubSequences)
            {
                CpNCore.CSequence subSeq;
                // Excluding CpN here sends a subsequence that is both an SNP and a CpN to the cpn
                // branch; without the exclusion it would be stored as snp.
                if(sub is SNP && !(sub is CpN))
                {
                    subSeq = new CpNCore.CPolymorphismSetup();
                    CpNCore.CPolymorphismSetup pol = (CpNCore.CPolymorphismSetup)subSeq;
                    pol.Type = STPolymorphismType.snp;
                    foreach (string str in sub.Alleles)
                    {
                        CpNCore.CAlleleSetup allele = new CpNCore.CAlleleSetup();
                        allele.Pattern = str;
                        allele.Nr = pol.Count;
                        allele.Name = "";
                        pol.Add(allele);
                    }
                }
                else if (sub is CpN)
                {
                    subSeq = new CpNCore.CPolymorphismSetup();
                    CpNCore.CPolymorphismSetup pol = (CpNCore.CPolymorphismSetup)subSeq;
                    pol.Type = STPolymorphismType.cpn;
                    foreach (string str in sub.Alleles)
                    {
                        CpNCore.CAlleleSetup allele = new CpNCore.CAlleleSetup();
                        allele.Pattern = str;
                        allele.Nr = pol.Count;
                        allele.Name = "";
                        pol.Add(allele);
                    }
                }
                else if(sub is ConservedSequence)
                    subSeq = new CpNCore.CSequence();
                else
                    throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);

                // The counter advances for both collections, so positions interleave: a conserved
                // part at 0, a CpN at 1, a conserved part at 2.
                subSeq.Position = position;
                subSeq.Pattern = sub.ToString();
                if(subSeq is CpNCore.CPolymorphismSetup)
                {
                    analysisSetup.PolymorphismCollection.Add(subSeq);
                    position++;
                }
                else if(subSeq != null)
                {
                    analysisSetup.SequenceCollection.Add(subSeq);
                    position++;
                }
                else
                    throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
            }
        }

        /// <summary>
        /// Rebuilds every region from the histogram after clearing them. Each SequenceRegion
        /// advances a location counter that becomes the region Position. In-phase regions become
        /// constant regions, SNP or mixed regions become variable regions holding results and
        /// conserved parts, and an undefined region only records its dispensation length. Any
        /// region after an undefined one throws, so an undefined region can only come last and
        /// never leaves a gap among stored positions. Other SequenceRegion kinds add nothing.
        /// </summary>
        private void BuildRegions(TheoreticalHistogram theoHist)
        {
            this.ClearRegions();
            int location = -1;
            int undefinedChars = 0;

            //Add region information
            this.cpnDO.CpN_1_0.Regions.DispensationOrder = theoHist.GetDispensationOrder();
            foreach (PririRa.Analysis.Structures.SubSequence subSeq in theoHist.Regions)
            {
                if(undefinedChars != 0)
                    throw new UnsupportedStateException(ExceptionMessages.NoRegionsAfterUndefinedRegions);
                if(subSeq is SequenceRegion)
                {
                    location++;
                    PririRa.Analysis.Structures.SequenceRegion seqRegion = (PririRa.Analysis.Structures.SequenceRegion)subSeq;
                    if(seqRegion is InPhaseRegion)
                    {
                        InPhaseRegion inPhase = (InPhaseRegion)seqRegion;
                        CRegion constantRegion = new CRegion();
                        constantRegion.Position = location;
                        constantRegion.Pattern = inPhase.ToString();
                        constantRegion.DispensationOrder = inPhase.DispensationOrder;
                        this.cpnDO.CpN_1_0.Regions.ConstantRegionCollection.Add(constantRegion);
                    }
                    else if(seqRegion is SNPRegion || seqRegion is MixedRegion)
                    {
                        OutOfPhaseRegion oopRegion = seqRegion as OutOfPhaseRegion;
                        CVariableRegion varRegion = new CVariableRegion();
                        varRegion.Position = location;
                        varRegion.Pattern = oopRegion.ToString();
                        varRegion.DispensationOrder = oopRegion.DispensationOrder;
                        int subSeqPos = 0;
                        // Positions inside a variable region are counted across results and
                        // conserved parts alike, so result positions can have gaps, which the rank
                        // lookups allow for.
                        foreach (PririRa.Analysis.Structures.SubSequence seq in oopRegion.Sequence.SubSequences)
                        {
                            CPolymorphismResult polRes;
                            CSequence constantRes;
                            // CpN is tested before SNP so that a subsequence that is both becomes
                            // a cpn result.
                            if(seq is CpN)
                            {
                                polRes = GeneratePolymorphismResult(subSeqPos, seq, STPolymorphismType.cpn);
                                varRegion.PolymorphismCollection.Add(polRes);
                            }
                            else if(seq is SNP)
                            {
                                polRes = GeneratePolymorphismResult(subSeqPos, seq, STPolymorphismType.snp);
                                varRegion.PolymorphismCollection.Add(polRes);
                            }
                            else if(seq is ConservedSequence)
                            {
                                constantRes = new CSequence();
                                constantRes.Pattern = seq.ToString();
                                constantRes.Position = subSeqPos;
                                varRegion.SequenceCollection.Add(constantRes);
                            }
                            else
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
                            subSeqPos++;
                        }
                        this.cpnDO.CpN_1_0.Regions.VariableRegionCollection.Add(varRegion);
                    }
                    else if(seqRegion is UnDefinedRegion)
                    {
                        // Example: a 20-character order whose undefined region covers 4
                        // dispensations leaves 16 analyzable ones, and RegionTypes reports
                        // positions 16 to 19 as Overhang.
                        undefinedChars = seqRegion.DispensationOrder.Length;
                    }
                }
                else
                    throw new UnsupportedStateException(ExceptionMessages.OnlySequenceRegionsInTheoreticalHistograms);
            }

            //Add overhead information
            this.cpnDO.CpN_1_0.Regions.AnalyzableDispensationOrderLength = this.cpnDO.CpN_1_0.Regions.DispensationOrder.Length - undefinedChars;
        }

        /// <summary>
        /// CpN subsequences are also read through the SNP cast, and type decides what is stored.
        /// Alleles are copied in order with blank names.
        /// </summary>
        private static CPolymorphismResult GeneratePolymorphismResult(int subSeqPos, PririRa.Analysis.Structures.SubSequence sub, STPolymorphismType type)
        {
            CPolymorphismResult result = new CPolymorphismResult();
            PririRa.Analysis.Structures.SNP snp = (PririRa.Analysis.Structures.SNP)sub;
            result.Pattern = snp.ToString();
            result.Position = subSeqPos;
            result.Type = type;
            foreach (string str in snp.Alleles)
            {
                CAlleleResult allele = new CAlleleResult();
                allele.Pattern = str;
                allele.Nr = result.Count;
                allele.Name = "";
                
                result.Add(allele);
            }
            return result;
        }

        /// <summary>
        /// Returns null, not an empty array, when the setup has no polymorphisms.
        /// SetPolymorphismsNames tests the count first, so such a null is never read there.
        /// </summary>
        public string[] GetPolymorphismNames()
        {
            if(this.GetTotalNrPolymorphisms() == 0)
                return null;
            string[] strs = new string[this.GetTotalNrPolymorphisms()];
            for (int i = 0; i < strs.Length; i++)
            {
                strs[i] = GetPolymorphismName(i);
            }
            return strs;
        }

        /// <summary>
        /// Each name is the resource prefix followed by the 1-based rank, so the setup polymorphism
        /// with the smallest Position gets the prefix plus 1.
        /// </summary>
        private void GivePolymorphismsDefaultNames()
        {
            string[] strs = new string[this.GetTotalNrPolymorphisms()];
            for (int i = 0; i < strs.Length; i++)
            {
                strs[i] = Resources.PositionPrefix + (i + 1).ToString();
            }
            SetPolymorphismsNames(strs);
        }

        /// <summary>
        /// Stops at whichever runs out first, the setup count or the names. Names are applied one
        /// at a time, so a name still held by a later polymorphism counts as a clash and throws.
        /// </summary>
        private void SetPolymorphismsNames(string[] names)
        {
            for (int i = 0; i < this.GetTotalNrPolymorphisms() && i < names.Length; i++)
            {
                SetPolymorphismName(names[i], i);
            }
        }

        /// <summary>
        /// Concatenates region dispensation orders by Position. The undefined tail has no stored
        /// region, so the result can be shorter than Regions.DispensationOrder.
        /// </summary>
        private string GetDispensationOrder()
        {
            string result = "";
            for (int i = 0; i < this.GetNrRegions(); i++)
            {
                CRegion region = this.GetRegion(i);
                result += region.DispensationOrder;
            }
            return result;
        }

        /// <summary>
        /// Returns the number of analyzed polymorphisms (not pyrograms) in the dispensation
        /// </summary>
        /// <returns></returns>
        public int GetNrPolymorphismsInDispensation()
        {
            // Counts results across all variable regions; constant regions hold none.
            int nrPolymorphisms = 0;
            foreach (CVariableRegion region in this.cpnDO.CpN_1_0.Regions.VariableRegionCollection)
            {
                nrPolymorphisms += region.PolymorphismCollection.Count;
            }
            return nrPolymorphisms;
        }

        /// <summary>
        /// Returns the number of analyzed CpNs in the dispensation
        /// </summary>
        /// <returns></returns>
        public int GetNrCpNsInDispensation()
        {
            // Each GetPolymorphismResult call walks the regions again, so the count costs a full
            // lookup per index.
            int count = 0;
            for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++)
            {
                if (this.GetPolymorphismResult(i).Type == STPolymorphismType.cpn)
                    ++count;
            }
            return count;
        }

        /// <summary>
        /// This function returns indices to the polymorphism results. Not to the 
        /// GUI
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForCpNPolymorphismsInDispensation()
        {
            // The array is sized from the number of cpn results but filled with setup ranks of
            // Type cpn, in ascending order. The j < totalLen guard keeps the fill inside the array
            // when the setup holds more CpNs than the results.
            int totalLen = GetNrCpNsInDispensation();
            int[] res = new int[totalLen];
            int j = 0;
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
            {
                if (GetPolymorphismSetup(i).Type == STPolymorphismType.cpn && j < totalLen)
                {
                    res[j] = i;
                    j++;
                }
            }

            Array.Sort(res);
            return res;
        }
        /// <summary>
        /// This function returns indices to the polymorphism results. Not to the 
        /// GUI
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            // Returns ranks 0 to n-1, where n is the smaller of the setup count and the result
            // count; five setup polymorphisms with three results give 0, 1, 2.
            int totalLen = GetNrPolymorphismsInDispensation();
            int j = 0;
            int[] res = new int[totalLen];
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
            {
                if (j < totalLen)
                {
                    res[j] = i;
                    j++;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns a single enumeration flag for the type of polymorphisms in the region
        /// Returns an OR type of flag for all polymorphism types.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public PolymorphismFlag GetPolymorphismFlagForRegion(int regionNr)
        {
            // The indexes come from the results in this region, but the type is read from the
            // setup polymorphism of the same rank. A region with no polymorphisms gives the zero
            // flag.
            int[] polymorphismIndexes = GetIndexesForPolymorphismsInRegion(regionNr);
            PolymorphismFlag flag = 0;
            for (int i = 0; i < polymorphismIndexes.Length; i++)
            {
                flag |= GetPolymorphismType(polymorphismIndexes[i]).ToPolymorphismFlag();
            }
            return flag;
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            // One entry per region, indexed by region Position.
            int nrRegions = this.GetNrRegions();
            PolymorphismFlag[] flags = new PolymorphismFlag[nrRegions];
            for (int i = 0; i < nrRegions; i++)
            {
                flags[i] = GetPolymorphismFlagForRegion(i);
            }
            return flags;
        }
        /// <summary>
        /// This function returns indices to the polymorphism results. 
        /// GUI
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            // A constant region, or a Position with no region, gives an empty array because its
            // count is 0. For a variable region, every dispensation rank is tested for membership
            // with Contains, so the region's polymorphisms come out in rank order.
            int totalLen = GetNrPolymorphismsInRegion(regionNr);
            CRegion region = GetRegion(regionNr);
            int j = 0;
            int[] indexes = new int[totalLen];
            if (region is CVariableRegion)
            {
                CVariableRegion varRegion = (CVariableRegion)region;
                for (int i = 0; i < this.GetNrPolymorphismsInDispensation(); i++)
                {
                    CPolymorphism pol = this.GetPolymorphismResult(i);
                    if (varRegion.PolymorphismCollection.Contains(pol))
                    {
                        indexes[j] = i;
                        j++;
                    }
                }
            }
            return indexes;
        }
        /// <summary>
        /// This function returns indices to the polymorphism results. 
        /// GUI
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForCpNsInRegion(int regionNr)
        {
            // Same membership scan as GetIndexesForPolymorphismsInRegion, keeping only results of
            // Type cpn; the array is sized by GetNrCpNsInRegion.
            int totalLen = GetNrCpNsInRegion(regionNr);
            CRegion region = GetRegion(regionNr);
            int j = 0;
            int[] indexes = new int[totalLen];
            if (region is CVariableRegion)
            {
                CVariableRegion varRegion = (CVariableRegion)region;
                for (int i = 0; i < this.GetNrPolymorphismsInDispensation(); i++)
                {
                    CPolymorphism pol = this.GetPolymorphismResult(i);
                    if ((pol.Type == STPolymorphismType.cpn || pol.Type == STPolymorphismType.cpn) && varRegion.PolymorphismCollection.Contains(pol))
                    {
                        indexes[j] = i;
                        j++;
                    }
                }
            }
            return indexes;
        }

        /// <summary>
        /// 0 for a constant region or for a Position with no region.
        /// </summary>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            {
                CRegion region = this.GetRegion(regionNr);
                if (region is CVariableRegion)
                {
                    CVariableRegion v = (CVariableRegion)region;
                    return v.PolymorphismCollection.Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Counts the results of Type cpn in a variable region; 0 otherwise.
        /// </summary>
        public int GetNrCpNsInRegion(int regionNr)
        {
            {
                CRegion region = this.GetRegion(regionNr);
                int count = 0;
                if (region is CVariableRegion)
                {
                    CVariableRegion v = (CVariableRegion)region;
                    foreach (CPolymorphism cpg in v.PolymorphismCollection)
                    {
                        if (cpg.Type == STPolymorphismType.cpn)
                            count++;
                    }
                    return count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Counts the setup, not the results, so it includes polymorphisms that no dispensation
        /// reaches.
        /// </summary>
        public int GetTotalNrPolymorphisms()
        {
            return this.cpnDO.CpN_1_0.S2A.PolymorphismCollection.Count;
        }

        /// <summary>
        /// Counts setup polymorphisms of Type cpn, looking each rank up again.
        /// </summary>
        public int GetTotalNrCpNs()
        {
            int counter = 0;
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
            {
                if (GetPolymorphismSetup(i).Type == STPolymorphismType.cpn || GetPolymorphismSetup(i).Type == STPolymorphismType.cpn)
                    counter++;
            }
            return counter;
        }

        /// <summary>
        /// This function returns indices to the polymorphism setups
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForCpNPolymorphismsInSetup()
        {
            // Setup ranks of the cpn polymorphisms in ascending order; GetTotalNrCpNs sizes the
            // array with the same test, so it is filled exactly.
            int[] indexes = new int[GetTotalNrCpNs()];
            int j = 0;
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
            {
                if (GetPolymorphismSetup(i).Type == STPolymorphismType.cpn || GetPolymorphismSetup(i).Type == STPolymorphismType.cpn)
                {
                    indexes[j] = i;
                    j++;
                }
            }
            return indexes;
        }

        /// <summary>
        /// Looks a region up by Position, variable regions first and then constant ones; null when
        /// neither holds it.
        /// </summary>
        private CRegion GetRegion(int nr)
        {
            foreach (CRegion r in this.cpnDO.CpN_1_0.Regions.VariableRegionCollection)
                if (r.Position == nr)
                    return r;
            foreach (CRegion r in this.cpnDO.CpN_1_0.Regions.ConstantRegionCollection)
                if (r.Position == nr)
                    return r;
            return null;
        }

        /// <summary>
        /// Turns an ordinal among variable regions into a region Position: the positions are
        /// collected and sorted, and the nr-th is returned. Example: variable regions at positions
        /// 3 and 1 give 1 for nr 0 and 3 for nr 1. An nr outside the collection gives -1.
        /// </summary>
        private int GetVariableRegionIndex(int nr)
        {
            if (nr < 0 || nr > this.cpnDO.CpN_1_0.Regions.VariableRegionCollection.Count - 1)
                return -1;
            int[] indexes = new int[this.cpnDO.CpN_1_0.Regions.VariableRegionCollection.Count];
            int current = 0;
            foreach (CRegion r in this.cpnDO.CpN_1_0.Regions.VariableRegionCollection)
            {
                indexes[current] = r.Position;
                current++;
            }
            Array.Sort(indexes);
            return indexes[nr];
        }

        /// <summary>
        /// Same walk as the rank lookup of results, but returns the Position of the region holding
        /// the rank. It gives null when the index is at or past the result count and throws for a
        /// rank it cannot place.
        /// </summary>
        private int? GetRegionIndex(int polymorphismIndex)
        {
            if (polymorphismIndex >= this.GetNrPolymorphismsInDispensation())
                return null;
            int nrRegions = this.GetNrRegions();
            //for each region
            for (int regionNr = 0; regionNr < nrRegions; regionNr++)
            {
                CRegion region = this.GetRegion(regionNr);
                if (region is CVariableRegion)
                {
                    CVariableRegion varRegion = (CVariableRegion)region;
                    //for each polymorphism
                    if (polymorphismIndex < varRegion.PolymorphismCollection.Count)
                    {
                        foreach (CPolymorphismResult pol in varRegion.PolymorphismCollection)
                        {
                            int polIndex = 0;
                            int subSeqPos = pol.Position;
                            //for each polymorphism
                            foreach (CPolymorphismResult polInside in varRegion.PolymorphismCollection)
                                if (polInside.Position < subSeqPos)
                                    polIndex++;
                            if (polIndex == polymorphismIndex)
                                return regionNr;
                        }
                        continue;
                    }
                    else
                        polymorphismIndex -= varRegion.PolymorphismCollection.Count;
                }
            }
            throw new UnsupportedStateException(ExceptionMessages.NoRegionMatchedTheRegionNumber);
        }

        /// <summary>
        /// nr is a dispensation position. Regions are walked by Position, each consuming its
        /// dispensation order length. Example: with lengths 3 then 5, nr 4 is not below 3, becomes
        /// 1, and falls in the second region. Positions in the undefined tail throw before the walk
        /// starts.
        /// </summary>
        private CRegion GetRegionAtDispensation(int nr)
        {
            if (this.AnalyzableDispensationOrderLength() <= nr)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
            }
            for (int i = 0; i < this.GetNrRegions(); i++)
            {
                CRegion region = this.GetRegion(i);
                if (nr < region.DispensationOrder.Length)
                    return region;
                nr -= region.DispensationOrder.Length;
            }
            throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
        }

        private string GetCompensatedTheoreticalPeakHaightsInRegion(int nr)
        {
            CRegion r = this.GetRegion(nr);
            string theoreticalPeakHeights = r.CompensatedTheoreticalHeights;

            return theoreticalPeakHeights;
        }

        /// <summary>
        /// The output is sized from the concatenated region orders and filled region by region from
        /// each stored height string. If any region's parsed count differs from its dispensation
        /// length, for example because no heights were stored for it, the whole result is an empty
        /// array.
        /// </summary>
        public decimal[] GetCompensatedTheoreticalPeakHaights()
        {
            decimal[] heights = new decimal[GetDispensationOrder().Length];
            int regionNr = this.GetNrRegions();
            int pos = 0;
            for (int i = 0; i < regionNr; i++)
            {
                string heightString = GetCompensatedTheoreticalPeakHaightsInRegion(i);
                if(!string.IsNullOrEmpty(heightString))
                    heightString.TrimEnd(';');
                else
                    heightString = string.Empty;
                decimal[] tempArr = ArrayAsString.ToDecimals(heightString);
                if (tempArr.Length != GetRegion(i).DispensationOrder.Length)
                {
                    return new decimal[0];
                }
                Array.Copy(tempArr, 0, heights, pos, tempArr.Length);
                pos += tempArr.Length;
            }
            return heights;
        }

        /// <summary>
        /// Stores the heights as one string through ArrayAsString.
        /// GetCompensatedTheoreticalPeakHaights expects one value per dispensation of the region.
        /// </summary>
        public void SetCompensatedTheoreticalPeakHaightsInRegion(int nr, decimal[] heights)
        {
            CRegion r = this.GetRegion(nr);
            r.CompensatedTheoreticalHeights = PririRa.Utils.ArrayAsString.ToString(heights);
        }

        /// <summary>
        /// The by-position walks elsewhere loop from 0 to this count minus one, so a region whose
        /// Position lies beyond that range is not visited by them.
        /// </summary>
        public int GetNrRegions()
        {
            return this.cpnDO.CpN_1_0.Regions.VariableRegionCollection.Count + this.cpnDO.CpN_1_0.Regions.ConstantRegionCollection.Count;
        }
        
        /// <summary>
        /// Validation runs against CpNAllelesConstraint and CpNSequenceConstraint, and whatever it
        /// raises reaches the caller, including the string constructor.
        /// </summary>
        public static Sequence GenerateAndValidateS2A(string s2a)
        {
            Sequence seq = new CpNSequence(s2a);
            seq.Validate(new CpNAllelesConstraint(), new CpNSequenceConstraint());
            return seq;
        }

        public static TheoreticalHistogram GenerateTH(Sequence seq, string disp)
        {
            TheoreticalHistogram th = new TheoreticalHistogram(seq, disp);
            return th;
        }

        /// <summary>
        /// Reads the copy kept on Regions, which InitializeDO refreshes from S2A after every
        /// ClearRegions.
        /// </summary>
        public string GetS2A()
        {
            return this.cpnDO.CpN_1_0.Regions.Pattern;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// The element is serialized into a memory stream and read back as CpNAnalysis, and the
        /// stream must be rewound between the two steps. The 10 kB figure is only an initial
        /// capacity, since MemoryStream grows as needed. Only failures in the deserializing step
        /// become FileOperationException, because the first Serialize call is outside the try.
        /// </summary>
        private static CpNCore.CpNAnalysis XMLElementToCpN_DO(XmlElement setupXML)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(XmlElement));
            MemoryStream memStream = null;
            const int size = 10 * 1024; //10kB
            memStream = new MemoryStream(size);
            serializer.Serialize(memStream, setupXML);
            XmlSerializer serializer2;
            try
            {
                serializer2 = new XmlSerializer(typeof(CpNCore.CpNAnalysis));
                memStream.Position = 0;
                CpNCore.CpNAnalysis cpnDO = (CpNCore.CpNAnalysis)serializer2.Deserialize(memStream);
                return cpnDO;
            }
            catch (Exception)
            {
                throw new FileOperationException();
            }
            finally
            {
                if (memStream != null)
                {
                    memStream.Close();
                    memStream.Dispose();
                    memStream = null;
                }
                serializer2 = null;
                serializer = null;
            }
        }

        public XmlElement ToXMLElement()
        {
            return ToXMLElement(this.cpnDO);
        }

        /// <summary>
        /// The reverse trip: the data object is serialized and read back as an XmlElement. Failures
        /// are not wrapped here.
        /// </summary>
        private static XmlElement ToXMLElement(CpNCore.CpNAnalysis cpnDO)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(CpNCore.CpNAnalysis));
            
            MemoryStream memStream = null;
            const int size = 10 * 1024; //10kB
            memStream = new MemoryStream(size);
            serializer.Serialize(memStream, cpnDO); 
            
            XmlSerializer serializer2 = new XmlSerializer(typeof(XmlElement));
            memStream.Position = 0;
            XmlElement element = (XmlElement)serializer2.Deserialize(memStream);
            if (memStream != null)
            {
                memStream.Close();
                memStream.Dispose();
                memStream = null;
            }
            serializer = null;
            serializer2 = null;
            return element;
        }
        /// <summary>
        /// A round trip through XML yields a new object graph that shares no instances with the
        /// original.
        /// </summary>
        private static CpNCore.CpNAnalysis DeepCopy(CpNCore.CpNAnalysis original)
        {
            return XMLElementToCpN_DO(ToXMLElement(original));
        }
        /// <summary>
        /// One entry per character of the stored order. Positions past the analyzable length are
        /// Overhang, and the rest are typed by the region they fall in.
        /// </summary>
        public DispensationRegionType[] RegionTypes()
        {
            DispensationRegionType[] types = new DispensationRegionType[this.NrDispensations()];
            for (int i = 0; i < types.Length; i++)
            {
                if (i >= this.AnalyzableDispensationOrderLength())
                    types[i] = DispensationRegionType.Overhang;
                else
                    types[i] = this.GetRegionTypeAtDispensation(i);
            }
            return types;
        }
        /// <summary>
        /// Any region found that is not a CVariableRegion is reported as Constant.
        /// </summary>
        private DispensationRegionType GetRegionTypeAtDispensation(int nr)
        {
            CRegion r = this.GetRegionAtDispensation(nr);
            if (r == null)
                throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
            if (r is CVariableRegion)
                return DispensationRegionType.Variable;
            else if (r != null)
                return DispensationRegionType.Constant;
            throw new UnsupportedStateException(ExceptionMessages.TheRegionShouldBeVariableOrConstant);
        }
        public int AnalyzableDispensationOrderLength()
        {
            return cpnDO.CpN_1_0.Regions.AnalyzableDispensationOrderLength;
        }
        /// <summary>
        /// Gives, for each dispensation, the Position of the region it belongs to, or -1 in the
        /// undefined tail. Example: regions at Positions 0 and 1 with lengths 3 and 5 and a
        /// 2-character tail give 0,0,0,1,1,1,1,1,-1,-1.
        /// </summary>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            int[] types = new int[this.NrDispensations()];
            for (int i = 0; i < types.Length; i++)
            {
                if (i >= this.AnalyzableDispensationOrderLength())
                    types[i] = -1;
                else
                {
                    CRegion r = this.GetRegionAtDispensation(i);
                    if (r == null)
                        throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
                    types[i] = r.Position;
                }
            }
            return types;
        }

        /// <summary>
        /// Null when no region has this Position. Otherwise it returns the dispensation positions
        /// that fall in the region, found by walking every analyzable position; with lengths 3 and
        /// 5, region 1 gives 3 to 7.
        /// </summary>
        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            CRegion r = GetRegion(regionNr);
            if (r == null)
                return null;
            int[] res = new int[r.DispensationOrder.Length];
            int current = 0;
            for (int i = 0; i < this.AnalyzableDispensationOrderLength(); i++)
            {
                CRegion reg = this.GetRegionAtDispensation(i);
                if (object.Equals(r, reg))
                {
                    res[current] = i;
                    current++;
                }
            }
            return res;
        }

        /// <summary>
        /// Constant regions, and Positions with no region, report NoResultType; the setter below
        /// quietly ignores them.
        /// </summary>
        public ResultType GetRegionResultType(int regionNr)
        {
            CRegion r = GetRegion(regionNr);
            CVariableRegion vRegion = r as CVariableRegion;
            if (vRegion == null) return ResultType.NoResultType;

            return ToResultType(vRegion.ResultType);
        }

        public void SetRegionResultType(int regionNr, ResultType resultType)
        {
            CRegion r = GetRegion(regionNr);
            CVariableRegion vRegion = r as CVariableRegion;
            if (vRegion != null)
            {
                vRegion.ResultType = ToResultType(resultType);
            }
        }

        /// <summary>
        /// These dispensation parameters are stored as strings and converted through ArrayAsString
        /// on every get and set. Changing a returned array does not change the stored string; a
        /// setter call is needed for that.
        /// </summary>
        public bool[] GetNormalizationPeaks()
        {
            return ArrayAsString.ToBooleans(this.cpnDO.CpN_1_0.Parameters.DispensationParameters.NormalizationPeaks);
        }

        public void SetNormalizationPeaks(bool[] value)
        {
            this.cpnDO.CpN_1_0.Parameters.DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value);
        }

        public bool[] GetBisulfiteControls()
        {
            return ArrayAsString.ToBooleans(this.cpnDO.CpN_1_0.Parameters.DispensationParameters.BisulfiteControls);
        }

        public void SetBisulfiteControls(bool[] value)
        {
            this.cpnDO.CpN_1_0.Parameters.DispensationParameters.BisulfiteControls = ArrayAsString.ToString(value);
        }

        public decimal[] GetNonSpecificSignalSubtraction()
        {
            return ArrayAsString.ToDecimals(this.cpnDO.CpN_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction);
        }

        public void SetNonSpecificSignalSubtraction(decimal[] value)
        {
            this.cpnDO.CpN_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value);
        }

        public bool[] GetBlankFail()
        {
            return ArrayAsString.ToBooleans(this.cpnDO.CpN_1_0.Parameters.DispensationParameters.BlankFail);
        }

        public void SetBlankFail(bool[] value)
        {
            this.cpnDO.CpN_1_0.Parameters.DispensationParameters.BlankFail = ArrayAsString.ToString(value);
        }

        public bool[] GetBlankCheck()
        {
            return ArrayAsString.ToBooleans(this.cpnDO.CpN_1_0.Parameters.DispensationParameters.BlankCheck);
        }

        public void SetBlankCheck(bool[] value)
        {
            this.cpnDO.CpN_1_0.Parameters.DispensationParameters.BlankCheck = ArrayAsString.ToString(value);
        }

        public bool[] GetQualityPeaks()
        {
            return ArrayAsString.ToBooleans(this.cpnDO.CpN_1_0.Parameters.DispensationParameters.QualityPeaks);
        }

        public void SetQualityPeaks(bool[] value)
        {
            this.cpnDO.CpN_1_0.Parameters.DispensationParameters.QualityPeaks = ArrayAsString.ToString(value);
        }

        /// <summary>
        /// When the factor is not specified, the start value for the current system type is written
        /// into the data object, so the first read changes what ToXMLElement produces. The getters
        /// below that test a Specified flag work the same way.
        /// </summary>
        public decimal GetAPeakReductionFactor()
        {
            SystemType systemType = SystemSettings.Value.SystemType;
            if (!this.cpnDO.CpN_1_0.Parameters.__APeakReductionFactorSpecified)
            { 
                this.cpnDO.CpN_1_0.Parameters.APeakReductionFactor = Analysis.GetApeakReductionFactorStartValue(systemType);
            }            
            return this.cpnDO.CpN_1_0.Parameters.APeakReductionFactor;
        }

        public void SetAPeakReductionFactor(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.APeakReductionFactor = value;
        }

        public decimal GetBisulfiteTreatmentControlCheckLevel()
        {
            SystemType systemType = SystemSettings.Value.SystemType;
            if (!this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.__CheckLevelSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel = Analysis.GetBisulfiteTreatmentControlCheckLevelStartValue(systemType);
            }
            return this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel;
        }

        public void SetBisulfiteTreatmentControlCheckLevel(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel = value;
        }

        public decimal GetBisulfiteTreatmentControlFailLevel()
        {
            SystemType systemType = SystemSettings.Value.SystemType;
            if (!this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.__FailLevelSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel = Analysis.GetBisulfiteTreatmentControlFailedLevelStartValue(systemType);
            }
            return this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel;
        }

        public void SetBisulfiteTreatmentControlFailLevel(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel = value;
        }

        /// <summary>
        /// Fallback order: the CheckLimit itself if specified, else the single RLUCutOffValue if
        /// that is specified, else the start value for the system type; whichever is chosen is
        /// stored. The failed limit below uses the same order, so with only RLUCutOffValue present
        /// both limits start equal.
        /// </summary>
        public decimal GetRluCutOffCheckLimit()
        {            
            if(!this.cpnDO.CpN_1_0.Parameters.RLUCutOff.__CheckLimitSpecified)
            {
                SystemType systemType = SystemSettings.Value.SystemType;
                if (this.cpnDO.CpN_1_0.Parameters.__RLUCutOffValueSpecified)
                {
                    this.cpnDO.CpN_1_0.Parameters.RLUCutOff.CheckLimit = this.cpnDO.CpN_1_0.Parameters.RLUCutOffValue;
                }
                else
                {
                    this.cpnDO.CpN_1_0.Parameters.RLUCutOff.CheckLimit = Analysis.GetRLUCutOffCheckValueStartValue(systemType);
                }
            }
            return cpnDO.CpN_1_0.Parameters.RLUCutOff.CheckLimit;
        }

        public void SetRluCutOffCheckLimit(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.RLUCutOff.CheckLimit = value;
        }

        public decimal GetRluCutOffFailedLimit()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
            {
                SystemType systemType = SystemSettings.Value.SystemType;
                if (this.cpnDO.CpN_1_0.Parameters.__RLUCutOffValueSpecified)
                {
                    this.cpnDO.CpN_1_0.Parameters.RLUCutOff.FailedLimit = this.cpnDO.CpN_1_0.Parameters.RLUCutOffValue;
                }
                else
                {
                    this.cpnDO.CpN_1_0.Parameters.RLUCutOff.FailedLimit = Analysis.GetRLUCutOffFailedValueStartValue(systemType);
                }
            }
            return this.cpnDO.CpN_1_0.Parameters.RLUCutOff.FailedLimit;
        }

        public void SetRluCutOffFailedLimit(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.RLUCutOff.FailedLimit = value;
        }

        /// <summary>
        /// The start value is derived from the current number of results, so the stored default
        /// depends on whether it is first read before or after a dispensation order is set.
        /// </summary>
        public int GetMaximumNrCheckedOrFailedForPassedQuality()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.Quality.__MaximumNrCheckedOrFailedForPassedQualitySpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(this.GetNrPolymorphismsInDispensation());
            }
            return this.cpnDO.CpN_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality;
        }

        public void SetMaximumNrCheckedOrFailedForPassedQuality(int value)
        {
            this.cpnDO.CpN_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = value;
        }

        /// <summary>
        /// Same timing rule as the limit above: the default is derived from the result count at the
        /// first read.
        /// </summary>
        public int GetMaximumNrFailedForCheckedQuality()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.Quality.__MaximumNrFailedForCheckedQualitySpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(this.GetNrPolymorphismsInDispensation());
            }
            return this.cpnDO.CpN_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality;
        }

        public void SetMaximumNrFailedForCheckedQuality(int value)
        {
            this.cpnDO.CpN_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = value;
        }

        public decimal GetTemplateLimitSignalToNoise()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SignalToNoise.__TemplateLimitSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SignalToNoise.TemplateLimit = Analysis.TemplateLimitSignalToNoiseStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SignalToNoise.TemplateLimit;
        }

        public void SetTemplateLimitSignalToNoise(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.SignalToNoise.TemplateLimit = value;
        }

        public decimal GetPolymorphismCheckLimitSignalToNoise()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SignalToNoise.__PolymorphismCheckLimitSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit;
        }

        public void SetPolymorphismCheckLimitSignalToNoise(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = value;
        }

        public decimal GetPolymorphismFailedLimitSignalToNoise()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SignalToNoise.__PolymorphismFailedLimitSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit;
        }

        public void SetPolymorphismFailedLimitSignalToNoise(decimal value)
        {
            this.cpnDO.CpN_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = value;
        }

        /// <summary>
        /// polymorphismNr is a setup rank.
        /// </summary>
        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            if (polymorphismNr >= this.GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            CpNCore.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            pol.Analyze = analyze;
        }

        /// <summary>
        /// Returns every setup rank whose analyze flag is true, in ascending order. Reading the
        /// flags stores true for any that was unspecified.
        /// </summary>
        public int[] GetAnalyzePolymorphisms()
        {
            List<int> result = new List<int>();
            for (int i = 0, n = GetTotalNrPolymorphisms(); i < n; i++)
            {
                if (this.GetAnalyzePolymorphism(i))
                    result.Add(i);
            }
            return result.ToArray();
        }

        /// <summary>
        /// An unspecified flag is taken as true and written back.
        /// </summary>
        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            if (polymorphismNr >= this.GetTotalNrPolymorphisms())
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            CpNCore.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            if (!pol.__AnalyzeSpecified)
                pol.Analyze = true;
            return pol.Analyze;
        }

        /// <summary>
        /// polymorphismNr is a setup rank. The limit is kept on the allele whose pattern is [C/G]
        /// or [G/C], on a 0 to 100 scale. When it is not specified, the start value is written
        /// through the setter, which also writes the complement on the other allele. Anything that
        /// is not a recognised CpN pair gives null.
        /// </summary>
        public decimal? GetPolymorphismLowMethylationLimit(int polymorphismNr)
        {
            CPolymorphismSetup pol = null;
            pol = GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpN(pol))
                return null;

            if (pol.AlleleCollection[0].Pattern == "[C/G]" && pol.AlleleCollection[1].Pattern == "[T/A]" ||
           pol.AlleleCollection[0].Pattern == "[G/C]" && pol.AlleleCollection[1].Pattern == "[A/T]")
            {
                if (!pol.AlleleCollection[0].__MinNormalValueSpecified)
                {
                    //Default fix, missing logic in setting this limit
                    this.SetPolymorphismLowMethylationLimit(polymorphismNr, Analysis.LowNormalMethylationStartValue);
                }
                return pol.AlleleCollection[0].MinNormalValue;
            }
            else if (pol.AlleleCollection[0].Pattern == "[T/A]" && pol.AlleleCollection[1].Pattern == "[C/G]" ||
                pol.AlleleCollection[0].Pattern == "[A/T]" && pol.AlleleCollection[1].Pattern == "[G/C]")
            {
                if (!pol.AlleleCollection[1].__MinNormalValueSpecified)
                {
                    //Default fix, missing logic in setting this limit
                    this.SetPolymorphismLowMethylationLimit(polymorphismNr, Analysis.LowNormalMethylationStartValue);
                }
                return pol.AlleleCollection[1].MinNormalValue;
            }
            return null;
        }

        /// <summary>
        /// Mirrors the low limit: the value lives on the [C/G] or [G/C] allele, and an unspecified
        /// one is filled with the start value before it is read.
        /// </summary>
        public decimal? GetPolymorphismHighMethylationLimit(int polymorphismNr)
        {
            CPolymorphismSetup pol = null;
            pol = GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpN(pol))
                return null;

            if (pol.AlleleCollection[0].Pattern == "[C/G]" && pol.AlleleCollection[1].Pattern == "[T/A]" ||
                pol.AlleleCollection[0].Pattern == "[G/C]" && pol.AlleleCollection[1].Pattern == "[A/T]")
            {
                // For C-first or G-first pairs, the default is written when the max is not set.
                if (
                    (!pol.AlleleCollection[0].__MaxNormalValueSpecified)
                    )
                {
                    //Default fix, missing logic in setting this limit
                    this.SetPolymorphismHighMethylationLimit(polymorphismNr, Analysis.HighNormalMethylationStartValue);
                }
                return pol.AlleleCollection[0].MaxNormalValue;
            }
            else if (pol.AlleleCollection[0].Pattern == "[T/A]" && pol.AlleleCollection[1].Pattern == "[C/G]" ||
                pol.AlleleCollection[0].Pattern == "[A/T]" && pol.AlleleCollection[1].Pattern == "[G/C]")
            {
                if (!pol.AlleleCollection[1].__MaxNormalValueSpecified)
                {
                    //Default fix, missing logic in setting this limit
                    this.SetPolymorphismHighMethylationLimit(polymorphismNr, Analysis.HighNormalMethylationStartValue);
                }
                return pol.AlleleCollection[1].MaxNormalValue;
            }
            return null;
        }

        /// <summary>
        /// Writes the limit on the [C/G] or [G/C] allele and 100 minus the limit on its partner. A
        /// limit of 20 on a [T/A],[C/G] pair stores 20 on the second allele and 80 on the first.
        /// Setup polymorphisms that are not CpN pairs are ignored without error.
        /// </summary>
        public void SetPolymorphismLowMethylationLimit(int polymorphismNr, decimal limit)
        {
            CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpN(pol))
                return;
            if (pol.AlleleCollection[0].Pattern == "[C/G]" && pol.AlleleCollection[1].Pattern == "[T/A]" ||
                pol.AlleleCollection[0].Pattern == "[G/C]" && pol.AlleleCollection[1].Pattern == "[A/T]")
            {
                pol.AlleleCollection[0].MinNormalValue = limit;
                pol.AlleleCollection[1].MinNormalValue = new decimal(100) - limit;
            }
            else if (pol.AlleleCollection[0].Pattern == "[T/A]" && pol.AlleleCollection[1].Pattern == "[C/G]" ||
                pol.AlleleCollection[0].Pattern == "[A/T]" && pol.AlleleCollection[1].Pattern == "[G/C]")
            {
                pol.AlleleCollection[1].MinNormalValue = limit;
                pol.AlleleCollection[0].MinNormalValue = new decimal(100) - limit;
            }
        }

        /// <summary>
        /// Same split as the low limit: 70 stores 70 on the [C/G] or [G/C] allele and 30 on its
        /// partner.
        /// </summary>
        public void SetPolymorphismHighMethylationLimit(int polymorphismNr, decimal limit)
        {
            CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpN(pol))
                return;
            if (pol.AlleleCollection[0].Pattern == "[C/G]" && pol.AlleleCollection[1].Pattern == "[T/A]" ||
                pol.AlleleCollection[0].Pattern == "[G/C]" && pol.AlleleCollection[1].Pattern == "[A/T]")
            {
                pol.AlleleCollection[0].MaxNormalValue = limit;
                pol.AlleleCollection[1].MaxNormalValue = new decimal(100) - limit;
            }
            else if (pol.AlleleCollection[0].Pattern == "[T/A]" && pol.AlleleCollection[1].Pattern == "[C/G]" ||
                pol.AlleleCollection[0].Pattern == "[A/T]" && pol.AlleleCollection[1].Pattern == "[G/C]")
            {
                pol.AlleleCollection[1].MaxNormalValue = limit;
                pol.AlleleCollection[0].MaxNormalValue = new decimal(100) - limit;
            }
        }

        /// <summary>
        /// This function tells the caller if the amount of meth is lower, higher or equal
        /// compared to the meth limits for a polymorphism.
        /// </summary>
        /// <param name="polymorphismNr"></param>
        /// <returns>Meth flag type or Undefined type if methylation has no value or if methylation
        /// limits are undefined</returns>
        public MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr)
        {
            // The methylation and quality lookups treat polymorphismNr as a dispensation rank,
            // while the limit getters treat it as a setup rank. The limit getters run before the
            // quality gate, so they can store start values even when the answer is
            // UndefinedLimits.
            decimal? meth = this.GetPolymorphismMethylation(polymorphismNr);
            decimal? methLow = this.GetPolymorphismLowMethylationLimit(polymorphismNr); //0-100 scale
            decimal? methHigh = this.GetPolymorphismHighMethylationLimit(polymorphismNr); //0-100 scale
            Quality qual = this.GetPolymorphismQuality(polymorphismNr);

            if(qual != Quality.Accepted && qual != Quality.AcceptedQuestionable && qual != Quality.Checked)
                return MetyhlationLevelFlag.UndefinedLimits;

            if (meth.HasValue && methLow.HasValue && methHigh.HasValue)
            {
                // Limits outside 0 to 100 are treated as undefined.
                if (methLow < 0 || methLow > 100 || methHigh < 0 || methHigh > 100)
                    return MetyhlationLevelFlag.UndefinedLimits;

                // Limits are on a 0 to 100 scale and methylation is a fraction, so both limits are
                // divided by 100. Example: limits 20 and 80 with methylation 0.85 become 0.2 and
                // 0.8, and 0.85 is above 0.8, giving High. A value equal to a limit is Normal.
                if (methLow != null)
                    methLow /= 100;
                if (methHigh != null)
                    methHigh /= 100;

                if (meth > methHigh)
                    return MetyhlationLevelFlag.High;
                else if (meth < methLow)
                    return MetyhlationLevelFlag.Low;
                else return MetyhlationLevelFlag.Normal;
            }

            return MetyhlationLevelFlag.UndefinedLimits;
        }

        /// <summary>
        /// One flag per dispensation rank.
        /// </summary>
        public MetyhlationLevelFlag[] GetMethylationLevels()
        {
            int nrPolymorphisms = this.GetNrPolymorphismsInDispensation();
            MetyhlationLevelFlag[] res = new MetyhlationLevelFlag[nrPolymorphisms];
            for (int i = 0; i < nrPolymorphisms; i++)
            {
                res[i] = GetMethylationLevel(i);
            }
            return res;
        }

        /// <summary>
        /// ORs every flag onto UndefinedLimits; with no results the answer is UndefinedLimits
        /// alone.
        /// </summary>
        public MetyhlationLevelFlag GetMethylationLevel()
        {
            MetyhlationLevelFlag[] res = GetMethylationLevels();
            MetyhlationLevelFlag f = MetyhlationLevelFlag.UndefinedLimits;
            for (int i = 0; i < res.Length; i++)
            {
                f |= res[i];
            }
            return f;
        }
        #endregion
        #region Warning infos

        public bool GetIgnoreHighPreSequencingSignal()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SupressWarnings.__IgnoreHighPreSequencingSignalSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal;
        }

        public void SetIgnoreHighPreSequencingSignal(bool value)
        {
            this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = value;
        }

        public bool GetSaveIgnoredWarnings()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SupressWarnings.__SaveIgnoredWarningsSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings;
        }

        public void SetSaveIgnoredWarnings(bool value)
        {
            this.cpnDO.CpN_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = value;
        }

        public bool GetIgnoreLowSignalToNoiseRatio()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SupressWarnings.__IgnoreLowSignalToNoiseRatioSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio;
        }

        public void SetIgnoreLowSignalToNoiseRatio(bool value)
        {
            this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = value;
        }

        public bool GetIgnoreInitialBaselineDrift()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SupressWarnings.__IgnoreInitialBaselineDriftSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift;
        }

        public void SetIgnoreInitialBaselineDrift(bool value)
        {
            this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = value;
        }

        public bool GetIgnorePossibleDispensationErrors()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SupressWarnings.__IgnorePossibleDispensationErrorsSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors;
        }

        public void SetIgnorePossibleDispensationErrors(bool value)
        {
            this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = value;
        }

        public bool GetIgnoreWidePeaks()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.SupressWarnings.__IgnoreWidePeaksSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
            }
            return this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreWidePeaks;
        }

        public void SetIgnoreWidePeaks(bool value)
        {
            this.cpnDO.CpN_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = value;
        }
        #endregion

        #region Stringencies
        /// <summary>
        /// An unspecified level gets the start value written, as with the parameters above.
        /// </summary>
        public StringencyLevel GetStringencyLevel()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.StringencyLevel.__LevelSpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(Analysis.StringencyLevelStartValue);
            }
            return ToStringencyLevel(this.cpnDO.CpN_1_0.Parameters.StringencyLevel.Level);
        }

        public void SetStringencyLevel(StringencyLevel value)
        {
            this.cpnDO.CpN_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(value);
        }

        /// <summary>
        /// When the level is specified and not custom, the stored pattern stringency is overwritten
        /// from the level on every read, so only a custom level keeps its own value. The custom
        /// case never reaches ToStringencyValue(STStringencyLevel), which would throw for it.
        /// </summary>
        public StringencyValue GetCpNPatternStringency()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.StringencyLevel.__CpNPatternStringencySpecified)
            {cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNPatternStringency = ToStringencyValue(Analysis.SitePatternStringencyStartValue);}
            if (this.cpnDO.CpN_1_0.Parameters.StringencyLevel.__LevelSpecified && this.cpnDO.CpN_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.custom)
            {
                cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNPatternStringency = ToStringencyValue(this.cpnDO.CpN_1_0.Parameters.StringencyLevel.Level);
            }
            return ToStringencyValue(cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNPatternStringency);
        }

        /// <summary>
        /// A value that differs from the current preset switches the level to custom first, so the
        /// value survives later reads. Example: level High with value Medium turns the level to
        /// custom and stores Medium, while value High under level High keeps the preset.
        /// GetStringencyLevel may store the start level as a side effect.
        /// </summary>
        public void SetCpNPatternStringency(StringencyValue value)
        {
            if(GetStringencyLevel() != StringencyLevel.custom && AnalysisUtils.ToStringencyValue(GetStringencyLevel()) != value)
                SetStringencyLevel(Utils.StringencyLevel.custom);
            cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNPatternStringency = ToStringencyValue(value);
        }

        /// <summary>
        /// Same read rule as the pattern stringency: a preset level overrides the stored sum
        /// stringency on every read.
        /// </summary>
        public StringencyValue GetCpNSumStringency()
        {
            if (!this.cpnDO.CpN_1_0.Parameters.StringencyLevel.__CpNSumStringencySpecified)
            {
                this.cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNSumStringency = ToStringencyValue(Analysis.SiteSumStringencyStartValue);
            }
            if (this.cpnDO.CpN_1_0.Parameters.StringencyLevel.__LevelSpecified && this.cpnDO.CpN_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.custom)
            {
                this.cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNSumStringency = ToStringencyValue(this.cpnDO.CpN_1_0.Parameters.StringencyLevel.Level);
            }
            return ToStringencyValue(this.cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNSumStringency);
        }

        /// <summary>
        /// Same switch-to-custom rule as SetCpNPatternStringency.
        /// </summary>
        public void SetCpNSumStringency(StringencyValue value)
        {
            if (GetStringencyLevel() != StringencyLevel.custom && AnalysisUtils.ToStringencyValue(GetStringencyLevel()) != value)
                SetStringencyLevel(Utils.StringencyLevel.custom);
            this.cpnDO.CpN_1_0.Parameters.StringencyLevel.CpNSumStringency = ToStringencyValue(value);
        }

        public static StringencyLevel ToStringencyLevel(STStringencyLevel level)
        {
            switch (level)
            {
                case STStringencyLevel.low: return StringencyLevel.Low;
                case STStringencyLevel.med: return StringencyLevel.Medium;
                case STStringencyLevel.high: return StringencyLevel.High;
                case STStringencyLevel.custom: return StringencyLevel.custom;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static STStringencyLevel ToStringencyLevel(StringencyLevel level)
        {
            switch (level)
            {
                case StringencyLevel.Low: return STStringencyLevel.low;
                case StringencyLevel.Medium: return STStringencyLevel.med;
                case StringencyLevel.High: return STStringencyLevel.high;
                case StringencyLevel.custom: return STStringencyLevel.custom;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        /// <summary>
        /// Only low, med and high map across; any other stored value throws.
        /// </summary>
        public static StringencyValue ToStringencyValue(STStringencyValue value)
        {
            switch (value)
            {
                case STStringencyValue.low: return StringencyValue.Low;
                case STStringencyValue.med: return StringencyValue.Medium;
                case STStringencyValue.high: return StringencyValue.High;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static STStringencyValue ToStringencyValue(StringencyValue value)
        {
            switch (value)
            {
                case StringencyValue.Low: return STStringencyValue.low;
                case StringencyValue.Medium: return STStringencyValue.med;
                case StringencyValue.High: return STStringencyValue.high;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        /// <summary>
        /// Maps a preset level to the matching value. custom has no value and throws here, so
        /// callers test for custom first.
        /// </summary>
        public static STStringencyValue ToStringencyValue(STStringencyLevel level)
        {
            switch (level)
            {
                case STStringencyLevel.low: return STStringencyValue.low;
                case STStringencyLevel.med: return STStringencyValue.med;
                case STStringencyLevel.high: return STStringencyValue.high;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }
        #endregion
        #region Warnings
        /// <summary>
        /// Clears the warnings of every variable region and the general list; constant regions hold
        /// none.
        /// </summary>
        public void ClearWarnings()
        {
            int regionCount = this.GetNrRegions();
            for (int i = 0; i < regionCount; i++)
            {
                CRegion region = this.GetRegion(i);
                if (region is CVariableRegion)
                {
                    CWarningCollection warnings = ((CVariableRegion)region).Warnings.WarningCollection;
                    warnings.Clear();
                }
            }
            cpnDO.CpN_1_0.Regions.Warnings.WarningCollection.Clear();
        }

        /// <summary>
        /// Region warnings can only live on variable regions. A constant region, or a Position with
        /// no region, throws after the warning object is built.
        /// </summary>
        public void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            CWarning warning = new CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            CRegion region = this.GetRegion(regionNr);
            if (region is CVariableRegion)
            {
                ((CVariableRegion)region).Warnings.WarningCollection.Add(warning);
            }
            else throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
        }

        /// <summary>
        /// Adds to the general list on Regions, which belongs to no region and is reset by
        /// ClearRegions.
        /// </summary>
        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            CWarning warning = new CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            this.cpnDO.CpN_1_0.Regions.Warnings.WarningCollection.Add(warning);
        }

        public int NrWarnings(int regionIndex)
        {
            CRegion region = this.GetRegion(regionIndex);
            if (region is CVariableRegion)
            {
                return ((CVariableRegion)region).Warnings.WarningCollection.Count;
            }
            else return 0;
        }

        public int NrWarnings()
        {
            int nrRegions = this.GetNrRegions();
            int nrWarnings = 0;
            for (int i = 0; i < nrRegions; i++)
            {
                nrWarnings += this.NrWarnings(i);
            }
            return nrWarnings + this.cpnDO.CpN_1_0.Regions.Warnings.WarningCollection.Count;
        }


        /// <summary>
        /// Counts region and general warnings whose stored severity is at least the given one,
        /// comparing enum integer values, so the result depends on the declared order of
        /// STWarningSeverity. Warnings of polymorphism type are never counted here.
        /// </summary>
        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            int nrRegions = this.GetNrRegions();
            int nrWarnings = 0;
            for (int i = 0; i < nrRegions; i++)
            {
                nrWarnings += this.NrWarnings(i, warningSeverity);
            }
            nrWarnings += cpnDO.CpN_1_0.Regions.Warnings.WarningCollection.Cast<CWarning>().Count(warning => (int)warning.Severity >= (int)ConvertToSTWarningSeverity(warningSeverity) && warning.Type != STWarningType.polymorphism);
            return nrWarnings;
        }

        private int NrWarnings(int regionIndex, WarningSeverity warningSeverity)
        {
            CRegion region = this.GetRegion(regionIndex);
            if (region is CVariableRegion)
            {
                return ((CVariableRegion)region).Warnings.WarningCollection.Cast<CWarning>().Count(warning => (int)warning.Severity >= (int)ConvertToSTWarningSeverity(warningSeverity) && warning.Type != STWarningType.polymorphism);
            }
            else return 0;
        }

        /// <summary>
        /// Unknown values fall back to info rather than throwing, unlike ToWarningSeverity.
        /// </summary>
        private STWarningSeverity ConvertToSTWarningSeverity(WarningSeverity warningSeverity)
        {
            switch (warningSeverity)
            {
                case WarningSeverity.Info: return STWarningSeverity.info;
                case WarningSeverity.ShortInformation: return STWarningSeverity.shortInfo;
                case WarningSeverity.Warning: return STWarningSeverity.warning;
                case WarningSeverity.Error: return STWarningSeverity.error;
                default: return STWarningSeverity.info;
            }
        }

        /// <summary>
        /// NrWarnings counts the same collections that are copied here, so the array is filled
        /// exactly. Region warnings come first, by region Position and each tagged with its region
        /// index, then the general warnings without one.
        /// </summary>
        public IRegionWarning[] GetAllWarnings()
        {
            IRegionWarning[] warningData = new IRegionWarning[NrWarnings()];

            int nrRegions = this.GetNrRegions();
            int indexCounter = 0;
            for (int regionIndex = 0; regionIndex < nrRegions; regionIndex++)
            {
                IRegionWarning[] partWarningData = this.GetWarnings(regionIndex);
                Array.Copy(partWarningData, 0, warningData, indexCounter, partWarningData.Length);
                indexCounter += partWarningData.Length;
            }
            // Copy warnings not tied to a polymorphism
            IRegionWarning[] generalWarningData = GetWarnings();
            Array.Copy(generalWarningData, 0, warningData, indexCounter, generalWarningData.Length);
            indexCounter += generalWarningData.Length;

            return warningData;
        }

        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity.Info);
        }

        public IRegionWarning[] GetAllWarningIdsDistinctly()
        {
            return GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity.Info);
        }

        /// <summary>
        /// Keeps the first warning of each distinct Message, then filters by the integer value of
        /// its severity. Because Distinct runs first, only the first copy of a message is judged,
        /// so a higher-severity repeat is dropped together with a lower-severity first copy.
        /// </summary>
        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            IRegionWarning[] warningData = GetAllWarnings();
            WarningEqualityComparer c = new WarningEqualityComparer();
            IEnumerable<IRegionWarning> retVal = warningData.Distinct(c);
            retVal = retVal.Where(warning => (int)warning.Severity >= (int)warningSeverity);
            return retVal.ToArray();
        }

        /// <summary>
        /// Same as the Message version, but distinct by MessageId.
        /// </summary>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            IRegionWarning[] warningData = GetAllWarnings();
            WarningIdEqualityComparer c = new WarningIdEqualityComparer();
            IEnumerable<IRegionWarning> retVal = warningData.Distinct(c);
            retVal = retVal.Where(warning => (int) warning.Severity >= (int) warningSeverity);
            return retVal.ToArray();
        }

        /// <summary>
        /// Snapshots the general list into Warning objects that have no region index.
        /// </summary>
        public IRegionWarning[] GetWarnings()
        {
            int nrWarnings = this.cpnDO.CpN_1_0.Regions.Warnings.WarningCollection.Count;
            IRegionWarning[] warningTexts = new IRegionWarning[nrWarnings];
            for (int i = 0; i < nrWarnings; i++)
            {
                Warning region = new Warning(this.cpnDO.CpN_1_0.Regions.Warnings.WarningCollection[i].Message,
                    this.cpnDO.CpN_1_0.Regions.Warnings.WarningCollection[i].MessageId,
                    this.cpnDO.CpN_1_0.Regions.Warnings.WarningCollection[i].Type,
                    this.cpnDO.CpN_1_0.Regions.Warnings.WarningCollection[i].Severity);
                warningTexts[i] = region;
            }
            return warningTexts;
        }

        /// <summary>
        /// Unlike the overload below, the returned warnings carry no region index. A constant
        /// region, or a Position with no region, gives an empty array.
        /// </summary>
        public IRegionWarning[] GetWarnings(int regionIndex, STWarningType warningType)
        {
            CRegion region = this.GetRegion(regionIndex);

            if (region is CVariableRegion)
            {
                int nrWarnings = this.NrWarnings(regionIndex);
                List<IRegionWarning> warningTexts = new List<IRegionWarning>();
                for (int i = 0; i < nrWarnings; i++)
                {       
                    CWarning warning =
                        ((CVariableRegion) region).Warnings.WarningCollection[i];
                    if (warning.Type == warningType)
                        warningTexts.Add(new Warning(warning.Message, warning.MessageId, warning.Type, warning.Severity));
                }
                return warningTexts.ToArray();
            }
            else
            {
                return new IRegionWarning[0];
            }
        }

        /// <summary>
        /// Each returned warning carries regionIndex, the region Position passed in.
        /// </summary>
        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            CRegion region = this.GetRegion(regionIndex);

            if (region is CVariableRegion)
            {
                int nrWarnings = this.NrWarnings(regionIndex);
                IRegionWarning[] warningTexts = new IRegionWarning[nrWarnings];
                for (int i = 0; i < nrWarnings; i++)
                {
                    Warning w = new Warning(regionIndex,
                        ((CVariableRegion)region).Warnings.WarningCollection[i].Message,
                        ((CVariableRegion)region).Warnings.WarningCollection[i].MessageId,
                        ((CVariableRegion)region).Warnings.WarningCollection[i].Type,
                        ((CVariableRegion)region).Warnings.WarningCollection[i].Severity);
                    warningTexts[i] = w;
                }
                return warningTexts;
            }
            else
            {
                return new IRegionWarning[0];
            }
        }

        /// <summary>
        /// Returns the warnings related to the polymorphism index given as parameter
        /// </summary>
        /// <param name="polymorphismIndex">
        /// The index given as parameter must be an index of POLYMORPHISM and not an index 
        /// of the region. It is useful for GUI's to deal with indexes of polymorphisms and not
        /// the GUI's which deal with indexes of regions.
        /// </param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            // The polymorphism rank is turned into the Position of its region, and the whole
            // region's warnings are returned, so every polymorphism in one region gets the same
            // list. A rank at or past the result count gives an empty array.
            int? regionIndex = this.GetRegionIndex(polymorphismIndex);
            if (!regionIndex.HasValue)
                return new IRegionWarning[0];
            int regionIndex2 = regionIndex.Value;
            return this.GetWarnings(regionIndex2);
        }

        /// <summary>
        /// Returns the warnings related to the polymorphism index given as parameter
        /// </summary>
        /// <param name="polymorphismIndex">
        /// The index given as parameter must be an index of POLYMORPHISM and not an index 
        /// of the region. It is useful for GUI's to deal with indexes of polymorphisms and not
        /// the GUI's which deal with indexes of regions.
        /// </param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex, STWarningType warningType)
        {
            int? regionIndex = this.GetRegionIndex(polymorphismIndex);
            if (!regionIndex.HasValue)
                return new IRegionWarning[0];
            int regionIndex2 = regionIndex.Value;
            return this.GetWarnings(regionIndex2, warningType);
        }

        public static WarningSeverity ToWarningSeverity(STWarningSeverity severity)
        {
            switch (severity)
            {
                case STWarningSeverity.info: return Utils.WarningSeverity.Info;
                case STWarningSeverity.shortInfo: return Utils.WarningSeverity.ShortInformation;
                case STWarningSeverity.warning: return Utils.WarningSeverity.Warning;
                case STWarningSeverity.error: return Utils.WarningSeverity.Error;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        /// <summary>
        /// Both bisulfite and bisulfiteControl read as Bisulfite. In the other direction,
        /// ToWarningType writes Bisulfite as bisulfiteControl and BisulfiteConversionCheck as
        /// bisulfite, so a stored bisulfite warning comes back as bisulfiteControl if written
        /// again.
        /// </summary>
        public static WarningType ToWarningType(STWarningType type)
        {
            switch (type)
            {
                case STWarningType.cpn: return WarningType.CpN;
                case STWarningType.pittide: return WarningType.Pittide;
                case STWarningType.normalization: return WarningType.Normalization;
                case STWarningType.technical: return WarningType.Technical;
                case STWarningType.polymorphism: return WarningType.Polymorphism;
                case STWarningType.bisulfite: return WarningType.Bisulfite;
                case STWarningType.bisulfiteControl: return WarningType.Bisulfite;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }

        public static ResultType ToResultType(PririRa.DataLayer.Analysis.CpN_1_0.STResultType type)
        {
            switch (type)
            {
                case PririRa.DataLayer.Analysis.CpN_1_0.STResultType.methylation: return ResultType.Methylation;
                case PririRa.DataLayer.Analysis.CpN_1_0.STResultType.genotyping: return ResultType.Genotyping;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
            }
        }

        /// <summary>
        /// Strict form of the severity mapping: unlike ConvertToSTWarningSeverity, an unknown
        /// severity throws.
        /// </summary>
        public static STWarningSeverity ToWarningSeverity(WarningSeverity severity)
        {
            switch (severity)
            {
                case WarningSeverity.Info: return STWarningSeverity.info;
                case WarningSeverity.ShortInformation: return STWarningSeverity.shortInfo;
                case WarningSeverity.Warning: return STWarningSeverity.warning;
                case WarningSeverity.Error: return STWarningSeverity.error;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        public static STWarningType ToWarningType(WarningType type)
        {
            switch (type)
            {
                case WarningType.CpN: return STWarningType.cpn;
                case WarningType.Pittide: return STWarningType.pittide;
                case WarningType.Normalization: return STWarningType.normalization;
                case WarningType.Technical: return STWarningType.technical;
                case WarningType.Polymorphism: return STWarningType.polymorphism;
                case WarningType.Bisulfite: return STWarningType.bisulfiteControl;
                case WarningType.BisulfiteConversionCheck: return STWarningType.bisulfite;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }

        public static STResultType ToResultType(ResultType type)
        {
            switch (type)
            {
                case ResultType.Methylation: return PririRa.DataLayer.Analysis.CpN_1_0.STResultType.methylation;
                case ResultType.Genotyping: return PririRa.DataLayer.Analysis.CpN_1_0.STResultType.genotyping;
                default: throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
            }
        }

        #region Private class
        /// <summary>
        /// Read-only snapshot of one stored warning. RegionIndex is null for general warnings and
        /// for those built by the type-filtered GetWarnings.
        /// </summary>
        private class Warning : IRegionWarning
        {
            private int? _regionIndex = null;

            public Warning(string message, int messageId, WarningType type, WarningSeverity severity)
            {
                _message = message;
                _messageId = messageId;
                _type = type;
                _severity = severity;
            }

            /// <summary>
            /// Converts the stored enums through the static mappings, so an unmapped stored type or
            /// severity throws while the snapshot is built.
            /// </summary>
            public Warning(string message, int messageId, STWarningType type, STWarningSeverity severity)
            {
                _message = message;
                _messageId = messageId;
                _type = ToWarningType(type);
                _severity = ToWarningSeverity(severity);
            }

            public Warning(int regionIndex, string message, int messageId, WarningType type, WarningSeverity severity)
                : this(message, messageId, type, severity)
            {
                this._regionIndex = regionIndex;
            }

            public Warning(int regionIndex, string message, int messageId, STWarningType type, STWarningSeverity severity)
                : this(message, messageId, type, severity)
            {
                this._regionIndex = regionIndex;
            }

            public int? RegionIndex
            {
                get { return this._regionIndex; }
            }

            private int _messageId;
            public int MessageId
            {
                get { return _messageId; }
            }

            private string _message = string.Empty;
            public string Message
            {
                get { return _message; }
            }

            private WarningSeverity _severity;
            public WarningSeverity Severity
            {
                get { return _severity; }
            }

            private WarningType _type;
            public WarningType Type
            {
                get { return _type; }
            }
        }
        #endregion

        #region Equality Comparers
        /// <summary>
        /// Two warnings are equal when their Message strings are equal. GetHashCode uses the same
        /// string, so equal items hash alike, as Distinct requires.
        /// </summary>
        private class WarningEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            #region IEqualityComparer<IRegionWarning> Members
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {
                if ( x.Message.Equals(y.Message) )
                        return true;
                return false;
            }

            public int GetHashCode(IRegionWarning obj)
            {
                return obj.Message.GetHashCode();
            }
            #endregion
        }

        /// <summary>
        /// Equality and hash both use MessageId only, so warnings with different texts but the same
        /// id collapse into one.
        /// </summary>
        private class WarningIdEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            #region IEqualityComparer<IRegionWarning> Members
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {
                if (x.MessageId.Equals(y.MessageId))
                    return true;
                return false;
            }

            public int GetHashCode(IRegionWarning obj)
            {                
                return obj.MessageId.GetHashCode();
            }
            #endregion
        }
        #endregion
        #endregion

        #region Flags
        /// <summary>
        /// Stops at the first manually edited polymorphism in dispensation order.
        /// </summary>
        public bool IsEdited()
        {
            int numberOfDispensatedPoly = GetNrPolymorphismsInDispensation();
            for (int i = 0; i < numberOfDispensatedPoly; i++)
            {
                // If quality is edited, return true (don't check the other polymorphisms)
                if (IsEdited(i))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks, if quality was edited manually
        /// </summary> 
        /// <param name="index">Index of Polymorphism to be checked</param>
        /// <returns>True if quality was edited, false otherwise</returns>
        public bool IsEdited(int index)
        {
            // An edit counts only when EditedQuality is specified and differs from the computed
            // Quality, so an edit that sets the same value reports false.
            CPolymorphismResult polRes = this.GetPolymorphismResult(index);
            if (polRes != null && polRes.__EditedQualitySpecified && polRes.EditedQuality != polRes.Quality)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns quality which was calculated exclusively by Step to the specified polymorphism.
        /// </summary>
        /// <param name="index">Polymorphism which quality will be returned</param>
        /// <returns>Quality of the polymorphism that was calculated by step</returns>
        public Quality GetOriginalQuality(int index)
        {
            // Ignores any manual edit.
            CPolymorphismResult polRes = this.GetPolymorphismResult(index);
            if (polRes != null)
                return ToQuality(polRes.Quality);
            else
                return Quality.NoQuality;
        }

        /// <summary>
        ///  Edits the quality of the polymorphisms belonging to the specified region.
        /// </summary>
        /// <param name="regionIndex">Index of the region the polymorphisms are belonging to.</param> 
        /// <param name="q">Edited quality of the polymorphisms</param>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            // regionIndex is an ordinal among variable regions and is turned into a region
            // Position first. An out-of-range ordinal gives -1, then no region, an empty index
            // list and no change. Each polymorphism in the region gets the edited quality, the
            // current user's name and the local time.
            int[] indexes = this.GetIndexesForPolymorphismsInRegion(GetVariableRegionIndex(regionIndex));
            CPolymorphismResult polRes;
            foreach(int polIndex in indexes)
            {
                polRes = this.GetPolymorphismResult(polIndex);
                if (polRes != null)
                {
                    polRes.EditedQuality = ToQuality(q);
                    polRes.QualityEditedBy = PyroSmartUser.Instance().Name;
                    polRes.QualityEditedDate = DateTime.Now;
                }
            }
        }

        /// <summary>
        ///  Edits the quality of a specified polymorphism.
        /// </summary>
        /// <param name="polyIndex">Index of the polymarphism which quality to be edited.</param> 
        /// <param name="q">Edited quality of the polymarphism</param>
        public void EditPolymorphismQuality(int polyIndex, Quality q)
        {
            // An index past the results changes nothing. GetPolymorphismQuality only reads back
            // the stored EditedQuality while __EditedQualitySpecified is set.
            CPolymorphismResult polRes = this.GetPolymorphismResult(polyIndex);
            if (polRes != null)
            {
                polRes.EditedQuality = ToQuality(q);
                polRes.QualityEditedBy = PyroSmartUser.Instance().Name;
                polRes.QualityEditedDate = DateTime.Now;
            }
        }
        #endregion
    }
}
