using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
// using PyroMark; (nothing here uses it)
using PririRa.Analysis.Structures;
using PririRa.BusinessLayer.Analysis.GT.Properties;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.DataLayer.Analysis.GT_1_0;
using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.Utils;
using STStringencyLevel=PririRa.DataLayer.Analysis.GT_1_0.STStringencyLevel;
using STStringencyValue = PririRa.DataLayer.Analysis.GT_1_0.STStringencyValue;
using STWarningSeverity=PririRa.DataLayer.Analysis.GT_1_0.STWarningSeverity;
using STWarningType=PririRa.DataLayer.Analysis.GT_1_0.STWarningType;

namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
    /// <summary>
    /// Wrapper class, hides all implementation specific properties
    /// and has useful additional methods.
    /// </summary>
    internal class GT_1_0_Wrapper
    {
        private GTAnalysis GTAnalysis;

        /// <summary>
        /// GT_1_0_Wrapper constructor
        /// </summary>
        /// <param name="s2a">S2A</param>
        public GT_1_0_Wrapper(string s2a)
        {
            // Order matters: the setup must exist before default names can be set.
            var seq = GenerateAndValidateS2A(s2a);
            BuildAnalysisSetup(seq);
            // Names are built as the position prefix plus a 1-based index, e.g. the third
            // polymorphism gets the prefix followed by 3.
            GivePolymorphismsDefaultNames();
        }

        /// <summary>
        /// empty constructor
        /// </summary>
        private GT_1_0_Wrapper()
        {
        }
        /// <summary>
        /// Construct GT wrapper from an existing analysis setup.
        /// </summary>
        /// <param name="setup">setup</param>
        public GT_1_0_Wrapper(GTAnalysis setup)
        {
            GTAnalysis = setup;
        }

        /// <summary>
        /// Construct GT wrapper from xml element.
        /// </summary>
        /// <param name="xmlElement">XML element</param>
        public GT_1_0_Wrapper(XmlElement xmlElement)
        {
            GTAnalysis = XMLElementToGT_DO(xmlElement);
        }

        /// <summary>
        /// Set polymorphism result pattern to given allele nucleotide combination
        /// </summary>
        /// <param name="polymorphismIndex">index of polymorphism</param>
        /// <param name="polymorphismPattern">new nucleotide-combination</param>
        public void SetPolymorphismPattern(int polymorphismIndex, string polymorphismPattern)
        {
            var p = GetPolymorphismResult(polymorphismIndex);
            p.Pattern = polymorphismPattern;
        }

        /// <summary>
        /// Check if the given allele is set as normal or consensus allele
        /// </summary>
        /// <param name="polIdx">polymorphism index</param>
        /// <param name="alleleStr">allele string</param>
        /// <returns></returns>
        public bool ExistsAllele(int polIdx, string alleleStr)
        {
            CPolymorphismResult pol = GetPolymorphismResult(polIdx);
            if (pol == null)
            {
                return false;
            }

            // Only the first character of the result pattern is read, as an IUPAC code; an empty
            // pattern throws here.
            char[] bases = pol.Pattern.ToCharArray(0, 1);

            // The code is expanded to slashed form and the allele matched as a substring of it.
            string slashedResult = IUPACCodes.ToSlashed(bases[0]).ToString();
                
            return slashedResult.Contains(alleleStr);
        }

        /// <summary>
        /// get polymorphism name
        /// </summary>
        /// <param name="nr">number of polymorphism</param>
        /// <returns>name of polymorphism</returns>
        public string GetPolymorphismName(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            return pol.Name;
        }

        /// <summary>
        /// get polymorphism pattern
        /// exmpl: W for A/T
        /// </summary>
        /// <param name="nr">number of polymorphism</param>
        /// <returns>pattern of polymorphism</returns>
        public string GetPolymorphismPattern(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            return pol.Pattern;
        }

        /// <summary>
        /// get array with all alleles of one polymorphism
        /// </summary>
        /// <param name="nr">number of polymorphism</param>
        /// <returns>string [] with one letter alleles</returns>
        public string[] GetPolymorphismAlleles(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            string[] alleles = new string[pol.AlleleCollection.Count];
            for (int i = 0; i < pol.AlleleCollection.Count; i++)
            {
                alleles[i] = pol.AlleleCollection[i].Pattern;
            }

            return alleles;
        }

        /// <summary>
        /// get polymorphism type for one polymorphism
        /// </summary>
        /// <param name="polymorphismNr">number of the polymorphism region</param>
        /// <returns>polymorphism type</returns>
        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            switch (pol.Type)
            {
                case STPolymorphismType.SNP:
                    return PolymorphismType.SNP;
                case STPolymorphismType.InDel:
                    return PolymorphismType.InDel;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndInDels);
            }
        }

        /// <summary>
        /// get qualities of all polymorphisms which are visinle in dispensation order
        /// </summary>
        /// <returns>array with qualities</returns>
        public PririRa.Utils.Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            int[] p = GetIndexesForPolymorphismsInDispensation();
            return GetQualityiesForAllDispensatedPolymorphisms(p);
        }

        /// <summary>
        /// get quality for polymorphism
        /// </summary>
        /// <param name="index">index of polymorphism</param>
        /// <returns>custom quality</returns>
        public PririRa.Utils.Quality GetPolymorphismQuality(int index)
        {
            var pol = GetPolymorphismResult(index);
            if (pol != null)
            {
                // A manual edit wins over the computed quality once one has been set.
                if (pol.__EditedQualitySpecified)
                {
                    return ToQuality(pol.EditedQuality);
                }
                return ToQuality(pol.Quality);
            }
            return PririRa.Utils.Quality.Unknown;
        }

        /// <summary>
        /// Gets the polymorphism quality edited date.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public DateTime? GetPolymorphismQualityEditedDate(int index)
        {
            var pol = GetPolymorphismResult(index);
            if (pol != null && pol.__EditedQualitySpecified)
            {
                return pol.QualityEditedDate;
            }
            return null;
        }

        /// <summary>
        /// Gets the name of the polymorphism qualityEdited by.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public string GetPolymorphismQualityEditedBy(int index)
        {
            var pol = GetPolymorphismResult(index);
            if (pol != null && pol.__EditedQualitySpecified)
            {
                return pol.QualityEditedBy;
            }
            return null;
        }

        /// <summary>
        /// get zero based number of polymorphisms which are in the variable regions in the dispensation order
        /// </summary>
        /// <returns>number of polymorphisms</returns>
        public int GetNrPolymorphismsInDispensation()
        {
            int ret = 0;
            foreach (CVariableRegion reg in GTAnalysis.GT_1_0.Regions.VariableRegionCollection)
            {
                ret += reg.PolymorphismCollection.Count;
            }
            return ret;
        }

        /// <summary>
        /// Gets the indexes for polymorphisms in dispensation.
        /// </summary>
        /// <returns>int array with indexes</returns>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            int nrPol = GetNrPolymorphismsInDispensation();
            var v = 0;
            var indexes = new int[nrPol];
            // Indexes are 0 to the number held in regions, capped by the total in the S2A.
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
            {
                if (v < nrPol)
                {
                    indexes[v] = i;
                    v++;
                }
            }
            return indexes;
        }

        /// <summary>
        /// the polymorphism flag for all RegionCollection
        /// </summary>
        /// <returns></returns>
        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            int regions = GetNrRegions();
            var flags = new PolymorphismFlag[regions];
            for (int i = 0; i < regions; i++)
            {
                flags[i] = GetPolymorphismFlagForRegion(i);
            }
            return flags;
        }

        /// <summary>
        /// the indexes of all polymorphisms of a region based on the dispensation order
        /// </summary>
        /// <param name="regionNr">region number</param>
        /// <returns>array with indexes</returns>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            int nr = GetNrPolymorphismsInRegion(regionNr);
            CRegion reg = GetRegion(regionNr);
            var v = 0;
            var indexes = new int[nr];
            if (reg is CVariableRegion)
            {
                var varReg = (CVariableRegion)reg;
                // Dispensation indexes are tested one by one; membership is by reference in this
                // region's collection.
                for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++)
                {
                    CPolymorphism pol = GetPolymorphismResult(i);
                    if (varReg.PolymorphismCollection.Contains(pol))
                    {
                        indexes[v] = i;
                        v++;
                    }
                }
            }

            return indexes;
        }

        /// <summary>
        /// get number of polymorphism from a specific region
        /// </summary>
        /// <param name="regionNr">region number</param>
        /// <returns>number of polymorphism</returns>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            CRegion reg = GetRegion(regionNr);
            if (reg is CVariableRegion)
            {
                return ((CVariableRegion)reg).PolymorphismCollection.Count;
            }
            
            return 0;
        }

        /// <summary>
        /// get number of polymorphism from in the S2A in total
        /// </summary>
        /// <returns>number of polymorphism</returns>
        public int GetTotalNrPolymorphisms()
        {
            return GTAnalysis.GT_1_0.S2A.PolymorphismCollection.Count;
        }

        /// <summary>
        /// get S2A
        /// </summary>
        /// <returns>s2a</returns>
        public string GetS2A()
        {
            return GTAnalysis.GT_1_0.Regions.Pattern;
        }

        /// <summary>
        /// gets the analysis setup as an XML element
        /// </summary>
        /// <returns></returns>
        public XmlElement ToXMLElement()
        {
            return ToXMLElement(GTAnalysis);
        }

        /// <summary>
        /// get genotype for polymorphism
        /// </summary>
        /// <param name="index">index of polymorphism</param>
        /// <returns>genotype, allele nucleotide combi</returns>
        public string GetGenotype(int index)
        {
            CPolymorphismResult res = GetPolymorphismResult(index);
            if (res != null)
            {
                // A non-empty edited genotype wins over the computed one.
                if (!string.IsNullOrEmpty(res.EditedResultPattern))
                {
                    return res.EditedResultPattern;
                }
                return res.ResultPattern;
            }
            throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
        }

        /// <summary>
        /// set genotype for polymorphism
        /// </summary>
        /// <param name="index">index of polymorphism</param>
        /// <param name="firstAllele">allele which the first find in the dispensation order</param>
        /// <param name="secondAllele">allele which the second is found in the dispensation order</param>
        public void SetGenotype(int index, string firstAllele, string secondAllele)
        {
            CPolymorphismResult res = GetPolymorphismResult(index);
            if (res != null)
            {
                // Stored as the two alleles joined by a slash in dispensation order.
                res.ResultPattern = firstAllele + @"/" + secondAllele;
            }
            else
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
        }

        /// <summary>
        /// Returns true if any polymorphism is edited.
        /// </summary>
        /// <returns></returns>
        public bool IsEdited()
        {
            int nrPoly = GetNrPolymorphismsInDispensation();
            for (int i = 0; i < nrPoly; i++)
            {
                if (IsEdited(i))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if the polymorphism is edited.
        /// </summary>
        /// <param name="index">index of polymorphism</param>
        /// <returns></returns>
        public bool IsEdited(int index)
        {
            var pol = GetPolymorphismResult(index);
            // A manual edit that equals the computed quality does not count as an edit.
            if (pol != null && pol.__EditedQualitySpecified && pol.EditedQuality != pol.Quality)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// get original quality for polymorphism
        /// </summary>
        /// <param name="index">index of polymorphism</param>
        /// <returns>quality</returns>
        public PririRa.Utils.Quality GetOriginalQuality(int index)
        {
            var pol = GetPolymorphismResult(index);
            if (pol != null)
            {
                return ToQuality(pol.Quality);
            }
            return PririRa.Utils.Quality.Unknown;
        }

        /// <summary>
        /// edit quality for whole region by setting all polymorphism qualities
        /// </summary>
        /// <param name="regionIndex">index of region</param>
        /// <param name="q">the quality, which should be set</param>
        public void EditRegionQuality(int regionIndex, PririRa.Utils.Quality q)
        {
            // regionIndex is an ordinal among variable regions and is turned into the region
            // Position first.
            int[] polyIndexes = GetIndexesForPolymorphismsInRegion(GetVariableRegionIndex(regionIndex));
            foreach (int index in polyIndexes)
            {
                var pol = GetPolymorphismResult(index);
                if (pol != null)
                {
                    pol.EditedQuality = ToQuality(q);
                    // Every edit records the current user and local time, which the edited-by and
                    // edited-date getters return.
                    pol.QualityEditedBy = PyroSmartUser.Instance().Name;
                    pol.QualityEditedDate = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// edit polymorphism quality
        /// </summary>
        /// <param name="polyIndex">index of polymorphism</param>
        /// <param name="q">the quality, which should be set</param>
        public void EditPolymorphismQuality(int polyIndex, PririRa.Utils.Quality q)
        {
            var pol = GetPolymorphismResult(polyIndex);
            if (pol != null)
            {
                pol.EditedQuality = ToQuality(q);
                pol.QualityEditedBy = PyroSmartUser.Instance().Name;
                pol.QualityEditedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// get polymorphism result by name
        /// performance !dependent on number of polymorphisms
        /// </summary>
        /// <param name="name">name of polymorphism</param>
        /// <returns>polymorphism with this name or null</returns>
        private CPolymorphismResult GetPolymorphismResult(string name)
        {
            foreach (CVariableRegion vReg in GTAnalysis.GT_1_0.Regions.VariableRegionCollection)
            {
                foreach (CPolymorphismResult pol in vReg.PolymorphismCollection)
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
        /// get polymorphism result by number
        /// ergo use dispensation order
        /// can't just go from region position 0 to end because we might
        /// skip DispensationCheck when regions don't start with DispensationCheck
        /// </summary>
        /// <param name="nr">number of polymorphism</param>
        /// <returns>polymorphism with this number</returns>
        private CPolymorphismResult GetPolymorphismResult(int nr)
        {
            // Indexes at or beyond the number of polymorphisms held in variable regions give null,
            // not an exception; callers check for null.
            if (nr >= GetNrPolymorphismsInDispensation())
            {
                return null;
            }

            int nrRegions = GetNrRegions();
            for (int i = 0; i < nrRegions; i++)
            {
                var reg = GetRegion(i);
                // Constant regions hold no polymorphisms, so only variable regions are counted;
                // regions are visited in Position order, so the index follows the dispensation
                // order rather than collection order.
                if (reg is CVariableRegion)
                {
                    var varReg = (CVariableRegion)reg;
                    //if to many polymorphisms passed the number will be outside range of varReg's polymorphisms
                    if (nr < varReg.PolymorphismCollection.Count)
                    {
                        //a bit difficlut to determine the position of each polymorphism in a region, compare list with each other
                        //returning a number that is determined by the number of polymorphisms with a lower subsequence pos
                        //+Yuck, goes through list twice for each!
                        foreach(CPolymorphismResult p in varReg.PolymorphismCollection)
                        {
                            // A polymorphism's rank in its region is the number of others with a
                            // smaller Position, so the stored list order does not matter. Equal
                            // positions share one rank.
                            int numPolyWithLowerSubSeqPos = 0;
                            int myPos = p.Position;
                            foreach (CPolymorphismResult p2 in varReg.PolymorphismCollection)
                            {
                                if (p2.Position < myPos)
                                {
                                    numPolyWithLowerSubSeqPos++;
                                }
                            }
                            if (numPolyWithLowerSubSeqPos == nr)
                            {
                                return p;
                            }
                        }                        
                    }
                    else
                    {
                        nr -= varReg.PolymorphismCollection.Count;
                    }
                }
            }
            // Reached only when no rank matches the local index, for example when two
            // polymorphisms in a region share a Position.
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Gets the polymorphism result.
        /// </summary>
        /// <param name="regionPosition">The region position.</param>
        /// <param name="subSequencePosition">The sub sequence position.</param>
        /// <returns></returns>
        private CPolymorphismResult GetPolymorphismResult(int regionPosition, int subSequencePosition)
        {
            foreach (CVariableRegion vReg in GTAnalysis.GT_1_0.Regions.VariableRegionCollection)
            {
                if (vReg.Position == regionPosition)
                {
                    foreach (CPolymorphismResult pol in vReg.PolymorphismCollection)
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
        /// update result polymorphism types from setup, ONLY needed when old
        /// analysis setups which did not have this info are used
        /// </summary>
        private void UpdateResultPolymorphismTypeFromSetup()
        {
            for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++)
            {
                var setupPol = GetPolymorphismSetup(i);
                var resultPol = GetPolymorphismResult(i);
                resultPol.Type = setupPol.Type;
            }
        }

        /// <summary>
        /// get polymorphism setup by name
        /// </summary>
        /// <param name="name">name</param>
        /// <returns>polymorphism setup or null</returns>
        private CPolymorphismSetup GetPolymorphismSetup(string name)
        {
            foreach (CPolymorphismSetup pol in GTAnalysis.GT_1_0.S2A.PolymorphismCollection)
            {
                if (pol.Name == name)
                {
                    return pol;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the polymorphism setup.
        /// </summary>
        /// <param name="nr">The nr.</param>
        /// <exception cref="PyroSmartException"></exception>
        /// <returns></returns>
        private CPolymorphismSetup GetPolymorphismSetup(int nr)
        {
            // Only the upper bound is checked here; a negative nr matches no rank and ends in the
            // exception below.
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            // Setups are ranked by how many other setups have a smaller Position, so index nr
            // means the nr-th polymorphism along the sequence whatever the list order.
            foreach (CPolymorphismSetup pol in GTAnalysis.GT_1_0.S2A.PolymorphismCollection)
            {
                //yuck, goes through the list for every polymorphism
                int numPolyWithLowerSubSeqPos = 0;
                int myPos = pol.Position;
                foreach (CPolymorphismSetup p2 in GTAnalysis.GT_1_0.S2A.PolymorphismCollection)
                {
                    if (p2.Position < myPos)
                    {
                        numPolyWithLowerSubSeqPos++;
                    }
                }
                if (numPolyWithLowerSubSeqPos == nr)
                {
                    return pol;
                }
            }
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Initializes the DO.
        /// </summary>
        private void InitializeDO()
        {
            // Regions always carry the same pattern as the S2A, and the copy number is fixed at 2.
            GTAnalysis.GT_1_0.Regions.Pattern = GTAnalysis.GT_1_0.S2A.Pattern;
            GTAnalysis.GT_1_0.Regions.CopyNumber = 2;
        }

        /// <summary>
        /// build analysis setup data structure
        /// </summary>
        /// <param name="seq">seq</param>
        private void BuildAnalysisSetup(Sequence seq)
        {
            GTAnalysis = new GTAnalysis();
            var s2aCol = new CS2A();
            s2aCol.Pattern = seq.ToString();
            GTAnalysis.GT_1_0.S2A = s2aCol;

            // Must follow assigning the S2A, because the region pattern is copied from it.
            InitializeDO();

            //the position counter helps us to determine in wich region a polymorphism is, which is important in
            //regard to dispensation
            var pos = 0;
            foreach (SubSequence sub in seq.SubSequences)
            {
                // create s2a pol setups and seqs
                CSequence scol;
                if (sub is SNP)
                {
                    scol = new CPolymorphismSetup();
                    var pol = (CPolymorphismSetup)scol;
                    pol.Type = STPolymorphismType.SNP;
                    var snp = (SNP)sub;
                    foreach (string allele in snp.Alleles)
                    {
                        var allelePosition = new CAlleleSetup
                        {
                            Pattern = allele,
                            Nr = pol.Count,
                            Name = string.Empty
                        };
                        pol.Add(allelePosition);
                    }
                }
                else if (sub is InDel)
                {
                    scol = new CPolymorphismSetup();
                    var polInDel = (CPolymorphismSetup)scol;
                    polInDel.Type = STPolymorphismType.InDel;
                    var indel = (InDel)sub;
                    foreach (string allele in indel.Alleles)
                    {
                        var allelePosition = new CAlleleSetup
                        {
                            Pattern = allele,
                            Nr = polInDel.Count,
                            Name = string.Empty
                        };
                        polInDel.Add(allelePosition);
                    }
                }
                else if (sub is ConservedSequence)
                {
                    scol = new CSequence();
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
                }

                scol.Position = pos;
                scol.Pattern = sub.ToString();
                if (scol is CPolymorphismSetup)
                {
                    s2aCol.PolymorphismCollection.Add((CPolymorphismSetup)scol);
                    pos++;
                }
                else if (scol != null)
                {
                    s2aCol.SequenceCollection.Add(scol);
                    pos++;
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
                }
            }
        }

        /// <summary>
        /// build regions using the dispensation order
        /// </summary>
        /// <param name="theoHist">theoretical histogram</param>
        private void BuildRegions(TheoreticalHistogram theoHist)
        {
            //we are reusing the dispOrder and generated regions, so clear DO
            ClearRegions();

            //this coutner is very important as it determines the position of a region in the dispensation order
            //regions are generated in a list from left to right: 0, 1, 2, 3, ...., to access a region from a dispensation
            //position you must loop through this list and compare the length of dispensations in each region, so that
            //there is a list which stores information about dispensations and how the dispensations match with region position
            var posCounter = -1;

            //the flag which marks if an undefined region has been hit
            var unDefinedRegionhitflagAfterSequenceRegion = 0;

            //add dispensation order to results
            GTAnalysis.GT_1_0.Regions.DispensationOrder = theoHist.GetDispensationOrder();

            //the sub sequences of the dispensations in a polymorphism where added to a seperate structure, so we
            //can't just use waht is already there
            foreach (SubSequence region in theoHist.Regions)
            {
                // An undefined region must be the last one from the histogram.
                if(unDefinedRegionhitflagAfterSequenceRegion != 0)
                {
                    throw new UnsupportedStateException(ExceptionMessages.NoRegionsAfterUndefinedRegions);
                }

                // create sequence or mixed regions
                if (region is SequenceRegion)
                {
                    posCounter++;
                    var seqReg = (SequenceRegion)region;
                    if (seqReg is InPhaseRegion)
                    {
                        var inPhaseReg = (InPhaseRegion)seqReg;
                        CRegion reg = new CRegion();
                        reg.Position = posCounter;
                        reg.Pattern = inPhaseReg.ToString();
                        reg.DispensationOrder = inPhaseReg.DispensationOrder;
                        // add the region with sequence only to the list of regions
                        // this means regions of type RegionType.DispensationCheck is added as normal
                        GTAnalysis.GT_1_0.Regions.ConstantRegionCollection.Add(reg);
                        continue;
                    }
                    // InDel and SNP regions each keep their own kind of polymorphism; a mixed
                    // region may hold both.
                    if (seqReg is InDelRegion)
                    {
                        var inDelReg = (InDelRegion)seqReg;
                        var polVarReg = new CVariableRegion();
                        polVarReg.Position = posCounter;
                        polVarReg.Pattern = inDelReg.ToString();
                        polVarReg.DispensationOrder = inDelReg.DispensationOrder;
                        // add one result entry per polymorphism
                        var varPosCounter = 0;
                        foreach (SubSequence sub in inDelReg.Sequence.SubSequences)
                        {
                            if (sub is InDel)
                            {
                                CPolymorphismResult pol = GeneratePolymorphismResult(varPosCounter, sub, STPolymorphismType.InDel);
                                polVarReg.PolymorphismCollection.Add(pol);
                            }
                            else if (sub is ConservedSequence)
                            {
                                var seq = new CSequence { Pattern = sub.ToString(), Position = varPosCounter };
                                polVarReg.SequenceCollection.Add(seq);
                            }
                            else
                            {
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
                            }
                            varPosCounter++;
                        }
                        //add it to the variable regions list
                        GTAnalysis.GT_1_0.Regions.VariableRegionCollection.Add(polVarReg);
                        // The SNP and mixed branches below would otherwise not be reached by this
                        // region, so control leaves the loop body here.
                        continue;
                    }
                    if (seqReg is SNPRegion)
                    {
                        var snpReg = (SNPRegion)seqReg;
                        var polVarReg = new CVariableRegion();
                        polVarReg.Position = posCounter;
                        polVarReg.Pattern = snpReg.ToString();
                        polVarReg.DispensationOrder = snpReg.DispensationOrder;
                        // add one result entry per polymorphism
                        var varPosCounter = 0;
                        foreach (SubSequence sub in snpReg.Sequence.SubSequences)
                        {
                            if (sub is SNP)
                            {
                                CPolymorphismResult pol = GeneratePolymorphismResult(varPosCounter, sub, STPolymorphismType.SNP);
                                polVarReg.PolymorphismCollection.Add(pol);
                            }
                            else if (sub is ConservedSequence)
                            {
                                var seq = new CSequence { Pattern = sub.ToString(), Position = varPosCounter };
                                polVarReg.SequenceCollection.Add(seq);
                            }
                            else
                            {
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
                            }
                            varPosCounter++;
                        }
                        //add it to the variable regions list
                        GTAnalysis.GT_1_0.Regions.VariableRegionCollection.Add(polVarReg);
                    }
                    else if (seqReg is MixedRegion)
                    {
                        var snpReg = (MixedRegion)seqReg;
                        var polVarReg = new CVariableRegion();
                        polVarReg.Position = posCounter;
                        polVarReg.Pattern = snpReg.ToString();
                        polVarReg.DispensationOrder = snpReg.DispensationOrder;
                        // add one result entry per polymorphism
                        var varPosCounter = 0;
                        foreach (SubSequence sub in snpReg.Sequence.SubSequences)
                        {
                            if (sub is InDel)
                            {
                                CPolymorphismResult pol = GeneratePolymorphismResult(varPosCounter, sub,
                                    STPolymorphismType.InDel);
                                polVarReg.PolymorphismCollection.Add(pol);
                            }
                            else if (sub is SNP)
                            {
                                CPolymorphismResult pol = GeneratePolymorphismResult(varPosCounter, sub,
                                    STPolymorphismType.SNP);
                                polVarReg.PolymorphismCollection.Add(pol);
                            }
                            else if (sub is ConservedSequence)
                            {
                                var seq = new CSequence { Pattern = sub.ToString(), Position = varPosCounter };
                                polVarReg.SequenceCollection.Add(seq);
                            }
                            else
                            {
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
                            }
                            varPosCounter++;
                        }
                        //add it to the variable regions list
                        GTAnalysis.GT_1_0.Regions.VariableRegionCollection.Add(polVarReg);
                    }
                    else if (seqReg is UnDefinedRegion)
                    {
                        // The undefined region gets no CRegion; only its dispensation count is
                        // remembered.
                        unDefinedRegionhitflagAfterSequenceRegion = seqReg.DispensationOrder.Length;
                    }
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.OnlySequenceRegionsInTheoreticalHistograms);
                }
            }

            // Example: 20 dispensations with a trailing undefined region of 4 gives an analyzable
            // length of 16.
            GTAnalysis.GT_1_0.Regions.AnalyzableDispensationOrderLength = GTAnalysis.GT_1_0.Regions.DispensationOrder.Length - unDefinedRegionhitflagAfterSequenceRegion;
        }

        /// <summary>
        /// generate polymorphism result
        /// </summary>
        /// <param name="subSeqPos">Number in region</param>
        /// <param name="sub">SubSequence</param>
        /// <param name="type">SNP or InDel</param>
        /// <returns>polymorphism result</returns>
        private static CPolymorphismResult GeneratePolymorphismResult(int subSeqPos, SubSequence sub, STPolymorphismType type)
        {
            var pol = new CPolymorphismResult();
            if (sub is SNP)
            {
                var snp = (SNP)sub;
                pol.Pattern = snp.ToString();
                pol.Position = subSeqPos;
                pol.Type = type;
            }
            else if (sub is InDel)
            {
                var indel = (InDel)sub;
                pol.Pattern = indel.ToString();
                pol.Position = subSeqPos;
                pol.Type = type;
            }
            return pol;
        }

        /// <summary>
        /// get all polymorphism names
        /// </summary>
        /// <returns>array with polymorphism names</returns>
        private string[] GetPolymorphismNames()
        {
            // Null rather than an empty array when there are no polymorphisms.
            if (GetTotalNrPolymorphisms() == 0)
            {
                return null;
            }

            var names = new string[GetTotalNrPolymorphisms()];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = GetPolymorphismName(i);
            }

            return names;
        }

        /// <summary>
        /// give all polymorphisms default names
        /// </summary>
        private void GivePolymorphismsDefaultNames()
        {
            var names = new string[GetTotalNrPolymorphisms()];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = Resources.PositionPrefix + (i + 1).ToString();
            }

            SetPolymorphismsNames(names);
        }

        /// <summary>
        /// set polymorphism names
        /// </summary>
        /// <param name="names">all polymorphism names</param>
        private void SetPolymorphismsNames(string[] names)
        {
            // Extra names beyond the number of polymorphisms are ignored, and missing ones leave
            // the rest unchanged.
            for (int i = 0; i < GetTotalNrPolymorphisms() && i < names.Length; i++)
            {
                SetPolymorphismName(names[i], i);
            }
        }

        /// <summary>
        /// get dispensation order
        /// </summary>
        /// <returns>dispensation order</returns>
        private string GetDispensationOrder()
        {
            string dispOrder = string.Empty;
            for (int i = 0; i < GetNrRegions(); i++)
            {
                var reg = GetRegion(i);
                dispOrder += reg.DispensationOrder;
            }

            return dispOrder;
        }

        /// <summary>
        /// Gets the qualityies for all dispensated polymorphisms.
        /// </summary>
        /// <param name="polyIndexes">The poly indexes.</param>
        /// <returns></returns>
        private PririRa.Utils.Quality[] GetQualityiesForAllDispensatedPolymorphisms(int[] polyIndexes)
        {
            var arr = new PririRa.Utils.Quality[polyIndexes.Length];
            int i = 0;
            foreach (int index in polyIndexes)
            {
                arr[i] = GetPolymorphismQuality(index);
                i++;
            }

            return arr;
        }

        /// <summary>
        /// Clears all warnings.
        /// </summary>
        public void ClearWarnings()
        {
            int nr = GetNrRegions();
            for (int i = 0; i < nr; i++)
            {
                CRegion reg = GetRegion(i);
                if (reg is CVariableRegion)
                {
                    // Warnings of variable regions and global warnings are cleared; constant
                    // regions hold none.
                    CWarningCollection warnings = ((CVariableRegion)reg).Warnings.WarningCollection;
                    warnings.Clear();
                }
            }
            // Global warnings are cleared together with the region warnings.
            GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection.Clear();
        }

        /// <summary>
        /// clear all regions
        /// </summary>
        private void ClearRegions()
        {
            GTAnalysis.GT_1_0.Regions = new CRegions();
            InitializeDO();
        }

        /// <summary>
        /// get types of polymorphisms that are in a region
        /// </summary>
        /// <param name="regionNr">region number</param>
        /// <returns>polymorphismflag</returns>
        private PolymorphismFlag GetPolymorphismFlagForRegion(int regionNr)
        {
            int[] polyIndexes = GetIndexesForPolymorphismsInRegion(regionNr);
            var flag = PolymorphismFlag.None;
            for (int i = 0; i < polyIndexes.Length; i++)
            {
                flag |= GetPolymorphismType(polyIndexes[i]).ToPolymorphismFlag();
            }

            return flag;
        }

        /// <summary>
        /// generate and validate s2a
        /// </summary>
        /// <param name="s2a">s2a</param>
        /// <returns>validated sequence</returns>
        private static Sequence GenerateAndValidateS2A(string s2a)
        {
            var cons = new Sequence(s2a);
            return cons;
        }

        /// <summary>
        /// Generates the TH.
        /// </summary>
        /// <param name="seq">The seq.</param>
        /// <param name="disp">The disp.</param>
        /// <returns></returns>
        private static TheoreticalHistogram GenerateTH(Sequence seq, string disp)
        {
            var th = new TheoreticalHistogram(seq, disp);
            return th;
        }

        /// <summary>
        /// convert xml element to GT_DO
        /// </summary>
        /// <param name="setupXML">setup xml document</param>
        /// <returns>GT_DO</returns>
        private static GTAnalysis XMLElementToGT_DO(XmlElement setupXML)
        {
            // The element is first written out as XML text into memory and then read back as the
            // data object.
            var xmlSerializer = new XmlSerializer(typeof(XmlElement));
            MemoryStream stream = null;
            // Initial capacity only; the stream grows if the XML is larger.
            const int capacity = 10 * 1024;
            stream = new MemoryStream(capacity);
            xmlSerializer.Serialize(stream, setupXML);
            XmlSerializer sm;
            try
            {
                sm = new XmlSerializer(typeof(GTAnalysis));
                // The stream must be rewound after writing or the deserializer would read from its
                // end.
                stream.Position = 0;

                return (GTAnalysis)sm.Deserialize(stream);
            }
            catch (Exception)
            {
                // Any failure to read the stored XML, including content of another format, is
                // reported as one file operation error.
                throw new FileOperationException();
                // setting can't be loaded anymore because of new software version
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }

                sm = null;
                xmlSerializer = null;
            }
        }

        /// <summary>
        /// convert GT_DO to xml element
        /// </summary>
        /// <param name="SNPDO">GT_DO</param>
        /// <returns>setup xml document</returns>
        private static XmlElement ToXMLElement(GTAnalysis SNPDO)
        {
            var xmlSerializer = new XmlSerializer(typeof(GTAnalysis));

            const int capacity = 10 * 1024;
            MemoryStream stream = new MemoryStream(capacity);
            xmlSerializer.Serialize(stream, SNPDO);
            var xmlSerializer2 = new XmlSerializer(typeof(XmlElement));

            // Rewound so the just written object is read back from the start as an XmlElement.
            stream.Position = 0;
            var element = (XmlElement)xmlSerializer2.Deserialize(stream);

            if (stream != null)
            {
                stream.Close();
                stream.Dispose();
                stream = null;
            }

            xmlSerializer = null;
            xmlSerializer2 = null;
            return element;
        }

        /// <summary>
        /// set polymorphism name
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="nr">index</param>
        public void SetPolymorphismName(string name, int nr)
        {
            // The setup name is set first, so a clash there throws before the result is renamed.
            SetPolymorphismSetupName(name, nr);
            SetPolymorphismResultName(name, nr);
        }

        /// <summary>
        /// Sets the polymorphism result name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="nr">The nr.</param>
        private void SetPolymorphismResultName(string name, int nr)
        {
            CPolymorphism res = GetPolymorphismResult(nr);
            // Without regions there is no result entry, and only the setup is renamed.
            if (res == null)
            {
                return;
            }

            CPolymorphism alreadyExistingPolymorphism = GetPolymorphismResult(name);
            if (alreadyExistingPolymorphism != null)
            {
                // Renaming a polymorphism to its own current name is allowed.
                if (Equals(res, alreadyExistingPolymorphism))
                {
                    // same as we are referencing the already existing region
                    return;
                }
                // already exists of this name
                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }

            res.Name = name;
        }

        /// <summary>
        /// Sets the polymorphism setup name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="nr">The nr.</param>
        /// <exception cref="PyroSmartException"></exception>
        private void SetPolymorphismSetupName(string name, int nr)
        {
            CPolymorphism currentPol = GetPolymorphismSetup(nr);
            CPolymorphism alreadyExistingPolymorphism = GetPolymorphismSetup(name);
            if (alreadyExistingPolymorphism != null)
            {
                if (Equals(currentPol, alreadyExistingPolymorphism))
                {
                    // same as we are referencing the already existing polymorphsim
                    return;
                }
                // already exists of this name
                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }
            if (currentPol == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
            }
            currentPol.Name = name;
        }

        /// <summary>
        /// Sets the polymorphism quality.
        /// </summary>
        /// <param name="polymorphismNr">The polymorphism nr.</param>
        /// <param name="q">The q.</param>
        /// <exception cref="PyroSmartException"></exception>
        public void SetPolymorphismQuality(int polymorphismNr, PririRa.Utils.Quality q)
        {
            var pol = GetPolymorphismResult(polymorphismNr);
            if (pol == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            pol.Quality = ToQuality(q);
        }

        /// <summary>
        /// Sets the overall quality.
        /// </summary>
        /// <param name="q">The q.</param>
        public void SetOverallQuality(PririRa.Utils.Quality q)
        {
            GTAnalysis.GT_1_0.Regions.OverallQuality = ToQuality(q);
        }

        /// <summary>
        /// convert to quality
        /// <exception cref="UnsupportedStateException"></exception>
        /// </summary>
        /// <param Name="q">quality</param>
        /// <returns>c quality</returns>
        private static STResultQuality ToQuality(PririRa.Utils.Quality q)
        {
            switch (q)
            {
                case PririRa.Utils.Quality.Blocked:
                    {
                        return STResultQuality.Blocked;
                    }
                case PririRa.Utils.Quality.Failed:
                    {
                        return STResultQuality.Failed;
                    }
                case PririRa.Utils.Quality.Passed:
                    {
                        return STResultQuality.Passed;
                    }
                case PririRa.Utils.Quality.Unknown:
                    {
                        return STResultQuality.Unknown;
                    }
                case PririRa.Utils.Quality.ManuallyPassed:
                    {
                        return STResultQuality.ManuallyPassed;
                    }
                case PririRa.Utils.Quality.ManuallyFailed:
                    {
                        return STResultQuality.ManuallyFailed;
                    }
                case PririRa.Utils.Quality.ManuallyChecked:
                    {
                        return STResultQuality.ManuallyChecked;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
                    }
            }
        }

        /// <summary>
        /// get overall quality
        /// </summary>
        /// <returns>quality</returns>
        public PririRa.Utils.Quality GetOverallQuality()
        {
            return ToQuality(GTAnalysis.GT_1_0.Regions.OverallQuality);
        }

        /// <summary>
        /// convert to quality
        /// <exception cref="UnsupportedStateException"></exception>
        /// </summary>
        /// <param name="quality">quality</param>
        /// <returns>quality</returns>
        private static PririRa.Utils.Quality ToQuality(STResultQuality quality)
        {
            switch (quality)
            {
                case STResultQuality.Blocked:
                    {
                        return PririRa.Utils.Quality.Blocked;
                    }
                case STResultQuality.Failed:
                    {
                        return PririRa.Utils.Quality.Failed;
                    }
                case STResultQuality.Passed:
                    {
                        return PririRa.Utils.Quality.Passed;
                    }
                case STResultQuality.Unknown:
                    {
                        return PririRa.Utils.Quality.Unknown;
                    }
                case STResultQuality.ManuallyPassed:
                    {
                        return PririRa.Utils.Quality.ManuallyPassed;
                    }
                case STResultQuality.ManuallyFailed:
                    {
                        return PririRa.Utils.Quality.ManuallyFailed;
                    }
                case STResultQuality.ManuallyChecked:
                    {
                        return PririRa.Utils.Quality.ManuallyChecked;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
                    }
            }
        }

        /// <summary>
        /// set dispensation order
        /// </summary>
        /// <param name="dispOrder">dispensation order</param>
        public void SetDispOrder(string dispOrder)
        {
            if (dispOrder != null && dispOrder != String.Empty)
            {
                var seq = GenerateAndValidateS2A(GetS2A());
                TheoreticalHistogram theoHist;
                try
                {
                    // A histogram that cannot be built leaves the call without changes; if
                    // BuildRegions throws part way, regions may already be cleared.
                    theoHist = new TheoreticalHistogram(seq, dispOrder);
                    BuildRegions(theoHist);
                }
                catch (AnalysisException)
                {
                    return;
                }
               
                // BuildRegions makes fresh result entries with no names, so the setup names are
                // copied onto them by index.
                string[] names = GetPolymorphismNames();
                SetPolymorphismsNames(names);
                // Result entries get their types from the setup, which matters for analyses whose
                // stored results lacked the type.
                UpdateResultPolymorphismTypeFromSetup(); // for old analyses
            }
            else
            {
                // An empty or null order clears the regions but keeps the sequence pattern and
                // copy number via InitializeDO.
                ClearRegions();
            }
        }

        /// <summary>
        /// Set multi shot dispensation order.
        /// </summary>
        /// <param name="dispOrder">The dispOrder.</param>
        public void SetMultiShotDispOrder(string dispOrder)
        {
            if (dispOrder != null && dispOrder != string.Empty)
            {
                // The multi shot order is derived from the stored sequence and the given order.
                string multiShot = Analysis.ConvertDispensationOrderToMultiShotDispensationOrder(GetS2A(), dispOrder);
                SetMultiShotDispensationOrder(multiShot);
            }
            else
            {
                SetMultiShotDispensationOrder(string.Empty);
            }
        }

        /// <summary>
        /// get dispensation order
        /// </summary>
        /// <returns>dispensation order</returns>
        public string GetDispOrder()
        {
            if (!string.IsNullOrEmpty(GTAnalysis.GT_1_0.Regions.DispensationOrder))
            {
                return GTAnalysis.GT_1_0.Regions.DispensationOrder;
            }

            return string.Empty;
        }

        /// <summary>
        /// sets the dispensation order for multi shot analysis
        /// </summary>
        /// <param name="multiShotDispensationOrder">the dispensation order</param>
        private void SetMultiShotDispensationOrder(string multiShotDispensationOrder)
        {
            if (GTAnalysis.GT_1_0.Regions != null)
            {
                GTAnalysis.GT_1_0.Regions.MultiShotDispensationOrder = multiShotDispensationOrder;
            }
        }

        /// <summary>
        /// gets the dispensation order for multi shot analysis
        /// </summary>
        /// <returns>the dispensation order</returns>
        public string GetMultiShotDispensationOrder() 
        {
            if (GTAnalysis.GT_1_0.Regions != null && GTAnalysis.GT_1_0.Regions.MultiShotDispensationOrder != null)
            {
                return GTAnalysis.GT_1_0.Regions.MultiShotDispensationOrder;
            }

            return string.Empty;
        }

        /// <summary>
        /// Nrs the dispensations.
        /// </summary>
        /// <returns></returns>
        private int NrDispensations()
        {
            if (!string.IsNullOrEmpty(GTAnalysis.GT_1_0.Regions.DispensationOrder))
            {
                return GTAnalysis.GT_1_0.Regions.DispensationOrder.Length;
            }

            return 0;
        }

        #region Note

        /// <summary>
        /// Gets the note.
        /// </summary>
        public string GetNote()
        {
            return GTAnalysis.GT_1_0.Note;
        }

        /// <summary>
        /// Sets the note.
        /// </summary>
        public void SetNote(string value)
        {
            GTAnalysis.GT_1_0.Note = value;
        }
        #endregion

        #region common to all analysis

        /// <summary>
        /// get region by number its position 
        /// </summary>
        /// <param name="nr">nr</param>
        /// <returns>region</returns>
        private CRegion GetRegion(int nr)
        {
            // Variable regions are searched before constant ones; Positions come from one shared
            // counter, so a position matches at most one region when built by BuildRegions.
            foreach (CRegion reg in GTAnalysis.GT_1_0.Regions.VariableRegionCollection)
            {
                if (reg.Position == nr)
                {
                    return reg;
                }
            }

            foreach (CRegion reg in GTAnalysis.GT_1_0.Regions.ConstantRegionCollection)
            {
                if (reg.Position == nr)
                {
                    return reg;
                }
            }
            return null;
        }

        /// <summary>
        /// resolve region index for dispensation region(incl. BUchecks)
        /// </summary>
        /// <param name="nr">number in dispensation order</param>
        /// <returns>region index</returns>
        private int GetVariableRegionIndex(int nr)
        {
            // nr is an ordinal among variable regions; the answer is the nr-th smallest variable
            // region Position, or -1 when out of range.
            if (nr < 0 || nr > GTAnalysis.GT_1_0.Regions.VariableRegionCollection.Count - 1)
            {
                return -1;
            }

            var posArray = new int[GTAnalysis.GT_1_0.Regions.VariableRegionCollection.Count];
            int i = 0;
            foreach (CRegion reg in GTAnalysis.GT_1_0.Regions.VariableRegionCollection)
            {
                posArray[i] = reg.Position;
                i++;
            }
            // Positions are sorted so the ordinal follows the dispensation order even if the
            // collection is stored in another order.
            Array.Sort(posArray);
            return posArray[nr];
        }

        /// <summary>
        /// resolves the cregion index via the polymorphismIndex
        /// </summary>
        /// <param name="polymorphismIndex">index of polymorphism</param>
        /// <returns>region number</returns>
        private int? GetRegionIndex(int polymorphismIndex)
        {
            // Null tells warning lookups to return an empty array.
            if (polymorphismIndex >= GetNrPolymorphismsInDispensation())
            {
                return null;
            }

            int nrRegions = GetNrRegions();
            for (int i = 0; i < nrRegions; i++)
            {
                var reg = GetRegion(i);
                // Same walk as GetPolymorphismResult(int), but it returns the region number i
                // instead of the polymorphism, so both must stay in step.
                if (reg is CVariableRegion)
                {
                    var varReg = (CVariableRegion)reg;
                    //if to many polymorphisms passed the number will be outside range of varReg's polymorphisms
                    if (polymorphismIndex < varReg.PolymorphismCollection.Count)
                    {
                        //a bit difficlut to determine the position of each polymorphism in a region, compare list with each other
                        //returning a number that is determined by the number of polymorphisms with a lower subsequence pos
                        //+Yuck, goes through list twice for each!
                        foreach (CPolymorphismResult p in varReg.PolymorphismCollection)
                        {
                            int numPolyWithLowerSubSeqPos = 0;
                            int myPos = p.Position;
                            foreach (CPolymorphismResult p2 in varReg.PolymorphismCollection)
                            {
                                if (p2.Position < myPos)
                                {
                                    numPolyWithLowerSubSeqPos++;
                                }
                            }
                            if (numPolyWithLowerSubSeqPos == polymorphismIndex)
                            {
                                return i;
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
        /// resolve region index for dispensation region(incl. BUchecks)
        /// </summary>
        /// <param name="nr">number in dispensation order</param>
        /// <returns>region</returns>
        private CRegion GetRegionAtDispensation(int nr)
        {
            // Dispensations past the analyzable length belong to no stored region, such as the
            // trailing undefined part.
            if (AnalyzableDispensationOrderLength() <= nr)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
            }

            // Regions are walked by Position and each one consumes as many dispensations as its
            // own order has. Example: lengths 3 and 5 with nr 4 give the second region.
            int nrRegions = GetNrRegions();
            for (int i = 0; i < nrRegions; i++)
            {
                var reg = GetRegion(i);
                if (nr < reg.DispensationOrder.Length)
                {
                    return reg;
                }
                nr -= reg.DispensationOrder.Length;
            }
            throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
        }

        /// <summary>
        /// Gets the compensated theoretical peak haights in region.
        /// </summary>
        /// <param name="nr">The nr.</param>
        /// <returns></returns>
        private string GetCompensatedTheoreticalPeakHaightsInRegion(int nr)
        {
            CRegion reg = GetRegion(nr);
            string compHts = reg.CompensatedTheoreticalHeights;
            return compHts;
        }

        /// <summary>
        /// Gets the theoretical peak heights.
        /// </summary>
        /// <returns></returns>
        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            /*------------------------Compensated Peak Heights--------------------------------*/
            decimal[] ret = new decimal[GetDispensationOrder().Length];

            // The result has one slot per dispensation; regions are joined in Position order.
            int nrRegions = GetNrRegions();
            var posCounter = 0;

            for (int i = 0; i < nrRegions; i++)
            {
                string tpString = GetCompensatedTheoreticalPeakHaightsInRegion(i);
                if (!String.IsNullOrEmpty(tpString))
                {
                    tpString.TrimEnd(';');
                }
                else
                {
                    tpString = string.Empty;
                }

                decimal[] tp = ArrayAsString.ToDecimals(tpString);
                // Any region whose stored height count differs from its dispensation count makes
                // the whole result an empty array.
                if (tp.Length != GetRegion(i).DispensationOrder.Length)
                {
                    return new decimal[0];
                }

                Array.Copy(tp, 0, ret, posCounter, tp.Length);
                posCounter += tp.Length;
            }

            return ret;
        }

        /// <summary>
        /// Sets the compensated theoretical peak heights in region.
        /// </summary>
        /// <param name="nr">The nr.</param>
        /// <param name="heights">The heights.</param>
        public void SetCompensatedTheoreticalPeakHeightsInRegion(int nr, decimal[] heights)
        {
            CRegion reg = GetRegion(nr);
            reg.CompensatedTheoreticalHeights = ArrayAsString.ToString(heights);
        }

        /// <summary>
        /// gets all RegionCollection
        /// </summary>
        /// <returns>number of RegionCollection</returns>
        public int GetNrRegions()
        {
            return GTAnalysis.GT_1_0.Regions.VariableRegionCollection.Count + GTAnalysis.GT_1_0.Regions.ConstantRegionCollection.Count;
        }

        /// <summary>
        /// region types
        /// </summary>
        /// <returns>region types</returns>
        public DispensationRegionType[] RegionTypes()
        {
            var arr = new DispensationRegionType[NrDispensations()];
            for (int i = 0; i < arr.Length; i++)
            {
                // Dispensations after the analyzable length are reported as blank checks.
                if (i >= AnalyzableDispensationOrderLength())
                {
                    arr[i] = DispensationRegionType.BlankCheck;
                }
                else
                {
                    arr[i] = GetRegionTypeAtDispensation(i);
                }
            }
            return arr;
        }

        /// <summary>
        /// get region type
        /// </summary>
        /// <param name="nr">dispensation number</param>
        /// <returns>DispensationRegionType</returns>
        private DispensationRegionType GetRegionTypeAtDispensation(int nr)
        {
            CRegion reg = GetRegionAtDispensation(nr);
            if (reg == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionMatchedTheRegionNumber);
            }
            // Every region that is not variable is reported as a back-up check.
            if (reg is CVariableRegion)
            {
                return DispensationRegionType.Variable;
            }
            if (reg != null)
            {
                return DispensationRegionType.BackUpCheck;
            }

            throw new UnsupportedStateException(ExceptionMessages.TheRegionShouldBeVariableOrConstant);
        }

        /// <summary>
        /// Returns the length of the dispensation order without blankchecks etc..
        /// </summary>
        /// <returns></returns>
        public int AnalyzableDispensationOrderLength()
        {
            return GTAnalysis.GT_1_0.Regions.AnalyzableDispensationOrderLength;
        }

        /// <summary>
        /// get the region nr of each dispensation
        /// </summary>
        /// <returns>array of region nr's</returns>
        public int[] WhatRegionIsTheDispensationPartOf()
        {
            var arr = new int[NrDispensations()];
            for (int i = 0; i < arr.Length; i++)
            {
                if (i >= AnalyzableDispensationOrderLength())
                {
                    // -1 marks dispensations that belong to no region.
                    arr[i] = -1;
                }
                else
                {
                    CRegion reg = GetRegionAtDispensation(i);
                    if (reg == null)
                    {
                        throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
                    }
                    arr[i] = reg.Position;
                }
            }
            return arr;
        }

        /// <summary>
        /// Whats the region dispensation positions are part of.
        /// </summary>
        /// <param name="regionNr">The region nr.</param>
        /// <returns></returns>
        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            CRegion reg = GetRegion(regionNr);
            if (reg == null)
            {
                return null;
            }

            var arr = new int[reg.DispensationOrder.Length];
            int pos = 0;

            // make sure we only find position which are part of the analyzable history
            for (int i = 0; i < AnalyzableDispensationOrderLength(); i++)
            {
                CRegion currReg = GetRegionAtDispensation(i);
                if (Equals(reg, currReg))
                {
                    arr[pos] = i;
                    pos++;
                }
            }
            return arr;
        }

        /// <summary>
        /// Gets the type of the region result.
        /// </summary>
        /// <param name="regionNr">The region nr.</param>
        /// <returns></returns>
        public ResultType GetRegionResultType(int regionNr)
        {
            CRegion reg = GetRegion(regionNr);
            var varReg = reg as CVariableRegion;
            if (varReg == null)
            {
                return ResultType.NotSet;
            }
            return ToResultType(varReg.ResultType);
        }

        /// <summary>
        /// Sets the type of the region result.
        /// </summary>
        /// <param name="regionNr">The region nr.</param>
        /// <param name="resultType">Type of the result.</param>
        public void SetRegionResultType(int regionNr, ResultType resultType)
        {
            CRegion reg = GetRegion(regionNr);
            var varReg = reg as CVariableRegion;
            if (varReg != null)
            {
                varReg.ResultType = ToResultType(resultType);
            }
        }

        #endregion

        #region NormalizationPeaks

        /// <summary>
        /// Gets the normalization peaks.
        /// </summary>
        public bool[] GetNormalizationPeaks()
        {
            return ArrayAsString.ToBooleans(GTAnalysis.GT_1_0.Parameters.DispensationParameters.NormalizationPeaks);
        }

        /// <summary>
        /// Sets the normalization peaks.
        /// </summary>
        public void SetNormalizationPeaks(bool[] value)
        {
            GTAnalysis.GT_1_0.Parameters.DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value);
        }
        #endregion

        #region NonSpecificSignalSubtraction

        /// <summary>
        /// Gets the non specific signal subtraction.
        /// </summary>
        public decimal[] GetNonSpecificSignalSubtraction()
        {
            return ArrayAsString.ToDecimals(GTAnalysis.GT_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction);
        }

        /// <summary>
        /// Sets the non specific signal subtraction.
        /// </summary>
        public void SetNonSpecificSignalSubtraction(decimal[] value)
        {
            GTAnalysis.GT_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value);
        }
        #endregion

        #region BlankFail

        /// <summary>
        /// Gets the blank fail flags.
        /// </summary>
        public bool[] GetBlankFail()
        {
            return ArrayAsString.ToBooleans(GTAnalysis.GT_1_0.Parameters.DispensationParameters.BlankFail);
        }

        /// <summary>
        /// Sets the blank fail flags.
        /// </summary>
        public void SetBlankFail(bool[] value)
        {
            GTAnalysis.GT_1_0.Parameters.DispensationParameters.BlankFail = ArrayAsString.ToString(value);
        }
        #endregion

        #region BlankCheck

        /// <summary>
        /// Gets the blank check flags.
        /// </summary>
        public bool[] GetBlankCheck()
        {
            return ArrayAsString.ToBooleans(GTAnalysis.GT_1_0.Parameters.DispensationParameters.BlankCheck);
        }

        /// <summary>
        /// Sets the blank check flags.
        /// </summary>
        public void SetBlankCheck(bool[] value)
        {
            GTAnalysis.GT_1_0.Parameters.DispensationParameters.BlankCheck = ArrayAsString.ToString(value);
        }
        #endregion

        #region QualityPeaks

        /// <summary>
        /// Gets the quality peaks.
        /// </summary>
        public bool[] GetQualityPeaks()
        {
            return ArrayAsString.ToBooleans(GTAnalysis.GT_1_0.Parameters.DispensationParameters.QualityPeaks);
        }

        /// <summary>
        /// Sets the quality peaks.
        /// </summary>
        public void SetQualityPeaks(bool[] value)
        {
            GTAnalysis.GT_1_0.Parameters.DispensationParameters.QualityPeaks = ArrayAsString.ToString(value);
        }
        #endregion

        #region APeakReductionFactor

        /// <summary>
        /// Gets the APeakReductionFactor.
        /// If the value is not available, the start value for the instrument is set.
        /// </summary>
        public decimal GetAPeakReductionFactor()
        {
            // Start values depend on the instrument type; a missing value is filled in and kept,
            // so it is written out with the next save.
            PririRa.Utils.Instrument.SystemType instrument = SystemSettings.Value.SystemType;
            if (!GTAnalysis.GT_1_0.Parameters.__APeakReductionFactorSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.APeakReductionFactor = Analysis.GetApeakReductionFactorStartValue(instrument);
            }
            return GTAnalysis.GT_1_0.Parameters.APeakReductionFactor;
        }

        /// <summary>
        /// Sets the APeakReductionFactor.
        /// </summary>
        public void SetAPeakReductionFactor(decimal value)
        {
            GTAnalysis.GT_1_0.Parameters.APeakReductionFactor = value;
        }
        #endregion

        #region RLUCutOff

        /// <summary>
        /// Gets the CheckLimit.
        /// If the value is not available, the old cut off value or the start value is set.
        /// </summary>
        public decimal GetRluCutOffCheckLimit()
        {
            if (!GTAnalysis.GT_1_0.Parameters.RLUCutOff.__CheckLimitSpecified)
            {
                PririRa.Utils.Instrument.SystemType instrument = SystemSettings.Value.SystemType;
                // A missing check limit takes the single cut-off value when one is stored, else
                // the instrument start value.
                if (GTAnalysis.GT_1_0.Parameters.__RLUCutOffValueSpecified)
                {
                    GTAnalysis.GT_1_0.Parameters.RLUCutOff.CheckLimit = GTAnalysis.GT_1_0.Parameters.RLUCutOffValue; //from previous versions
                }
                else
                {
                    GTAnalysis.GT_1_0.Parameters.RLUCutOff.CheckLimit = Analysis.GetRLUCutOffCheckValueStartValue(instrument);
                }
            }
            return GTAnalysis.GT_1_0.Parameters.RLUCutOff.CheckLimit;
        }

        /// <summary>
        /// Sets the CheckLimit.
        /// </summary>
        public void SetRluCutOffCheckLimit(decimal value)
        {
            GTAnalysis.GT_1_0.Parameters.RLUCutOff.CheckLimit = value;
        }

        /// <summary>
        /// Gets the FailedLimit.
        /// If the value is not available, the start value for the instrument is set.
        /// </summary>
        public decimal GetRluCutOffFailedLimit()
        {
            PririRa.Utils.Instrument.SystemType instrument = SystemSettings.Value.SystemType;
            if (!GTAnalysis.GT_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.RLUCutOff.FailedLimit = Analysis.GetRLUCutOffFailedValueStartValue(instrument);
            }
            return GTAnalysis.GT_1_0.Parameters.RLUCutOff.FailedLimit;
        }

        /// <summary>
        /// Sets the FailedLimit.
        /// </summary>
        public void SetRluCutOffFailedLimit(decimal value)
        {
            GTAnalysis.GT_1_0.Parameters.RLUCutOff.FailedLimit = value;
        }
        #endregion

        #region MaximumNrCheckedOrFailedForPassedQuality

        /// <summary>
        /// Gets the MaximumNrCheckedOrFailedForPassedQuality.
        /// If the value is not available, the start value is set.
        /// </summary>
        public int GetMaximumNrCheckedOrFailedForPassedQuality()
        {
            if (!GTAnalysis.GT_1_0.Parameters.Quality.__MaximumNrCheckedOrFailedForPassedQualitySpecified)
            {
                // The start value depends on how many polymorphisms are in the regions, so it is
                // fixed at first read.
                GTAnalysis.GT_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality =
                    Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(GetNrPolymorphismsInDispensation());
            }
            return GTAnalysis.GT_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality;
        }

        /// <summary>
        /// Sets the MaximumNrCheckedOrFailedForPassedQuality.
        /// </summary>
        public void SetMaximumNrCheckedOrFailedForPassedQuality(int value)
        {
            GTAnalysis.GT_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = value;
        }
        #endregion

        #region MaximumNrFailedForCheckedQuality

        /// <summary>
        /// Gets the MaximumNrFailedForCheckedQuality.
        /// If the value is not available, the start value is set.
        /// </summary>
        public int GetMaximumNrFailedForCheckedQuality()
        {
            if (!GTAnalysis.GT_1_0.Parameters.Quality.__MaximumNrFailedForCheckedQualitySpecified)
            {
                GTAnalysis.GT_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(GetNrPolymorphismsInDispensation());
            }
            return GTAnalysis.GT_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality;
        }

        /// <summary>
        /// Sets the MaximumNrFailedForCheckedQuality.
        /// </summary>
        public void SetMaximumNrFailedForCheckedQuality(int value)
        {
            GTAnalysis.GT_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = value;
        }
        #endregion

        #region TemplateLimit

        /// <summary>
        /// Gets the TemplateLimit.
        /// If the value is not available, the start value is set.
        /// </summary>
        public decimal GetTemplateLimit()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SignalToNoise.__TemplateLimitSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SignalToNoise.TemplateLimit = Analysis.TemplateLimitSignalToNoiseStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SignalToNoise.TemplateLimit;
        }

        /// <summary>
        /// Sets the TemplateLimit.
        /// </summary>
        public void SetTemplateLimit(decimal value)
        {
            GTAnalysis.GT_1_0.Parameters.SignalToNoise.TemplateLimit = value;
        }
        #endregion

        #region PolymorphismCheckLimit

        /// <summary>
        /// Gets the PolymorphismCheckLimit.
        /// If the value is not available, the start value is set.
        /// </summary>
        public decimal GetPolymorphismCheckLimit()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SignalToNoise.__PolymorphismCheckLimitSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit;
        }

        /// <summary>
        /// Sets the PolymorphismCheckLimit.
        /// </summary>
        public void SetPolymorphismCheckLimit(decimal value)
        {
            GTAnalysis.GT_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = value;
        }
        #endregion

        #region PolymorphismFailedLimit

        /// <summary>
        /// Gets the PolymorphismFailedLimit.
        /// If the value is not available, the start value is set.
        /// </summary>
        public decimal GetPolymorphismFailedLimit()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SignalToNoise.__PolymorphismFailedLimitSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit;
        }

        /// <summary>
        /// Sets the PolymorphismFailedLimit.
        /// </summary>
        public void SetPolymorphismFailedLimit(decimal value)
        {
            GTAnalysis.GT_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = value;
        }
        #endregion

        #region Analyze

        /// <summary>
        /// Sets if a polymorphism should be analyzed or not.
        /// </summary>
        /// <param name="polymorphismNr">The polymorphism nr.</param>
        /// <param name="analyze">if set to <c>true</c> [analyze].</param>
        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            var pol = GetPolymorphismSetup(polymorphismNr);
            pol.Analyze = analyze;
        }

        /// <summary>
        /// gets the polymorphism indexes which are passed in the S2A and
        /// can be shown in dispensation order
        /// </summary>
        /// <returns></returns>
        public int[] GetAnalyzePolymorphisms()
        {
            var analyzePols = new List<int>();
            int nr = GetTotalNrPolymorphisms();
            for (int i = 0; i < nr; i++)
            {
                if (GetAnalyzePolymorphism(i))
                {
                    analyzePols.Add(i);
                }
            }
            return analyzePols.ToArray();
        }

        /// <summary>
        /// Gets if a polymorphism should be analyzed or not.
        /// </summary>
        /// <param name="polymorphismNr">The polymorphism nr.</param>
        /// <returns>
        /// 	<c>true</c> if [polymorphism nr]; otherwise, <c>false</c>.
        /// </returns>
        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }

            var pol = GetPolymorphismSetup(polymorphismNr);
            // Polymorphisms without a stored flag are analyzed by default, and the default is
            // written back.
            if (!pol.__AnalyzeSpecified)
            {
                pol.Analyze = true;
            }

            return pol.Analyze;
        }
        #endregion

        #region IgnoreHighPreSequencingSignal

        /// <summary>
        /// Gets the IgnoreHighPreSequencingSignal flag.
        /// If the value is not available, the start value is set.
        /// </summary>
        public bool GetIgnoreHighPreSequencingSignal()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SupressWarnings.__IgnoreHighPreSequencingSignalSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal;
        }

        /// <summary>
        /// Sets the IgnoreHighPreSequencingSignal flag.
        /// </summary>
        public void SetIgnoreHighPreSequencingSignal(bool value)
        {
            GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = value;
        }
        #endregion

        #region SaveIgnoredWarnings

        /// <summary>
        /// Gets the SaveIgnoredWarnings flag.
        /// If the value is not available, the start value is set.
        /// </summary>
        public bool GetSaveIgnoredWarnings()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SupressWarnings.__SaveIgnoredWarningsSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings;
        }

        /// <summary>
        /// Sets the SaveIgnoredWarnings flag.
        /// </summary>
        public void SetSaveIgnoredWarnings(bool value)
        {
            GTAnalysis.GT_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = value;
        }
        #endregion

        #region IgnoreLowSignalToNoiseRatio

        /// <summary>
        /// Gets the IgnoreLowSignalToNoiseRatio flag.
        /// If the value is not available, the start value is set.
        /// </summary>
        public bool GetIgnoreLowSignalToNoiseRatio()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SupressWarnings.__IgnoreLowSignalToNoiseRatioSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio;
        }

        /// <summary>
        /// Sets the IgnoreLowSignalToNoiseRatio flag.
        /// </summary>
        public void SetIgnoreLowSignalToNoiseRatio(bool value)
        {
            GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = value;
        }
        #endregion

        #region IgnoreInitialBaselineDrift

        /// <summary>
        /// Gets the IgnoreInitialBaselineDrift flag.
        /// If the value is not available, the start value is set.
        /// </summary>
        public bool GetIgnoreInitialBaselineDrift()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SupressWarnings.__IgnoreInitialBaselineDriftSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift =
                    Analysis.IgnoreInitialBaselineDriftStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift;
        }

        /// <summary>
        /// Sets the IgnoreInitialBaselineDrift flag.
        /// </summary>
        public void SetIgnoreInitialBaselineDrift(bool value)
        {
            GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = value;
        }
        #endregion

        #region IgnorePossibleDispensationErrors

        /// <summary>
        /// Gets the IgnorePossibleDispensationErrors flag.
        /// If the value is not available, the start value is set.
        /// </summary>
        public bool GetIgnorePossibleDispensationErrors()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SupressWarnings.__IgnorePossibleDispensationErrorsSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors;
        }

        /// <summary>
        /// Sets the IgnorePossibleDispensationErrors flag.
        /// </summary>
        public void SetIgnorePossibleDispensationErrors(bool value)
        {
            GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = value;
        }
        #endregion

        #region IgnoreWidePeaks

        /// <summary>
        /// Gets the IgnoreWidePeaks flag.
        /// If the value is not available, the start value is set.
        /// </summary>
        public bool GetIgnoreWidePeaks()
        {
            if (!GTAnalysis.GT_1_0.Parameters.SupressWarnings.__IgnoreWidePeaksSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
            }
            return GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreWidePeaks;
        }

        /// <summary>
        /// Sets the IgnoreWidePeaks flag.
        /// </summary>
        public void SetIgnoreWidePeaks(bool value)
        {
            GTAnalysis.GT_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = value;
        }
        #endregion

        #region StringencyLevel

        /// <summary>
        /// Gets the stringency level.
        /// If the value is not available, the start value is set.
        /// </summary>
        public StringencyLevel GetStringencyLevel()
        {
            if (!GTAnalysis.GT_1_0.Parameters.StringencyLevel.__LevelSpecified)
            {
                GTAnalysis.GT_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(Analysis.StringencyLevelStartValue);
            }
            return ToStringencyLevel(GTAnalysis.GT_1_0.Parameters.StringencyLevel.Level);
        }

        /// <summary>
        /// Sets the stringency level.
        /// </summary>
        public void SetStringencyLevel(StringencyLevel value)
        {
            GTAnalysis.GT_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(value);
        }

        #endregion

        #region GenotypeStringency

        /// <summary>
        /// Gets the GenotypeStringency.
        /// If the value is not available, the start value is set.
        /// </summary>
        public StringencyValue GetGenotypeStringency()
        {
            if (!GTAnalysis.GT_1_0.Parameters.StringencyLevel.__GenotypeStringencySpecified)
            {
                GTAnalysis.GT_1_0.Parameters.StringencyLevel.GenotypeStringency = ToStringencyValue(Analysis.GenotypeStringencyStartValue);
            }
            // Setting the GenotypeStringency to the value of the stringency level if the level is not auto
            if (GTAnalysis.GT_1_0.Parameters.StringencyLevel.__LevelSpecified && GTAnalysis.GT_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.Auto)
            {
                GTAnalysis.GT_1_0.Parameters.StringencyLevel.GenotypeStringency = ToStringencyValue(GTAnalysis.GT_1_0.Parameters.StringencyLevel.Level);
            }
            return ToStringencyValue(GTAnalysis.GT_1_0.Parameters.StringencyLevel.GenotypeStringency);
        }

        /// <summary>
        /// Sets the GenotypeStringency.
        /// </summary>
        public void SetGenotypeStringency(StringencyValue value)
        {
            // If the stringency level is not auto and gives another value, the level is switched to auto
            if(GetStringencyLevel() != StringencyLevel.Auto && AnalysisUtils.ToStringencyValue(GetStringencyLevel()) != value)
                SetStringencyLevel(StringencyLevel.Auto);

            // Stored inverted, through the private value conversion.
            GTAnalysis.GT_1_0.Parameters.StringencyLevel.GenotypeStringency = ToStringencyValue(value);
        }

        #endregion

        #region SNPSumStringency

        /// <summary>
        /// Gets the SumStringency.
        /// If the value is not available, the start value is set.
        /// </summary>
        public StringencyValue GetSumStringency()
        {
            if (!GTAnalysis.GT_1_0.Parameters.StringencyLevel.__SumStringencySpecified)
            {
                GTAnalysis.GT_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(Analysis.SNPSumStringencyStartValue);
            }
            // Setting the SumStringency to the value of the stringency level if the level is not auto
            if (GTAnalysis.GT_1_0.Parameters.StringencyLevel.__LevelSpecified && GTAnalysis.GT_1_0.Parameters.StringencyLevel.Level != STStringencyLevel.Auto)
            {
                GTAnalysis.GT_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(GTAnalysis.GT_1_0.Parameters.StringencyLevel.Level);
            }
            return ToStringencyValue(GTAnalysis.GT_1_0.Parameters.StringencyLevel.SumStringency);
        }

        /// <summary>
        /// Sets the SumStringency.
        /// </summary>
        public void SetSumStringency(StringencyValue value)
        {
            // If the stringency level is not auto and gives another value, the level is switched to auto
            if (GetStringencyLevel() != StringencyLevel.Auto && AnalysisUtils.ToStringencyValue(GetStringencyLevel()) != value)
                SetStringencyLevel(StringencyLevel.Auto);

            // Stored inverted, through the private value conversion.
            GTAnalysis.GT_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(value);
        }
        #endregion

        /// <summary>
        /// converts the datalayer stringency level to StringencyLevel
        /// <exception cref="UnsupportedStateException"></exception>
        /// </summary>
        /// <param name="level">STStringencyLevel</param>
        /// <returns>StringencyLevel</returns>
        private static StringencyLevel ToStringencyLevel(STStringencyLevel level)
        {
            switch (level)
            {
                // The data layer stores the stringency levels inverted: stored High is Low here
                // and stored Low is High, with Medium and Auto unchanged. The reverse method below
                // must keep the same swap.
                case STStringencyLevel.High:
                {
                    return StringencyLevel.Low;
                }
                case STStringencyLevel.Medium:
                {
                    return StringencyLevel.Medium;
                }
                case STStringencyLevel.Low:
                {
                    return StringencyLevel.High;
                }
                case STStringencyLevel.Auto:
                {
                    return StringencyLevel.Auto;
                }
                default:
                {
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
                }
            }
        }

        /// <summary>
        /// Stringencies the level conversion.
        /// </summary>
        /// <param name="level">The level.</param>
        /// <returns></returns>
        public static STStringencyLevel ToStringencyLevel(StringencyLevel level)
        {
            switch (level)
            {
                // Inverse of the mapping above; a round trip returns the same level.
                case StringencyLevel.Low:
                {
                    return STStringencyLevel.High;
                }
                case StringencyLevel.Medium:
                {
                    return STStringencyLevel.Medium;
                }
                case StringencyLevel.High:
                {
                    return STStringencyLevel.Low;
                }
                case StringencyLevel.Auto:
                {
                    return STStringencyLevel.Auto;
                }
                default:
                {
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
                }
            }
        }

        /// <summary>
        /// Stringencies the value conversion.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static StringencyValue ToStringencyValue(STStringencyValue value)
        {
            // Stringency values are stored inverted in the same way as levels.
            switch (value)
            {
                case STStringencyValue.Low:
                    {
                        return StringencyValue.High;
                    }
                case STStringencyValue.Medium:
                    {
                        return StringencyValue.Medium;
                    }
                case STStringencyValue.High:
                    {
                        return StringencyValue.Low;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
                    }
            }
        }

        /// <summary>
        /// Stringencies the value conversion.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static STStringencyValue ToStringencyValue(StringencyValue value)
        {
            switch (value)
            {
                case StringencyValue.Low:
                    {
                        return STStringencyValue.High;
                    }
                case StringencyValue.Medium:
                    {
                        return STStringencyValue.Medium;
                    }
                case StringencyValue.High:
                    {
                        return STStringencyValue.Low;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
                    }
            }
        }

        /// <summary>
        /// Converts stingency level to STStringencyValue
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static STStringencyValue ToStringencyValue(STStringencyLevel level)
        {
            // Auto has no matching value, so it reaches the default and throws; callers check for
            // Auto first.
            switch (level)
            {
                case STStringencyLevel.Low:
                {
                    return STStringencyValue.Low;
                }
                case STStringencyLevel.Medium:
                {
                    return STStringencyValue.Medium;
                }
                case STStringencyLevel.High:
                {
                    return STStringencyValue.High;
                }
                default:
                {
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
                }
            }
        }
        #region warning storage

        /// <summary>
        /// Adds the warning.
        /// </summary>
        /// <param name="regionNr">The region nr.</param>
        /// <param name="message">The message.</param>
        /// <param name="messageId">The message id.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="type">The type.</param>
        public void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            var warning = new CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            CRegion reg = GetRegion(regionNr);
            // Region warnings can only hang on variable regions; others throw.
            if (reg is CVariableRegion)
            {
                ((CVariableRegion)reg).Warnings.WarningCollection.Add(warning);
            }
            else
            {
                throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
            }
        }

        /// <summary>
        /// Warnings only not linked to a region.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="messageId">The message id.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="type">The type.</param>
        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            var warning = new CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection.Add(warning);
        }

        /// <summary>
        /// Nrs the warnings.
        /// </summary>
        /// <returns></returns>
        public int NrWarnings()
        {
            int nrRegions = GetNrRegions();
            var warnings = 0;
            for (int i = 0; i < nrRegions; i++)
            {
                warnings += NrWarnings(i);
            }

            return warnings + GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection.Count;
        }

        /// <summary>
        /// Nrs the warnings.
        /// </summary>
        /// <param name="regionIndex">Index of the region.</param>
        /// <returns></returns>
        public int NrWarnings(int regionIndex)
        {
            CRegion reg = GetRegion(regionIndex);
            if (reg is CVariableRegion)
            {
                return ((CVariableRegion)reg).Warnings.WarningCollection.Count;
            }
            
            return 0;
        }

        /// <summary>
        /// Nrs the warnings equal or higher.
        /// </summary>
        /// <param name="warningSeverity">The warning severity.</param>
        /// <returns></returns>
        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            int nrRegions = GetNrRegions();
            var warnings = 0;
            for (int i = 0; i < nrRegions; i++)
            {
                warnings += NrWarnings(i, warningSeverity);
            }

            // Global warnings not tied to a region are added, with the same severity floor and the
            // same exclusion of recommended-repeat warnings as per region.
            return warnings + GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection.Cast<CWarning>().Count
                (
                    warning =>
                        (int) warning.Severity >= (int) ConvertToSTWarningSeverity(warningSeverity) &&
                        warning.Type != STWarningType.RecommendedRepeatSample
                );
        }

        /// <summary>
        /// NRs the warnings.
        /// </summary>
        /// <param name="regionIndex">Index of the region.</param>
        /// <param name="warningSeverity">The warning severity.</param>
        /// <returns></returns>
        private int NrWarnings(int regionIndex, WarningSeverity warningSeverity)
        {
            CRegion reg = GetRegion(regionIndex);
            if (reg is CVariableRegion)
            {
                return
                    ((CVariableRegion)reg).Warnings.WarningCollection.Cast<CWarning>().Count
                        (
                        warning => 
                            (int)warning.Severity >= (int)ConvertToSTWarningSeverity(warningSeverity) &&
                            warning.Type != STWarningType.RecommendedRepeatSample
                        );
            }
            
            return 0;
        }

        /// <summary>
        /// Converts to st warning severity.
        /// </summary>
        /// <param name="warningSeverity">The warning severity.</param>
        /// <returns></returns>
        private STWarningSeverity ConvertToSTWarningSeverity(WarningSeverity warningSeverity)
        {
            switch (warningSeverity)
            {
                case WarningSeverity.None:
                    return STWarningSeverity.None;
                case WarningSeverity.Low:
                    return STWarningSeverity.Low;
                case WarningSeverity.Medium:
                    return STWarningSeverity.Medium;
                case WarningSeverity.High:
                    return STWarningSeverity.High;
                default:
                    // Unknown severities count as None, so they match every floor instead of
                    // throwing.
                    return STWarningSeverity.None;
            }
        }

        /// <summary>
        /// GET all warnigns
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarnings()
        {
            IRegionWarning[] allWarnings = null;

            // The array is sized from the same counts that fill it: all region warnings first,
            // then the warnings not tied to a region.
            int nrWarnings = NrWarnings();
            allWarnings = new IRegionWarning[nrWarnings];
            int nrRegions = GetNrRegions();
            var warningCounter = 0;

            for (int i = 0; i < nrRegions; i++)
            {
                IRegionWarning[] warnings = GetWarnings(i);
                Array.Copy(warnings, 0, allWarnings, warningCounter, warnings.Length);
                warningCounter += warnings.Length;
            }

            IRegionWarning[] regionNoWarnings = GetWarnings();
            Array.Copy(regionNoWarnings, 0, allWarnings, warningCounter, regionNoWarnings.Length);
            warningCounter += regionNoWarnings.Length;

            return allWarnings;
        }

        /// <summary>
        /// Returns a distinct set of warnings
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            return GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity.None);
        }

        /// <summary>
        /// Return all warnings based on message id.
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningIdsDistinctly()
        {
            return GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity.None);
        }

        /// <summary>
        /// Returns a distinct set of warnings, which are equal or higher to warningSeverity.
        /// </summary>
        /// <param name="warningSeverity">he lowest severity to return</param>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            var warnings = GetAllWarnings();
            var comparer = new WarningEqualityComparer();
            // Duplicates are removed by message text before filtering, so the first occurrence
            // decides the kept warning's severity and region.
            var distinctResult = warnings.Distinct(comparer).Where(warning => warning.Severity >= warningSeverity && warning.Type != WarningType.RecommendedRepeatSample);
            return distinctResult.ToArray();
        }

        /// <summary>
        /// Returns a result set based on message id of warnings, which are equal or higher to warningSeverity.
        /// </summary>
        /// <param name="warningSeverity"></param>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            var warnings = GetAllWarnings();
            var comparer = new WarningIdEqualityComparer();
            // Duplicates are removed by message id, so warnings with the same id but other text
            // collapse into one.
            var distinctResult = warnings.Distinct(comparer).Where(warning => warning.Severity >= warningSeverity && warning.Type != WarningType.RecommendedRepeatSample);
            return distinctResult.ToArray();
        }

        /// <summary>
        /// get warnings on a level which has no positions
        /// </summary>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings()
        {
            int nr = GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection.Count;
            var warnings = new IRegionWarning[nr];
            for (int i = 0; i < nr; i++)
            {
                // Global warnings carry no region index.
                var w = new Warning(GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection[i].Message, GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection[i].MessageId, GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection[i].Type, GTAnalysis.GT_1_0.Regions.Warnings.WarningCollection[i].Severity);
                warnings[i] = w;
            }
            return warnings;
        }

        /// <summary>
        /// Gets the warnings by region and type.
        /// </summary>
        /// <param name="regionIndex">Index of the region.</param>
        /// <param name="warningType">Type of the warning.</param>
        /// <returns></returns>
        private IRegionWarning[] GetWarnings(int regionIndex, STWarningType warningType)
        {
            CRegion reg = GetRegion(regionIndex);
            if (!(reg is CVariableRegion))
            {
                return new IRegionWarning[0];
            }

            // Only warnings of the given type are returned, in stored order.
            int nr = NrWarnings(regionIndex);
            var warnings = new List<IRegionWarning>();
            for (int i = 0; i < nr; i++)
            {
                CWarning warning = ((CVariableRegion)reg).Warnings.WarningCollection[i];
                if (warning.Type == warningType)
                {
                    warnings.Add(new Warning(warning.Message, warning.MessageId, warning.Type, warning.Severity));
                }
            }
            return warnings.ToArray();
        }

        /// <summary>
        /// Gets the specific warnings for a region.
        /// </summary>
        /// <param name="regionIndex">Index of the region.</param>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            CRegion reg = GetRegion(regionIndex);
            if (!(reg is CVariableRegion))
            {
                return new IRegionWarning[0];
            }
            int nr = NrWarnings(regionIndex);
            var warnings = new IRegionWarning[nr];
            for (int i = 0; i < nr; i++)
            {
                var w = new Warning(regionIndex, ((CVariableRegion)reg).Warnings.WarningCollection[i].Message,
                                                 ((CVariableRegion)reg).Warnings.WarningCollection[i].MessageId,
                                                 ((CVariableRegion)reg).Warnings.WarningCollection[i].Type,
                                                 ((CVariableRegion)reg).Warnings.WarningCollection[i].Severity);

                warnings[i] = w;
            }
            return warnings;
        }

        private class Warning : IRegionWarning
        {
            /// <summary>
            /// Null for warnings not linked to a region.
            /// </summary>
            private int? _regionIndex = null;

            private string _message = string.Empty;
            private int _messageId;
            private WarningType _type;
            private WarningSeverity _severity;

            public Warning(string message, int messageId, WarningType type, WarningSeverity severity)
            {
                _message = message;
                _messageId = messageId;
                _type = type;
                _severity = severity;
            }

            public Warning(string message, int messageId, STWarningType type, STWarningSeverity severity)
            {
                _message = message;
                _messageId = messageId;
                _type = ToWarningType(type);
                _severity = ToWarningSeverity(severity);
            }

            /// <summary>
            /// Region warnings keep the region index so callers can tell where they came from.
            /// </summary>
            public Warning(int regionIndex, string message, int messageId, STWarningType type, STWarningSeverity severity) : this (message, messageId, type, severity)
            {
                _regionIndex = regionIndex;
            }

            public int? RegionIndex
            {
                get { return _regionIndex; }
            }

            public int MessageId
            {
                get { return _messageId; }
            }

            public string Message
            {
                get { return _message; }
            }

            public WarningSeverity Severity
            {
                get { return _severity; }
            }

            public WarningType Type
            {
                get { return _type; }
            }
        }

        /// <summary>
        /// Two warnings count as equal when their message text is equal; region, id and severity
        /// are ignored.
        /// </summary>
        private class WarningEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {
                if (x.Message.Equals(y.Message))
                {
                    return true;
                }

                return false;
            }

            public int GetHashCode(IRegionWarning obj)
            {
                return obj.Message.GetHashCode();
            }
        }

        /// <summary>
        /// Two warnings count as equal when their message id is equal.
        /// </summary>
        private class WarningIdEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            public bool Equals(IRegionWarning x, IRegionWarning y)
            {
                if (x.MessageId.Equals(y.MessageId))
                {
                    return true;
                }

                return false;
            }

            public int GetHashCode(IRegionWarning obj)
            {
                return obj.MessageId.GetHashCode();
            }
        }

        /// <summary>
        /// Get the warnings for a specific polymorphism which is labeled with 
        /// an index number.
        /// </summary>
        /// <param name="polymorphismIndex">The polymorphism index.</param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            int? regionIndex = GetRegionIndex(polymorphismIndex);
            if (!regionIndex.HasValue)
            {
                return new IRegionWarning[0];
            }
            var r = regionIndex.Value;
            return GetWarnings(r);
        }

        /// <summary>
        /// Gets the polymorphism warnings.
        /// </summary>
        /// <param name="polymorphismIndex">Index of the polymorphism.</param>
        /// <param name="warningType">Type of the warning.</param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex, STWarningType warningType)
        {
            int? regionIndex = GetRegionIndex(polymorphismIndex);
            if (!regionIndex.HasValue)
            {
                return new IRegionWarning[0];
            }
            var r = regionIndex.Value;
            return GetWarnings(r, warningType);
        }

        /// <summary>
        /// to warning severity
        /// <exception cref="UnsupportedStateException"></exception>
        /// </summary>
        /// <param name="severity">warning severity</param>
        /// <returns>warning severity</returns>
        private static WarningSeverity ToWarningSeverity(STWarningSeverity severity)
        {
            switch (severity)
            {
                case STWarningSeverity.None:
                    {
                        return WarningSeverity.None;
                    }
                case STWarningSeverity.High:
                    {
                        return WarningSeverity.High;
                    }
                case STWarningSeverity.Low:
                    {
                        return WarningSeverity.Low;
                    }
                case STWarningSeverity.Medium:
                    {
                        return WarningSeverity.Medium;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
                    }
            }
        }

        /// <summary>
        /// to warning type
        /// <exception cref="UnsupportedStateException"></exception>
        /// </summary>
        /// <param name="type">warning type</param>
        /// <returns>warning type</returns>
        private static WarningType ToWarningType(STWarningType type)
        {
            switch (type)
            {
                case STWarningType.Error:
                    {
                        return WarningType.Error;
                    }
                case STWarningType.Warning:
                    {
                        return WarningType.Warning;
                    }
                case STWarningType.Information:
                    {
                        return WarningType.Information;
                    }
                case STWarningType.HighlyRecommendedRepeatSample:
                    {
                        return WarningType.HighlyRecommendedRepeatSample;
                    }
                case STWarningType.RecommendedRepeatSample:
                    {
                        return WarningType.RecommendedRepeatSample;
                    }
                case STWarningType.Urgent:
                    {
                        return WarningType.Urgent;
                    }
                case STWarningType.TrashRecommended:
                {
                    return WarningType.TrashRecommended;
                }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
                    }
            }
        }

        /// <summary>
        /// To ResultType.
        /// 
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public static ResultType ToResultType(STResultType type)
        {
            switch (type)
            {
                case STResultType.Multi:
                    {
                        return ResultType.Multi;
                    }
                case STResultType.Single:
                    {
                        return ResultType.Single;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
                    }
            }
        }

        /// <summary>
        /// to warning severity string
        /// <exception cref="UnsupportedStateException"></exception>
        /// </summary>
        /// <param name="severity">warning severity</param>
        /// <returns>warning severity</returns>
        private static STWarningSeverity ToWarningSeverity(WarningSeverity severity)
        {
            switch (severity)
            {
                case WarningSeverity.None:
                    {
                        return STWarningSeverity.None;
                    }
                case WarningSeverity.High:
                    {
                        return STWarningSeverity.High;
                    }
                case WarningSeverity.Low:
                    {
                        return STWarningSeverity.Low;
                    }
                case WarningSeverity.Medium:
                    {
                        return STWarningSeverity.Medium;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
                    }
            }
        }

        /// <summary>
        /// to warning type string
        /// <exception cref="UnsupportedStateException"></exception>
        /// </summary>
        /// <param name="type">warning type</param>
        /// <returns>warning type</returns>
        private static STWarningType ToWarningType(WarningType type)
        {
            switch (type)
            {
                case WarningType.Error:
                    {
                        return STWarningType.Error;
                    }
                case WarningType.Warning:
                    {
                        return STWarningType.Warning;
                    }
                case WarningType.Information:
                    {
                        return STWarningType.Information;
                    }
                case WarningType.RecommendedRepeatSample:
                    {
                        return STWarningType.RecommendedRepeatSample;
                    }
                case WarningType.HighlyRecommendedRepeatSample:
                    {
                        return STWarningType.HighlyRecommendedRepeatSample;
                    }
                case WarningType.Urgent:
                    {
                        return STWarningType.Urgent;
                    }
                case WarningType.TrashRecommended:
                {
                    return STWarningType.TrashRecommended;
                }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
                    }
            }
        }

        /// <summary>
        /// converts resulttype to string which can be assigned to a result type of result class
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static STResultType ToResultType(ResultType type)
        {
            switch (type)
            {
                case ResultType.Multi:
                    {
                        return STResultType.Multi;
                    }
                case ResultType.Single:
                    {
                        return STResultType.Single;
                    }
                default:
                    {
                        throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
                    }
            }
        }
        #endregion
    }
}
