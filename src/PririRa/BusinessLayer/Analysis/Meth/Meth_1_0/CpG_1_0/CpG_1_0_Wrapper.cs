/*
 * Wraps one CpG methylation analysis data object (cpgDO) and exposes it through IMeth_1_0_Wrapper.
 * The sequence to analyze is parsed and validated into a setup list of polymorphisms. A
 * dispensation order is then turned into constant and variable regions that hold per-polymorphism
 * results, and the other members read and write results, qualities, limits, parameters and
 * warnings on that one object. Polymorphisms are addressed by an integer index, their rank by
 * Position either in the setup (S2A) list or across variable regions walked in region-position
 * order, and result index i is treated as setup index i throughout. Call order matters: the string
 * constructor builds the setup and default names, SetDispOrder builds regions and copies names and
 * types onto results, and only after that do result, quality and methylation calls find anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using PririRa.Exceptions;
using PririRa.Utils;
using DA = PririRa.DataLayer.Analysis.CpG_1_0;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;
using Res = PririRa.BusinessLayer.Analysis.Meth.Properties.Resources;
using PririRa.BusinessLayer.Analysis.Meth.Properties;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0
{
    using Analysis = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;

    /// <summary>
    /// Holds no state besides cpgDO, and every member reads or changes that object in place. Two
    /// wrappers built on the same DA.CpGAnalysis therefore see each other's changes. Many parameter
    /// getters write a start value into cpgDO on first read, so reading can change what
    /// ToXMLElement later writes.
    /// </summary>
    internal class CpG_1_0_Wrapper: IMeth_1_0_Wrapper
    {
        // Ska innehålla data som hör ihop med denna analysis
        private DA.CpGAnalysis cpgDO;

        /// <summary>
        /// Creates a new CpGAnalysis from string
        /// </summary>
        /// <param name="s2a">The sequence to analyze</param>
        public CpG_1_0_Wrapper(string s2a)
        {
            // Order matters here. BuildAnalysisSetup creates cpgDO, and
            // GivePolymorphismsDefaultNames needs its S2A list. No regions exist yet, so only
            // setup-level names are set: result-level naming returns early because
            // GetPolymorphismResult finds no result at any index.
            PririRa.Analysis.Structures.Sequence setup = GenerateAndValidateS2A(s2a);
            BuildAnalysisSetup(setup);
            GivePolymorphismsDefaultNames();
        }

        /// <summary>
        /// Creates a new CpGAnalysis from deserialized. 
        /// </summary>
        private CpG_1_0_Wrapper()
        {

        }


        /// <summary>
        /// Creates a new CpGAnalysis from deserialized. 
        /// </summary>
        /// <param name="setup"></param>
        public CpG_1_0_Wrapper(DA.CpGAnalysis setup)
        {
            // Stores the given object by reference without validation, so later calls change the
            // caller's object directly.
            this.cpgDO = setup;
        }

        /// <summary>
        /// Loads from XmlElement
        /// </summary>
        /// <param name="xmlElement"></param>
        public CpG_1_0_Wrapper(XmlElement xmlElement)
        {
            // Deserializes through an XmlSerializer round trip. A failure while reading the
            // element back as a CpGAnalysis surfaces as FileOperationException.
            this.cpgDO= XMLElementToCpG_DO(xmlElement);
        }

        /// <summary>
        /// Sets a name for the polymorphism as set on structure level (setup) and as set on result level.
        /// Result is set first followed by the setup, so no adjustments to result are made if 
        /// UniqueConstraintviolationException is thrown for setup
        /// </summary>
        /// <param name="name"></param>
        /// <param name="nr"></param>
        public void SetPolymorphismName(string name, int nr)
        {
            // The setup name is set first. A UniqueConstraintViolationException or a missing setup
            // polymorphism stops the call before the result is touched. If the result-level check
            // then throws, the setup name has already changed.
            this.SetPolymorphismSetupName(name, nr);
            this.SetPolymorphismResultName(name, nr);
        }

        /// <summary>
        /// Sets the name to the polymorphism as set on the result level, the analysis-result.
        /// This is usefull only if the polymorphism has been named on the structure level.
        /// If the polymorphism does not exist no names will be changed and no exeption is thrown
        /// 
        /// Throws UniqueConstraintViolationException if the polymorphism is already named to the 
        /// specified name and names will not have been set
        /// </summary>
        /// <param name="name"></param>
        /// <param name="nr"></param>
        public void SetPolymorphismResultName(string name, int nr)
        {
            // Returns silently when there is no result at this index, for example before any
            // dispensation order has built regions.
            DA.CPolymorphism pol = this.GetPolymorphismResult(nr);
            if (pol == null)
            {
                return;
            }

            // The name lookup spans every variable region, so result names must be unique across
            // the whole result, not only within one region.
            DA.CPolymorphism doublePol = this.GetPolymorphismResult(name);
            if (doublePol != null)
            {
                // Renaming a polymorphism to the name it already has is a no-op, not a conflict.
                // object.Equals compares these references unless the data class overrides Equals.
                if (object.Equals(pol, doublePol) == true)
                {
                    //given the same name
                    return;
                }
                //another polymorphism uses the given name
                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }
            pol.Name = name;
        }

        /// <summary>
        /// Sets the name to the polymorphism as set on the structure level, the analysis.
        /// This is usefull only if the polymorphism has been named on the structure level.
        /// If the polymorphism does not exist no names will be changed and no exeption is thrown
        /// 
        /// If the polymorphism is already named to the specified name and names will not have been set
        /// </summary>
        /// <param name="name"></param>
        /// <param name="nr"></param>
        public void SetPolymorphismSetupName(string name, int nr)
        {
            DA.CPolymorphism pol = this.GetPolymorphismSetup(nr);
            // The duplicate-name check runs before the null check, so a name clash is reported as
            // a uniqueness violation first.
            DA.CPolymorphism doublePol = this.GetPolymorphismSetup(name);

            if (doublePol != null)
            {
                if (object.Equals(pol, doublePol) == true)
                {
                    //given the same name
                    return;
                }
                //another polymorphism uses the given name
                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }

            if (pol == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
            }
            pol.Name = name;
        }

        /// <summary>
        /// Get Polymorphism from name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private DA.CPolymorphismResult GetPolymorphismResult(string name)
        {
            // Scans variable regions in collection order and returns the first result whose name
            // matches. String == is ordinal, so case and exact spelling matter.
            foreach (DA.CVariableRegion region in this.cpgDO.CpG_1_0.Regions.VariableRegionCollection)
            {
                foreach (DA.CPolymorphismResult pol in region.PolymorphismCollection)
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
        /// Gets the PolymorphismResult
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DA.CPolymorphismResult GetPolymorphismResult(int nr)
        {
            // The index is global across all variable regions. At or past their total count this
            // returns null instead of throwing.
            if (nr >= this.GetNrPolymorphismsInDispensation())
            {
                return null;
            }

            int nrOfRegions = this.GetNrRegions();
            DA.CVariableRegion region;



            // Regions are visited by Position 0..n-1 through GetRegion, not in collection order,
            // so the global index follows sequence order. Constant regions are skipped because
            // they hold no polymorphisms.
            for (int i = 0; i < nrOfRegions; i++)
            {
                DA.CRegion r = GetRegion(i);
                if (r is DA.CVariableRegion)
                {
                    region = (DA.CVariableRegion)r;
                    // Example: variable regions with 2 and 3 polymorphisms and nr 3. The first
                    // region has 3 >= 2, so nr becomes 1, and the second region returns its
                    // polymorphism of rank 1.
                    if (nr < region.PolymorphismCollection.Count)
                    {
                        //Is contained in the region
                        foreach (DA.CPolymorphismResult pol in region.PolymorphismCollection)
                        {
                            // The rank of pol is the number of siblings with a smaller Position,
                            // and the result whose rank equals nr is returned. Collection order
                            // therefore doesn't matter, but Positions within a region must be
                            // distinct.
                            int count = 0;
                            int position = pol.Position; //the position of the polymorphism within the region
                            foreach (DA.CPolymorphismResult otherPol in region.PolymorphismCollection)
                            {
                                if (otherPol.Position < position)
                                {
                                    count++;
                                }
                            }


                            if (count == nr)
                            {
                                return pol;
                            }
                        }
                    }
                    else
                    {
                        nr -= region.PolymorphismCollection.Count;
                    }

                }
            }

            // Reached when no rank matches, for example with duplicate Positions in a region or
            // with region positions outside 0..GetNrRegions()-1.
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }
        /// <summary>
        /// Gets the PolymorphismResult
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DA.CPolymorphismResult GetPolymorphismResult(int regionPosition, int subSequencePosition)
        {
            // Looks up by stored positions rather than by rank. regionPosition is the region's
            // Position and subSequencePosition is the polymorphism's Position inside it; null is
            // returned when either is absent.
            foreach (DA.CVariableRegion region in cpgDO.CpG_1_0.Regions.VariableRegionCollection)
            {
                if (region.Position == regionPosition)
                {
                    foreach (DA.CPolymorphismResult pol in region.PolymorphismCollection)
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
        /// Kopierar typerna från polymophismSetupen till polymorphismResultat.
        /// Detta måste göras efter det att polymorfismSetupen har skapats.
        /// </summary>
        private void UpdateResultPolymorphismTypeFromSetup()
        {
            // Pairs result index i with setup index i, following the rule used across this class
            // that the polymorphisms in dispensation are the first ones of the setup in sequence
            // order. It reads results, so the regions must already be built.
            for (int i = 0; i < this.GetNrPolymorphismsInDispensation(); i++)
            {
                DA.CPolymorphism setupPolymorphism = this.GetPolymorphismSetup(i);
                DA.CPolymorphism resultPolymorphism = this.GetPolymorphismResult(i);
                // BuildRegions types each result from its sub-sequence class (CpG or SNP). This
                // step overwrites that type with the one stored in the setup.
                resultPolymorphism.Type = setupPolymorphism.Type;
            }
        }

        /// <summary>
        /// Gets the DA.CPolymorphism from the S2A by using the specified name.
        /// Returns null if no Polymorphism has the given name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private DA.CPolymorphismSetup GetPolymorphismSetup(string name)
        {
            // First match in collection order with ordinal string comparison. Null means no setup
            // polymorphism has this name.
            foreach (DA.CPolymorphismSetup p in cpgDO.CpG_1_0.S2A.PolymorphismCollection)
            {
                if (p.Name == name)
                {
                    return p;
                }
            }
            //not found
            return null;
        }

        /// <summary>
        /// Gets the DA.CPolymorphismSetup from the S2A by using the specified number.
        /// If no matching polymorphism is found an UnsupportedStateException is thrown.
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DA.CPolymorphismSetup GetPolymorphismSetup(int nr)
        {
            // Throws for nr at or past the setup count. A negative nr passes this check and then
            // fails the rank search below with UnsupportedStateException.
            if (nr >= this.GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            // Setup positions come from one counter shared with conserved sequences (see
            // BuildAnalysisSetup), so they have gaps. Ranking by smaller Position turns them into
            // 0-based polymorphism indexes; for example, positions 1, 3 and 4 give indexes 0, 1
            // and 2.
            foreach (DA.CPolymorphismSetup pol in cpgDO.CpG_1_0.S2A.PolymorphismCollection)
            {
                int count = 0;
                int position = pol.Position;//the position of the polymorphism within the region
                foreach (DA.CPolymorphismSetup otherPol in cpgDO.CpG_1_0.S2A.PolymorphismCollection)
                {
                    if (otherPol.Position < position)
                    {
                        count++;
                    }
                }
                if (count == nr)
                {
                    return pol;
                }
            }
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Sets the methylation in a percent
        /// </summary>
        /// <param name="polIdx"></param>
        /// <param name="percentage"></param>
        public void SetMethylation(int polIdx, decimal percentage)
        {

        // polIdx is a result (dispensation) index. An index past the results yields null, which
        // VerifyIsCpG rejects, so the call ends with NotACpG.
        DA.CPolymorphismResult pol = this.GetPolymorphismResult(polIdx);

        if (!VerifyIsCpG(pol))
        {
            throw new PyroSmartException(ExceptionMessages.NotACpG);
        } 
        // percentage is a fraction: the C-side allele gets it and the T-side allele gets 1 minus
        // it. Example: 0.75 stores C at 0.75 and T at 0.25, each rounded to four decimals by
        // SetAllelePercentage.
        if ((pol.AlleleCollection[0].Pattern == "C" && pol.AlleleCollection[1].Pattern == "T") ||
        (pol.AlleleCollection[0].Pattern == "C(T)" && pol.AlleleCollection[1].Pattern == "T(C)")) {
            SetAllelePercentage(polIdx, pol.AlleleCollection[0].Pattern, percentage);
            SetAllelePercentage(polIdx, pol.AlleleCollection[1].Pattern, 1 - (percentage));
        }
        else if ((pol.AlleleCollection[0].Pattern == "T" && pol.AlleleCollection[1].Pattern == "C") ||
        (pol.AlleleCollection[0].Pattern == "T(C)" && pol.AlleleCollection[1].Pattern == "C(T)")) {
            // Here the alleles are listed T first. The methylated value still goes to the C-side
            // allele, which in this case sits at index 1.
            SetAllelePercentage(polIdx, pol.AlleleCollection[1].Pattern, percentage);
            SetAllelePercentage(polIdx, pol.AlleleCollection[0].Pattern, 1 - (percentage));
        }



        }


        /// <summary>
        /// Validates if the polymorphism is a CpG
        /// </summary>
        /// <param name="pol"></param>
        /// <returns></returns>
        private static bool VerifyIsCpG(DA.CPolymorphismResult pol)
        {
            // A CpG here means exactly two alleles, type Methylation, and the pattern pair C/T or
            // C(T)/T(C) in either order. Anything else, including null, gives false.
            if (pol == null)
            {
                return false;
            }
            if (pol.AlleleCollection.Count != 2)
            {
                return false;
            }

        if (pol.Type != DA.STPolymorphismType.Methylation)
        {
                return false;
        }


        if ((pol.AlleleCollection[0].Pattern == "C" && pol.AlleleCollection[1].Pattern == "T") ||
            (pol.AlleleCollection[0].Pattern == "C(T)" && pol.AlleleCollection[1].Pattern == "T(C)")||
            (pol.AlleleCollection[0].Pattern == "T" && pol.AlleleCollection[1].Pattern == "C") ||
            (pol.AlleleCollection[0].Pattern == "T(C)" && pol.AlleleCollection[1].Pattern == "C(T)"))
        {
                return true;
        }

        return false;
        }

    /// <summary>
    /// Validates if the polymorphism is a CpG
    /// </summary>
    /// <param name="pol"></param>
    /// <returns></returns>
    private static bool VerifyIsCpG(DA.CPolymorphismSetup pol)
    {

        // Same rule as the result overload, applied to setup polymorphisms for the methylation
        // limit methods.
        if (pol == null)
        {
            return false;
        }
        if (pol.AlleleCollection.Count != 2)
        {
            return false;
        }

        if (pol.Type != DA.STPolymorphismType.Methylation)
        {
            return false;
        }


        if ((pol.AlleleCollection[0].Pattern == "C" && pol.AlleleCollection[1].Pattern == "T") ||
            (pol.AlleleCollection[0].Pattern == "C(T)" && pol.AlleleCollection[1].Pattern == "T(C)") ||
            (pol.AlleleCollection[0].Pattern == "T" && pol.AlleleCollection[1].Pattern == "C") ||
            (pol.AlleleCollection[0].Pattern == "T(C)" && pol.AlleleCollection[1].Pattern == "C(T)"))
        {
            return true;
        }

        return false;
    }
        /// <summary>
        /// Sets allele percentage
        /// </summary>
        /// <param name="polIdx"></param>
        /// <param name="percentage"></param>
        public void SetAllelePercentage(int polIdx, string alleleStr, decimal percentage)
        {
            // GetAlleleResult throws when the index or the pattern has no match, so nothing is
            // written in that case.
            DA.CAlleleResult alleleDO = this.GetAlleleResult(polIdx, alleleStr);
            // Stored rounded to four decimals, so 0.123456 is stored as 0.1235.
            alleleDO.Frequency = decimal.Round(percentage, 4);
        }

        /// <summary>
        /// Get allele result
        /// </summary>
        /// <param name="polIdx"></param>
        /// <param name="alleleStr"></param>
        /// <returns></returns>
        public DA.CAlleleResult GetAlleleResult(int polIdx, string alleleStr)
        {
            DA.CPolymorphismResult polDO= this.GetPolymorphismResult(polIdx);
            if (polDO == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            foreach (DA.CAlleleResult allele in polDO.AlleleCollection)
            {
                // The pattern match is exact and ordinal, so "C" and "C(T)" are different alleles.
                if (alleleStr == allele.Pattern)
                {
                    return allele;
                }
            }

            throw new PyroSmartException(ExceptionMessages.NoAlleleWithThisPattern);
        }

        /// <summary>
        /// Set polymorphimsquality
        /// </summary>
        /// <param name="polymorphismNr"></param>
        /// <param name="q"></param>
        public void SetPolymorphismQuality(int polymorphismNr, Quality q)
        {
            // Writes the original Quality, not EditedQuality. If an edited quality is already set,
            // GetPolymorphismQuality keeps returning the edited one.
            DA.CPolymorphismResult polDO = this.GetPolymorphismResult(polymorphismNr);
            if (polDO == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            polDO.Quality = ToQuality(q);
        }

        /// <summary>
        /// Sets overall quality for the analysis
        /// </summary>
        /// <param name="q"></param>
        public void SetOverallQuality(Quality q)
        {
            // The overall quality lives on Regions, so ClearRegions and every new dispensation
            // order reset it.
            this.cpgDO.CpG_1_0.Regions.OverallQuality = ToQuality(q);
        }

        /// <summary>
        /// Helper of quality
        /// </summary>
        /// <param name="q"></param>
        /// <returns></returns>
        private static DA.STResultQuality ToQuality(Quality q)
        {
            // One-to-one mapping onto the stored enum. A Quality value outside these seven cases
            // throws UnsupportedStateException.
            switch (q)
            {
                case Quality.Pass:
                    return DA.STResultQuality.Passed;
                case Quality.Check:
                    return DA.STResultQuality.Checked;
                case Quality.Failed:
                    return DA.STResultQuality.Failed;
                case Quality.None:
                    return DA.STResultQuality.Unknown;
                case Quality.ConfirmedPassed:
                    return DA.STResultQuality.ConfirmedPassed;
                case Quality.ConfirmedCheckOrFailed:
                    return DA.STResultQuality.ConfirmedCheckOrFailed;
                case Quality.ConfirmedFailed:
                    return DA.STResultQuality.ConfirmedFailed;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
            }
        }

        /// <summary>
        /// Get overall quality for the analysis
        /// </summary>
        /// <returns></returns>
        public Quality GetOverallQuality()
        {
            return ToQuality(cpgDO.CpG_1_0.Regions.OverallQuality);
        }

        /// <summary>
        /// Inverse of the mapping above. Stored values outside the seven known cases throw.
        /// </summary>
        private static Quality ToQuality(DA.STResultQuality quality)
        {
            switch (quality)
            {
                case DA.STResultQuality.Passed:
                    return Quality.Pass;
                case DA.STResultQuality.Checked:
                    return Quality.Check;
                case DA.STResultQuality.Failed:
                    return Quality.Failed;
                case DA.STResultQuality.Unknown:
                    return Quality.None;
                case DA.STResultQuality.ConfirmedPassed:
                    return Quality.ConfirmedPassed;
                case DA.STResultQuality.ConfirmedCheckOrFailed:
                    return Quality.ConfirmedCheckOrFailed;
                case DA.STResultQuality.ConfirmedFailed:
                    return Quality.ConfirmedFailed;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
            }
        }

        /// <summary>
        /// Gets the name of the polymorphism
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public string GetPolymorphismName(int nr)
        {
            // Setup-indexed, so it works before any dispensation order exists.
            if (nr >= this.GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            
            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(nr);

            return pol.Name;
        }

        /// <summary>
        /// Gets the pattern of the polymorphism
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public string GetPolymorphismPattern(int nr)
        {
            // Setup-indexed like GetPolymorphismName. The pattern is the one stored when the setup
            // was built.
            if (nr >= this.GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }

            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(nr);

            return pol.Pattern;
        }

        /// <summary>
        /// Gets the alleles of the polymorphism
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public string[] GetPolymorphismAlleles(int nr)
        {
            if (nr >= this.GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }

            DA.CPolymorphismSetup pol = GetPolymorphismSetup(nr);

            // Allele patterns in stored order, for example {"C","T"} or {"T(C)","C(T)"} for a CpG
            // site.
            string[] alleles = new string[pol.AlleleCollection.Count];
            for (int i = 0; i < pol.AlleleCollection.Count; i++)
            {
                alleles[i] = pol.AlleleCollection[i].Pattern;
            }
            return alleles;
        }

        /// <summary>
        /// Gets the PolymorphismType of the polymorphism.
        /// DA.PolymorphismTypes are Methylation or SNP.
        /// </summary>
        /// <param name="polymorphismNr"></param>
        /// <returns></returns>
        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            if (polymorphismNr >= this.GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            // Only Methylation and SNP are mapped. Any other stored type throws.
            switch (pol.Type)
            {
                case DA.STPolymorphismType.Methylation:
                    return PolymorphismType.Methylation;
                case DA.STPolymorphismType.SNP:
                    return PolymorphismType.SNP;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
            }
        }

        /// <summary>
        /// Validates and sets the dispensation order
        /// </summary>
        /// <param name="dispOrder"></param>
        public void SetDispOrder(string dispOrder)
        {
            // A null or empty order clears all regions and results instead of building new ones.
            if (dispOrder != null && dispOrder != string.Empty)
            {
                // Re-parses the stored pattern (Regions.Pattern, copied from S2A by InitializeDO),
                // so the histogram is built from a freshly validated sequence.
                PririRa.Analysis.Structures.Sequence seq = GenerateAndValidateS2A(this.GetS2A());

                PririRa.Analysis.Structures.TheoreticalHistogram th;
                // If the TheoreticalHistogram constructor throws AnalysisException, the old
                // regions stay. If BuildRegions throws it after ClearRegions, the regions stay as
                // far as they were built. In both cases the call returns without an error.
                try
                {
                    th = new PririRa.Analysis.Structures.TheoreticalHistogram(seq, dispOrder);
                    BuildRegions(th);
                }
                catch (PririRa.Exceptions.AnalysisException)
                {
                    return;
                }

                // Names live on the setup. Reading and re-applying them copies each setup name
                // onto the freshly built results, which start unnamed. Setup names stay as they
                // are, because renaming to the same name returns early. When the setup is empty,
                // names is null, but SetPolymorphismsNames stops on its count test before reading
                // names.Length.
                string[] names = GetPolymorphismNames();
                SetPolymorphismsNames(names);
                // Must follow BuildRegions, since it reads the new results.
                UpdateResultPolymorphismTypeFromSetup();
            }
            else
            {
                ClearRegions();
            }
        }

        /// <summary>
        /// Validates and sets the multi shot dispensation order
        /// </summary>
        /// <param name="dispOrder"></param>
        public void SetMultiShotDispOrder(string dispOrder)
        {
            if (dispOrder != null && dispOrder != string.Empty)
            {
                // The conversion uses the stored pattern and SequenceBeforeBisulfiteTreatment. The
                // plain dispensation order and the regions are not changed here.
                string multiShot = CpGAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder(
                    GetS2A(), dispOrder, this.SequenceBeforeBisulfiteTreatment);

                this.SetMultiShotDispensationOrder(multiShot);
            }
            else
            {
                // Empty input stores an empty multi-shot order. GetMultiShotDispensationOrder also
                // returns empty when the stored value is null.
                SetMultiShotDispensationOrder(string.Empty);
            }
        }

        /// <summary>
        /// Validates and sets the dispensation order, it does not set the multishot dispensation order
        /// </summary>
        /// <param name="dispOrder"></param>
        public void SetDispOrderWithoutMultishotDispensationOrder(string dispOrder)
        {
            // Same steps as SetDispOrder. Neither method touches the multi-shot order, which only
            // SetMultiShotDispOrder sets.
            if (dispOrder != null && dispOrder != string.Empty)
            {
                PririRa.Analysis.Structures.Sequence seq = GenerateAndValidateS2A(this.GetS2A());

                PririRa.Analysis.Structures.TheoreticalHistogram th;
                try
                {
                    th = new PririRa.Analysis.Structures.TheoreticalHistogram(seq, dispOrder);
                    BuildRegions(th);
                }
                catch (PririRa.Exceptions.AnalysisException)
                {
                    return;
                }

                string[] names = GetPolymorphismNames();
                SetPolymorphismsNames(names);

                UpdateResultPolymorphismTypeFromSetup();
            }
            else
            {
                ClearRegions();
            }
        }

        /// <summary>
        /// Gets the dispensation order
        /// </summary>
        /// <returns></returns>
        public string GetDispOrder()
        {
            // A null stored order is returned as an empty string.
            return (string.IsNullOrEmpty(this.cpgDO.CpG_1_0.Regions.DispensationOrder)) ? 
                string.Empty : this.cpgDO.CpG_1_0.Regions.DispensationOrder;
        }

        /// <summary>
        /// Sets multi shot dispensation order
        /// </summary>
        /// <param name="multiShotDispensationOrder"></param>
        private void SetMultiShotDispensationOrder(string multiShotDispensationOrder)
        {
            // Silently ignored when Regions is null.
            if (this.cpgDO.CpG_1_0.Regions != null)
            {
                this.cpgDO.CpG_1_0.Regions.MultiShotDispensationOrder = multiShotDispensationOrder;
            }
        }

        /// <summary>
        /// Gets multi shot dispensation order
        /// </summary>
        /// <returns></returns>
        public string GetMultiShotDispensationOrder()
        {
            return (this.cpgDO.CpG_1_0.Regions != null && this.cpgDO.CpG_1_0.Regions.MultiShotDispensationOrder != null) ? 
                this.cpgDO.CpG_1_0.Regions.MultiShotDispensationOrder : string.Empty;
        }

        /// <summary>
        /// Gets the nr of dispensations
        /// </summary>
        /// <returns></returns>
        public int NrDispensations()
        {
            // Counts the whole stored order, including any trailing undefined part that
            // AnalyzableDispensationOrderLength leaves out.
            if (!string.IsNullOrEmpty(this.cpgDO.CpG_1_0.Regions.DispensationOrder))
            {
                return this.cpgDO.CpG_1_0.Regions.DispensationOrder.Length;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the note
        /// </summary>
        public string Note
        {
            get
            {
                return cpgDO.CpG_1_0.Note;
            }
            set
            {
                cpgDO.CpG_1_0.Note = value;
            }
        }

        /// <summary>
        /// Gets or sets the sequence before bisulfite treatment
        /// </summary>
        public string SequenceBeforeBisulfiteTreatment
        {
            get
            {
                return cpgDO.CpG_1_0.SequenceBeforeBisulfiteTreatment;
            }
            set
            {
                cpgDO.CpG_1_0.SequenceBeforeBisulfiteTreatment = value;
            }
        }

        /// <summary>
        /// Convert to SequenceDirection
        /// </summary>
        private DA.SequenceDirection ConvertToSBBTDirection(PririRa.Utils.SequenceDirection direction)
        {
            // Directions other than Forward and Reverse map to None, here and in
            // ConvertFromSBBTDirection.
            switch (direction)
            {
                case PririRa.Utils.SequenceDirection.Forward:
                    return DA.SequenceDirection.Forward;
                case PririRa.Utils.SequenceDirection.Reverse:
                    return DA.SequenceDirection.Reverse;
                default:
                    return DA.SequenceDirection.None;
            }
        }

        /// <summary>
        /// Convert from SequenceDirection
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        private PririRa.Utils.SequenceDirection ConvertFromSBBTDirection(DA.SequenceDirection direction)
        {
            switch (direction)
            {
                case DA.SequenceDirection.Forward:
                    return PririRa.Utils.SequenceDirection.Forward;
                case DA.SequenceDirection.Reverse:
                    return PririRa.Utils.SequenceDirection.Reverse;
                default:
                    return PririRa.Utils.SequenceDirection.None;
            }
        }

        /// <summary>
        /// Gets or sets the direction of the seq
        /// </summary>
        public SequenceDirection SBBTDirection
        {
            get
            {
                return ConvertFromSBBTDirection(cpgDO.CpG_1_0.SBBTDirection);
            }
            set
            {
                cpgDO.CpG_1_0.SBBTDirection = ConvertToSBBTDirection(value);
            }
        }

        /// <summary>
        /// Gets the methylation of the polymorphism, dont enclude allele results in this.
        /// CpG_1_0-related information.
        /// </summary>
        /// <returns>null if polymorphism has bad quality</returns>
        public decimal? GetPolymorphismMethylation(int polymorphismIdx)
        {

            // pol may be null for an out-of-range index. The quality check below runs first and
            // returns null in that case, because GetPolymorphismQuality gives None for a missing
            // result.
            DA.CPolymorphismResult pol = GetPolymorphismResult(polymorphismIdx);

            Quality qual = GetPolymorphismQuality(polymorphismIdx);
            
            // Only Pass, Check and Failed give a methylation, using the edited quality when one is
            // set. None and the Confirmed qualities give null.
            if (qual != Quality.Pass && qual != Quality.Check && qual != Quality.Failed)
            {
                return null;
            }

            // A second filter on the original, unedited Quality: Unknown and ConfirmedFailed also
            // give null. SNP sites always give null here.
            if (pol.Type == DA.STPolymorphismType.Methylation && pol.Quality != DA.STResultQuality.Unknown && pol.Quality != DA.STResultQuality.ConfirmedFailed)
            {

                foreach (DA.CAlleleResult allele in pol.AlleleCollection)
                {
                    // Methylation is the frequency of the C-side allele. If that frequency was
                    // never set, the result is null rather than 0.
                    if (allele.Pattern == "C" || allele.Pattern == "C(T)")
                    {
                        if (allele.__FrequencySpecified)
                        {
                            return allele.Frequency;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
                // A methylation site without a C or C(T) allele throws UnsupportedStateException.
                throw new UnsupportedStateException(ExceptionMessages.NoCpGAllele);
            }
            else
            {
                return null;
            }
        }



        /// <summary>
        /// Returns the stored Frequency without checking __FrequencySpecified, unlike
        /// GetPolymorphismMethylation. GetAlleleResult throws for an unknown index or pattern.
        /// </summary>
        public decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            DA.CAlleleResult result = this.GetAlleleResult(polymorphismIndex, allele);
            if (result == null)
            {
                return null;
            }

            return result.Frequency;
        }

        /// <summary>
        /// True when quality left meets threshold right. Failed accepts every quality, Check
        /// accepts Check or Pass, Pass accepts only Pass, and any other threshold accepts nothing.
        /// Example: IsAsGoodAs(Check, Pass) is false.
        /// </summary>
        private static bool IsAsGoodAs(Quality left, Quality right)
        {
            switch (right)
            {
                case Quality.Failed:
                    return true;
                case Quality.Check:
                    return left == Quality.Check || left == Quality.Pass;
                case Quality.Pass:
                    return left == Quality.Pass;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Gets the methylations with a certain quality. The returned methylations are ordered after sequence position.
        /// Other results are dropped. A quality of Quality.Check returns methylations with quality Quality.Pass or Quality.Check
        /// 
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public IEnumerable<decimal> GetMethylationsWithQuality(Quality quality)
        {
            // Indexes come from GetIndexesForMethylationSitesWithAnalysisResults, which already
            // drops sites whose methylation is null, in ascending order.
            int[] indexes = this.GetIndexesForMethylationSitesWithAnalysisResults();
            foreach (int index in indexes)
            {
                // The method is lazy (yield), so each enumeration reruns these lookups against the
                // current state of cpgDO.
                decimal? brainDec = this.GetPolymorphismMethylation(index);
                Quality qual = this.GetPolymorphismQuality(index);
                if (brainDec != null && IsAsGoodAs(qual, quality))
                {
                    yield return brainDec.Value;
                }
            }
        }

        /// <summary>
        /// Gets the mean methylation in given ranges
        /// 
        /// If no methylation site is under the given ranges or 
        /// if no methylation sites are valid the result will be null.
        /// CpG_1_0-related information.
        /// </summary> 
        public decimal? GetMeanMethylation()
        {
            // No quality threshold beyond GetPolymorphismMethylation's own filter. Example: values
            // 0.2, 0.4 and 0.9 give 0.5; no values give null.
            decimal[] analysedValues = GetMethylationForAllAnalyzedMethylationSites();
            decimal sum = 0;
            for (int i = 0; i < analysedValues.Length; i++)
            {
                sum += analysedValues[i];
            }
            if (analysedValues.Length > 0)
            {
                return sum / analysedValues.Length;
            }
            return null;
        }

        /// <summary>
        /// Gets the mean methylation in given ranges
        /// If no methylation site is under the given ranges or 
        /// if no methylation sites are valid the result will be null.
        /// 
        /// CpG_1_0-related information.
        /// 
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public decimal? GetMeanMethylation(Quality quality)
        {
            decimal sum = 0;
            int count = 0;
            // Example: with threshold Check and sites Pass 0.2, Check 0.4 and Failed 0.9, the
            // Failed site is dropped and the mean is 0.3.
            foreach (decimal meth in GetMethylationsWithQuality(quality))
            {
                sum += meth;
                count++;
            }
            if (count > 0)
            {
                return sum / count;
            }
            return null;
        }

        /// <summary>
        /// Gets the number of CpG measurements as filtered by specified <see cref="Quality"/>
        /// </summary>
        /// <param name="quality">The lower cutoff for qualities to accept.</param>
        /// <returns>The number of values, or <c>null</c> if no values are accepted by the specified cutoff</returns>
        public int? GetNumberOfItemsInMethylation(Quality quality)
        {
            // Counts values that meet the threshold. A count of zero gives null, not 0.
            int result = 0;
            foreach (decimal dec in GetMethylationsWithQuality(quality))
            {
                ++result;
            }
            if (result > 0)
            {
                return result;
            }
            return null;
        }

        public decimal? GetMinValue(Quality quality)
        {
            // Starts at decimal.MaxValue (all 96 magnitude bits set, positive sign), so any real
            // value lowers it. If it is still equal afterwards there were no values, and null is
            // returned.
            decimal result = new decimal(-1, -1, -1, false, 0);
            foreach (decimal meth in GetMethylationsWithQuality(quality))
            {
                result = Math.Min(result, meth);
            }
            if (result == new decimal(-1, -1, -1, false, 0))
            {
                return null;
            }
            return result;
        }

        public decimal? GetMaxValue(Quality quality)
        {
            // Starts at decimal.MinValue (same magnitude, negative sign), so any real value raises
            // it. If it is unchanged there were no values, and null is returned.
            decimal result = new decimal(-1, -1, -1, true, 0);
            foreach (decimal meth in GetMethylationsWithQuality(quality))
            {
                result = Math.Max(result, meth);
            }
            if (result == new decimal(-1, -1, -1, true, 0))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Gets the STD of methylation values.
        /// </summary>
        /// <param name="quality"></param>
        /// <returns></returns>
        public decimal? GetStdValue(Quality quality)
        {
            // Sample standard deviation by the sum-of-squares formula sqrt((Σx² − (Σx)²/n) / (n −
            // 1)), computed in double.
            double result = 0;
            double sum = 0;
            double sqaredSum = 0;
            int noValues = 0;
            double val;
            foreach (decimal meth in GetMethylationsWithQuality(quality))
            {
                val = Convert.ToDouble(meth);
                sum += val;
                sqaredSum += Math.Pow(val, 2);
                noValues++;
            }

            // Fewer than two values give null.
            if (noValues <= 1)
            {
                return null;
            }

            sum = Math.Pow(sum, 2);
            
            // Rounding to six decimals absorbs tiny negative results from floating-point
            // cancellation. A value that is still negative returns 0.0.
            double tmpresult = Math.Round(sqaredSum - (sum / noValues), 6);

            if (tmpresult < 0)
            {
                return new decimal(0, 0, 0, false, 1);
            }
            result = Math.Sqrt(tmpresult / (noValues - 1));
            // Scaled by 100 and rounded to two decimals. Example: 0.2 and 0.4 give Σx² 0.20 and
            // (Σx)²/n 0.18. The difference is 0.02, divided by 1 it stays 0.02, the square root is
            // 0.1414, and 14.14 is returned.
            result = Math.Round(result * 100, 2);

            return Convert.ToDecimal(result);
        }

        /// <summary>
        /// Same computation over all analyzed sites with no quality threshold. Unlike the overload,
        /// fewer than two values give 0 instead of null.
        /// </summary>
        public decimal? GetStdValue()
        {
            double result = 0;
            double sum = 0;
            double sqaredSum = 0;

            decimal[] brainDecs = GetMethylationForAllAnalyzedMethylationSites();
            if (brainDecs.Length <= 1)
            {
                return new decimal(0);
            }

            for (int i = 0; i < brainDecs.Length; i++)
            {
                double val = Convert.ToDouble(brainDecs[i]);
                sum += val;
                sqaredSum += Math.Pow(val, 2);
            }

            sum = Math.Pow(sum, 2);
            
            double tmpresult = Math.Round(sqaredSum - (sum / brainDecs.Length), 6);

            if (tmpresult < 0) {
                return new decimal(0, 0, 0, false, 1);
            }
            result = Math.Sqrt(tmpresult / (brainDecs.Length - 1));
            result = Math.Round(result * 100, 2);

            return Convert.ToDecimal(result);
        }

        /// <summary>
        /// Gets the methylation value of all methylation sites
        /// This array does not matter the quality of the methylation. 
        /// Methylation sites without a value are skipped.
        /// </summary>
        /// <returns></returns>
        public decimal[] GetMethylationForAllAnalyzedMethylationSites()
        {
            // No threshold is applied. GetPolymorphismMethylation still yields null for sites
            // outside Pass, Check or Failed, and those sites are skipped.
            int[] indexes = GetIndexesForMethylationSitesInDispensation();
            List<decimal> brainDecs = new List<decimal>();
            foreach (int index in indexes)
            {
                decimal? val = GetPolymorphismMethylation(index);
                if (val.HasValue)
                {
                    brainDecs.Add(val.Value);
                }
            }
            return brainDecs.ToArray();
        }

        /// <summary>
        /// Get indexes for polymorphism with analysis results
        /// </summary>
        /// <returns>Array indicating polymorphism indexes with analysis results</returns>
        public int[] GetIndexesForMethylationSitesWithAnalysisResults()
        {
            // Same filter as GetMethylationForAllAnalyzedMethylationSites, returning the indexes
            // instead of the values, in ascending order.
            int[] indexes = GetIndexesForMethylationSitesInDispensation();
            List<int> goodIndexes = new List<int>();
            foreach (int index in indexes)
            {
                decimal? val = GetPolymorphismMethylation(index);
                if (val.HasValue)
                {
                    goodIndexes.Add(index);
                }
            }
            return goodIndexes.ToArray();
        }

        /// <summary>
        /// Gets the quality of all methylation sites in dispensation.
        /// </summary>
        /// <returns></returns>
        public Quality[] GetQualitiesForAllDispensatedMethylationSites()
        {
            // One quality per methylation site in dispensation, aligned with
            // GetIndexesForMethylationSitesInDispensation.
            int[] indexes = GetIndexesForMethylationSitesInDispensation();
            return GetQualitiesForAllDispensatedPolymorphisms(indexes);
        }

        /// <summary>
        /// Gets an array of Qualities for all polymorphisms that are synthesized
        /// from the shortest dispensation order
        /// </summary>
        /// <returns>
        /// An array of Qualities for all polymorphisms that are synthesized
        /// from the shortest dispensation order
        /// </returns>
        public Quality[] GetQualitiesForAllDispensatedPolymorphisms()
        {
            // The indexes are 0..n-1 for the n polymorphisms in dispensation.
            int[] indexes = GetIndexesForPolymorphismsInDispensation();
            return GetQualitiesForAllDispensatedPolymorphisms(indexes);
        }

        public Quality[] GetQualitiesForAllDispensatedPolymorphisms(int[] cpgIndexes) 
        {

            // The output order follows the input array. An index with no result gives
            // Quality.None.
            Quality[] qualities = new Quality[cpgIndexes.Length];

            int index = 0;

          
                foreach (int i in cpgIndexes)
                {
                    qualities[index] = this.GetPolymorphismQuality(i);
                    index++;
                }

            

           


            return qualities;
        }

        /// <summary>
        /// Returns the DispensationPolymorphism.Quality for the specified index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Quality GetPolymorphismQuality(int index)
        {
            DA.CPolymorphismResult pol = this.GetPolymorphismResult(index);
            if (pol != null)
            {
                // An edited quality, once set, wins over the computed Quality.
                return pol.__EditedQualitySpecified ? ToQuality(pol.EditedQuality) : ToQuality(pol.Quality);
            }
            return Quality.None;
        }

        /// <summary>
        /// Gets the time when the quality was edited. If the quality has never been 
        /// edited a null value will be returned
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DateTime? GetPolymorphismQualityEditedDate(int index)
        {
            DA.CPolymorphismResult pol = this.GetPolymorphismResult(index);
            // Date and user exist only when EditedQuality has been set, otherwise null.
            if (pol != null && pol.__EditedQualitySpecified)
            {
                return pol.QualityEditedDate;
            }
            return null;
        }

        /// <summary>
        /// Gets by whom the quality was edited. If the quality has never been 
        /// edited a null value will be returned
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetPolymorphismQualityEditedBy(int index)
        {
            DA.CPolymorphismResult pol = this.GetPolymorphismResult(index);
            if (pol != null && pol.__EditedQualitySpecified)
            {
                return pol.QualityEditedBy;
            }
            return null;
        }

        /// <summary>
        /// Clears dispensations order
        /// </summary>
        public void ClearRegions()
        {
        // Replaces the whole Regions object. Dispensation orders, regions, results, result names,
        // overall quality and overall warnings are all dropped together.
        this.cpgDO.CpG_1_0.Regions = new DA.CRegions();

        this.InitializeDO();
        }

        /// <summary>
        /// Initializes the cpgDO
        /// </summary>
        private void InitializeDO()
        {
            // Regions keep their own copy of the setup pattern, and GetS2A reads this copy.
            this.cpgDO.CpG_1_0.Regions.Pattern = this.cpgDO.CpG_1_0.S2A.Pattern;

            // CopyNumber is reset to 2 whenever regions are created or cleared.
            this.cpgDO.CpG_1_0.Regions.CopyNumber = 2;
        }

        /// <summary>
        /// Builds setup fro analysis
        /// </summary>
        /// <param name="seq"></param>
        private void BuildAnalysisSetup(PririRa.Analysis.Structures.Sequence seq)
        {
            // Starts a fresh data object, and anything held before is discarded.
            cpgDO = new DA.CpGAnalysis();
            DA.CS2A s2aDO = new DA.CS2A();
            s2aDO.Pattern = seq.ToString();
            this.cpgDO.CpG_1_0.S2A = s2aDO;
            this.InitializeDO();
            // One position counter serves polymorphisms and conserved sequences alike, so setup
            // positions run 0, 1, 2, ... across both collections in sequence order. Example:
            // conserved, CpG, conserved, SNP get positions 0, 1, 2 and 3, and the two
            // polymorphisms get indexes 0 and 1.
            int position = 0;

            foreach (PririRa.Analysis.Structures.SubSequence sub in seq.SubSequences)
            {
                DA.CSequence subDo;
                // CpG is excluded from the SNP branch, so CpG sub-sequences take the methylation
                // branch even when they also match the SNP type.
                if (sub is PririRa.Analysis.Structures.SNP && !(sub is PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpG))
                {
                    subDo = new DA.CPolymorphismSetup();
                    DA.CPolymorphismSetup polDo = (DA.CPolymorphismSetup)subDo;
                    polDo.Type = DA.STPolymorphismType.SNP;

                    foreach (string allele in sub.Alleles)
                    {
                        DA.CAlleleSetup alDo = new DA.CAlleleSetup();
                        alDo.Pattern = allele;
                        // Nr is the allele count before adding, so alleles are numbered 0, 1, ...
                        // in the order the sub-sequence lists them.
                        alDo.Nr = polDo.Count;
                        alDo.Name = string.Empty;
                        polDo.Add(alDo);
                    }

                } 
                else if (sub is PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpG) 
                {
                    subDo = new DA.CPolymorphismSetup();
                    DA.CPolymorphismSetup polDo = (DA.CPolymorphismSetup)subDo;
                    polDo.Type = DA.STPolymorphismType.Methylation;

                    foreach (string allele in sub.Alleles)
                    {
                        DA.CAlleleSetup alDo = new DA.CAlleleSetup();
                        alDo.Pattern = allele;
                        alDo.Nr = polDo.Count;
                        alDo.Name = string.Empty;
                        polDo.Add(alDo);
                    }
                
                }
                else if (sub is PririRa.Analysis.Structures.ConservedSequence)
                {
                    subDo = new DA.CSequence();

                } else {
                    // Any other sub-sequence kind stops the build with UnsupportedStateException,
                    // and cpgDO stays partly filled.
                    throw new UnsupportedStateException(PririRa.BusinessLayer.Analysis.Meth.Properties.ExceptionMessages.OnlySNPsAndConservedSequences);
                }

                subDo.Position = position;
                subDo.Pattern = sub.ToString();

                //polymorphism vs seq                
                if (subDo is DA.CPolymorphismSetup)
                {
                    this.cpgDO.CpG_1_0.S2A.PolymorphismCollection.Add((DA.CPolymorphismSetup)subDo);
                    position++;
                }
                else if (subDo != null) //conserved sequence
                {
                    this.cpgDO.CpG_1_0.S2A.SequenceCollection.Add(subDo);
                    position++;
                }
                else
                {
                    throw new UnsupportedStateException(PririRa.BusinessLayer.Analysis.Meth.Properties.ExceptionMessages.OnlySNPsAndConservedSequences);
                }

            }
        }

        /// <summary>
        /// Build regions
        /// </summary>
        /// <param name="theoHist"></param>
        private void BuildRegions(PririRa.Analysis.Structures.TheoreticalHistogram theoHist)
        {
            // Clearing first also resets CopyNumber, warnings and the overall quality held on
            // Regions.
            this.ClearRegions();
            // Starts at -1 and is incremented before use, so region positions run 0, 1, 2, .... An
            // undefined region also takes a position, although it is not stored.
            int position = -1;
            int analysableDispLength = 0; 

            this.cpgDO.CpG_1_0.Regions.DispensationOrder = theoHist.GetDispensationOrder();

            foreach (PririRa.Analysis.Structures.SubSequence sub in theoHist.Regions)
            {
                // An undefined region may only come last. Any region after it throws.
                if (analysableDispLength != 0)
                {
                    throw new UnsupportedStateException(ExceptionMessages.NoRegionsAfterUndefinedRegions);
                }

                if (sub is PririRa.Analysis.Structures.SequenceRegion)
                {
                    position++;
                    PririRa.Analysis.Structures.SequenceRegion seqReg = (PririRa.Analysis.Structures.SequenceRegion)sub;
                    // In-phase regions become constant regions holding only a pattern and a
                    // dispensation order. SNP and mixed regions become variable regions with
                    // per-polymorphism results.
                    if (seqReg is PririRa.Analysis.Structures.InPhaseRegion)
                    {
                        PririRa.Analysis.Structures.InPhaseRegion constReg = (PririRa.Analysis.Structures.InPhaseRegion)seqReg;
                        DA.CRegion constDO = new DA.CRegion();
                        constDO.Position = position;
                        constDO.Pattern = constReg.ToString();
                        constDO.DispensationOrder = constReg.DispensationOrder;
                        this.cpgDO.CpG_1_0.Regions.ConstantRegionCollection.Add(constDO);
                    }
                    else if (seqReg is PririRa.Analysis.Structures.SNPRegion ||
                        seqReg is PririRa.Analysis.Structures.MixedRegion)
                    {
                        PririRa.Analysis.Structures.OutOfPhaseRegion varReg = (PririRa.Analysis.Structures.OutOfPhaseRegion)seqReg;
                        DA.CVariableRegion varDO = new DA.CVariableRegion();
                        varDO.Position = position;
                        varDO.Pattern = varReg.ToString();
                        varDO.DispensationOrder = varReg.DispensationOrder;
                        // Positions inside a variable region count polymorphisms and conserved
                        // sequences together, starting again at 0 in each region.
                        int subSeqPos = 0;

                        foreach (PririRa.Analysis.Structures.SubSequence seq in varReg.Sequence.SubSequences)
                        {
                            // CpG is tested before SNP so that CpG sub-sequences get the
                            // Methylation type.
                            if (seq is PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpG) 
                            {
                                DA.CPolymorphismResult pol = GeneratePolymorphismResult(subSeqPos, seq, DA.STPolymorphismType.Methylation);
                                varDO.PolymorphismCollection.Add(pol);

                            }
                            else if (seq is PririRa.Analysis.Structures.SNP)
                            {
                                DA.CPolymorphismResult pol = GeneratePolymorphismResult(subSeqPos, seq, DA.STPolymorphismType.SNP);
                                varDO.PolymorphismCollection.Add(pol);
                            }
                            else if (seq is PririRa.Analysis.Structures.ConservedSequence)
                            {
                                DA.CSequence subDo = new DA.CSequence();                                
                                subDo.Pattern = seq.ToString();
                                subDo.Position = subSeqPos;
                                varDO.SequenceCollection.Add(subDo);
                            } else {
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
                            }
                            subSeqPos++;
                        }

                        this.cpgDO.CpG_1_0.Regions.VariableRegionCollection.Add(varDO);
                    }
                    else if (seqReg is PririRa.Analysis.Structures.UnDefinedRegion)
                    {
                        // Remembers the undefined region's dispensation length, which is
                        // subtracted from the total below.
                        analysableDispLength = seqReg.DispensationOrder.Length;
                    }
                }
                else
                {
                    throw new UnsupportedStateException(PririRa.BusinessLayer.Analysis.Meth.Properties.ExceptionMessages.OnlySequenceRegionsInTheoreticalHistograms);
                }
            }
            // Example: a 20-letter dispensation order whose last 5 letters form an undefined
            // region gives an analyzable length of 15. With no undefined region it is the full
            // length.
            this.cpgDO.CpG_1_0.Regions.AnalyzableDispensationOrderLength = 
                this.cpgDO.CpG_1_0.Regions.DispensationOrder.Length - analysableDispLength;
        }

        /// <summary>
        /// Generates polymorphism result with alleles
        /// </summary>
        /// <param name="subSeqPos"></param>
        /// <param name="sub"></param>
        /// <returns></returns>
        private static DA.CPolymorphismResult GeneratePolymorphismResult(int subSeqPos, PririRa.Analysis.Structures.SubSequence sub, DA.STPolymorphismType type)
        {
            DA.CPolymorphismResult polres = new DA.CPolymorphismResult();
            // The cast requires sub to be an SNP or a subtype of it. BuildRegions passes its
            // sub-sequence here from both the CpG branch and the SNP branch.
            PririRa.Analysis.Structures.SNP snp = (PririRa.Analysis.Structures.SNP)sub;
            polres.Pattern = snp.ToString();
            polres.Position = subSeqPos;
            polres.Type = type;

            foreach (string allele in snp.Alleles)
            {
                DA.CAlleleResult all = new DA.CAlleleResult();
                all.Pattern = allele;
                // Alleles are numbered 0, 1, ... in the listed order, and their names start empty.
                all.Nr = polres.Count;
                all.Name = string.Empty;
                polres.Add(all);
            }
            return polres;
        }

        /// <summary>
        /// Gets all polymorphism names
        /// </summary>
        /// <returns></returns>
        public string[] GetPolymorphismNames()
        {
            // Returns null, not an empty array, when the setup holds no polymorphisms.
            if (this.GetTotalNrPolymorphisms() == 0)
            {
                return null;
            }
            
            string[] names = new string[this.GetTotalNrPolymorphisms()];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = this.GetPolymorphismName(i);
            }
            return names;
        }

        /// <summary>
        /// Generates default names for polymorphisms and sets the names.
        /// </summary>
        private void GivePolymorphismsDefaultNames()
        {
            string[] names = new string[this.GetTotalNrPolymorphisms()];
            for (int i = 0; i < names.Length; i++)
            {
                // Each name is the resource PositionPrefix followed by the 1-based index in setup
                // order.
                names[i] = Res.PositionPrefix + (i + 1).ToString();
            }
            this.SetPolymorphismsNames(names);
        }

        /// <summary>
        /// Sets the names for all available polymorphisms. If there are more names than polymorphisms
        /// exeptions will be thrown. If there are more polymorphisms than names the last few polymorphisms
        /// will keep their previous name.
        /// </summary>
        /// <param name="names"></param>
        private void SetPolymorphismsNames(string[] names)
        {
            // Stops at whichever is shorter, the names array or the setup count. Extra names are
            // ignored, and trailing polymorphisms keep their names. The count test comes first, so
            // an empty setup never reads a null array.
            for (int i = 0; i < this.GetTotalNrPolymorphisms() && i < names.Length; i++)
            {
                this.SetPolymorphismName(names[i], i);
            }
        }

        /// <summary>
        /// Gets the dispensation order
        /// </summary>
        /// <returns></returns>
        private string GetDispensationOrder()
        {

            // Concatenates region orders in region-position order. The undefined tail is not a
            // stored region, so the result can be shorter than Regions.DispensationOrder.
            string dispOrder = string.Empty;

            for (int index = 0; index < this.GetNrRegions(); index++)
            {
                DA.CRegion region = this.GetRegion(index);

                    dispOrder += region.DispensationOrder;
            }
            return dispOrder;
        }

        #region IMeth_1_0_Wrapper Members

        /// <summary>
        /// Gets the total number of polymorphisms in the dispensation order
        /// CpG_1_0-related information.
        /// </summary>
        /// <returns></returns>
        public int GetNrPolymorphismsInDispensation()
        {
            //Get polymorphisms
            int count = 0;
            // Constant regions hold no polymorphisms, so only variable regions count.
            foreach (DA.CVariableRegion region in this.cpgDO.CpG_1_0.Regions.VariableRegionCollection)
            {
                count += region.PolymorphismCollection.Count;
            }

            return count;
        }

        public int GetNrMethylationSitesInDispensation()
        {
            int count = 0;
            // Counts results typed Methylation. Those types come from the setup once
            // UpdateResultPolymorphismTypeFromSetup has run.
            for (int i = 0; i < this.GetNrPolymorphismsInDispensation(); i++)
            {
                if (this.GetPolymorphismResult(i).Type == DA.STPolymorphismType.Methylation)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Gets the indexes for all methylation sites in the dispensation order. Use this to find
        /// methylation SNP's in the actual synthesized dispensation order
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForMethylationSitesInDispensation()
        {
            // The count comes from the results, the indexes from setup order. The first count
            // methylation sites in setup order are taken, which matches the results under this
            // class's rule that dispensation covers the leading setup polymorphisms.
            int count = this.GetNrMethylationSitesInDispensation();
            int[] cpgIndexes = new int[count];
            int index = 0;

            for (int i = 0; i < this.GetTotalNrPolymorphisms(); i++)
            {
                // The index < count guard stops filling once the array is full.
                if (this.GetPolymorphismSetup(i).Type == DA.STPolymorphismType.Methylation && index < count)
                {
                    cpgIndexes[index] = i;
                    index++;
                }
            }

            Array.Sort(cpgIndexes);
            return cpgIndexes;
        }

        /// <summary>
        /// Gets the indexes for all polymorphisms that are synthesized.
        /// The index is the polymorphism index in setup.
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            // Fills 0..n-1 for the n polymorphisms in dispensation, since these are taken to be
            // the first n setup polymorphisms.
            int dispCount = this.GetNrPolymorphismsInDispensation();
            int resultIndex = 0;
            int[] result = new int[dispCount];

            for (int i = 0; i < this.GetTotalNrPolymorphisms(); i++)
            {
                if (resultIndex < dispCount)
                {
                    result[resultIndex] = i;

                    resultIndex++;
                }
            }

            return result;
        }

        public PolymorphismFlag GetPolymorphismFlagForRegion(int regionNr)
        {
            // regionNr is a region position. Constant regions give an empty index array and a zero
            // flag.
            int[] polyIndexesInFirstRegion = this.GetIndexesForPolymorphismsInRegion(regionNr);

            PolymorphismFlag region1Flag = 0;

            for (int i = 0; i < polyIndexesInFirstRegion.Length; i++)
            {
                // Each polymorphism's type becomes its flag and is OR-ed in, so a region with both
                // CpG and SNP sites carries both bits.
                region1Flag = region1Flag | this.GetPolymorphismType(polyIndexesInFirstRegion[i]).ToPolymorphismFlag();
            }
            return region1Flag;
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            int nrRegions = GetNrRegions();
            // One flag per region, indexed by region position.
            PolymorphismFlag[] polFlags = new PolymorphismFlag[nrRegions];
            for (int i = 0; i < nrRegions; i++)
            {
                polFlags[i] = this.GetPolymorphismFlagForRegion(i);
            }
            return polFlags;
        }

        /// <summary>
        /// Gets indexes for methylation sites that are in dispensation
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            // The array is sized by the region's polymorphism count and filled with the global
            // result indexes whose result is in this region. Example: variable region 0 with 2
            // polymorphisms and variable region 2 with 3 give region 2 the indexes 2, 3 and 4.
            int count = this.GetNrPolymorphismsInRegion(regionNr);
            DA.CRegion region = this.GetRegion(regionNr);
            int index = 0;
            int[] indexes = new int[count];

            if (region is DA.CVariableRegion)
            {
                DA.CVariableRegion varRegion = (DA.CVariableRegion)region;

                for (int i = 0; i < this.GetNrPolymorphismsInDispensation(); i++)
                {
                    DA.CPolymorphism varMeth = this.GetPolymorphismResult(i);
                    // Membership is tested with Contains on the region's own collection.
                    if (varRegion.PolymorphismCollection.Contains(varMeth))
                    {
                        indexes[index] = i;
                        index++;
                    }
                }
            }
            return indexes;
        }

        /// <summary>
        /// Gets indexes for methylation sites that are in a certain region
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] GetIndexesForMethylationSitesInRegion(int regionNr)
        {
            // Like GetIndexesForPolymorphismsInRegion, but only results typed Methylation are
            // kept, and the array is sized by the region's methylation count.
            int count = this.GetNrMethylationSitesInRegion(regionNr);
            DA.CRegion region = this.GetRegion(regionNr);
            int index = 0;
            int[] cpgIndexes = new int[count];

            if (region is DA.CVariableRegion)
            {
                DA.CVariableRegion varRegion = (DA.CVariableRegion)region;

                for (int i = 0; i < this.GetNrPolymorphismsInDispensation(); i++)
                {
                    DA.CPolymorphism varMeth = this.GetPolymorphismResult(i);
                    if (varMeth.Type == DA.STPolymorphismType.Methylation &&
                        varRegion.PolymorphismCollection.Contains(varMeth))
                    {
                        cpgIndexes[index] = i;
                        index++;
                    }
                }
            }

            return cpgIndexes;
        }




        /// <summary>
        /// Gets the number of polymorphisms in given region
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            // An unknown position or a constant region gives 0.
            DA.CRegion region = this.GetRegion(regionNr);
            if (region is DA.CVariableRegion)
            {
                return ((DA.CVariableRegion)region).PolymorphismCollection.Count;
            }
            return 0;
        }

        /// <summary>
        /// Gets the nmber of methylation sites in given region
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int GetNrMethylationSitesInRegion(int regionNr)
        {
            DA.CRegion region = this.GetRegion(regionNr);
            int noBrains = 0;
            if (region is DA.CVariableRegion)
            {
                DA.CVariableRegion varMethRegion = (DA.CVariableRegion)region;
                // Counts by the result type, which reflects the setup only after
                // UpdateResultPolymorphismTypeFromSetup.
                foreach (DA.CPolymorphism varMeth in varMethRegion.PolymorphismCollection)
                {
                    if (varMeth.Type == DA.STPolymorphismType.Methylation)
                    {
                        noBrains++;
                    }
                }
                return noBrains;
            }
            return 0;
        }

        /// <summary>
        /// Gets the total number of polymorphisms.
        /// </summary>
        /// <returns></returns>
        public int GetTotalNrPolymorphisms()
        {
            // Counts setup polymorphisms of the whole sequence, whether or not the dispensation
            // order reaches them.
            return this.cpgDO.CpG_1_0.S2A.PolymorphismCollection.Count;
        }

        /// <summary>
        /// Gets the total number of methylation sites
        /// CpG_1_0-related information.
        /// </summary>
        /// <returns></returns>
        public int GetTotalNrMethylationSites()
        {
            // Counts setup polymorphisms typed Methylation, in dispensation or not.
            int noBrains = 0;
            for (int i = 0; i < this.GetTotalNrPolymorphisms(); i++)
            {
                if (this.GetPolymorphismSetup(i).Type == DA.STPolymorphismType.Methylation)
                {
                    noBrains++;
                }
            }
            return noBrains;
        }

        /// <summary>
        /// Gets an array with all methylation site indexes in setup
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForMethylationSitesInSetup()
        {
            // Setup indexes of every methylation site in ascending order, including sites the
            // dispensation order doesn't reach.
            int[] cpgIdx = new int[this.GetTotalNrMethylationSites()];
            int itr = 0;
            for (int i = 0; i < this.GetTotalNrPolymorphisms(); i++)
            {
                if (this.GetPolymorphismSetup(i).Type == DA.STPolymorphismType.Methylation)
                {
                    cpgIdx[itr] = i;
                    itr++;
                }
            }
            
            return cpgIdx;
        }

        /// <summary>
        /// Gets region nr
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DA.CRegion GetRegion(int nr)
        {
            // nr is a region Position, not a collection index. Variable regions are searched
            // first, then constant ones, and null means no region has that position.
            foreach (DA.CRegion reg in this.cpgDO.CpG_1_0.Regions.VariableRegionCollection)
            {
                if (reg.Position == nr)
                {
                    return reg;
                }
            }

            foreach (DA.CRegion reg in this.cpgDO.CpG_1_0.Regions.ConstantRegionCollection)
            {
                if (reg.Position == nr)
                {
                    return reg;
                }
            }
            //no region matched the region number
            return null;
        }

        /// <summary>
        /// Gets variable region index
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private int GetVariableRegionIndex(int nr)
        {
            //validate that nr can be in the variableRegionCollection
            if (nr < 0 || nr > this.cpgDO.CpG_1_0.Regions.VariableRegionCollection.Count - 1)
            {
                // Returns -1 for nr outside 0..count-1.
                return -1;
            }
            int[] variableRegionIndexes = new int[this.cpgDO.CpG_1_0.Regions.VariableRegionCollection.Count];
            int index = 0;
            foreach (DA.CRegion region in this.cpgDO.CpG_1_0.Regions.VariableRegionCollection)
            {
                variableRegionIndexes[index] = region.Position;
                index++;
            }
            Array.Sort(variableRegionIndexes);

            // Maps an ordinal among variable regions to their region position. Example: variable
            // regions at positions 1 and 3 with nr 1 give 3.
            return variableRegionIndexes[nr];
        }

        /// <summary>
        /// Gets region index
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        private int? GetRegionIndex(int polymorphismIndex)
        {
            // Same walk as GetPolymorphismResult(int), returning the region position instead of
            // the result. Null only for an index at or past the total.
            if (polymorphismIndex >= this.GetNrPolymorphismsInDispensation())
            {
                return null;
            }

            int nrOfRegions = this.GetNrRegions();
            DA.CVariableRegion region;

            
            for (int i = 0; i < nrOfRegions; i++)
            {
                DA.CRegion r = GetRegion(i);
                if (r is DA.CVariableRegion)
                {
                    region = (DA.CVariableRegion)r;
                    if (polymorphismIndex < region.PolymorphismCollection.Count)
                    {
                        //Is contained in the region
                        foreach (DA.CPolymorphismResult pol in region.PolymorphismCollection)
                        {
                            int count = 0;
                            int position = pol.Position; //the position of the polymorphism within the region
                            foreach (DA.CPolymorphism otherPol in region.PolymorphismCollection)
                            {
                                if (otherPol.Position < position)
                                {
                                    count++;
                                }
                            }

                            
                            if (count == polymorphismIndex)
                            {
                                return i;
                            }
                        }
                    }
                    else
                    {
                        // Example: region 0 with 2 polymorphisms, constant region 1 and region 2
                        // with 3 polymorphisms. Index 3 becomes 1 after region 0, skips region 1
                        // and returns 2.
                        polymorphismIndex -= region.PolymorphismCollection.Count;
                    }

                }
            }

            //such a position does not exist
            throw new UnsupportedStateException(ExceptionMessages.NoRegionMatchedTheRegionNumber);
        }

        /// <summary>
        /// Gets Region at dispensation
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DA.CRegion GetRegionAtDispensation(int nr)
        {
            // Only dispensations inside the analyzable length belong to a region.
            if (this.AnalyzableDispensationOrderLength() <= nr)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
            }

            DA.CRegion region;
            for (int i = 0; i < this.GetNrRegions(); i++)
            {
                region = this.GetRegion(i);
                // Walks regions in position order, subtracting each region's order length.
                // Example: lengths 4, 3 and 5 with nr 6: 6 >= 4 leaves 2, and 2 < 3 returns region
                // 1.
                if (nr < region.DispensationOrder.Length)
                {
                    return region;
                }
                nr -= region.DispensationOrder.Length;
            }
            throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
        }

        /// <summary>
        /// Returns the PeakHeights that are compensated with reagens, and which the algorithm
        /// use to calculate methylation. These heights are based on the region-setup, not the
        /// total-setup (Brain verlaufs setup) that is built to get all the setup utils ex
        /// SNP number and pattern.  
        /// CpG_1_0-related information.
        /// 
        /// Invariant: nr has to be in dispOrderRange
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private string GetCompensatedTheoreticalPeakHaightsInRegion(int nr)
        {
            // nr is a region position, which must exist. The heights string is returned as stored
            // and may be null.
            DA.CRegion region = this.GetRegion(nr);
            string peaks = region.CompensatedTheoreticalHeights;
            return peaks;
        }

        /// <summary>
        /// Returns the PeakHeights that are compensated with reagens, and which the algorithm
        /// use to calculate methylation. These heights are based on the total region-setup, not the
        /// separate region-setup. 
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {

            // Sized by the concatenated region orders, which leave out any undefined tail.
            decimal[] peakHights = new decimal[this.GetDispensationOrder().Length];

            //Total number of regions
            int totalNrRegions = this.GetNrRegions();

            //Total array incrementer
            int totalarrayinc = 0;

            string tmpPeaks; 
            for (int i = 0; i < totalNrRegions; i++)
            {
                tmpPeaks = GetCompensatedTheoreticalPeakHaightsInRegion(i);
                if (!string.IsNullOrEmpty(tmpPeaks))
                {
                    // Trailing semicolons are trimmed before ArrayAsString.ToDecimals parses the
                    // string.
                    tmpPeaks = tmpPeaks.TrimEnd(new char[] { ';' });
                }
                else tmpPeaks = string.Empty;

                // If any region's parsed count differs from its dispensation order length, the
                // whole call returns an empty array, so callers get all heights or none.
                decimal[] tmparray = ArrayAsString.ToDecimals(tmpPeaks);

                //Test att length of dispOrdere /= lenth of decimal
                if (tmparray.Length != GetRegion(i).DispensationOrder.Length)
                    return new decimal[0];

                // Region values are laid end to end. Example: regions with 3- and 2-letter orders
                // fill slots 0-2 and 3-4.
                Array.Copy(tmparray, 0, peakHights, totalarrayinc, tmparray.Length);
                totalarrayinc += tmparray.Length;

            }

            return peakHights;
            
        }

        /// <summary>
        /// Sets the peak heights in region
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="nr"></param>
        /// <param name="heights"></param>
        public void SetCompensatedTheoreticalPeakHeightsInRegion(int nr, decimal[] heights)
        {
            DA.CRegion region = this.GetRegion(nr);
            // nr must be an existing region position; the heights are stored as a string through
            // ArrayAsString.
            region.CompensatedTheoreticalHeights = ArrayAsString.ToString(heights);
        }

        /// <summary>
        /// Gets the total number of regions
        /// CpG_1_0-related information.
        /// </summary>
        /// <returns></returns>
        public int GetNrRegions()
        {
            // Undefined regions are not stored, so they are not counted.
            return this.cpgDO.CpG_1_0.Regions.VariableRegionCollection.Count + this.cpgDO.CpG_1_0.Regions.ConstantRegionCollection.Count;
        }

        /// <summary>
        /// Generates and validates string to analyze, throws PyroSmartException
        /// </summary>
        /// <param name="s2a"></param>
        /// <returns></returns>
        public static PririRa.Analysis.Structures.Sequence GenerateAndValidateS2A(string s2a)
        {
            // Parses the text as a CpG sequence and checks it against both CpG constraints.
            // Validation failures come out of Validate as exceptions.
            PririRa.Analysis.Structures.Sequence seq =
                new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure.CpGSequence(s2a);
            seq.Validate(new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGAllelesConstraint(),
				new PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGSequenceConstraint());

            return seq;
        }

        /// <summary>
        /// Generates a theoretical histogram
        /// Throws a PyroSmartException if not valid
        /// </summary>
        /// <param name="seq"></param>
        /// <param name="disp"></param>
        /// <returns></returns>
        public static PririRa.Analysis.Structures.TheoreticalHistogram GenerateTH(
            PririRa.Analysis.Structures.Sequence seq,
            string disp)
        {
            // Only constructs the histogram. Checking the order against the sequence happens
            // inside the constructor.
            PririRa.Analysis.Structures.TheoreticalHistogram th =
                new PririRa.Analysis.Structures.TheoreticalHistogram(seq, disp);

            return th;
        }

        /// <summary>
        /// Gets s2a
        /// </summary>
        /// <returns></returns>
        public string GetS2A()
        {
            // Reads the pattern copy kept on Regions, which InitializeDO refreshes from the setup.
            return cpgDO.CpG_1_0.Regions.Pattern;
        }

        /// <summary>
        /// Loads xmlanalys-element into CpGAnalysis_DO.
        /// </summary>
        /// <param name="setupXML"></param>
        private static DA.CpGAnalysis XMLElementToCpG_DO(XmlElement setupXML)
        {
            //PyroSmartException: file operation failed

            XmlSerializer ser = new XmlSerializer(typeof(System.Xml.XmlElement));
            // The XmlElement is first written as XML into memory, then read back as a
            // DA.CpGAnalysis. The size is only the initial capacity, and the stream grows as
            // needed.
            MemoryStream memStr = null;
            int size = 10 * 1024;//10 KB
            memStr = new MemoryStream(size);

            // This step is outside the try, so its exceptions propagate unchanged.
            ser.Serialize(memStr, setupXML);

            XmlSerializer des;
            try
            {

                des = new XmlSerializer(typeof(DA.CpGAnalysis));

                // Rewind so the deserializer reads from the start of what was just written.
                memStr.Position = 0;


                return (DA.CpGAnalysis)des.Deserialize(memStr);
            }
            catch (Exception)
            {
                // Any failure of the deserializing step is reported as FileOperationException,
                // without the inner exception.
                throw new FileOperationException();
            }
            finally
            {
                // The stream is closed after success and after failure alike.
                if (memStr != null)
                {
                    memStr.Close();
                    memStr.Dispose();
                    memStr = null;
                }
                des = null;
                ser = null;
            }
        }

        /// <summary>
        /// To XmlElement
        /// </summary>
        /// <returns></returns>
        public XmlElement ToXMLElement()
        {
            // The element reflects every default that a getter has written into cpgDO before this
            // call.
            return  CpG_1_0_Wrapper.ToXMLElement(this.cpgDO);
        }

        /// <summary>
        /// DA.CpGAnalysis_DO to XmlElement
        /// </summary>
        /// <param name="analysis"></param>
        /// <returns></returns>
        private static XmlElement ToXMLElement(DA.CpGAnalysis cpgDO)
        {
            // Reverse round trip: serialize the data object, rewind, and read the bytes back as an
            // XmlElement.
            XmlSerializer ser = new XmlSerializer(typeof(DA.CpGAnalysis));
            MemoryStream memStr = null;
            int size = 10 * 1024;//10 KB
            memStr = new MemoryStream(size);

            ser.Serialize(memStr, cpgDO);

            XmlSerializer des = new XmlSerializer(typeof(System.Xml.XmlElement));

            memStr.Position = 0;


            XmlElement xmlele =  (XmlElement)des.Deserialize(memStr);

            if (memStr != null)
            {
                memStr.Close();
                memStr.Dispose();
                memStr = null;

            }
            ser = null;
            des = null;

            return xmlele;
        }

        /// <summary>
        /// Makes a Deep copy of analysis_DO
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        private static DA.CpGAnalysis DeepCopy(DA.CpGAnalysis original)
        {
            // Copies through XML, so only what XmlSerializer writes is copied, and the result
            // shares no objects with the original.
            return XMLElementToCpG_DO(CpG_1_0_Wrapper.ToXMLElement(original));
        }

        /// <summary>
        /// Regiontype for the spcified dispensation-positions.
        /// </summary>
        /// <returns></returns>
        public DispensationRegionType[] RegionTypes()
        {
            // One entry per letter of the full dispensation order.
            DispensationRegionType[] types = new DispensationRegionType[this.NrDispensations()];
            for (int i = 0; i < types.Length; i++)
            {
                // Letters past the analyzable length form the undefined tail and are marked
                // DefineRegion.
                if (i >= AnalyzableDispensationOrderLength())
                {
                    types[i] = DispensationRegionType.DefineRegion;
                }
                else
                {
                    types[i] = this.GetRegionTypeAtDispensation(i);
                }
            }
            return types;
        }

        /// <summary>
        /// Gets the region type of the specified dispensation
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DispensationRegionType GetRegionTypeAtDispensation(int nr)
        {
            // Throws PyroSmartException for a dispensation outside the analyzable length.
            DA.CRegion region = this.GetRegionAtDispensation(nr);
            if (region == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
            }
            if (region is DA.CVariableRegion)
            {
                return DispensationRegionType.VariableRegion;
            }
            else if (region != null)
            {
                return DispensationRegionType.ConstantRegion;
            }

            throw new UnsupportedStateException(ExceptionMessages.TheRegionShouldBeVariableOrConstant);
        }

        /// <summary>
        /// Returns the length of the shortest possible dispensation order. If the sequence is Reverse and/or a Multistep dispensation
        /// this length will decrease.
        /// </summary>
        /// <returns>length, length = that no going up on that value will be just analyzable dispensations</returns>
        public int AnalyzableDispensationOrderLength()
        {
            return this.cpgDO.CpG_1_0.Regions.AnalyzableDispensationOrderLength;
        }

        /// <summary>
        /// Gets the region-position for all dispensations.
        /// CpG_1_0-related information.
        /// </summary>
        /// <returns></returns>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            // Holds the position of the owning region for each letter, or -1 for the undefined
            // tail. Example: regions 0 and 1 of lengths 2 and 3 plus a 1-letter tail give 0, 0, 1,
            // 1, 1, -1.
            int[] regionPositions = new int[this.NrDispensations()];
            for (int i = 0; i < regionPositions.Length; i++)
            {
                if (i >= this.AnalyzableDispensationOrderLength())
                {
                    regionPositions[i] = -1;
                }
                else
                {
                    DA.CRegion tmpRegion = this.GetRegionAtDispensation(i);
                    if (tmpRegion == null)
                    {
                        throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
                    }
                    regionPositions[i] = tmpRegion.Position;
                }

                
            }
            return regionPositions;
        }

        /// <summary>
        /// Gets the dispensation-numbers for the specified Region.
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            // Returns null for an unknown region position.
            DA.CRegion region = this.GetRegion(regionNr);
            if (region == null)
            {
                return null;
            }

            // Sized by the region's own order length and filled with the dispensation numbers that
            // map back to this region, so they come out consecutive. Example: lengths 4 and 3 give
            // region 1 the numbers 4, 5 and 6.
            int[] values = new int[region.DispensationOrder.Length];
            int tempIndex = 0;
            for (int i = 0; i < this.AnalyzableDispensationOrderLength(); i++)
            {
                DA.CRegion disRegion = this.GetRegionAtDispensation(i);

                // Equals compares the region objects returned by GetRegion and
                // GetRegionAtDispensation.
                if (region.Equals(disRegion))
                {
                    values[tempIndex] = i;
                    tempIndex++;
                }
            }
            return values;
        }

        /// <summary>
        /// Gets the region-type of the resulting variable region.
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public ResultType GetRegionResultType(int regionNr)
        {
            // Constant regions and unknown positions give ResultType.None.
            DA.CRegion region = this.GetRegion(regionNr);
            DA.CVariableRegion varRegion = region as DA.CVariableRegion;
            if (varRegion == null)
            {
                return ResultType.None;
            }
            return ToResultType(varRegion.ResultType);
        }

        /// <summary>
        /// Sets the result type for a particular variable region
        /// CpG_1_0-related information.
        /// </summary>
        /// <param name="regionNr"></param>
        /// <param name="resultType"></param>
        public void SetRegionResultType(int regionNr, ResultType resultType)
        {
            DA.CRegion region = this.GetRegion(regionNr);
            DA.CVariableRegion varRegion = region as DA.CVariableRegion;
            // Setting on a constant region or an unknown position is silently ignored.
            if (varRegion != null)
            {
                varRegion.ResultType = ToResultType(resultType);
            }
        }

        /// <summary>
        /// Gets or sets normalization peaks
        /// </summary>
        public bool[] NormalizationPeaks
        {
            get
            {
                // Stored as a string and converted through ArrayAsString on every get and set.
                return ArrayAsString.ToBooleans(cpgDO.CpG_1_0.Parameters.DispensationParameters.NormalizationPeaks);
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value);
            }
        }

        /// <summary>
        /// Gets or sets BT Control
        /// </summary>
        public bool[] BisulfitTreatmentControls
        {
            get
            {
                return ArrayAsString.ToBooleans(cpgDO.CpG_1_0.Parameters.DispensationParameters.BisulfiteControls);
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.DispensationParameters.BisulfiteControls = ArrayAsString.ToString(value);
            }
        }

        /// <summary>
        /// Gets the Bisulfite Treatment Control positions
        /// </summary>
        public bool[] GetBisulfiteControlsPositions()
        {
            // The positions are stored apart from the BisulfiteControls flags, with the same
            // string encoding.
            return ArrayAsString.ToBooleans(cpgDO.CpG_1_0.Parameters.DispensationParameters.BisulfiteControlsPositions);
        }

        /// <summary>
        /// Sets the Bisulfite Treatment Control positions
        /// </summary>
        public void SetBisulfiteControlsPositions(bool[] value)
        {
            cpgDO.CpG_1_0.Parameters.DispensationParameters.BisulfiteControlsPositions = ArrayAsString.ToString(value);
        }

        /// <summary>
        /// A decimal array kept as a string through ArrayAsString, like the boolean dispensation
        /// parameters.
        /// </summary>
        public decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                return ArrayAsString.ToDecimals(cpgDO.CpG_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction);
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value);
            }
        }

        public bool[] BlankFail
        {
            get
            {
                return ArrayAsString.ToBooleans(cpgDO.CpG_1_0.Parameters.DispensationParameters.BlankFail);
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.DispensationParameters.BlankFail = ArrayAsString.ToString(value);
            }
        }

        public bool[] BlankCheck
        {
            get
            {
                return ArrayAsString.ToBooleans(cpgDO.CpG_1_0.Parameters.DispensationParameters.BlankCheck);
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.DispensationParameters.BlankCheck = ArrayAsString.ToString(value);
            }
        }

        public bool[] QualityPeak
        {
            get
            {
                return ArrayAsString.ToBooleans(cpgDO.CpG_1_0.Parameters.DispensationParameters.QualityPeaks);
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.DispensationParameters.QualityPeaks = ArrayAsString.ToString(value);
            }
        }

        /// <summary>
        /// Gets or sets apeak reduction factor
        /// </summary>
        public decimal APeakReductionFactor
        {
            get
            {
                // An unset value takes a start value that depends on the system type from
                // SystemSettings. The getter writes it into the data object, so the first read
                // stores it.
                SystemType st = SystemSettings.Value.SystemType;
                if (!cpgDO.CpG_1_0.Parameters.__APeakReductionFactorSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.APeakReductionFactor = Analysis.GetApeakReductionFactorStartValue(st);
                }
                return cpgDO.CpG_1_0.Parameters.APeakReductionFactor;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.APeakReductionFactor = value;
            }
        }

        /// <summary>
        /// Gets or sets BisulfiteTreatmentControlCheckLevel. Must be less
        /// than or equal to BisulfiteTreatmentControlFailedLevel.
        /// </summary>
        public decimal BisulfiteTreatmentControlCheckLevel
        {
            get
            {
                SystemType st = SystemSettings.Value.SystemType;
                // An unset check level takes its system-type start value, which is written on
                // first read. The summary asks callers to keep it at or below the failed level,
                // and nothing here enforces that.
                if (!cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.__CheckLevelSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel =
                        Analysis.GetBisulfiteTreatmentControlCheckLevelStartValue(st);
                }
                return cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.CheckLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets BisulfiteTreatmentControlFailedLevel. Must be grater than
        /// or equal to BisulfiteTreatmentControlCheckLevel.
        /// </summary>
        public decimal BisulfiteTreatmentControlFailedLevel
        {
            get
            {
                SystemType st = SystemSettings.Value.SystemType;
                // An unset failed level takes its system-type start value, which is written on
                // first read.
                if (!cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.__FailLevelSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel =
                        Analysis.GetBisulfiteTreatmentControlFailedLevelStartValue(st);
                }
                return cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.BisulfiteTreatmentControlLevel.FailLevel = value;
            }
        }

        public decimal RLUCutOffCheckValue
        {
            get
            {
                // The check limit falls back first to the shared RLUCutOffValue when that is set,
                // then to the system-type start value. Whichever is used is written into RLUCutOff
                // on first read.
                if (!cpgDO.CpG_1_0.Parameters.RLUCutOff.__CheckLimitSpecified)
                {
                    SystemType st = SystemSettings.Value.SystemType;
                    if (cpgDO.CpG_1_0.Parameters.__RLUCutOffValueSpecified)
                    {
                        this.cpgDO.CpG_1_0.Parameters.RLUCutOff.CheckLimit =
                            cpgDO.CpG_1_0.Parameters.RLUCutOffValue;
                    }
                    else
                    {
                        this.cpgDO.CpG_1_0.Parameters.RLUCutOff.CheckLimit =
                            Analysis.GetRLUCutOffCheckValueStartValue(st);
                    }
                }
                return cpgDO.CpG_1_0.Parameters.RLUCutOff.CheckLimit;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.RLUCutOff.CheckLimit = value;
            }
        }

        public decimal RLUCutOffFailedValue
        {
            get
            {
                // Same fallback order as RLUCutOffCheckValue, applied to the failed limit.
                if (!cpgDO.CpG_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
                {
                    SystemType st = SystemSettings.Value.SystemType;
                    if (cpgDO.CpG_1_0.Parameters.__RLUCutOffValueSpecified)
                    {
                        this.cpgDO.CpG_1_0.Parameters.RLUCutOff.FailedLimit =
                            cpgDO.CpG_1_0.Parameters.RLUCutOffValue;
                    }
                    else
                    {
                        this.cpgDO.CpG_1_0.Parameters.RLUCutOff.FailedLimit =
                            Analysis.GetRLUCutOffFailedValueStartValue(st);
                    }
                }
                return cpgDO.CpG_1_0.Parameters.RLUCutOff.FailedLimit;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.RLUCutOff.FailedLimit = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximal number of checked mehtylation sites
        /// for an assay to pass quality
        /// </summary>
        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get
            {
                // The start value is computed from the current number of polymorphisms in
                // dispensation, so the default depends on whether regions exist at first read.
                // Once written, it no longer follows later dispensation changes.
                if (!cpgDO.CpG_1_0.Parameters.Quality.__MaximumNrCheckedOrFailedForPassedQualitySpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality =
                        Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(
                        this.GetNrPolymorphismsInDispensation());
                }
                return cpgDO.CpG_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = value;
            }
        }

        /// <summary>
        /// Gets or sets the maximal number of failed methylation sites
        /// for an assay to have check quality
        /// </summary>
        public int MaximalNrFailedForCheckedQuality
        {
            get
            {
                // Same lazy default as MaximalNrCheckedOrFailedForPassedQuality, also based on the
                // polymorphism count at first read.
                if (!cpgDO.CpG_1_0.Parameters.Quality.__MaximumNrFailedForCheckedQualitySpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality =
                        Analysis.MaximalNrFailedForCheckQualityStartValue(
                        this.GetNrPolymorphismsInDispensation());
                }
                return cpgDO.CpG_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = value;
            }
        }

        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                // The start value is written on first read, as for the other parameters.
                if (!cpgDO.CpG_1_0.Parameters.SignalToNoise.__TemplateLimitSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SignalToNoise.TemplateLimit =
                        Analysis.TemplateLimitSignalToNoiseStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SignalToNoise.TemplateLimit;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SignalToNoise.TemplateLimit = value;
            }
        }

        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                // Lazy default written on first read from the start value named here.
                if (!cpgDO.CpG_1_0.Parameters.SignalToNoise.__PolymorphismCheckLimitSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit =
                        Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = value;
            }
        }

        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get
            {
                // Lazy default written on first read from the start value named here.
                if (!cpgDO.CpG_1_0.Parameters.SignalToNoise.__PolymorphismFailedLimitSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit =
                        Analysis.PolymorphismCheckedSignalToNoiseStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = value;
            }
        }

        /// <summary>
        /// Sets the anaylze status for a polymorphism
        /// throws PyroSmartException if polymorphismNr is out of bounds
        /// </summary>
        /// <param name="polymorphism"></param>
        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            // Setup index, so this works before regions exist.
            if (polymorphismNr >= this.GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            pol.Analyze = analyze;
        }

        /// <summary>
        /// Gets the indexes for methylation sites that are to be analyzed.
        /// </summary>
        /// <returns></returns>
        public int[] GetAnalyzePolymorphisms()
        {
            List<int> indexes = new List<int>();
            // Setup indexes whose Analyze flag is true, in ascending order. Reading also stores
            // true for every unset flag.
            for (int count = this.GetTotalNrPolymorphisms(), i = 0; i < count; i++)
            {
                if (this.GetAnalyzePolymorphism(i))
                {
                    indexes.Add(i);
                }
            }
            return indexes.ToArray();
        }

        /// <summary>
        /// Gets the analyze status for a polymorphism
        /// throws PyroSmartException if polymorphismNr is out of bounds
        /// </summary>
        /// <param name="polymorphism"></param>
        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            if (polymorphismNr >= this.GetTotalNrPolymorphisms())
            {

                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }

            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            if (!pol.__AnalyzeSpecified)
            {
                // An unset flag is stored as true on first read.
                pol.Analyze = true;
            }

            return pol.Analyze;
        }

        /// <summary>
        /// Get Limit of polymorphism
        /// Returns null if the polymorphism is not a
        /// cpg methylation.
        /// </summary>
        /// <param name="polymorphismNr"></param>
        public decimal? GetPolymorphismLowMethylationLimit(int polymorphismNr)
        {
            // Limits are stored on the setup in percent (0 to 100) on the C-side allele, and the
            // T-side allele holds 100 minus that value. Non-CpG polymorphisms give null.
            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpG(pol))
            {
                return null;
            }
            if ((pol.AlleleCollection[0].Pattern == "C" && pol.AlleleCollection[1].Pattern == "T") ||
                (pol.AlleleCollection[0].Pattern == "C(T)" && pol.AlleleCollection[1].Pattern == "T(C)"))
            {
                // For an unset limit, the setter writes the start value on both alleles, then the
                // C-side value is returned.
                if (!pol.AlleleCollection[0].__MinNormalValueSpecified)
                {
                    SetPolymorphismLowMethylationLimit(polymorphismNr, Analysis.LowNormalMethylationStartValue);
                }
                return pol.AlleleCollection[0].MinNormalValue;
            }
            else if ((pol.AlleleCollection[0].Pattern == "T" && pol.AlleleCollection[1].Pattern == "C") ||
                (pol.AlleleCollection[0].Pattern == "T(C)" && pol.AlleleCollection[1].Pattern == "C(T)"))
            {
                // T-first sites keep the C-side limit at allele index 1.
                if (!pol.AlleleCollection[1].__MinNormalValueSpecified)
                {
                    SetPolymorphismLowMethylationLimit(polymorphismNr, Analysis.LowNormalMethylationStartValue);
                }
                return pol.AlleleCollection[1].MinNormalValue;
            }
            return null;
        }

        /// <summary>
        /// Get limit of polymorphism
        /// Returns null if the polymorphism is not a
        /// cpg methylation.
        /// </summary>
        /// <param name="polymorphismNr"></param>
        public decimal? GetPolymorphismHighMethylationLimit(int polymorphismNr)
        {
            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpG(pol))
            {
                return null;
            }
            if ((pol.AlleleCollection[0].Pattern == "C" && pol.AlleleCollection[1].Pattern == "T") ||
                (pol.AlleleCollection[0].Pattern == "C(T)" && pol.AlleleCollection[1].Pattern == "T(C)"))
            {
                // Same lazy default as the low limit, using the high start value.
                if (!pol.AlleleCollection[0].__MaxNormalValueSpecified)
                {
                    SetPolymorphismHighMethylationLimit(polymorphismNr, Analysis.HighNormalMethylationStartValue);
                }
                return pol.AlleleCollection[0].MaxNormalValue;
            }
            else if ((pol.AlleleCollection[0].Pattern == "T" && pol.AlleleCollection[1].Pattern == "C") ||
                (pol.AlleleCollection[0].Pattern == "T(C)" && pol.AlleleCollection[1].Pattern == "C(T)"))
            {
                if (!pol.AlleleCollection[1].__MaxNormalValueSpecified)
                {
                    SetPolymorphismHighMethylationLimit(polymorphismNr, Analysis.HighNormalMethylationStartValue);
                }
                return pol.AlleleCollection[1].MaxNormalValue;

            }
            return null;
        }

        /// <summary>
        /// Sets limit of polymorphism
        /// </summary>
        /// <param name="polymorphismNr"></param>
        public void SetPolymorphismLowMethylationLimit(int polymorphismNr, decimal limit)
        {
            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpG(pol))
            {
                // Non-CpG polymorphisms are silently left unchanged.
                return;
            }
            if ((pol.AlleleCollection[0].Pattern == "C" && pol.AlleleCollection[1].Pattern == "T") ||
                (pol.AlleleCollection[0].Pattern == "C(T)" && pol.AlleleCollection[1].Pattern == "T(C)"))
            {
                pol.AlleleCollection[0].MinNormalValue = limit;
                // Example: limit 20 on a C/T site stores C Min 20 and T Min 80.
                pol.AlleleCollection[1].MinNormalValue = 100 - limit;
            }
            else if ((pol.AlleleCollection[0].Pattern == "T" && pol.AlleleCollection[1].Pattern == "C") ||
                (pol.AlleleCollection[0].Pattern == "T(C)" && pol.AlleleCollection[1].Pattern == "C(T)"))
            {
                pol.AlleleCollection[1].MinNormalValue = limit;
                // For T-first sites the indexes swap: the C-side allele at index 1 gets the limit.
                pol.AlleleCollection[0].MinNormalValue = 100 - limit;

            }
        }

        /// <summary>
        /// Sets limit of polymorphism
        /// </summary>
        /// <param name="polymorphismNr"></param>
        public void SetPolymorphismHighMethylationLimit(int polymorphismNr, decimal limit)
        {
            DA.CPolymorphismSetup pol = this.GetPolymorphismSetup(polymorphismNr);
            if (!VerifyIsCpG(pol))
            {
                // Non-CpG polymorphisms are silently left unchanged.
                return;
            }

            if ((pol.AlleleCollection[0].Pattern == "C" && pol.AlleleCollection[1].Pattern == "T") ||
                (pol.AlleleCollection[0].Pattern == "C(T)" && pol.AlleleCollection[1].Pattern == "T(C)"))
            {
                // Example: limit 80 stores C Max 80 and T Max 20. For T-first sites the indexes
                // swap.
                pol.AlleleCollection[0].MaxNormalValue = limit;
                pol.AlleleCollection[1].MaxNormalValue = 100 - limit;
            }
            else if ((pol.AlleleCollection[0].Pattern == "T" && pol.AlleleCollection[1].Pattern == "C") ||
                (pol.AlleleCollection[0].Pattern == "T(C)" && pol.AlleleCollection[1].Pattern == "C(T)"))
            {
                pol.AlleleCollection[1].MaxNormalValue = limit;
                pol.AlleleCollection[0].MaxNormalValue = 100 - limit;

            }
        }

        /// <summary>
        /// Returns a flag containing whether the reuslt is low, normal, high or no value (0);
        /// The result is low if the value is less than the value returned by
        /// <see cref="GetPolymorphismLowMethylationLimit"/>/100, high if it is greater
        /// than the value returned by <see cref="GetPolymorphismHighMethylationLimit"/>/100 and normal
        /// otherwise. No labeling is done if any of the values is <c>null</c>.
        /// </summary>
        /// <param name="polymorphismNr"></param>
        /// <returns></returns>
        public MetyhlationLevelFlag GetMethylationLevel(int polymorphismNr)
        {
            // Methylation is a fraction (0 to 1) while the limits are percentages, so the limits
            // are divided by 100 before comparing. Reading the limits also stores their start
            // values if they are unset.
            decimal? polymorphismMethylation = this.GetPolymorphismMethylation(polymorphismNr);
            decimal? polymorphismLowMethylationLimit = this.GetPolymorphismLowMethylationLimit(polymorphismNr);
            decimal? polymorphismHighMethylationLimit = this.GetPolymorphismHighMethylationLimit(polymorphismNr);
            Quality qual = this.GetPolymorphismQuality(polymorphismNr);

            // Only Pass, Check and Failed sites get a level.
            if (qual != Quality.Pass && qual != Quality.Check && qual != Quality.Failed)
            {
                return MetyhlationLevelFlag.None;
            }

            if (polymorphismMethylation != null && polymorphismLowMethylationLimit != null && polymorphismHighMethylationLimit != null)
            {
                // Limits outside 0..100 give None instead of a comparison.
                if (polymorphismLowMethylationLimit < 0 || polymorphismLowMethylationLimit > 100 ||
                    polymorphismHighMethylationLimit < 0 || polymorphismHighMethylationLimit > 100)
                {
                    return MetyhlationLevelFlag.None;
                }
                polymorphismLowMethylationLimit = polymorphismLowMethylationLimit / 100;
                polymorphismHighMethylationLimit = polymorphismHighMethylationLimit / 100;
                // Example: methylation 0.35 with limits 20 and 80 is compared against 0.2 and 0.8
                // and is Normal; 0.85 is High and 0.1 is Low. A value equal to a limit is Normal.
                if (polymorphismMethylation > polymorphismHighMethylationLimit)
                {
                    return MetyhlationLevelFlag.High;
                }
                if (polymorphismMethylation < polymorphismLowMethylationLimit)
                {
                    return MetyhlationLevelFlag.Low;
                }
                return MetyhlationLevelFlag.Normal;
            }
            return MetyhlationLevelFlag.None;
        }

        /// <summary>
        /// Gets methylation levels flags for all methylation sites.
        /// Use flags in the <seealso cref="MetyhlationLevelFlag"/> as bit-flags.
        /// </summary>
        /// <returns></returns>
        public MetyhlationLevelFlag[] GetMethylationLevels()
        {
            // One flag per polymorphism in dispensation, not per methylation site. SNP sites get
            // None because their methylation and limits are null.
            int dispMethylationSites = this.GetNrPolymorphismsInDispensation();
            MetyhlationLevelFlag[] flags = new MetyhlationLevelFlag[dispMethylationSites];
            for (int i = 0; i < dispMethylationSites; i++)
            {
                flags[i] = this.GetMethylationLevel(i);
            }
            return flags;
        }

        /// <summary>
        /// Gets the collective methylation level of all methylation sites. This is equal to
        /// <code>
        /// MethylationLevel allLevels = (MethylationLevel)0;
        /// foreach (MethylationLevel level in GetMethylationLevels())
        /// {
        ///     allLevels = (MethylationLevel)((short)allLevels | (short)level);
        /// }
        /// </code>
        /// </summary>
        /// <returns></returns>
        public MetyhlationLevelFlag GetMethylationLevel()
        {
            MetyhlationLevelFlag[] levels = GetMethylationLevels();
            MetyhlationLevelFlag result = MetyhlationLevelFlag.None;
            for (int i = 0; i < levels.Length; i++)
            {
                // Flags are OR-ed as short bit values, so the result can hold Low and High
                // together.
                result = (MetyhlationLevelFlag)((short)result | (short)levels[i]);
            }
            return result;
        }




        /// <summary>
        /// Gets or sets the Ignore Warnings.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            get
            {
                // Each warning switch follows the same pattern: an unset value takes its start
                // value, which is written on first read.
                if (!cpgDO.CpG_1_0.Parameters.SupressWarnings.__IgnoreHighPreSequencingSignalSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal =
                        Analysis.IgnoreHighPreSequencingSignalStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = value;
            }
        }

        /// <summary>
        /// Gets or sets the Save Ignored Warnings flag. If this is set to <c>false</c>,
        /// ignored warnings will be removed when saving.
        /// </summary>
        public bool SaveIgnoredWarnings
        {
            get
            {
                if (!cpgDO.CpG_1_0.Parameters.SupressWarnings.__SaveIgnoredWarningsSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings =
                        Analysis.SaveIgnoredWarningsStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = value;
            }
        }

        /// <summary>
        /// Gets or sets the Ignore Low SignalToNoiseRatio. If true no warning
        /// will be created if the signal to noise value(s) are lower than the limit(s).
        /// </summary>
        public bool IgnoreLowSignalToNoiseRatio
        {
            get
            {
                if (!cpgDO.CpG_1_0.Parameters.SupressWarnings.__IgnoreLowSignalToNoiseRatioSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio =
                        Analysis.IgnoreLowSignalToNoiseRatioStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = value;
            }
        }

        /// <summary>
        /// Gets or sets the Ignore Initial Baseline Drift. If true no warning
        /// will be created if the <see cref="CpGBaseLineDriftTest"/> test fails.
        /// </summary>
        public bool IgnoreInitialBaselineDrift
        {
            get
            {
                if (!cpgDO.CpG_1_0.Parameters.SupressWarnings.__IgnoreInitialBaselineDriftSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift =
                        Analysis.IgnoreInitialBaselineDriftStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = value;
            }
        }

        /// <summary>
        /// Gets or sets the Ignore Possible Dispensation Errors. I true no warning
        /// will be created if the <see cref="CpGDispensationTest"/> test fails.
        /// </summary>
        public bool IgnorePossibleDispensationErrors
        {
            get
            {
                if (!cpgDO.CpG_1_0.Parameters.SupressWarnings.__IgnorePossibleDispensationErrorsSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors =
                        Analysis.IgnorePossibleDispensationErrorsStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = value;
            }
        }

        /// <summary>
        /// Gets or sets the Ignore Wide Peaks. If true no warning
        /// will be created if any peak wider than the peak widht limit.
        /// </summary>
        public bool IgnoreWidePeaks
        {
            get
            {
                if (!cpgDO.CpG_1_0.Parameters.SupressWarnings.__IgnoreWidePeaksSpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreWidePeaks =
                        Analysis.IgnoreWidePeaksStartValue;
                }
                return cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreWidePeaks;
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = value;
            }
        }

        /// <summary>
        /// Gets or sets stringency level
        /// </summary>
        public StringencyLevel StringencyLevel
        {
            get
            {
                if (!cpgDO.CpG_1_0.Parameters.StringencyLevel.__LevelSpecified)
                {
                    // An unset level takes the start value, which is written on first read.
                    this.cpgDO.CpG_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(Analysis.StringencyLevelStartValue);
                }
                return ToStringencyLevel(cpgDO.CpG_1_0.Parameters.StringencyLevel.Level);
            }
            set
            {
                cpgDO.CpG_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(value);
            }
        }

        #region ISitePatternDistance_SitePatternDistanceStringency Members

        /// <summary>
        /// Gets or sets SitePatternDistance_SitePatternDistanceStringencyValue
        /// </summary>
        public StringencyValue SitePatternDistanceStringencyValue
        {
            get
            {
                // An unset stringency value first takes its own start value.
                if (!cpgDO.CpG_1_0.Parameters.StringencyLevel.__CpGPatternStringencySpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency = 
                        ToStringencyValue(Analysis.SitePatternStringencyStartValue);
                }
                // When a level other than User is set, the value is recomputed from that level on
                // every read, overriding any stored value. A stored value survives only under User
                // or with no level set.
                if (cpgDO.CpG_1_0.Parameters.StringencyLevel.__LevelSpecified &&
                    this.cpgDO.CpG_1_0.Parameters.StringencyLevel.Level != DA.STStringencyLevel.User)
                {
                    this.cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency =
                        ToStringencyValue(this.cpgDO.CpG_1_0.Parameters.StringencyLevel.Level);
                }
                return ToStringencyValue(cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency);
            }
            set
            {
                // Setting a value that differs from what the current level implies switches the
                // level to User so the value is kept. Example: with level Strict, setting Loose
                // makes the level User and stores Loose, while setting Strict leaves the level
                // Strict.
                if (this.StringencyLevel != StringencyLevel.User &&
                    AnalysisUtils.ToStringencyValue(this.StringencyLevel) != value)
                {
                    this.StringencyLevel = StringencyLevel.User;
                }
                cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGPatternStringency = ToStringencyValue(value);
            }
        }

        #endregion

        #region ISiteSumDistance_SiteSumDistanceStringency Members

        /// <summary>
        /// Gets or sets SiteSumDistance_SiteSumDistanceStringencyValue
        /// </summary>
        public StringencyValue SiteSumDistanceStringencyValue
        {
            get
            {
                if (!cpgDO.CpG_1_0.Parameters.StringencyLevel.__CpGSumStringencySpecified)
                {
                    this.cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency =
                        ToStringencyValue(Analysis.SiteSumStringencyStartValue);
                }
                if (cpgDO.CpG_1_0.Parameters.StringencyLevel.__LevelSpecified &&
                    this.cpgDO.CpG_1_0.Parameters.StringencyLevel.Level != DA.STStringencyLevel.User)
                {
                    this.cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency =
                        ToStringencyValue(this.cpgDO.CpG_1_0.Parameters.StringencyLevel.Level);
                }
                return ToStringencyValue(cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency);
            }
            set
            {
                // Same rule as SitePatternDistanceStringencyValue: a value that differs from the
                // level's own value switches the level to User.
                if (this.StringencyLevel != StringencyLevel.User &&
                    AnalysisUtils.ToStringencyValue(this.StringencyLevel) != value)
                {
                    this.StringencyLevel = StringencyLevel.User;
                }
                cpgDO.CpG_1_0.Parameters.StringencyLevel.CpGSumStringency = ToStringencyValue(value);
            }
        }

        #endregion

        /// <summary>
        /// Direct enum mappings. Values outside the four levels throw UnsupportedStateException.
        /// </summary>
        public static StringencyLevel ToStringencyLevel(DA.STStringencyLevel level)
        {
            switch (level)
            {
                case DA.STStringencyLevel.Loose:
                    return StringencyLevel.Loose;
                case DA.STStringencyLevel.Average:
                    return StringencyLevel.Average;
                case DA.STStringencyLevel.Strict:
                    return StringencyLevel.Strict;
                case DA.STStringencyLevel.User:
                    return StringencyLevel.User;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static DA.STStringencyLevel ToStringencyLevel(StringencyLevel level)
        {
            switch (level)
            {
                case StringencyLevel.Loose:
                    return DA.STStringencyLevel.Loose;
                case StringencyLevel.Average:
                    return DA.STStringencyLevel.Average;
                case StringencyLevel.Strict:
                    return DA.STStringencyLevel.Strict;
                case StringencyLevel.User:
                    return DA.STStringencyLevel.User;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        /// <summary>
        /// User has no StringencyValue counterpart, so only Loose, Average and Strict map.
        /// </summary>
        public static StringencyValue ToStringencyValue(DA.STStringencyValue value)
        {
            switch (value)
            {
                case DA.STStringencyValue.Loose:
                    return StringencyValue.Loose;
                case DA.STStringencyValue.Average:
                    return StringencyValue.Average;
                case DA.STStringencyValue.Strict:
                    return StringencyValue.Strict;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static DA.STStringencyValue ToStringencyValue(StringencyValue value)
        {
            switch (value)
            {
                case StringencyValue.Loose:
                    return DA.STStringencyValue.Loose;
                case StringencyValue.Average:
                    return DA.STStringencyValue.Average;
                case StringencyValue.Strict:
                    return DA.STStringencyValue.Strict;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        /// <summary>
        /// User has no stringency value and throws here. The getters above call this only for
        /// levels other than User.
        /// </summary>
        public static DA.STStringencyValue ToStringencyValue(DA.STStringencyLevel level)
        {
            switch (level)
            {
                case DA.STStringencyLevel.Loose:
                    return DA.STStringencyValue.Loose;
                case DA.STStringencyLevel.Average:
                    return DA.STStringencyValue.Average;
                case DA.STStringencyLevel.Strict:
                    return DA.STStringencyValue.Strict;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        /// <summary>
        /// Clears the warnings of every variable region and the overall warnings. Constant regions
        /// hold none.
        /// </summary>
        public void ClearWarnings()
        {
            for (int nrRegs = GetNrRegions(), k = 0; k < nrRegs; k++)
            {
                if (GetRegion(k) is DA.CVariableRegion)
                {
                    DA.CWarningCollection wa = ((DA.CVariableRegion)GetRegion(k)).Warnings.WarningCollection;
                    wa.Clear();
                }
            }
            cpgDO.CpG_1_0.Regions.Warnings.WarningCollection.Clear();
        }


        /// <summary>
        /// Region warnings exist only on variable regions, so a constant region or an unknown
        /// position throws.
        /// </summary>
        public void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            DA.CWarning warning = new DA.CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);

            DA.CRegion reg = this.GetRegion(regionNr);
            if (reg is DA.CVariableRegion)
            {
                ((DA.CVariableRegion)reg).Warnings.WarningCollection.Add(warning);
            }
            else
            {
                throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
            }
        }

        /// <summary>
        /// Overall warnings sit on Regions, so ClearRegions drops them.
        /// </summary>
        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            DA.CWarning warning = new DA.CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);

            this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection.Add(warning);
        }

        public int NrWarnings(int regionIndex)
        {
            DA.CRegion reg = this.GetRegion(regionIndex);
            if (reg is DA.CVariableRegion)
            {
                return ((DA.CVariableRegion)reg).Warnings.WarningCollection.Count;
            }
            return 0;

        }

        /// <summary>
        /// Total of all region warnings plus the overall ones. GetAllWarnings uses it as its array
        /// size.
        /// </summary>
        public int NrWarnings()
        {
            int regs = this.GetNrRegions();
            int sum = 0;
            for (int i = 0; i < regs; i++)
            {
                sum += this.NrWarnings(i);
            }
            return sum + this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection.Count;
        }

        /// <summary>
        /// Counts warnings whose severity is at or above the threshold in enum order, skipping
        /// those of type Ignored.
        /// </summary>
        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            int regs = this.GetNrRegions();
            int sum = 0;
            for (int i = 0; i < regs; i++)
            {
                sum += this.NrWarnings(i, warningSeverity);
            }
            // Same filter for the overall warnings.
            sum += this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection.Cast<DA.CWarning>()
                .Count(warning =>
                    warning.Severity >= ConvertToSTWarningSeverity(warningSeverity)
                    &&
                    warning.Type != DA.STWarningType.Ignored);
            return sum;
        }

        private int NrWarnings(int regionIndex, WarningSeverity warningSeverity)
        {
            DA.CRegion reg = this.GetRegion(regionIndex);
            if (reg is DA.CVariableRegion)
            {
                return ((DA.CVariableRegion) reg).Warnings.WarningCollection.Cast<DA.CWarning>().Count(warning => warning.Severity >= ConvertToSTWarningSeverity(warningSeverity) && warning.Type != DA.STWarningType.Ignored);
            }
            return 0;
        }

        /// <summary>
        /// Unknown severities map to NoWarning.
        /// </summary>
        private DA.STWarningSeverity ConvertToSTWarningSeverity(WarningSeverity warningSeverity)
        {
            switch (warningSeverity)
            {
                case WarningSeverity.NoWarning:
                    return DA.STWarningSeverity.NoWarning;
                case WarningSeverity.Event:
                    return DA.STWarningSeverity.Event;
                case WarningSeverity.Warning:
                    return DA.STWarningSeverity.Warning;
                case WarningSeverity.Alert:
                    return DA.STWarningSeverity.Alert;
                default:
                    return DA.STWarningSeverity.NoWarning;
            }
        }

        /// <summary>
        /// Combines the warnings in a variable region and the warnings for the result
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarnings()
        {
            // Region warnings come first in region-position order, then the overall ones. The
            // array is sized by NrWarnings, so both walks fill it exactly.
            IRegionWarning[] warnings = new IRegionWarning[NrWarnings()];

            int reg = GetNrRegions();
            int j = 0;
            for (int i = 0; i < reg; i++)
            {
                IRegionWarning[] wa = GetWarnings(i);
                Array.Copy(wa, 0, warnings, j, wa.Length);
                j += wa.Length;
            }

            IRegionWarning[] resultWarnings = GetWarnings();
            Array.Copy(resultWarnings, 0, warnings, j, resultWarnings.Length);
            j += resultWarnings.Length;

            return warnings;
        }

        /// <summary>
        /// Combines the warnings in a variable region and the warnings for the result.
        /// Removes warnings with equal messages.
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            // Distinct by message text with the lowest severity threshold.
            return GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity.NoWarning);
        }

        public IRegionWarning[] GetAllWarningIdsDistinctly()
        {
            return GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity.NoWarning);
        }


        

        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            IRegionWarning[] warnings = this.GetAllWarnings();

            // Distinct keeps the first warning of each message in region-then-overall order, and
            // the severity filter then applies to the kept ones.
            IEnumerable<IRegionWarning> ret = warnings.Distinct(new WarningEqualityComparer());

            ret = ret.Where(warning => warning.Severity >= warningSeverity);
            return ret.ToArray();
        }

        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            IRegionWarning[] warnings = this.GetAllWarnings();

            // Same as above, keyed on MessageId.
            IEnumerable<IRegionWarning> ret = warnings.Distinct(new WarningIdEqualityComparer());

            ret = ret.Where(warning => warning.Severity >= warningSeverity);

            return ret.ToArray();
        }
       

        /// <summary>
        /// Returns warnings for the overall result. If no errors or warnings is found in result
        /// the IRegionWarning will contain length 0.
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings()
        {
            int length = this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection.Count;
            IRegionWarning[] warnings = new IRegionWarning[length];
            for (int i = 0; i < length; ++i)
            {
                // Overall warnings carry no region index.
                IRegionWarning warning = new Warning(
                    this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection[i].Message,
                    this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection[i].MessageId, 
                    this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection[i].Type,
                    this.cpgDO.CpG_1_0.Regions.Warnings.WarningCollection[i].Severity);
                warnings[i] = warning;
            }
            return warnings;
        }

        /// <summary>
        /// Returns warnings for the specified region and the warning-type.
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <param name="warningType"></param>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings(int regionIndex, DA.STWarningType warningType)
        {
            // Non-variable regions give an empty array.
            DA.CRegion reg = this.GetRegion(regionIndex);
            if (!(reg is DA.CVariableRegion))
            {
                return new IRegionWarning[0];
            }

            int length = this.NrWarnings(regionIndex);
            List<IRegionWarning> warnings = new List<IRegionWarning>();
            for (int i = 0; i < length; ++i)
            {
                DA.CWarning warning =
                    ((DA.CVariableRegion)reg).Warnings.WarningCollection[i];
                // Only the requested type is kept, and the warnings stay in collection order.
                if (warning.Type == warningType)
                {
                    warnings.Add(
                        new Warning(
                            warning.Message,
                            warning.MessageId,
							warning.Type,
							warning.Severity)
                        );
                }
            }
            return warnings.ToArray();
        }

        /// <summary>
        /// Returns warnings for the specified region.
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            DA.CRegion reg = this.GetRegion(regionIndex);
            if (!(reg is DA.CVariableRegion))
            {
                return new IRegionWarning[0];
            }

            int length = this.NrWarnings(regionIndex);
            IRegionWarning[] warnings = new IRegionWarning[length];
            for (int i = 0; i < length; ++i)
            {
                // Region warnings carry the region position as RegionIndex.
                IRegionWarning warning = new Warning(
					regionIndex,
                    ((DA.CVariableRegion)reg).Warnings.WarningCollection[i].Message,
					((DA.CVariableRegion)reg).Warnings.WarningCollection[i].MessageId,
					((DA.CVariableRegion)reg).Warnings.WarningCollection[i].Type,
					((DA.CVariableRegion)reg).Warnings.WarningCollection[i].Severity);
                warnings[i] = warning;
            }
            return warnings;
        }



        /// <summary>
        /// Returns warnings for the region that holds the specified polymorphism.
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            // Maps the polymorphism to the position of its variable region. An index at or past
            // the total gives an empty array.
            int? regionIndex = GetRegionIndex(polymorphismIndex);
            if (!regionIndex.HasValue)
            {
                return new IRegionWarning[0];
            }
            int regIdx = regionIndex.Value;
            return GetWarnings(regIdx);
        }

        /// <summary>
        /// Returns warnings for the specified polymorphism.
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex, DA.STWarningType warningType)
        {
            int? regionIndex = GetRegionIndex(polymorphismIndex);
            if (!regionIndex.HasValue)
            {
                return new IRegionWarning[0];
            }
            int regIdx = regionIndex.Value;
            return GetWarnings(regIdx, warningType);
        }

        #region BL private conversion functions

        /// <summary>
        /// Maps stored severities. Unknown values throw UnsupportedStateException.
        /// </summary>
        public static WarningSeverity ToWarningSeverity(DA.STWarningSeverity severity)
        {
            switch (severity)
            {
                case DA.STWarningSeverity.Event:
                    return WarningSeverity.Event;
                case DA.STWarningSeverity.NoWarning:
                    return WarningSeverity.NoWarning;
                case DA.STWarningSeverity.Warning:
                    return WarningSeverity.Warning;
                case DA.STWarningSeverity.Alert:
                    return WarningSeverity.Alert;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        /// <summary>
        /// Maps stored warning types. Unknown values throw UnsupportedStateException.
        /// </summary>
        public static WarningType ToWarningType(DA.STWarningType type)
        {
            switch (type)
            {
                case DA.STWarningType.None:
                    return WarningType.None;
                case DA.STWarningType.AdviceAnalyseResult:
                    return WarningType.AdviceAnalyseResult;
                case DA.STWarningType.InformationAnalysis:
                    return WarningType.InformationAnalysis;
                case DA.STWarningType.ManualEventMarking:
                    return WarningType.ManualEventMarking;
                case DA.STWarningType.CalibrationStartup:
                    return WarningType.ManualEventMarking;
                case DA.STWarningType.Usage:
                    return WarningType.Usage;
                case DA.STWarningType.Ignored:
                    return WarningType.Ignored;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }

        public static ResultType ToResultType(DA.STResultType type)
        {
            switch (type)
            {
                case DA.STResultType.Analyzed:
                    return ResultType.Analyzed;
                case DA.STResultType.Skipped:
                    return ResultType.Skipped;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
            }
        }


        /// <summary>
        /// Maps severities to the stored enum. Unknown values throw UnsupportedStateException.
        /// </summary>
        public static DA.STWarningSeverity ToWarningSeverity(WarningSeverity severity)
        {
            switch (severity)
            {
                case WarningSeverity.Event:
                    return DA.STWarningSeverity.Event;
                case WarningSeverity.NoWarning:
                    return DA.STWarningSeverity.NoWarning;
                case WarningSeverity.Alert:
                    return DA.STWarningSeverity.Alert;
                case WarningSeverity.Warning:
                    return DA.STWarningSeverity.Warning;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        public static DA.STWarningType ToWarningType(WarningType type)
        {
            switch (type)
            {
                case WarningType.None:
                    return DA.STWarningType.None;
                case WarningType.AdviceAnalyseResult:
                    return DA.STWarningType.AdviceAnalyseResult;
                case WarningType.InformationAnalysis:
                    return DA.STWarningType.InformationAnalysis;
                case WarningType.ManualEventMarking:
                    return DA.STWarningType.ManualEventMarking;
                case WarningType.CalibrationStartup:
                    return DA.STWarningType.CalibrationStartup;
                case WarningType.Usage:
                    return DA.STWarningType.Usage;
                case WarningType.Ignored:
                    return DA.STWarningType.Ignored;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }

        public static DA.STResultType ToResultType(ResultType type)
        {
            switch (type)
            {
                case ResultType.Analyzed:
                    return DA.STResultType.Analyzed;
                case ResultType.Skipped:
                    return DA.STResultType.Skipped;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
            }
        }
        #endregion


        /// <summary>
        /// Wrapper class that implements <see cref="IRegionWarning"/>.
        /// </summary>
        private class Warning : IRegionWarning
        {
            /// <summary>
            /// Null for overall warnings, the region position for region warnings.
            /// </summary>
            private int? regionIndex;
            private int messageId;
            private string message;
            private WarningSeverity severity;
            private WarningType type;

            /// <summary>
            /// A snapshot of one warning: later changes to the data object don't reach it.
            /// </summary>
            public Warning(string message, int messageId, WarningType type, WarningSeverity severity)
            {
                regionIndex = null;
                this.message = string.Empty;
                this.message = message;
                this.messageId = messageId;
                this.type = type;
                this.severity = severity;
            }

            /// <summary>
            /// Converts stored enums through the static mappings of the outer class.
            /// </summary>
            public Warning(string message, int messageId, DA.STWarningType type, DA.STWarningSeverity severity)
            {
                regionIndex = null;
                this.message = string.Empty;
                this.message = message;
                this.messageId = messageId;
                this.type = ToWarningType(type);
                this.severity = ToWarningSeverity(severity);
            }

            /// <summary>
            /// Chains to the plain constructor, then adds the region position.
            /// </summary>
            public Warning(int regionIndex, string message, int messageId, WarningType type, WarningSeverity severity)
                : this(message, messageId, type, severity)
            {
                this.regionIndex = regionIndex;
            }

            public Warning(int regionIndex, string message, int messageId, DA.STWarningType type, DA.STWarningSeverity severity)
                : this(message, messageId, type, severity)
            {
                this.regionIndex = regionIndex;
            }

            #region IRegionWarning Members

            public int? RegionIndex
            {
                get
                {
                    return regionIndex;
                }
            }

            public int MessageId
            {
                get
                {
                    return messageId;
                }
            }

            public string Message
            {
                get
                {
                    return message;
                }
            }

            public WarningSeverity Severity
            {
                get
                {
                    return severity;
                }
            }

            public WarningType Type
            {
                get
                {
                    return type;
                }
            }
            #endregion
        }

        private class WarningEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            
            #region IEqualityComparer<IRegionWarning> Members

            /// <summary>
            /// Warnings are equal when their message texts are ordinally equal. Severity, type and
            /// region are ignored.
            /// </summary>
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {
                if (x.Message.Equals(y.Message))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// The hash uses the message alone, matching Equals.
            /// </summary>
            public int GetHashCode(IRegionWarning obj)
            {
                return obj.Message.GetHashCode();
            }

            #endregion
        }

        /// <summary>
        /// Comparer of warnings to each other based on id.
        /// </summary>
        private class WarningIdEqualityComparer : IEqualityComparer<IRegionWarning>
        {

            #region IEqualityComparer<IRegionWarning> Members

            /// <summary>
            /// Test whether two warnings are equal
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {
                // Equal when the MessageIds match, whatever the message text.
                if (x.MessageId.Equals(y.MessageId))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Gets hashcode for a warning
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public int GetHashCode(IRegionWarning obj)
            {
                return obj.MessageId.GetHashCode();
            }

            #endregion
        }

        #endregion

        #region IEditedResult Members

        /// <summary>
        /// Checks if the analysis has been edited
        /// </summary>
        /// <returns></returns>
        public bool IsEdited()
        {
            // True as soon as any result in dispensation has an edited quality that differs from
            // its original.
            for (int k = this.GetNrPolymorphismsInDispensation(), i = 0; i < k; i++)
            {
                if (IsEdited(i))
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// Checks if the analysis has been edited
        /// </summary>
        /// <returns></returns>
        public bool IsEdited(int index)
        {
            DA.CPolymorphismResult res = GetPolymorphismResult(index);
            // An edit that sets the same quality as the original doesn't count as edited.
            if (res != null &&
               res.__EditedQualitySpecified &&
               res.EditedQuality != res.Quality)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Gets teh original quality if the result has been edited.
        /// </summary>
        /// <returns></returns>
        public Quality GetOriginalQuality(int index)
        {
            DA.CPolymorphismResult res = GetPolymorphismResult(index);
            if (res != null)
            {
                // Always the computed quality, ignoring any edit.
                return ToQuality(res.Quality);
            }
            return Quality.None;

        }

        /// <summary>
        /// Edits region quality
        /// </summary>
        /// <param name="regionNr"></param>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            // regionIndex counts variable regions only, with 0 as the first variable region, and
            // GetVariableRegionIndex turns it into a region position. An out-of-range value gives
            // -1, no region matches, and nothing is edited.
            int[] polyIds = this.GetIndexesForPolymorphismsInRegion(this.GetVariableRegionIndex(regionIndex));
            DA.CPolymorphismResult res;
            foreach (int index in polyIds)
            {
                res = GetPolymorphismResult(index);
                if (res != null)
                {
                    // Each result in the region gets the edited quality, the current user's name
                    // and the local time.
                    res.EditedQuality = ToQuality(q);
                    
                        res.QualityEditedBy = PyroSmartUser.Instance().Name;
                    
                    res.QualityEditedDate = DateTime.Now;
                }

            }                
        }

        /// <summary>
        /// Edits polymorphism quality
        /// </summary>
        /// <param name="regionNr"></param>
        public void EditPolymorphismQuality(int polyIndex, Quality q)
        {

            // A missing result is ignored silently; otherwise the edit is stamped with the current
            // user and local time.
            DA.CPolymorphismResult res = GetPolymorphismResult(polyIndex);
            if (res != null)
            {
                res.EditedQuality = ToQuality(q);
                res.QualityEditedBy = PyroSmartUser.Instance().Name;
                res.QualityEditedDate = DateTime.Now;
            }
        }
        #endregion
    }
}
