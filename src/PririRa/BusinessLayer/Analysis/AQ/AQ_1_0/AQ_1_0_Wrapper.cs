/*
 * Wraps one AQ analysis data object and translates between the business layer's indexes, enums and
 * arrays and the data layer's serialized structure. The setup side is built from an S2A sequence
 * string and lists every polymorphism, ranked by position. Setting a dispensation order builds a
 * theoretical histogram and turns it into numbered constant and variable regions, whose result
 * polymorphisms carry alleles, frequencies, qualities and warnings. Result indexes count only
 * polymorphisms inside variable regions, walking regions by number, and the code pairs result
 * index i with setup index i. Parameter getters store a start value into the object on first read,
 * and the whole object moves to and from an XmlElement through XmlSerializer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using PririRa.Analysis.Structures;
// using PririRa.Analysis.Structures.Collections; (nothing here uses it)
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.BusinessLayer.Analysis.AQ.Properties;
using PririRa.DataLayer.Analysis.AQ_1_0;

namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0
{
    /// <summary>
    /// Wrapper class for the AQ_DO
    /// </summary>
    internal class AQ_1_0_Wrapper
    {
        /// <summary>
        /// The single data object that every method reads and changes. S2A holds the parsed setup
        /// polymorphisms and conserved parts. Regions holds the dispensation order, the region
        /// split, the results, the qualities and the warnings. Parameters holds the analysis
        /// settings. The s2a constructor creates it through BuildAnalysisSetup; the other public
        /// constructors take it from the caller or from XML.
        /// </summary>
        private DataLayer.Analysis.AQ_1_0.AQAnalysis _AQAnalysis;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s2a" />
        public AQ_1_0_Wrapper(string s2a)
        {
            // The order of these calls matters. The sequence is parsed first, then the setup
            // object is built from it, then names are given, because naming needs the setup
            // polymorphisms to exist. While no variable regions exist yet,
            // GetNrPolymorphismsInDispensation is zero, so only setup polymorphisms get names
            // here. Result polymorphisms receive theirs later, when SetDispOrder copies the setup
            // names over.
            Sequence seq = GenerateAndValidateS2A(s2a);
            BuildAnalysisSetup(seq);
            GivePolymorphismsDefaultNames();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        private AQ_1_0_Wrapper()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup" />
        public AQ_1_0_Wrapper(DataLayer.Analysis.AQ_1_0.AQAnalysis setup)
        {
            // Keeps the caller's object by reference, so every later change made through this
            // wrapper also shows in the object the caller holds.
            _AQAnalysis = setup;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="xmlElement" />
        public AQ_1_0_Wrapper(XmlElement xmlElement)
        {
            // The element is read into a new object by XMLElementToAQ_DO. A failure while reading
            // it as an analysis object surfaces as FileOperationException.
            _AQAnalysis = XMLElementToAQ_DO(xmlElement);
        }

        #region Set Data

        /// <summary>
        /// Names the polymorphism on both sides. The setup side goes first and throws when another
        /// setup polymorphism already holds the name. The result side uses the same index and is
        /// skipped when that index lies outside the dispensation. Example: with five setup
        /// polymorphisms of which three sit in variable regions, nr 4 renames only the setup entry.
        /// </summary>
        public void SetPolymorphismName(string name, int nr)
        {
            SetPolymorphismSetupName(name, nr);
            SetPolymorphismResultName(name, nr);
        }

        /// <summary>
        /// Sets the name of the polymorphism given the nr
        /// </summary>
        /// <param name="name"/>
        /// <param name="nr"/>
        private void SetPolymorphismResultName(string name, int nr)
        {
            // An nr at or past the number of polymorphisms in variable regions gives null, so the
            // result side is left unchanged without error.
            DataLayer.Analysis.AQ_1_0.CPolymorphism foundByNr = GetPolymorphismResult(nr);
            if (foundByNr == null)
            {
                return;
            }
            DataLayer.Analysis.AQ_1_0.CPolymorphism foundByName = GetPolymorphismResult(name);
            // A name already held by this same polymorphism is a no-op. The same name on a
            // different result polymorphism breaks the unique-name rule and throws
            // UniqueConstraintViolationException.
            if (foundByName != null)
            {
                if (foundByNr.Equals(foundByName))
                {
                    return;
                }
                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }
            foundByNr.Name = name;
        }


        /// <summary>
        /// Sets the name of the polymorphism given the nr
        /// </summary>
        /// <param name="name"/>
        /// <param name="nr"/>
        private void SetPolymorphismSetupName(string name, int nr)
        {
            // Both lookups run before any check. The nr is ranked among all setup polymorphisms,
            // and an nr at or past their count throws PolymorphismIndexoutOfBounds from
            // GetPolymorphismSetup instead of returning null.
            DataLayer.Analysis.AQ_1_0.CPolymorphism foundByNr = GetPolymorphismSetup(nr);
            DataLayer.Analysis.AQ_1_0.CPolymorphism foundByName = GetPolymorphismSetup(name);
            // Renaming a polymorphism to its own current name returns without change. This is what
            // lets SetDispOrder reapply the existing setup names without tripping the uniqueness
            // check.
            if (foundByName != null)
            {
                if (foundByNr.Equals(foundByName))
                {
                    return;
                }
                throw new UniqueConstraintViolationException(ExceptionMessages.AnotherPolymorphismAlreadyusesThisName);
            }
            if (foundByNr == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionWithThisPosition);
            }
            foundByNr.Name = name;
        }

        /// <summary>
        /// Gets the polymorphism given the name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private DataLayer.Analysis.AQ_1_0.CPolymorphismResult GetPolymorphismResult(string name)
        {
            // Linear search over the result polymorphisms of every variable region, in collection
            // order. The first exact, case-sensitive name match wins, and null means that no
            // result polymorphism carries the name.
            foreach (DataLayer.Analysis.AQ_1_0.CVariableRegion reg in _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection)
            {
                foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol in reg.PolymorphismCollection)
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
        /// Gets the polymorphism given the nr
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DataLayer.Analysis.AQ_1_0.CPolymorphismResult GetPolymorphismResult(int nr)
        {
            // Indexes at or past the count of polymorphisms in variable regions give null. Callers
            // use this null to tell apart polymorphisms that lie outside the dispensation.
            if (nr >= GetNrPolymorphismsInDispensation())
            {
                return null;
            }
            // Regions are visited by region number 0, 1, 2 and so on, each found through GetRegion
            // by its Position. The walk therefore follows region numbering and not the order of
            // the two collections. The local variable holds the region count.
            int totalNrOfPols = GetNrRegions();
            for (int i = 0; i < totalNrOfPols; i++)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(i);
                if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
                {
                    DataLayer.Analysis.AQ_1_0.CVariableRegion varReg = (DataLayer.Analysis.AQ_1_0.CVariableRegion)reg;
                    // If nr falls inside this region, the match is the polymorphism with exactly
                    // nr others at a smaller Position in the same region, that is, its rank.
                    // Otherwise nr is reduced by this region's count and the walk moves on.
                    // Example: region 1 has two polymorphisms and region 3 has three. Then nr 3
                    // becomes 1 after region 1 and returns the second-lowest position in region 3.
                    if (nr < varReg.PolymorphismCollection.Count)
                    {
                        foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol in varReg.PolymorphismCollection)
                        {
                            // Counting the smaller positions gives the rank without sorting. The
                            // cost is quadratic in the region size. The lookup relies on positions
                            // being distinct within a region, because tied positions share one
                            // rank.
                            int countPolsBeforeInSameReg = 0;
                            int actualPosition = pol.Position;

                            foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismResult polBefore in varReg.PolymorphismCollection)
                            {
                                if (polBefore.Position < actualPosition)
                                {
                                    countPolsBeforeInSameReg++;
                                }
                            }
                            if (countPolsBeforeInSameReg == nr)
                            {
                                return pol;
                            }
                        }
                    }
                    else //go to next region
                    {
                        nr -= varReg.PolymorphismCollection.Count;
                    }
                }
            }
            // Reached only when no rank matched. A negative nr is one such case: it is below every
            // region's count, yet it equals no rank.
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }


        /// <summary>
        /// Gets the polymorphism given the nr
        /// </summary>
        /// <param name="regionPosition"></param>
        /// <param name="subSequencePosition"></param>
        /// <returns></returns>
        private DataLayer.Analysis.AQ_1_0.CPolymorphismResult GetPolymorphismResult(int regionPosition, int subSequencePosition)
        {
            // Looks up by region number and by the polymorphism's position within that region, as
            // stored by BuildRegions, where conserved subsequences also take positions. Gives null
            // when either one does not match.
            foreach (DataLayer.Analysis.AQ_1_0.CVariableRegion reg in _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection)
            {
                if (reg.Position != regionPosition)
                {
                    continue;
                }
                foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol in reg.PolymorphismCollection)
                {
                    if (pol.Position == subSequencePosition)
                    {
                        return pol;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The results does not contain the detected inDels anf for this one do not know whethe the polymorphism has
        /// changed between conservative variation (VC) and conservement variation (CV)
        /// I even can not detect this in the analysis step because there may be more than one VC between the conservations (lazy).
        /// So, simply keep the result pol in sync with the setup.
        /// </summary>
        private void UpdateResultPolymorphismTypeFromSetup()
        {
            // Pairs setup index i with result index i for every polymorphism in the dispensation.
            // It therefore assumes that the first setup polymorphisms, in position order, are the
            // ones that landed in variable regions. The type taken from the setup overwrites the
            // type that BuildRegions chose from the kind of subsequence.
            for (int index = 0; index < GetNrPolymorphismsInDispensation(); index++)
            {
                DataLayer.Analysis.AQ_1_0.CPolymorphism polForTypeInSetup = GetPolymorphismSetup(index);
                DataLayer.Analysis.AQ_1_0.CPolymorphism polForTypeInResult = GetPolymorphismResult(index);
                polForTypeInResult.Type = polForTypeInSetup.Type;
            }
        }

        /// <summary>
        /// Gets the polymorphism given the name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private DataLayer.Analysis.AQ_1_0.CPolymorphismSetup GetPolymorphismSetup(string name)
        {
            // Searches the setup list, which holds every polymorphism of the S2A, including those
            // outside the dispensation. Gives null when no name matches exactly.
            foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol in _AQAnalysis.AQ_1_0.S2A.PolymorphismCollection)
            {
                if (pol.Name == name)
                {
                    return pol;
                }
            }
            return null;
        }


        /// <summary>
        /// Gets the polymorphism given the nr
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        private DataLayer.Analysis.AQ_1_0.CPolymorphismSetup GetPolymorphismSetup(int nr)
        {
            // Here nr is the rank by Position over all setup polymorphisms. BuildAnalysisSetup
            // numbers conserved parts too, so the ranks are dense while the positions are not.
            // Example: the subsequences conserved, SNP, conserved, InDel get positions 0 to 3.
            // Then nr 0 is the SNP at position 1 and nr 1 is the InDel at position 3.
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol_I in _AQAnalysis.AQ_1_0.S2A.PolymorphismCollection)
            {
                // Counting the items with a smaller position gives the rank without a sort. The
                // cost is quadratic in the number of setup polymorphisms.
                int countPolsBeforeOutside = 0;
                int countedPosition = pol_I.Position;

                foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol_II in _AQAnalysis.AQ_1_0.S2A.PolymorphismCollection)
                {
                    if (pol_II.Position < countedPosition)
                    {
                        countPolsBeforeOutside++;
                    }
                }
                if (countPolsBeforeOutside == nr)
                {
                    return pol_I;
                }
            }
            // Reached for a negative nr, because no item has fewer than zero predecessors. It is
            // also reached when tied positions leave a rank empty.
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }

        /// <summary>
        /// Sets the allele frequency for this allele
        /// The sum of all frequencies for one polymorphism MUST be one
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="allele"></param>
        /// <param name="alleleFrequency">between 0 and 1</param>
        public void SetAlleleFrequency(int polymorphismIndex, string allele, decimal alleleFrequency)
        {
            // Both bounds are checked before any lookup, so a rejected frequency leaves the object
            // untouched. The values 0 and 1 themselves are accepted.
            if (alleleFrequency > 1)
            {
                throw new PyroSmartException(ExceptionMessages.FrequencyExceedsOne);
            }
            if (alleleFrequency < 0)
            {
                throw new PririRa.Exceptions.PyroSmartException(ExceptionMessages.FrequencylessThanZero);
            }
            // GetAlleleResult throws when the polymorphism lies outside the dispensation or has no
            // allele with exactly this pattern. Alleles are therefore never created here, only
            // updated.
            DataLayer.Analysis.AQ_1_0.CAlleleResult allele_DO = GetAlleleResult(polymorphismIndex, allele.ToString());
            // Stored to four decimals with Decimal.Round, which rounds ties to the even digit:
            // 0.12345 becomes 0.1234, while 0.12355 becomes 0.1236. Keeping one polymorphism's
            // frequencies summed to one is left to the caller.
            allele_DO.Frequency = Decimal.Round(alleleFrequency, 4);
        }

        /// <summary>
        /// Gets the allele frequency for this allele
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="allele"></param>
        /// <returns>between 0 and 1</returns>
        public Decimal? GetAlleleFrequency(int polymorphismIndex, string allele)
        {
            // Throws in the same cases as SetAlleleFrequency when the polymorphism or the allele
            // is missing. The value returned is the stored, already rounded frequency.
            DataLayer.Analysis.AQ_1_0.CAlleleResult data_DO = GetAlleleResult(polymorphismIndex, allele);
            if (data_DO == null)
            {
                return null;
            }
            return data_DO.Frequency;
        }

        /// <summary>
        /// Sets the observed polymorphism result.
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="polymorphismPattern"></param>
        public void SetPolymorphismPattern(int polymorphismIndex, string polymorphismPattern)
        {
            // The index counts polymorphisms in variable regions, in region-number order, and not
            // positions in the setup.
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult polymorphismResult_DO = GetPolymorphismResult(polymorphismIndex);
            polymorphismResult_DO.Pattern = polymorphismPattern;
        }

        /// <summary>
        /// Shared lookup for the frequency accessors. It resolves the result polymorphism by
        /// dispensation index, then compares the allele string with each allele pattern using
        /// ordinal string equality. Each of the two misses throws PyroSmartException with its own
        /// message.
        /// </summary>
        private DataLayer.Analysis.AQ_1_0.CAlleleResult GetAlleleResult(int polIdx, string alleleStr)
        {
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult polymorphism_DO = GetPolymorphismResult(polIdx);
            if (polymorphism_DO == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            foreach (DataLayer.Analysis.AQ_1_0.CAlleleResult allele in polymorphism_DO.AlleleCollection)
            {
                if (alleleStr == allele.Pattern)
                {
                    return (allele);
                }
            }
            throw new PyroSmartException(ExceptionMessages.NoAlleleWithThisPattern);
        }


        /// <summary>
        /// Counterpart of GetAlleleResult that does not throw on a miss. It returns false when the
        /// index lies past the dispensation or when no allele pattern matches.
        /// </summary>
        public bool ExistsAllele(int polIdx, string alleleStr)
        {
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult polymorphism_DO = GetPolymorphismResult(polIdx);
            if (polymorphism_DO == null)
            {
                return false;
            }
            foreach (DataLayer.Analysis.AQ_1_0.CAlleleResult allele in polymorphism_DO.AlleleCollection)
            {
                if (alleleStr == allele.Pattern)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the quality given by the analysis, not the edited one. EditPolymorphismQuality
        /// keeps edits in a separate field, so the analysis value survives for IsEdited and
        /// GetOriginalQuality.
        /// </summary>
        public void SetPolymorphismQuality(int polymorphismNr, Quality q)
        {
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(polymorphismNr);
            if (pol == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoPolymorphismWithThisIndexExists);
            }
            pol.Quality = ToQuality(q);
        }

        public void SetOverallQuality(Quality q)
        {
            // One quality for the whole analysis, stored on Regions. ClearRegions, and with it
            // every new dispensation order, replaces it together with the regions.
            _AQAnalysis.AQ_1_0.Regions.OverallQuality = ToQuality(q);
        }


        /// <summary>
        /// Maps each business Quality one to one onto the data enum; Acceptable_Border pairs with
        /// AcceptableBorder. Any value outside the seven listed, such as a cast integer, throws.
        /// </summary>
        private static STResultQuality ToQuality(Quality q)
        {
            switch (q)
            {
                case Quality.Good:
                    return STResultQuality.Good;
                case Quality.Acceptable:
                    return STResultQuality.Acceptable;
                case Quality.Acceptable_Border:
                    return STResultQuality.AcceptableBorder;
                case Quality.Bad:
                    return STResultQuality.Bad;

                case Quality.BorderLineGood:
                    return STResultQuality.BorderLineGood;
                case Quality.BorderLineBad:
                    return STResultQuality.BorderLineBad;

                case Quality.Test:
                    return STResultQuality.Test;
            }
            throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
        }

        public Quality GetOverallQuality()
        {
            // Converted through the reverse mapping below. A stored value outside the seven known
            // ones throws.
            return ToQuality(_AQAnalysis.AQ_1_0.Regions.OverallQuality);
        }

        /// <summary>
        /// Reverse of the mapping above, so any of the seven values written by SetOverallQuality or
        /// SetPolymorphismQuality reads back unchanged.
        /// </summary>
        private static Quality ToQuality(STResultQuality quality)
        {
            switch (quality)
            {
                case STResultQuality.Good:
                    return Quality.Good;
                case STResultQuality.Acceptable:
                    return Quality.Acceptable;
                case STResultQuality.AcceptableBorder:
                    return Quality.Acceptable_Border;
                case STResultQuality.Bad:
                    return Quality.Bad;

                case STResultQuality.BorderLineGood:
                    return Quality.BorderLineGood;
                case STResultQuality.BorderLineBad:
                    return Quality.BorderLineBad;

                case STResultQuality.Test:
                    return Quality.Test;
            }
            throw new UnsupportedStateException(ExceptionMessages.UnallowedQualityString);
        }

        #endregion Set

        #region Get

        /// <summary>
        /// Gets the polymorphism part of the setup given the nr
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public string GetPolymorphismName(int nr)
        {
            // The check rejects only indexes at or past the total. A negative index reaches
            // GetPolymorphismSetup and throws UnsupportedStateException there. The index counts
            // every setup polymorphism, including those outside the dispensation.
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            return (pol.Name);
        }

        /// <summary>
        /// Gets the polymorphism part of the setup given the name
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public string GetPolymorphismPattern(int nr)
        {
            // Returns the setup pattern, which BuildAnalysisSetup took from the parsed
            // subsequence's text.
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            return (pol.Pattern);
        }

        /// <summary>
        /// Gets all alleles of the polymorphism
        /// </summary>
        /// <param name="nr"></param>
        /// <returns></returns>
        public string[] GetPolymorphismAlleles(int nr)
        {
            if (nr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol = GetPolymorphismSetup(nr);
            // Allele patterns come back in stored order. That is the order in which the parsed
            // subsequence listed them, and it also matches their Nr values 0, 1 and so on.
            string[] alleles = new string[pol.AlleleCollection.Count];
            for (int index = 0; index < pol.AlleleCollection.Count; index++)
            {
                alleles[index] = pol.AlleleCollection[index].Pattern;
            }
            return alleles;
        }

        /// <summary>
        /// Gets the polymorphism Type
        /// </summary>
        /// <param name="polymorphismNr"></param>
        /// <returns></returns>
        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);

            // Only SNP and InDel are mapped. Any other stored type throws, and so does
            // GetPolymorphismFlagForRegion for a region holding such a polymorphism.
            switch (pol.Type)
            {
                case STPolymorphismType.SNP:
                    return PolymorphismType.SNP;
                case STPolymorphismType.InDel:
                    return PolymorphismType.InDel;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
            }
        }

        #endregion Get

        /// <summary>
        /// Throws an Exception if s2a or dispOrder are not valid.
        /// Only let through if we have a valid s2a and theoHis!
        /// </summary>
        /// <param name="dispOrder"></param>
        public void SetDispOrder(string dispOrder)
        {
            // Null and empty are treated alike and clear all regions. Any other string rebuilds
            // the regions from scratch.
            if (dispOrder != null && dispOrder != string.Empty)
            {
                // The S2A is parsed again from Regions.Pattern, which InitializeDO copies from the
                // setup pattern. A parse failure therefore surfaces here, before any region is
                // touched.
                Sequence seq = GenerateAndValidateS2A(GetS2A());
                TheoreticalHistogram theoHis;
                try
                {
                    // An AnalysisException from the histogram constructor or from BuildRegions
                    // ends the call without error. BuildRegions clears the regions before it
                    // builds, so a failure inside it leaves them reset or only partly built.
                    theoHis = new TheoreticalHistogram(seq, dispOrder);
                    BuildRegions(theoHis);
                }
                catch (AnalysisException)
                {
                    return;
                }
                // BuildRegions creates result polymorphisms without names, so the setup names are
                // read and applied again. Renaming a setup polymorphism to its own name is a
                // no-op, and the result at the same index receives the name. With no polymorphisms
                // the names array is null. SetPolymorphismsNames tolerates that, because its loop
                // bound on the total fails before names.Length is read.
                string[] polymorphismNames = GetPolymorphismNames();
                SetPolymorphismsNames(polymorphismNames);
                // Must run after BuildRegions, because it walks the new result polymorphisms by
                // index.
                UpdateResultPolymorphismTypeFromSetup();
            }
            else
            {
                // ClearRegions also drops the region warnings, the results, the overall quality
                // and the multi-shot order stored on Regions. It then restores the pattern and the
                // copy number.
                ClearRegions();
            }
        }

        /// <summary>
        /// Throws an Exception if s2a or dispOrder are not valid.
        /// Only let through if we have a valid s2a and theoHis!
        /// </summary>
        /// <param name="dispOrder"></param>
        public void SetMultiShotDispOrder(string dispOrder)
        {
            if (dispOrder != null && dispOrder != string.Empty)
            {
                // Analysis derives the multi-shot order from the current S2A and the given plain
                // order. An empty argument stores an empty string instead. On both paths nothing
                // is stored while Regions is null.
                var multiShotDispensationOrder = Analysis.ConvertDispensationOrderToMultiShotDispensationOrder(GetS2A(), dispOrder);
                SetMultiShotDispensationOrder(multiShotDispensationOrder);
            }
            else
            {
                SetMultiShotDispensationOrder(string.Empty);
            }
        }

        /// <summary>
        /// Simply get the previously set dispOrder
        /// </summary>
        /// <returns></returns>
        public string GetDispOrder()
        {
            // Returns an empty string rather than null when no order is set, so callers can take
            // Length directly.
            if (!String.IsNullOrEmpty(_AQAnalysis.AQ_1_0.Regions.DispensationOrder))
            {
                return (_AQAnalysis.AQ_1_0.Regions.DispensationOrder);
            }
            return (String.Empty);
        }

        /// <summary>
        /// Writes nothing when Regions is null.
        /// </summary>
        private void SetMultiShotDispensationOrder(string multiShotDispensationOrder)
        {
            if (_AQAnalysis.AQ_1_0.Regions != null)
            {
                _AQAnalysis.AQ_1_0.Regions.MultiShotDispensationOrder = multiShotDispensationOrder;
            }
        }

        public string GetMultiShotDispensationOrder()
        {
            // Returns an empty string both when Regions is missing and when no multi-shot order
            // was stored.
            if (_AQAnalysis.AQ_1_0.Regions != null)
            {
                var multiShotDispensationOrder = _AQAnalysis.AQ_1_0.Regions.MultiShotDispensationOrder;
                if (multiShotDispensationOrder != null)
                {
                    return multiShotDispensationOrder;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Simply computes the dispensation order length from the dispOrder string
        /// </summary>
        /// <returns></returns>
        private int NrDispensations()
        {
            // Counts the whole stored order, including the dispensations past the analyzable
            // length. RegionTypes and WhatRegionIsTheDispensationPartOf therefore cover that
            // unanalyzable tail as well.
            if (!String.IsNullOrEmpty(_AQAnalysis.AQ_1_0.Regions.DispensationOrder))
            {
                return (_AQAnalysis.AQ_1_0.Regions.DispensationOrder.Length);
            }
            return (0);
        }

        public string GetNote()
        {
            return _AQAnalysis.AQ_1_0.Note;
        }

        public void SetNote(string value)
        {
            _AQAnalysis.AQ_1_0.Note = value;
        }

        public Quality[] GetQualityiesForAllDispensatedPolymorphisms()
        {
            // The indexes run from 0 to the number of polymorphisms in the dispensation minus one.
            // One quality is returned per index, in that order.
            var indexes = GetIndexesForPolymorphismsInDispensation();
            return GetQualityiesForAllDispensatedPolymorphisms(indexes);
        }

        private Quality[] GetQualityiesForAllDispensatedPolymorphisms(int[] aqIndexes)
        {
            // Each entry is the edited quality when one exists, and otherwise the quality given by
            // the analysis.
            var qualities = new Quality[aqIndexes.Length];
            int qualityIdx = 0;
            foreach (var polIndex in aqIndexes)
            {
                qualities[qualityIdx] = GetPolymorphismQuality(polIndex);
                qualityIdx++;
            }
            return qualities;
        }

        /// <summary>
        /// Get the Quality of the Polymorphism given the index whereby the index only counts the dispensetad polymorphisms, i.e. not the ones behind the maximal analysable dispnesationlength
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Quality GetPolymorphismQuality(int index)
        {
            // The edited quality wins when the data object marks it as specified. An index outside
            // the dispensation gives Good rather than an error.
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
            if (pol != null)
            {
                if (pol.__EditedQualitySpecified)
                {
                    return ToQuality(pol.EditedQuality);
                }
                return ToQuality(pol.Quality);
            }
            return Quality.Good;
        }

        /// <summary>
        /// Gets the time the quality of this polymorphism was edited
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public DateTime? GetPolymorphismQualityEditedDate(int index)
        {
            // Null unless an edited quality is marked as specified. Otherwise it is the local time
            // written by EditRegionQuality or EditPolymorphismQuality.
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
            if (pol != null)
            {
                if (pol.__EditedQualitySpecified)
                {
                    return (pol.QualityEditedDate);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the username who edited the quality of this polymorphism
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public string GetPolymorphismQualityEditedBy(int index)
        {
            // Null unless an edited quality is marked as specified. Otherwise it is the user name
            // stamped at edit time.
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
            if (pol != null)
            {
                if (pol.__EditedQualitySpecified)
                {
                    return (pol.QualityEditedBy);
                }
            }
            return null;
        }

        /// <summary>
        /// Clears all the warnings, also those that are in the xml document
        /// </summary>
        public void ClearWarnings()
        {
            // Only the general warning lists are cleared: each variable region's WarningCollection
            // and the analysis-wide one. Quantification and result-pattern warnings stay in place.
            int regions = GetNrRegions();
            for (int index = 0; index < regions; index++)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(index);
                if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
                {
                    DataLayer.Analysis.AQ_1_0.CWarningCollection warnings = ((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection;
                    warnings.Clear();
                }
            }
            _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection.Clear();
        }

        #region Server

        /// <summary>
        /// Clears the regions...
        /// </summary>
        private void ClearRegions()
        {
            // A fresh CRegions drops the regions, the dispensation order, the analyzable length,
            // the overall quality and all region warnings at once. InitializeDO then restores the
            // pattern and copy number that other code reads from Regions.
            _AQAnalysis.AQ_1_0.Regions = new DataLayer.Analysis.AQ_1_0.CRegions();
            InitializeDO();
        }

        /// <summary>
        /// Initializes all the data
        /// </summary>
        private void InitializeDO()
        {
            // GetS2A reads the pattern back from Regions, so every rebuild of Regions has to
            // repeat this copy. The copy number starts at 2 for each new region set.
            _AQAnalysis.AQ_1_0.Regions.Pattern = _AQAnalysis.AQ_1_0.S2A.Pattern;
            _AQAnalysis.AQ_1_0.Regions.CopyNumber = 2;
        }

        /// <summary>
        /// Builds the AQDataObject for the given sequence
        /// </summary>
        /// <param name="seq">sequence for which to build AQDO</param>
        private void BuildAnalysisSetup(Sequence seq)
        {
            // Replaces any previous data object, so no parameters or results from an earlier
            // object are carried over.
            _AQAnalysis = new DataLayer.Analysis.AQ_1_0.AQAnalysis();
            DataLayer.Analysis.AQ_1_0.CS2A s2a = new DataLayer.Analysis.AQ_1_0.CS2A();
            s2a.Pattern = seq.ToString();
            _AQAnalysis.AQ_1_0.S2A = s2a;
            InitializeDO();
            // One running position covers the whole S2A: each SNP, InDel or conserved part takes
            // the next number. Polymorphism positions therefore skip over conserved parts, which
            // is why GetPolymorphismSetup ranks positions rather than using them directly.
            int position = 0;
            foreach (SubSequence s in seq.SubSequences)
            {
                DataLayer.Analysis.AQ_1_0.CSequence respectiveDO;
                // SNPs and InDels become setup polymorphisms carrying their alleles. Conserved
                // sequences go to SequenceCollection. Any other kind of subsequence stops the
                // build with UnsupportedStateException.
                if (s is SNP)
                {
                    respectiveDO = new DataLayer.Analysis.AQ_1_0.CPolymorphismSetup();
                    DataLayer.Analysis.AQ_1_0.CPolymorphismSetup polyHismSetup_DO = (DataLayer.Analysis.AQ_1_0.CPolymorphismSetup)respectiveDO;
                    polyHismSetup_DO.Type = DataLayer.Analysis.AQ_1_0.STPolymorphismType.SNP;

                    //Add the alleles
                    foreach (string a in s.Alleles)
                    {
                        DataLayer.Analysis.AQ_1_0.CAlleleSetup allele_DO = new DataLayer.Analysis.AQ_1_0.CAlleleSetup();
                        allele_DO.Pattern = a;
                        // Nr is the count taken before adding, which numbers the alleles 0, 1, 2
                        // in input order; for example, alleles C and T get Nr 0 and 1. Allele
                        // names start empty.
                        allele_DO.Nr = polyHismSetup_DO.Count;
                        allele_DO.Name = string.Empty;
                        polyHismSetup_DO.Add(allele_DO);
                    }
                }
                else if (s is InDel)
                {
                    respectiveDO = new DataLayer.Analysis.AQ_1_0.CPolymorphismSetup();
                    DataLayer.Analysis.AQ_1_0.CPolymorphismSetup inDelSetup_DO = (DataLayer.Analysis.AQ_1_0.CPolymorphismSetup)respectiveDO;
                    inDelSetup_DO.Type = DataLayer.Analysis.AQ_1_0.STPolymorphismType.InDel;

                    //Add the alleles
                    foreach (string a in s.Alleles)
                    {
                        DataLayer.Analysis.AQ_1_0.CAlleleSetup allele_DO = new DataLayer.Analysis.AQ_1_0.CAlleleSetup();
                        allele_DO.Pattern = a;
                        // Same zero-based allele numbering as for SNP alleles.
                        allele_DO.Nr = inDelSetup_DO.Count;
                        allele_DO.Name = string.Empty;
                        inDelSetup_DO.Add(allele_DO);
                    }
                }
                else if (s is ConservedSequence)
                {
                    respectiveDO = new DataLayer.Analysis.AQ_1_0.CSequence();
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
                }

                // Position and pattern are set for every kind before the item is filed, so
                // conserved and polymorphic parts share one position sequence.
                respectiveDO.Position = position;
                respectiveDO.Pattern = s.ToString();
                if (respectiveDO is DataLayer.Analysis.AQ_1_0.CPolymorphismSetup)
                {
                    s2a.PolymorphismCollection.Add((DataLayer.Analysis.AQ_1_0.CPolymorphismSetup)respectiveDO);
                    position++;
                }
                else if (respectiveDO != null)
                {
                    s2a.SequenceCollection.Add(respectiveDO);
                    position++;
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.OnlySNPsAndConservedSequences);
                }
            }
        }


        /// <summary>
        /// Builds the AQDataObject for the given sequence
        /// First call GenerateAndValidateS2A before using this method
        /// (This throws an exception if the s2a is invalid)
        /// </summary>
        /// <param name="theoHist">theoretical histogram for which to build AQDO</param>
        private void BuildRegions(TheoreticalHistogram theoHist)
        {
            // Starts from empty regions, so building for a new order discards the old results,
            // qualities, warnings and compensated heights.
            ClearRegions();
            // Starts at -1 and is incremented before use, so the first region gets number 0. Every
            // SequenceRegion takes a number, an undefined one included.
            int position = -1;
            // Holds the dispensation count of an undefined region. Once it is above zero, any
            // further region throws, so an undefined region may only come last.
            int constantRegionDelta = 0;
            // The histogram's full order is stored. The analyzable length set at the end subtracts
            // the undefined region's dispensations from its length.
            _AQAnalysis.AQ_1_0.Regions.DispensationOrder = theoHist.GetDispensationOrder();
            foreach (SubSequence s in theoHist.Regions)
            {
                if (constantRegionDelta != 0)
                {
                    throw new UnsupportedStateException(ExceptionMessages.NoRegionsAfterUndefinedRegions);
                }
                if (s is SequenceRegion)
                {
                    position++;
                    SequenceRegion seqReg = (SequenceRegion)s;
                    // In-phase regions become constant regions, which hold a pattern and
                    // dispensations but no polymorphisms.
                    if (seqReg is InPhaseRegion) //Constant Region
                    {
                        InPhaseRegion inPhaseReg = (InPhaseRegion)seqReg;
                        DataLayer.Analysis.AQ_1_0.CRegion reg_DO = new DataLayer.Analysis.AQ_1_0.CRegion();
                        reg_DO.Position = position;
                        reg_DO.Pattern = inPhaseReg.ToString();
                        reg_DO.DispensationOrder = inPhaseReg.DispensationOrder;
                        _AQAnalysis.AQ_1_0.Regions.ConstantRegionCollection.Add(reg_DO);
                    }

                    else if (seqReg is InDelRegion) //Variable Region
                    {
                        InDelRegion inDelReg = (InDelRegion)seqReg;
                        DataLayer.Analysis.AQ_1_0.CVariableRegion varReg_DO = new DataLayer.Analysis.AQ_1_0.CVariableRegion();
                        varReg_DO.Position = position;
                        varReg_DO.Pattern = inDelReg.ToString();
                        varReg_DO.DispensationOrder = inDelReg.DispensationOrder;
                        // Counts every subsequence in the region, conserved ones included, so
                        // polymorphism positions inside a region have gaps. The rank lookups in
                        // GetPolymorphismResult and GetRegionIndex work from these positions.
                        // Example: conserved, InDel, conserved, InDel gives the InDels positions 1
                        // and 3, and ranks 0 and 1.
                        int positionInRegion = 0;
                        foreach (SubSequence sRes in inDelReg.Sequence.SubSequences)
                        {
                            // An InDel region accepts only InDels and conserved parts; a SNP here
                            // throws.
                            if (sRes is InDel)
                            {
                                DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol_DO = GeneratePolymorphismResult(positionInRegion, sRes, DataLayer.Analysis.AQ_1_0.STPolymorphismType.InDel);
                                varReg_DO.PolymorphismCollection.Add(pol_DO);
                            }
                            else if (sRes is ConservedSequence)
                            {
                                DataLayer.Analysis.AQ_1_0.CSequence con_DO = new DataLayer.Analysis.AQ_1_0.CSequence();
                                con_DO.Pattern = sRes.ToString();
                                con_DO.Position = positionInRegion;
                                varReg_DO.SequenceCollection.Add(con_DO);
                            }
                            else
                            {
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
                            }
                            positionInRegion++;
                        }
                        _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection.Add(varReg_DO);
                    }
                    else if (seqReg is SNPRegion) //Variable Region
                    {
                        SNPRegion snpReg = (SNPRegion)seqReg;
                        DataLayer.Analysis.AQ_1_0.CVariableRegion varReg_DO = new DataLayer.Analysis.AQ_1_0.CVariableRegion();
                        varReg_DO.Position = position;
                        varReg_DO.Pattern = snpReg.ToString();
                        varReg_DO.DispensationOrder = snpReg.DispensationOrder;
                        int positionInRegion = 0;
                        foreach (SubSequence sRes in snpReg.Sequence.SubSequences)
                        {
                            // A SNP region accepts only SNPs and conserved parts; an InDel here
                            // throws.
                            if (sRes is SNP)
                            {
                                DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol_DO = GeneratePolymorphismResult(positionInRegion, sRes, DataLayer.Analysis.AQ_1_0.STPolymorphismType.SNP);
                                varReg_DO.PolymorphismCollection.Add(pol_DO);
                            }
                            else if (sRes is ConservedSequence)
                            {
                                DataLayer.Analysis.AQ_1_0.CSequence con_DO = new DataLayer.Analysis.AQ_1_0.CSequence();
                                con_DO.Pattern = sRes.ToString();
                                con_DO.Position = positionInRegion;
                                varReg_DO.SequenceCollection.Add(con_DO);
                            }
                            else
                            {
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
                            }
                            positionInRegion++;
                        }
                        _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection.Add(varReg_DO);
                    }
                    else if (seqReg is MixedRegion) //Variable Region with SNPs and InDels
                    {
                        MixedRegion mixedReg = (MixedRegion)seqReg;
                        DataLayer.Analysis.AQ_1_0.CVariableRegion varReg_DO = new DataLayer.Analysis.AQ_1_0.CVariableRegion();
                        varReg_DO.Position = position;
                        varReg_DO.Pattern = mixedReg.ToString();
                        varReg_DO.DispensationOrder = mixedReg.DispensationOrder;
                        int positionInRegion = 0;
                        foreach (SubSequence sRes in mixedReg.Sequence.SubSequences)
                        {
                            // A mixed region accepts both kinds of polymorphism, and each result
                            // is typed by its own kind.
                            if (sRes is InDel)
                            {
                                DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol_DO = GeneratePolymorphismResult(positionInRegion, sRes, DataLayer.Analysis.AQ_1_0.STPolymorphismType.InDel);
                                varReg_DO.PolymorphismCollection.Add(pol_DO);
                            }
                            else if (sRes is SNP)
                            {
                                DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol_DO = GeneratePolymorphismResult(positionInRegion, sRes, DataLayer.Analysis.AQ_1_0.STPolymorphismType.SNP);
                                varReg_DO.PolymorphismCollection.Add(pol_DO);
                            }
                            else if (sRes is ConservedSequence)
                            {
                                DataLayer.Analysis.AQ_1_0.CSequence con_DO = new DataLayer.Analysis.AQ_1_0.CSequence();
                                con_DO.Pattern = sRes.ToString();
                                con_DO.Position = positionInRegion;
                                varReg_DO.SequenceCollection.Add(con_DO);
                            }
                            else
                            {
                                throw new UnsupportedStateException(ExceptionMessages.OnlySNPsOrConstantSequenceInSNPRegion);
                            }
                            positionInRegion++;
                        }
                        _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection.Add(varReg_DO);
                    }
                    // This test runs after the kind tests. An undefined region is therefore stored
                    // only if it also matches one of the four kinds above, yet its dispensation
                    // count is still taken out of the analyzable length.
                    if (s is UnDefinedRegion) //Undefined Region
                    {
                        constantRegionDelta = seqReg.DispensationOrder.Length;
                    }
                }
                else
                {
                    throw new UnsupportedStateException(ExceptionMessages.OnlySequenceRegionsInTheoreticalHistograms);
                }
            }
            // Example: a 20-dispensation order whose last region is undefined with 5 dispensations
            // gives 15. With no undefined region, the whole length counts.
            _AQAnalysis.AQ_1_0.Regions.AnalyzableDispensationOrderLength = _AQAnalysis.AQ_1_0.Regions.DispensationOrder.Length - constantRegionDelta;
        }

        /// <summary>
        /// Generates a Polymorphism result object
        /// </summary>
        /// <param name="subSeqPos"></param>
        /// <param name="sub"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        private static DataLayer.Analysis.AQ_1_0.CPolymorphismResult GeneratePolymorphismResult(int subSeqPos, SubSequence sub, DataLayer.Analysis.AQ_1_0.STPolymorphismType type)
        {
            // Only SNP and InDel subsequences fill the object. The type comes from the caller,
            // chosen inside the region loop. Alleles get zero-based Nr values, as in the setup.
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol_DO = new DataLayer.Analysis.AQ_1_0.CPolymorphismResult();

            if (sub is SNP)
            {
                SNP snp = (SNP)sub;
                pol_DO.Pattern = snp.ToString();
                pol_DO.Position = subSeqPos;
                pol_DO.Type = type;
                foreach (string a in snp.Alleles)
                {
                    DataLayer.Analysis.AQ_1_0.CAlleleResult allele_DO = new DataLayer.Analysis.AQ_1_0.CAlleleResult();
                    allele_DO.Pattern = a;
                    allele_DO.Nr = pol_DO.Count;
                    allele_DO.Name = String.Empty;
                    pol_DO.Add(allele_DO);
                }
            }
            else if (sub is InDel)
            {
                InDel inDel = (InDel)sub;
                pol_DO.Pattern = inDel.ToString();
                pol_DO.Position = subSeqPos;
                pol_DO.Type = type;
                foreach (string a in inDel.Alleles)
                {
                    DataLayer.Analysis.AQ_1_0.CAlleleResult allele_DO = new DataLayer.Analysis.AQ_1_0.CAlleleResult();
                    allele_DO.Pattern = a;
                    allele_DO.Nr = pol_DO.Count;
                    allele_DO.Name = String.Empty;
                    pol_DO.Add(allele_DO);
                }
            }
            // For any other kind of subsequence the new object comes back unfilled; BuildRegions
            // passes only SNPs and InDels.
            return pol_DO;
        }

        /// <summary>
        /// Gets the names of all polymorphisms
        /// </summary>
        private string[] GetPolymorphismNames()
        {
            // Returns null rather than an empty array when there are no setup polymorphisms.
            // SetPolymorphismsNames copes, because its loop bound on the total fails before
            // names.Length is read.
            if (GetTotalNrPolymorphisms() == 0)
            {
                return null;
            }
            string[] res = new string[GetTotalNrPolymorphisms()];
            for (int i = 0; i < res.Length; i++)
            {
                // Names are read by setup index, which follows position order.
                res[i] = GetPolymorphismName(i);
            }
            return (res);
        }

        /// <summary>
        /// Gives the polymorphisms the default names, i.e. position 10 -> name Pos 10
        /// </summary>
        private void GivePolymorphismsDefaultNames()
        {
            // Index i gets the resource prefix followed by i + 1, so the first polymorphism's name
            // ends in 1.
            string[] res = new string[GetTotalNrPolymorphisms()];
            for (int i = 0; i < res.Length; i++)
            {
                res[i] = Resources.PositionPrefix + (i + 1);
            }
            SetPolymorphismsNames(res);
        }

        private void SetPolymorphismsNames(string[] names)
        {
            // Stops at the shorter of the name array and the setup list. Each name goes through
            // SetPolymorphismName, so a duplicate name throws UniqueConstraintViolationException
            // partway through and the earlier renames stay in place.
            for (int i = 0; i < GetTotalNrPolymorphisms() && i < names.Length; i++)
            {
                SetPolymorphismName(names[i], i);
            }
        }

        private string GetDispensationOrder()
        {
            // Joins the orders stored on each region, in region-number order. It sizes the
            // compensated heights array, which holds one value per region dispensation.
            string wholeDO = string.Empty;
            for (int i = 0; i < GetNrRegions(); i++)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(i);
                wholeDO += reg.DispensationOrder;
            }
            return wholeDO;
        }

        /// <summary>
        /// Gets the number of polymorphisms in the dispensation
        /// </summary>
        /// <returns></returns>
        public int GetNrPolymorphismsInDispensation()
        {
            // Sums the polymorphisms of all variable regions. This is the size of the index range
            // used by every result lookup.
            int nr = 0;
            foreach (DataLayer.Analysis.AQ_1_0.CVariableRegion region in _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection)
            {
                nr += region.PolymorphismCollection.Count;
            }
            return nr;
        }

        /// <summary>
        /// Gets the polymorphism indexes which are in the dispensation order
        /// </summary>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInDispensation()
        {
            // Yields 0, 1, ..., n-1 for n polymorphisms in the dispensation. This again relies on
            // the first setup polymorphisms being the ones in the dispensation.
            int nrOfAQs = GetNrPolymorphismsInDispensation();
            int counter = 0;
            int[] indexes = new int[nrOfAQs];
            for (int i = 0; i < GetTotalNrPolymorphisms(); i++)
            {
                if (counter < nrOfAQs)
                {
                    indexes[counter] = i;
                    counter++;
                }
            }
            return indexes;
        }

        /// <summary>
        /// Gets all the polymorphismflags observed in this region
        /// </summary>
        /// <param name="regionNr">regionindex</param>
        /// <returns></returns>
        private PolymorphismFlag GetPolymorphismFlagForRegion(int regionNr)
        {
            // ORs together the flag of each polymorphism type in the region, so a mixed region
            // carries both the SNP and the InDel bits and a constant region gives 0. The type is
            // read from the setup at the same index.
            int[] polIndexes = GetIndexesForPolymorphismsInRegion(regionNr);
            PolymorphismFlag res = 0;
            for (int i = 0; i < polIndexes.Length; i++)
            {
                res |= GetPolymorphismType(polIndexes[i]).ToPolymorphismFlag();
            }
            return res;
        }

        /// <summary>
        /// Gets for all regions all the polymorphism types as flags
        /// </summary>
        /// <returns></returns>
        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            // One entry per region number, from 0 to GetNrRegions minus one.
            int regions = GetNrRegions();
            PolymorphismFlag[] flags = new PolymorphismFlag[regions];
            for (int i = 0; i < regions; i++)
            {
                flags[i] = GetPolymorphismFlagForRegion(i);
            }
            return flags;
        }

        /// <summary>
        /// Gets the polymorphism indexes which are in the region
        /// </summary>
        /// <param name="regionNr">regionindex</param>
        /// <returns></returns>
        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            // Maps a region number to the dispensation indexes of its polymorphisms by testing
            // each result polymorphism for membership in the region's collection. A constant or
            // unknown region number gives an empty array. Example: regions 1 and 3 hold two and
            // three polymorphisms, so region 3 gives 2, 3, 4.
            int nrOfAQs = GetNrPolymorphismsInRegion(regionNr);
            DataLayer.Analysis.AQ_1_0.CRegion currReg = GetRegion(regionNr);
            int counter = 0;
            int[] indexes = new int[nrOfAQs];
            if (currReg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                DataLayer.Analysis.AQ_1_0.CVariableRegion varReg = (DataLayer.Analysis.AQ_1_0.CVariableRegion)currReg;
                for (int i = 0; i < GetNrPolymorphismsInDispensation(); i++)
                {
                    DataLayer.Analysis.AQ_1_0.CPolymorphism pol = GetPolymorphismResult(i);
                    if (varReg.PolymorphismCollection.Contains(pol))
                    {
                        indexes[counter] = i;
                        counter++;
                    }
                }
            }
            return indexes;
        }

        /// <summary>
        /// Gets the number of allele freqs in this region
        /// </summary>
        /// <param name="regionNr"></param>
        /// <returns></returns>
        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            // Constant regions and region numbers with no region both give 0.
            DataLayer.Analysis.AQ_1_0.CRegion currReg = GetRegion(regionNr);
            if (currReg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                return ((DataLayer.Analysis.AQ_1_0.CVariableRegion)currReg).PolymorphismCollection.Count;
            }
            return 0;
        }

        /// <summary>
        /// Returns the total number of polymorphisms (also those not in dispensationorder i.e. X,X as result...)
        /// </summary>
        /// <returns></returns>
        public int GetTotalNrPolymorphisms()
        {
            // Counts setup polymorphisms, so it includes polymorphisms beyond the variable regions
            // that have no result object.
            return (_AQAnalysis.AQ_1_0.S2A.PolymorphismCollection.Count);
        }


        /// <summary>
        /// Returns the region at the given region nr
        /// </summary>
        /// <param name="nr">it is not an index it is a regionnumber</param>
        /// <returns></returns>
        private DataLayer.Analysis.AQ_1_0.CRegion GetRegion(int nr)
        {
            // The region number is the Position set in BuildRegions, unique across both
            // collections. Variable regions are searched first, and null means that no region has
            // this number.
            foreach (DataLayer.Analysis.AQ_1_0.CRegion vReg in _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection)
            {
                if (vReg.Position == nr)
                {
                    return vReg;
                }
            }
            foreach (DataLayer.Analysis.AQ_1_0.CRegion cReg in _AQAnalysis.AQ_1_0.Regions.ConstantRegionCollection)
            {
                if (cReg.Position == nr)
                {
                    return cReg;
                }
            }
            return null;
        }


        /// <summary>
        /// Convert the position (constant and variablePosition) into the index of the variablePosition.
        /// </summary>
        private int GetVariableRegionIndex(int nr)
        {
            // Takes an index among the variable regions only and returns that region's number: the
            // positions are collected and sorted, and the index picks one. Example: variable
            // regions numbered 1 and 3, so index 1 gives 3. An out-of-range index gives -1, which
            // EditRegionQuality turns into an empty polymorphism list.
            if (nr < 0 || nr > _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection.Count - 1)
            {
                return (-1);
            }
            int[] variableIndexes = new int[_AQAnalysis.AQ_1_0.Regions.VariableRegionCollection.Count];
            int counter = 0;
            foreach (DataLayer.Analysis.AQ_1_0.CRegion vReg in _AQAnalysis.AQ_1_0.Regions.VariableRegionCollection)
            {
                variableIndexes[counter] = vReg.Position;
                counter++;
            }
            Array.Sort(variableIndexes);
            return (variableIndexes[nr]);
        }

        /// <summary>
        /// Gets the region for the given polymorphism index
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns>index of the region</returns>
        private int? GetRegionIndex(int polymorphismIndex)
        {
            // Same walk as GetPolymorphismResult(int), but it returns the region number instead of
            // the polymorphism. Gives null past the dispensation, and throws when no rank matches.
            if (polymorphismIndex >= GetNrPolymorphismsInDispensation())
            {
                return null;
            }
            int totalNrOfPols = GetNrRegions();
            for (int i = 0; i < totalNrOfPols; i++)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(i);
                if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
                {
                    DataLayer.Analysis.AQ_1_0.CVariableRegion varReg = (DataLayer.Analysis.AQ_1_0.CVariableRegion)reg;
                    if (polymorphismIndex < varReg.PolymorphismCollection.Count)
                    {
                        foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol in varReg.PolymorphismCollection)
                        {
                            int countPolsBeforeInSameReg = 0;
                            int actualPosition = pol.Position;
                            foreach (DataLayer.Analysis.AQ_1_0.CPolymorphismResult polBefore in varReg.PolymorphismCollection)
                            {
                                if (polBefore.Position < actualPosition)
                                {
                                    countPolsBeforeInSameReg++;
                                }
                            }
                            if (countPolsBeforeInSameReg == polymorphismIndex)
                            {
                                return i;
                            }
                        }
                    }
                    else //go to next region
                    {
                        polymorphismIndex -= varReg.PolymorphismCollection.Count;
                    }
                }
            }
            throw new UnsupportedStateException(ExceptionMessages.NoMatchingPolymorphism);
        }


        private DataLayer.Analysis.AQ_1_0.CRegion GetRegionAtDispensation(int nr)
        {
            // Dispensations at or past the analyzable length belong to no region and throw.
            if (AnalyzableDispensationOrderLength() <= nr)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
            }
            // Subtracts each region's order length until the index falls inside one. Example:
            // region 0 has GAT and region 1 has CT. Dispensation 4 becomes 1 after region 0 and
            // lands in region 1.
            for (int regionNr = 0; regionNr < GetNrRegions(); regionNr++)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionNr);
                if (nr < reg.DispensationOrder.Length)
                {
                    return reg;
                }
                nr -= reg.DispensationOrder.Length;
            }
            throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
        }


        /// <summary>
        /// Gets the compensated heights of the theoretical peaks in this region
        /// </summary>
        private string GetCompensatedTheoreticalPeakHaightsInRegion(int nr)
        {
            // Raw stored text of one region's compensated heights, as written by
            // SetCompensatedTheoreticalPeakHeightsInRegion.
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(nr);
            string heights = reg.CompensatedTheoreticalHeights;
            return heights;
        }

        public decimal[] GetCompensatedTheoreticalPeakHeights()
        {
            // Sized by the joined per-region order. Each region's heights are copied in region
            // order, directly after the previous region's.
            decimal[] data = new decimal[GetDispensationOrder().Length];
            int regNr = GetNrRegions();
            int counter = 0;
            for (int i = 0; i < regNr; i++)
            {
                string ct = GetCompensatedTheoreticalPeakHaightsInRegion(i);
                // A missing value is parsed as an empty string, so a region without stored heights
                // passes only if that parse matches its dispensation count.
                if (!string.IsNullOrEmpty(ct))
                {
                    ct.TrimEnd(';');
                }
                else
                {
                    ct = string.Empty;
                }
                decimal[] currArray = ArrayAsString.ToDecimals(ct);
                // Any region whose value count differs from its dispensation count makes the whole
                // result an empty array, so callers get either all heights or none. Example:
                // orders GAT and CT need three and two values, filling a five-value array.
                if (currArray.Length != GetRegion(i).DispensationOrder.Length)
                {
                    return new decimal[0];
                }
                Array.Copy(currArray, 0, data, counter, currArray.Length);
                counter += currArray.Length;
            }
            return data;
        }

        /// <summary>
        /// Sets the compensated heights for the theoretical peaks in this region given as a string array
        /// </summary>
        public void SetCompensatedTheoreticalPeakHeightsInRegion(int nr, decimal[] heights)
        {
            // The array is stored as text through ArrayAsString.
            // GetCompensatedTheoreticalPeakHeights rejects a count that does not match the
            // region's dispensations when it reads the value back.
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(nr);
            reg.CompensatedTheoreticalHeights = ArrayAsString.ToString(heights);
        }

        /// <summary>
        /// Gets the total number of regions
        /// </summary>
        /// <returns></returns>
        public int GetNrRegions()
        {
            // Sum of both collections. The loops over GetRegion expect region numbers to run from
            // 0 to this count minus one.
            return (_AQAnalysis.AQ_1_0.Regions.VariableRegionCollection.Count + _AQAnalysis.AQ_1_0.Regions.ConstantRegionCollection.Count);
        }

        /// <summary>
        /// Throws an Exception if s2a is not valid
        /// </summary>
        private static Sequence GenerateAndValidateS2A(string s2a)
        {
            // All parsing and validation is done by the Sequence constructor; this method adds
            // nothing to it.
            Sequence sequence = new Sequence(s2a);
            return sequence;
        }

        public string GetS2A()
        {
            // Reads the pattern from Regions, where InitializeDO copies it from the setup, not
            // from S2A directly.
            return (_AQAnalysis.AQ_1_0.Regions.Pattern);
        }
        #endregion

        #region XMLStuff

        /// <summary>
        /// Generate AQ DO from XML element
        /// </summary>
        /// <param name="setupXML"></param>
        /// <returns></returns>
        private static DataLayer.Analysis.AQ_1_0.AQAnalysis XMLElementToAQ_DO(XmlElement setupXML)
        {
            // Converts by a byte round trip. The element is written out with an XmlSerializer for
            // XmlElement, the stream is rewound, and an XmlSerializer for AQAnalysis reads the
            // same bytes. Writing the element happens outside the try block, so its failures are
            // not wrapped.
            XmlSerializer toXml = new XmlSerializer(typeof(XmlElement));
            MemoryStream ms = null;
            // The initial capacity is 10 * 1024 = 10240 bytes, and MemoryStream grows beyond it as
            // needed.
            const int initialMemoryKilobyteSize = 10 * 1024;
            ms = new MemoryStream(initialMemoryKilobyteSize);
            toXml.Serialize(ms, setupXML);
            XmlSerializer fromXml;
            try
            {
                fromXml = new XmlSerializer(typeof(DataLayer.Analysis.AQ_1_0.AQAnalysis));
                // Rewinding is required, because after Serialize the stream sits at its end and
                // Deserialize would find nothing to read.
                ms.Position = 0;
                DataLayer.Analysis.AQ_1_0.AQAnalysis aqdo = (DataLayer.Analysis.AQ_1_0.AQAnalysis)fromXml.Deserialize(ms);
                return (aqdo);
            }
            catch (Exception)
            {
                // Any failure while building or running the reading serializer, such as an element
                // that does not fit AQAnalysis, is reported as FileOperationException.
                throw new FileOperationException();
            }
            finally
            {
                // Runs after both success and failure. The returned object does not depend on the
                // stream, so closing it here is harmless.
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                    ms = null;
                }
                fromXml = null;
                toXml = null;
            }
        }

        /// <summary>
        /// Generate XMLString from AQ DO
        /// </summary>
        /// <returns></returns>
        public XmlElement ToXMLElement()
        {
            return ToXMLElement(_AQAnalysis);

        }

        /// <summary>
        /// Generate XMLString from AQ DO
        /// </summary>
        /// <param name="AQDO"></param>
        /// <returns></returns>
        private static XmlElement ToXMLElement(DataLayer.Analysis.AQ_1_0.AQAnalysis AQDO)
        {
            // Mirror of XMLElementToAQ_DO: the data object is written with its own serializer and
            // read back as an XmlElement. There is no try block here, so serializer exceptions
            // reach the caller unchanged.
            XmlSerializer toXml = new XmlSerializer(typeof(DataLayer.Analysis.AQ_1_0.AQAnalysis));
            MemoryStream ms = null;
            const int initialMemoryKilobyteSize = 10 * 1024;
            ms = new MemoryStream(initialMemoryKilobyteSize);
            toXml.Serialize(ms, AQDO);
            XmlSerializer fromXml = new XmlSerializer(typeof(XmlElement));
            ms.Position = 0;
            XmlElement res = (XmlElement)fromXml.Deserialize(ms);
            if (ms != null)
            {
                ms.Close();
                ms.Dispose();
                ms = null;
            }
            toXml = null;
            fromXml = null;
            return (res);
        }

        /// <summary>
        /// DeepCopy using XMLSerialization
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        private static DataLayer.Analysis.AQ_1_0.AQAnalysis DeepCopy(DataLayer.Analysis.AQ_1_0.AQAnalysis original)
        {
            // The XML round trip yields a new object graph that shares no references with the
            // object passed in.
            DataLayer.Analysis.AQ_1_0.AQAnalysis newAQDO = XMLElementToAQ_DO(ToXMLElement(original));
            return newAQDO;
        }

        public DispensationRegionType[] RegionTypes()
        {
            // One entry per dispensation of the stored order. Entries at or past the analyzable
            // length are Unanalyzable; the rest are Variable or NotVariable, depending on the
            // region they fall in.
            DispensationRegionType[] res = new DispensationRegionType[NrDispensations()];
            for (int i = 0; i < res.Length; i++)
            {
                if (i >= AnalyzableDispensationOrderLength())
                {
                    res[i] = DispensationRegionType.Unanalyzable;
                }
                else
                {
                    res[i] = GetRegionTypeAtDispensation(i);
                }
            }
            return res;
        }

        private DispensationRegionType GetRegionTypeAtDispensation(int nr)
        {
            // GetRegionAtDispensation throws rather than returning null for a dispensation outside
            // every region.
            DataLayer.Analysis.AQ_1_0.CRegion region = GetRegionAtDispensation(nr);
            if (region == null)
            {
                throw new PyroSmartException(ExceptionMessages.NoRegionMatchedTheRegionNumber);
            }
            // The variable test must come first: a variable region is also a CRegion, so the
            // second test matches every remaining region.
            if (region is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                return (DispensationRegionType.Variable);
            }
            if (region is DataLayer.Analysis.AQ_1_0.CRegion)
            {
                return (DispensationRegionType.NotVariable);
            }
            throw new UnsupportedStateException(ExceptionMessages.TheRegionShouldBeVariableOrConstant);
        }

        public int AnalyzableDispensationOrderLength()
        {
            return (_AQAnalysis.AQ_1_0.Regions.AnalyzableDispensationOrderLength);
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            // One region number per dispensation, with -1 for the unanalyzable tail. Example:
            // regions with GAT and CT in a 20-dispensation order with analyzable length 5 give 0,
            // 0, 0, 1, 1 and then fifteen entries of -1.
            int[] regionIndexes = new int[NrDispensations()];
            for (int i = 0; i < regionIndexes.Length; i++)
            {
                if (i >= AnalyzableDispensationOrderLength())
                {
                    regionIndexes[i] = -1;
                }
                else
                {
                    DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegionAtDispensation(i);
                    if (reg == null)
                    {
                        throw new PyroSmartException(ExceptionMessages.NoRegionForThisDispensation);
                    }
                    regionIndexes[i] = reg.Position;
                }
            }
            return regionIndexes;
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            // Null for an unknown region number. The array is sized by the region's own order
            // length and filled by scanning every analyzable dispensation, which costs one region
            // walk per dispensation.
            DataLayer.Analysis.AQ_1_0.CRegion searchedRegion = GetRegion(regionNr);
            if (searchedRegion == null)
            {
                return null;
            }
            int[] dispensationIndexes = new int[searchedRegion.DispensationOrder.Length];
            int dispIndex = 0;
            for (int i = 0; i < AnalyzableDispensationOrderLength(); i++)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegionAtDispensation(i);
                if (searchedRegion.Equals(reg))
                {
                    dispensationIndexes[dispIndex] = i;
                    dispIndex++;
                }
            }
            return dispensationIndexes;
        }

        public ResultType GetRegionResultType(int regionNr)
        {
            // Constant regions and unknown region numbers give None.
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionNr);
            DataLayer.Analysis.AQ_1_0.CVariableRegion varReg = reg as DataLayer.Analysis.AQ_1_0.CVariableRegion;
            if (varReg == null)
            {
                return ResultType.None;
            }
            return (ToResultType(varReg.ResultType));
        }

        public void SetRegionResultType(int regionNr, ResultType resultType)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionNr);
            DataLayer.Analysis.AQ_1_0.CVariableRegion varReg = reg as DataLayer.Analysis.AQ_1_0.CVariableRegion;
            // Writes only to variable regions; other region numbers are ignored without error.
            if (varReg != null)
            {
                varReg.ResultType = ToResultType(resultType);
            }
        }

        #region Parameters

        public bool[] GetNormalizationPeaks()
        {
            // The dispensation parameters are stored as strings and converted through
            // ArrayAsString on each get and set.
            return ArrayAsString.ToBooleans(_AQAnalysis.AQ_1_0.Parameters.DispensationParameters.NormalizationPeaks);
        }

        public void SetNormalizationPeaks(bool[] value)
        {
            _AQAnalysis.AQ_1_0.Parameters.DispensationParameters.NormalizationPeaks = ArrayAsString.ToString(value);
        }

        public decimal[] GetNonSpecificSignalSubtraction()
        {
            return ArrayAsString.ToDecimals(_AQAnalysis.AQ_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction);
        }

        public void SetNonSpecificSignalSubtraction(decimal[] value)
        {
            _AQAnalysis.AQ_1_0.Parameters.DispensationParameters.NonSpecificSignalSubtraction = ArrayAsString.ToString(value);
        }

        public bool[] GetBlankFail()
        {
            return ArrayAsString.ToBooleans(_AQAnalysis.AQ_1_0.Parameters.DispensationParameters.BlankFail);
        }

        public void SetBlankFail(bool[] value)
        {
            _AQAnalysis.AQ_1_0.Parameters.DispensationParameters.BlankFail = ArrayAsString.ToString(value);
        }

        public bool[] GetBlankCheck()
        {
            return ArrayAsString.ToBooleans(_AQAnalysis.AQ_1_0.Parameters.DispensationParameters.BlankCheck);
        }

        public void SetBlankCheck(bool[] value)
        {
            _AQAnalysis.AQ_1_0.Parameters.DispensationParameters.BlankCheck = ArrayAsString.ToString(value);
        }

        public bool[] GetQualityPeaks()
        {
            return ArrayAsString.ToBooleans(_AQAnalysis.AQ_1_0.Parameters.DispensationParameters.QualityPeaks);
        }

        public void SetQualityPeaks(bool[] value)
        {
            _AQAnalysis.AQ_1_0.Parameters.DispensationParameters.QualityPeaks = ArrayAsString.ToString(value);
        }

        public decimal GetAPeakReductionFactor()
        {
            // The system type selects the start value. That value is stored the first time the
            // factor is read while unspecified, so reading can change the object.
            Utils.Instrument.SystemType system = SystemSettings.Value.SystemType;
            if (!_AQAnalysis.AQ_1_0.Parameters.__APeakReductionFactorSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.APeakReductionFactor = Analysis.GetApeakReductionFactorStartValue(system);
            }
            return _AQAnalysis.AQ_1_0.Parameters.APeakReductionFactor;
        }

        public void SetAPeakReductionFactor(decimal value)
        {
            _AQAnalysis.AQ_1_0.Parameters.APeakReductionFactor = value;
        }

        public decimal GetRLUCutOffCheckLimit()
        {
            // On first read the check limit is filled from RLUCutOffValue when that parameter is
            // specified, and otherwise from the start value for the system type.
            if (!_AQAnalysis.AQ_1_0.Parameters.RLUCutOff.__CheckLimitSpecified)
            {
                Utils.Instrument.SystemType system = SystemSettings.Value.SystemType;
                if (_AQAnalysis.AQ_1_0.Parameters.__RLUCutOffValueSpecified)
                {
                    _AQAnalysis.AQ_1_0.Parameters.RLUCutOff.CheckLimit = _AQAnalysis.AQ_1_0.Parameters.RLUCutOffValue;
                }
                else
                {
                    _AQAnalysis.AQ_1_0.Parameters.RLUCutOff.CheckLimit = Analysis.GetRLUCutOffCheckValueStartValue(system);
                }
            }
            return (_AQAnalysis.AQ_1_0.Parameters.RLUCutOff.CheckLimit);
        }

        public void SetRLUCutOffCheckLimit(decimal value)
        {
            _AQAnalysis.AQ_1_0.Parameters.RLUCutOff.CheckLimit = value;
        }

        public decimal GetRLUCutOffFailedLimit()
        {
            Utils.Instrument.SystemType system = SystemSettings.Value.SystemType;
            if (!_AQAnalysis.AQ_1_0.Parameters.RLUCutOff.__FailedLimitSpecified)
            {
                // Same read-once default as the check limit, but taken from the system start value
                // only.
                _AQAnalysis.AQ_1_0.Parameters.RLUCutOff.FailedLimit = Analysis.GetRLUCutOffFailedValueStartValue(system);
            }
            return _AQAnalysis.AQ_1_0.Parameters.RLUCutOff.FailedLimit;
        }

        public void SetRLUCutOffFailedLimit(decimal value)
        {
            _AQAnalysis.AQ_1_0.Parameters.RLUCutOff.FailedLimit = value;
        }

        public int GetMaximumNrCheckedOrFailedForPassedQuality()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.Quality.__MaximumNrCheckedOrFailedForPassedQualitySpecified)
            {
                // The start value depends on the number of polymorphisms in the dispensation at
                // the moment of first read. Reading it before a dispensation order has built
                // variable regions stores the value computed for that smaller count.
                _AQAnalysis.AQ_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = Analysis.MaximalNrFailedOrCheckForPassedQualityStartValue(GetNrPolymorphismsInDispensation());
            }
            return _AQAnalysis.AQ_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality;
        }

        public void SetMaximumNrCheckedOrFailedForPassedQuality(int value)
        {
            _AQAnalysis.AQ_1_0.Parameters.Quality.MaximumNrCheckedOrFailedForPassedQuality = value;
        }

        public int GetMaximumNrFailedForCheckedQuality()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.Quality.__MaximumNrFailedForCheckedQualitySpecified)
            {
                // Same read-once default, also based on the number of polymorphisms in the
                // dispensation at first read.
                _AQAnalysis.AQ_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(GetNrPolymorphismsInDispensation());
            }
            return _AQAnalysis.AQ_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality;
        }

        public void SetMaximumNrFailedForCheckedQuality(int value)
        {
            _AQAnalysis.AQ_1_0.Parameters.Quality.MaximumNrFailedForCheckedQuality = value;
        }

        public decimal GetSignalToNoiseTemplateLimit()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SignalToNoise.__TemplateLimitSpecified)
            {
                // Same read-once default pattern, with a fixed start value that does not depend on
                // the system type.
                _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.TemplateLimit = Analysis.TemplateLimitSignalToNoiseStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.TemplateLimit;
        }

        public void SetSignalToNoiseTemplateLimit(decimal value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.TemplateLimit = value;
        }

        public decimal GetSignalToNoisePolymorphismCheckLimit()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SignalToNoise.__PolymorphismCheckLimitSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit;
        }

        public void SetSignalToNoisePolymorphismCheckLimit(decimal value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.PolymorphismCheckLimit = value;
        }

        public decimal GetSignalToNoisePolymorphismFailedLimit()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SignalToNoise.__PolymorphismFailedLimitSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit;
        }

        public void SetSignalToNoisePolymorphismFailedLimit(decimal value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SignalToNoise.PolymorphismFailedLimit = value;
        }

        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            // The index counts every setup polymorphism, so polymorphisms outside the dispensation
            // can be switched as well.
            if (polymorphismNr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            pol.Analyze = analyze;
        }

        public int[] GetAnalyzePolymorphisms()
        {
            // Collects the setup indexes whose flag is true. GetAnalyzePolymorphism stores true
            // for each unspecified flag it reads, so this call can change the object.
            var polymorphisms = new List<int>();
            int nrPolymorphisms = GetTotalNrPolymorphisms();
            for (int index = 0; index < nrPolymorphisms; index++)
            {
                if (GetAnalyzePolymorphism(index))
                {
                    polymorphisms.Add(index);
                }
            }
            return polymorphisms.ToArray();
        }
        
        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            if (polymorphismNr >= GetTotalNrPolymorphisms())
            {
                throw new PyroSmartException(ExceptionMessages.PolymorphismIndexoutOfBounds);
            }
            DataLayer.Analysis.AQ_1_0.CPolymorphismSetup pol = GetPolymorphismSetup(polymorphismNr);
            // An unspecified flag reads as true and is written back as true.
            if (!pol.__AnalyzeSpecified)
            {
                pol.Analyze = true;
            }
            return pol.Analyze;
        }

        public bool GetIgnoreHighPreSequencingSignal()
        {
            // The warning-suppression flags follow the same pattern: an unspecified value is
            // replaced by the start value from Analysis on first read.
            if (!_AQAnalysis.AQ_1_0.Parameters.SupressWarnings.__IgnoreHighPreSequencingSignalSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal;
        }

        public void SetIgnoreHighPreSequencingSignal(bool value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreHighPreSequencingSignal = value;
        }

        public bool GetSaveIgnoredWarnings()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SupressWarnings.__SaveIgnoredWarningsSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings;
        }

        public void SetSaveIgnoredWarnings(bool value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.SaveIgnoredWarnings = value;
        }

        public bool GetIgnoreLowSignalToNoiseRatio()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SupressWarnings.__IgnoreLowSignalToNoiseRatioSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio;
        }

        public void SetIgnoreLowSignalToNoiseRatio(bool value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreLowSignalToNoiseRatio = value;
        }

        public bool GetIgnoreInitialBaselineDrift()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SupressWarnings.__IgnoreInitialBaselineDriftSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift;
        }

        public void SetIgnoreInitialBaselineDrift(bool value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreInitialBaselineDrift = value;
        }

        public bool GetIgnorePossibleDispensationErrors()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SupressWarnings.__IgnorePossibleDispensationErrorsSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors;
        }

        public void SetIgnorePossibleDispensationErrors(bool value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnorePossibleDispensationErrors = value;
        }

        public bool GetIgnoreWidePeaks()
        {
            if (!_AQAnalysis.AQ_1_0.Parameters.SupressWarnings.__IgnoreWidePeaksSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
            }
            return _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreWidePeaks;
        }

        public void SetIgnoreWidePeaks(bool value)
        {
            _AQAnalysis.AQ_1_0.Parameters.SupressWarnings.IgnoreWidePeaks = value;
        }

        public StringencyLevel GetStringencyLevel()
        {
            // The level is filled with its start value on first read. SetPatternStringency and
            // SetSumStringency rely on this getter to know the current level.
            if (!_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.__LevelSpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(Analysis.StringencyLevelStartValue);
            }
            return ToStringencyLevel(_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.Level);
        }

        public void SetStringencyLevel(StringencyLevel value)
        {
            _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.Level = ToStringencyLevel(value);
        }

        public StringencyValue GetPatternStringency()
        {
            // Works in two steps. A missing value first gets its start value. Then any fixed level
            // overrides the stored pattern stringency: tight gives High, medium gives Medium,
            // loose gives Low. Only under Custom does a stored value survive.
            if (!_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.__PatternStringencySpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.PatternStringency = ToStringencyValue(Analysis.SNPPatternStringencyStartValue);
            }
            if (_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.__LevelSpecified)
            {
                if (_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.Level != DataLayer.Analysis.AQ_1_0.STStringencyLevel.Custom)
                {
                    _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.PatternStringency = ToStringencyValue(_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.Level);
                }
            }
            return (ToStringencyValue(_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.PatternStringency));
        }

        public void SetPatternStringency(StringencyValue value)
        {
            // Setting a value that differs from what the current fixed level implies switches the
            // level to Custom, so later reads do not overwrite the value. Example: with level
            // medium, the value High makes the level Custom and stores High, while the value
            // Medium keeps the level at medium.
            if (GetStringencyLevel() != StringencyLevel.Custom)
            {
                if (AnalysisUtils.ToStringencyValue(GetStringencyLevel()) != value)
                {
                    SetStringencyLevel(StringencyLevel.Custom);
                }
            }
            _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.PatternStringency = ToStringencyValue(value);
        }

        public StringencyValue GetSumStringency()
        {
            // Same rules as for the pattern stringency, applied to the sum stringency.
            if (!_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.__SumStringencySpecified)
            {
                _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(Analysis.SNPSumStringencyStartValue);
            }
            if (_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.__LevelSpecified)
            {
                if (_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.Level != DataLayer.Analysis.AQ_1_0.STStringencyLevel.Custom)
                {
                    _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.Level);
                }
            }
            return (ToStringencyValue(_AQAnalysis.AQ_1_0.Parameters.StringencyLevel.SumStringency));
        }

        public void SetSumStringency(StringencyValue value)
        {
            // Same switch to Custom as in SetPatternStringency.
            if (GetStringencyLevel() != StringencyLevel.Custom)
            {
                if (AnalysisUtils.ToStringencyValue(GetStringencyLevel()) != value)
                {
                    SetStringencyLevel(StringencyLevel.Custom);
                }
            }
            _AQAnalysis.AQ_1_0.Parameters.StringencyLevel.SumStringency = ToStringencyValue(value);
        }

        private static StringencyLevel ToStringencyLevel(DataLayer.Analysis.AQ_1_0.STStringencyLevel level)
        {
            switch (level)
            {
                // loose, medium, tight and Custom map by name; anything else throws.
                case DataLayer.Analysis.AQ_1_0.STStringencyLevel.loose:
                    return StringencyLevel.loose;
                case DataLayer.Analysis.AQ_1_0.STStringencyLevel.medium:
                    return StringencyLevel.medium;
                case DataLayer.Analysis.AQ_1_0.STStringencyLevel.tight:
                    return StringencyLevel.tight;
                case DataLayer.Analysis.AQ_1_0.STStringencyLevel.Custom:
                    return StringencyLevel.Custom;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static DataLayer.Analysis.AQ_1_0.STStringencyLevel ToStringencyLevel(StringencyLevel level)
        {
            switch (level)
            {
                case StringencyLevel.loose:
                    return DataLayer.Analysis.AQ_1_0.STStringencyLevel.loose;
                case StringencyLevel.medium:
                    return DataLayer.Analysis.AQ_1_0.STStringencyLevel.medium;
                case StringencyLevel.tight:
                    return DataLayer.Analysis.AQ_1_0.STStringencyLevel.tight;
                case StringencyLevel.Custom:
                    return DataLayer.Analysis.AQ_1_0.STStringencyLevel.Custom;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static StringencyValue ToStringencyValue(DataLayer.Analysis.AQ_1_0.STStringencyValue value)
        {
            switch (value)
            {
                case DataLayer.Analysis.AQ_1_0.STStringencyValue.High:
                    return StringencyValue.High;
                case DataLayer.Analysis.AQ_1_0.STStringencyValue.Medium:
                    return StringencyValue.Medium;
                case DataLayer.Analysis.AQ_1_0.STStringencyValue.Low:
                    return StringencyValue.Low;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        private static DataLayer.Analysis.AQ_1_0.STStringencyValue ToStringencyValue(StringencyValue value)
        {
            switch (value)
            {
                case StringencyValue.High:
                    return DataLayer.Analysis.AQ_1_0.STStringencyValue.High;
                case StringencyValue.Medium:
                    return DataLayer.Analysis.AQ_1_0.STStringencyValue.Medium;
                case StringencyValue.Low:
                    return DataLayer.Analysis.AQ_1_0.STStringencyValue.Low;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public static DataLayer.Analysis.AQ_1_0.STStringencyValue ToStringencyValue(DataLayer.Analysis.AQ_1_0.STStringencyLevel level)
        {
            // Custom has no fixed value and throws here; the callers check for Custom first.
            switch (level)
            {
                case DataLayer.Analysis.AQ_1_0.STStringencyLevel.tight:
                    return DataLayer.Analysis.AQ_1_0.STStringencyValue.High;
                case DataLayer.Analysis.AQ_1_0.STStringencyLevel.medium:
                    return DataLayer.Analysis.AQ_1_0.STStringencyValue.Medium;
                case DataLayer.Analysis.AQ_1_0.STStringencyLevel.loose:
                    return DataLayer.Analysis.AQ_1_0.STStringencyValue.Low;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedStringencyLevel);
            }
        }

        public void AddWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            // MessageId is stored with the message so that the id-based distinct listing can group
            // warnings.
            DataLayer.Analysis.AQ_1_0.CWarning warning = new DataLayer.Analysis.AQ_1_0.CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            DataLayer.Analysis.AQ_1_0.CRegion region = GetRegion(regionNr);
            // Only variable regions hold warnings. A constant region, or a region number with no
            // region, throws.
            if (region is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                ((DataLayer.Analysis.AQ_1_0.CVariableRegion)region).Warnings.WarningCollection.Add(warning);
            }
            else
            {
                throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
            }
        }

        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            DataLayer.Analysis.AQ_1_0.CWarning warning = new DataLayer.Analysis.AQ_1_0.CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            // Analysis-wide warnings live on Regions, so ClearRegions and every new dispensation
            // order drop them.
            _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection.Add(warning);
        }

        public void AddResultPatternWarning(int regionNr, string message, WarningSeverity severity, WarningType type)
        {
            // MessageId is not set here, unlike in the other Add methods, so these warnings carry
            // the data object's default id.
            DataLayer.Analysis.AQ_1_0.CWarning warning = new DataLayer.Analysis.AQ_1_0.CWarning();
            warning.Message = message;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            DataLayer.Analysis.AQ_1_0.CRegion region = GetRegion(regionNr);
            if (region is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                ((DataLayer.Analysis.AQ_1_0.CVariableRegion)region).Warnings.ResultPatternWarningCollection.Add(warning);
            }
            else
            {
                throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
            }
        }

        public IRegionWarning[] GetResultPatternWarnings(int polymorphismIndex)
        {
            // Result-pattern warnings belong to a region, not to a single polymorphism. Every
            // polymorphism in the same region gets the same list, each warning tagged with that
            // region number. An index outside the dispensation gives an empty array.
            int? regNr = GetRegionIndex(polymorphismIndex);
            if (regNr != null)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regNr.Value);
                DataLayer.Analysis.AQ_1_0.CVariableRegion varReg = reg as DataLayer.Analysis.AQ_1_0.CVariableRegion;
                if (varReg == null)
                {
                    return new IRegionWarning[0];
                }
                var numberOfWarnings = varReg.Warnings.ResultPatternWarningCollection.Count;
                var regionWarnings = new IRegionWarning[numberOfWarnings];
                for (int index = 0; index < numberOfWarnings; index++)
                {
                    // Builds a new Warning for each stored entry, converting type and severity
                    // back into the business enums.
                    var warning = new Warning(regNr.Value, varReg.Warnings.ResultPatternWarningCollection[index].Message, varReg.Warnings.ResultPatternWarningCollection[index].MessageId, varReg.Warnings.ResultPatternWarningCollection[index].Type, varReg.Warnings.ResultPatternWarningCollection[index].Severity);
                    regionWarnings[index] = warning;
                }
                return regionWarnings;
            }
            return new IRegionWarning[0];
        }

        public void AddQuantificationWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type)
        {
            DataLayer.Analysis.AQ_1_0.CWarning warning = new DataLayer.Analysis.AQ_1_0.CWarning();
            warning.Message = message;
            warning.MessageId = messageId;
            warning.Severity = ToWarningSeverity(severity);
            warning.Type = ToWarningType(type);
            // Stored per region, like the other region warnings; constant or unknown regions
            // throw.
            DataLayer.Analysis.AQ_1_0.CRegion region = GetRegion(regionNr);
            if (region is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                ((DataLayer.Analysis.AQ_1_0.CVariableRegion)region).Warnings.QuantificationWarningCollection.Add(warning);
            }
            else
            {
                throw new UnsupportedStateException(ExceptionMessages.WarningsOnlySupportedonVariableRegions);
            }
        }

        public IRegionWarning[] GetQuantificationWarning(int polymorphismIndex)
        {
            // Same region-level sharing as in GetResultPatternWarnings.
            int? regNr = GetRegionIndex(polymorphismIndex);
            if (regNr != null)
            {
                DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regNr.Value);
                DataLayer.Analysis.AQ_1_0.CVariableRegion varReg = reg as DataLayer.Analysis.AQ_1_0.CVariableRegion;
                if (varReg == null)
                {
                    return new IRegionWarning[0];
                }
                var numberOfWarnings = varReg.Warnings.QuantificationWarningCollection.Count;
                var regionWarnings = new IRegionWarning[numberOfWarnings];
                for (int index = 0; index < numberOfWarnings; index++)
                {
                    var warning = new Warning(regNr.Value, varReg.Warnings.QuantificationWarningCollection[index].Message, varReg.Warnings.QuantificationWarningCollection[index].MessageId, varReg.Warnings.QuantificationWarningCollection[index].Type, varReg.Warnings.QuantificationWarningCollection[index].Severity);
                    regionWarnings[index] = warning;
                }
                return regionWarnings;
            }
            return new IRegionWarning[0];
        }

        #region Filled region specific warning methods

        public int NrOfGeneralPolymorphismWarnings(int regionIndex)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                // Counts each general warning once per region.
                return ((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection.Count;
            }
            return 0;
        }

        public int NrOfQuantificationWarnings(int regionIndex)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                // Multiplied by the polymorphism count because GetAllWarnings asks for
                // quantification warnings once per polymorphism and receives the whole region list
                // each time. Example: two quantification warnings in a region with three
                // polymorphisms count as six.
                return (((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.QuantificationWarningCollection.Count * (reg as DataLayer.Analysis.AQ_1_0.CVariableRegion).PolymorphismCollection.Count);
            }
            return 0;
        }

        private int NrOfResultPatternWarnings(int regionIndex)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                // Multiplied for the same reason as the quantification count.
                return (((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.ResultPatternWarningCollection.Count * (reg as DataLayer.Analysis.AQ_1_0.CVariableRegion).PolymorphismCollection.Count);
            }
            return 0;
        }

        private int NrOfGeneralWarnings()
        {
            int nrOfRegions = GetNrRegions();
            int nonSpecificWarnings = 0;
            for (int i = 0; i < nrOfRegions; i++)
            {
                nonSpecificWarnings += NrOfGeneralPolymorphismWarnings(i);
            }
            // The general warnings of all variable regions, plus the analysis-wide ones.
            return (nonSpecificWarnings + _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection.Count);
        }

        public int NrOfAllWarnings()
        {
            int nrOfRegions = GetNrRegions();
            // Matches the size that GetAllWarnings allocates, including the region warnings
            // repeated once per polymorphism.
            int res = NrOfGeneralWarnings();
            for (int i = 0; i < nrOfRegions; i++)
            {
                res += NrOfQuantificationWarnings(i);
                res += NrOfResultPatternWarnings(i);
            }
            return res;
        }

        /// <summary>
        /// Retrieves the number of all general, quantification and result pattern warnings that are equal or higher as the provided warninglevel 
        /// </summary>
        /// <param name="warningSeverity">Warnings with a level equal or higher then this are considered. The view display warnings with as level Online, OnSubmit, Manual or OnApprove </param>
        /// <returns>The number of all general, quantification and result pattern warnings that are equal or higher as the provided warninglevel</returns>
        public int NrOfAllWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            int nrOfRegions = GetNrRegions();
            int totalNumberOfWarnings = 0;
            for (int i = 0; i < nrOfRegions; i++)
            {
                // Unlike NrOfAllWarnings, each stored warning counts once here, not once per
                // polymorphism. Severities are compared by their integer enum values, and
                // HiddenHardStop warnings are left out.
                totalNumberOfWarnings += NrOfGeneralWarnings(i, warningSeverity);
                totalNumberOfWarnings += NrOfQuantificationWarnings(i, warningSeverity);
                totalNumberOfWarnings += NrOfResultPatternWarnings(i, warningSeverity);
            }
            return
                totalNumberOfWarnings +
                _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection.Cast<DataLayer.Analysis.AQ_1_0.CWarning>().Count(
                    warning => (int) warning.Severity >= (int)ConvertToSTWarningSeverity(warningSeverity) && warning.Type != STWarningType.HiddenHardStop);
        }


        private int NrOfGeneralWarnings(int regionIndex, WarningSeverity warningSeverity)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                return (((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection.Cast<DataLayer.Analysis.AQ_1_0.CWarning>().Count(
                    warning => (int)warning.Severity >= (int)ConvertToSTWarningSeverity(warningSeverity) && warning.Type != STWarningType.HiddenHardStop));
            }

            return 0;
        }

        private int NrOfQuantificationWarnings(int regionIndex, WarningSeverity warningSeverity)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                return (((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.QuantificationWarningCollection.Cast<DataLayer.Analysis.AQ_1_0.CWarning>().
                    Count(warning => (int)warning.Severity >= (int)ConvertToSTWarningSeverity(warningSeverity) && warning.Type != STWarningType.HiddenHardStop));
            }

            return 0;
        }

        private int NrOfResultPatternWarnings(int regionIndex, WarningSeverity warningSeverity)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (reg is DataLayer.Analysis.AQ_1_0.CVariableRegion)
            {
                return (((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.ResultPatternWarningCollection.Cast<DataLayer.Analysis.AQ_1_0.CWarning>().
                    Count(warning => (int)warning.Severity >= (int)ConvertToSTWarningSeverity(warningSeverity) && warning.Type != STWarningType.HiddenHardStop));
            }

            return 0;
        }

        private DataLayer.Analysis.AQ_1_0.STWarningSeverity ConvertToSTWarningSeverity(WarningSeverity warningSeverity)
        {
            // Maps by name; any other value falls back to Online instead of throwing.
            switch (warningSeverity)
            {
                case WarningSeverity.Online:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.Online;
                case WarningSeverity.OnSubmit:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.OnSubmit;
                case WarningSeverity.OnApprove:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.OnApprove;
                case WarningSeverity.Manual:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.Manual;

                default:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.Online;
            }
        }
        #endregion
        
        public IRegionWarning[] GetAllWarnings()
        {
            // A first pass sizes the array with the same totals as NrOfAllWarnings. A second pass
            // fills it in a fixed order: general warnings region by region, then analysis-wide
            // warnings, then, for each polymorphism, its region's quantification and
            // result-pattern warnings.
            int regionIndexes = GetNrRegions();
            int nonRegionSpecificWarnings = NrOfGeneralWarnings();
            int regionSpecificWarnings = 0;
            for (int index = 0; index < regionIndexes; index++)
            {
                regionSpecificWarnings += NrOfQuantificationWarnings(index);
                regionSpecificWarnings += NrOfResultPatternWarnings(index);
            }
            IRegionWarning[] res = new IRegionWarning[nonRegionSpecificWarnings + regionSpecificWarnings];

            int helpingCounter = 0;
            for (int regIndex = 0; regIndex < regionIndexes; regIndex++)
            {
                IRegionWarning[] regWarnings = GetWarnings(regIndex);
                Array.Copy(regWarnings, 0, res, helpingCounter, regWarnings.Length);
                helpingCounter += regWarnings.Length;
            }

            IRegionWarning[] globWarnings = GetWarnings();
            Array.Copy(globWarnings, 0, res, helpingCounter, globWarnings.Length);
            helpingCounter += globWarnings.Length;
            // Loops over all setup polymorphisms, but indexes past the dispensation yield empty
            // arrays. Only polymorphisms in the dispensation add entries, so the array fills
            // exactly.
            for (int index = 0; index < GetTotalNrPolymorphisms(); index++)
            {
                IRegionWarning[] quantWarnings = GetQuantificationWarning(index);
                Array.Copy(quantWarnings, 0, res, helpingCounter, quantWarnings.Length);
                helpingCounter += quantWarnings.Length;

                IRegionWarning[] resWarnings = GetResultPatternWarnings(index);
                Array.Copy(resWarnings, 0, res, helpingCounter, resWarnings.Length);
                helpingCounter += resWarnings.Length;
            }
            return res;
        }


        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            // Uses Online as the threshold; hidden warnings are still left out.
            return GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity.Online);
        }

        public IRegionWarning[] GetAllWarningIdsDistinctly()
        {
            return GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity.Online);
        }

        /// <summary>
        /// Gets all the warnings that are distinct by their message with a severity >= warningSeverity
        /// </summary>
        /// <param name="warningSeverity"></param>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            var all = GetAllWarnings();
            var warningEqualityComparer = new WarningEqualityComparer();
            // Distinct keeps the first warning of each message in the order of GetAllWarnings, so
            // region general warnings take precedence over later copies. The severity and hidden
            // filter runs after that choice has been made.
            var msgEqual = all.Distinct(warningEqualityComparer);
            var selected = msgEqual.Where(warning => (int) warning.Severity >= (int)warningSeverity && warning.Type != WarningType.Hidden);
            return selected.ToArray();
        }

        /// <summary>
        /// Gets all the warnings that are distinct by their message Id with a severity >= warningSeverity
        /// </summary>
        /// <param name="warningSeverity"></param>
        /// <returns></returns>
        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            var all = GetAllWarnings();
            var warningEqualityComparer = new WarningIdEqualityComparer();
            // Same selection as above, but distinct by MessageId.
            var msgEqual = all.Distinct(warningEqualityComparer);
            var selected = msgEqual.Where(warning => (int)warning.Severity >= (int)warningSeverity && warning.Type != WarningType.Hidden);
            return selected.ToArray();
        }


        #region Filled region specific warning methods

        public IRegionWarning[] GetWarnings()
        {
            // Analysis-wide warnings carry no region index.
            int nrAnalysisSpecificWarnings = _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection.Count;
            IRegionWarning[] res = new IRegionWarning[nrAnalysisSpecificWarnings];
            for (int i = 0; i < nrAnalysisSpecificWarnings; i++)
            {
                Warning warning = new Warning(_AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection[i].Message,
                _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection[i].MessageId, _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection[i].Type, _AQAnalysis.AQ_1_0.Regions.Warnings.WarningCollection[i].Severity);
                res[i] = warning;
            }
            return res;
        }

        /// <summary>
        /// Filtered variant for GetPolymorphismWarnings. It returns the general warnings of one
        /// variable region that have exactly the given data-layer type, created without a region
        /// index.
        /// </summary>
        private IRegionWarning[] GetWarnings(int regionIndex, STWarningType warningType)
        {
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (!(reg is DataLayer.Analysis.AQ_1_0.CVariableRegion))
            {
                return new IRegionWarning[0];
            }
            int nrOfGenPolyWarnings = NrOfGeneralPolymorphismWarnings(regionIndex);
            List<IRegionWarning> regionWarnings = new List<IRegionWarning>();
            for (int index = 0; index < nrOfGenPolyWarnings; index++)
            {
                DataLayer.Analysis.AQ_1_0.CWarning warning = ((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection[index];
                if (warning.Type == warningType)
                {
                    regionWarnings.Add(new Warning(warning.Message, warning.MessageId, warning.Type, warning.Severity));   
                }
            }
            return regionWarnings.ToArray();
        }

        /// <summary>
        /// Returns the general warnings for this region
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <returns></returns>
        public IRegionWarning[] GetWarnings(int regionIndex)
        {
            // The general warnings of a variable region, each tagged with the region number; empty
            // for constant and unknown regions.
            DataLayer.Analysis.AQ_1_0.CRegion reg = GetRegion(regionIndex);
            if (!(reg is DataLayer.Analysis.AQ_1_0.CVariableRegion))
            {
                return new IRegionWarning[0];
            }
            int nrOfGenPolyWarnings = NrOfGeneralPolymorphismWarnings(regionIndex);
            IRegionWarning[] regionWarnings = new IRegionWarning[nrOfGenPolyWarnings];
            for (int i = 0; i < nrOfGenPolyWarnings; i++)
            {
                Warning warning = new Warning(regionIndex, ((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection[i].Message,
                    ((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection[i].MessageId,
                    ((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection[i].Type,
                    ((DataLayer.Analysis.AQ_1_0.CVariableRegion)reg).Warnings.WarningCollection[i].Severity);
                regionWarnings[i] = warning;
            }

            return regionWarnings;
        }

        /// <summary>
        /// Returns the warnings for this polymorphism, namely region warnings, Result Pattern warnings and quantification warnings
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex)
        {
            // Combines the region's general warnings with the region-level quantification and
            // result-pattern lists; empty past the dispensation.
            int? region = GetRegionIndex(polymorphismIndex);
            if (region == null)
            {
                return new IRegionWarning[0];
            }
            int regionIndex = (int) region;
            IRegionWarning[] regionWarnings = GetWarnings(regionIndex); //region specific!
            List<IRegionWarning> regionWarningsList = regionWarnings.ToList();
            regionWarnings = GetQuantificationWarning(polymorphismIndex);
            regionWarningsList.AddRange(regionWarnings);
            regionWarnings = GetResultPatternWarnings(polymorphismIndex);
            regionWarningsList.AddRange(regionWarnings);
            regionWarnings = regionWarningsList.ToArray();
            return regionWarnings;
        }

        /// <summary>
        /// Returns the warnings for this polymorphism of the given warning type, namely region warnings, Result Pattern warnings and quantification warnings
        /// </summary>
        /// <param name="polymorphismIndex"></param>
        /// <param name="warningType"></param>
        /// <returns></returns>
        public IRegionWarning[] GetPolymorphismWarnings(int polymorphismIndex, STWarningType warningType)
        {
            int? region = GetRegionIndex(polymorphismIndex);
            if (region == null)
            {
                return new IRegionWarning[0];
            }

            int regionIndex = (int) region;
            IRegionWarning[] regionWarnings = GetWarnings(regionIndex, warningType); //region specific!

            List<IRegionWarning> regionWarningsList = regionWarnings.ToList();
            // The region's general warnings are filtered by the data-layer type, while these two
            // lists are filtered after converting that type. The conversion maps WarningSoftstop
            // and Hardstop alike to Hardstop, so asking for either one returns both in these two
            // lists.
            regionWarnings = GetQuantificationWarning(polymorphismIndex).Where(regionWarning => regionWarning.Type == ToWarningType(warningType)).ToArray();
            regionWarningsList.AddRange(regionWarnings);
            regionWarnings = GetResultPatternWarnings(polymorphismIndex).Where(regionWarning => regionWarning.Type == ToWarningType(warningType)).ToArray();
            regionWarningsList.AddRange(regionWarnings);
            regionWarnings = regionWarningsList.ToArray();
            return regionWarnings;
        }


        #region ToFromWarningTypeConversion

        /// <summary>
        /// Converts a stored severity to the business enum by name; unknown values throw.
        /// </summary>
        private static WarningSeverity ToWarningSeverity(DataLayer.Analysis.AQ_1_0.STWarningSeverity severity)
        {
            switch (severity)
            {
                case DataLayer.Analysis.AQ_1_0.STWarningSeverity.Online:
                    return WarningSeverity.Online;
                case DataLayer.Analysis.AQ_1_0.STWarningSeverity.Manual:
                    return WarningSeverity.Manual;
                case DataLayer.Analysis.AQ_1_0.STWarningSeverity.OnSubmit:
                    return WarningSeverity.OnSubmit;
                case DataLayer.Analysis.AQ_1_0.STWarningSeverity.OnApprove:
                    return WarningSeverity.OnApprove;

                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        private static WarningType ToWarningType(DataLayer.Analysis.AQ_1_0.STWarningType type)
        {
            switch (type)
            {
                case DataLayer.Analysis.AQ_1_0.STWarningType.Bug:
                    return WarningType.Bug;
                case DataLayer.Analysis.AQ_1_0.STWarningType.Hardstop:
                    return WarningType.Hardstop;
                case DataLayer.Analysis.AQ_1_0.STWarningType.Information:
                    return WarningType.Information;
                case DataLayer.Analysis.AQ_1_0.STWarningType.HiddenHardStop:
                    return WarningType.Hidden;
                case DataLayer.Analysis.AQ_1_0.STWarningType.Genotype:
                    return WarningType.Genotype;
                case DataLayer.Analysis.AQ_1_0.STWarningType.Result:
                    return WarningType.Result;
                case DataLayer.Analysis.AQ_1_0.STWarningType.WarningSoftstop:
                    // WarningSoftstop reads back as Hardstop, so a warning added as Softstop is
                    // reported with type Hardstop.
                    return WarningType.Hardstop;

                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }

        public static ResultType ToResultType(STResultType type)
        {
            switch (type)
            {
                case STResultType.Freq:
                    return ResultType.Frequency;
                case STResultType.FreqMul10:
                    // FreqMul10 is the stored form of the copy-number result type.
                    return ResultType.Copynumber;
                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
            }
        }

        private static DataLayer.Analysis.AQ_1_0.STWarningSeverity ToWarningSeverity(WarningSeverity severity)
        {
            switch (severity)
            {
                case WarningSeverity.Online:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.Online;
                case WarningSeverity.Manual:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.Manual;
                case WarningSeverity.OnSubmit:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.OnSubmit;
                case WarningSeverity.OnApprove:
                    return DataLayer.Analysis.AQ_1_0.STWarningSeverity.OnApprove;

                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningSeverity);
            }
        }

        private static DataLayer.Analysis.AQ_1_0.STWarningType ToWarningType(WarningType type)
        {
            switch (type)
            {
                case WarningType.Bug:
                    return DataLayer.Analysis.AQ_1_0.STWarningType.Bug;
                case WarningType.Hardstop:
                    return DataLayer.Analysis.AQ_1_0.STWarningType.Hardstop;
                case WarningType.Information:
                    return DataLayer.Analysis.AQ_1_0.STWarningType.Information;
                case WarningType.Hidden:
                    return DataLayer.Analysis.AQ_1_0.STWarningType.HiddenHardStop;
                case WarningType.Result:
                    return DataLayer.Analysis.AQ_1_0.STWarningType.Result;
                case WarningType.Genotype:
                    return DataLayer.Analysis.AQ_1_0.STWarningType.Genotype;
                case WarningType.Softstop:
                    return DataLayer.Analysis.AQ_1_0.STWarningType.WarningSoftstop;

                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedWarningType);
            }
        }

        public static DataLayer.Analysis.AQ_1_0.STResultType ToResultType(ResultType type)
        {
            switch (type)
            {
                case ResultType.Frequency:
                    return STResultType.Freq;
                case ResultType.Copynumber:
                    return STResultType.FreqMul10;

                default:
                    throw new UnsupportedStateException(ExceptionMessages.UnallowedResultType);
            }
        }

        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Returns true if the quality of any dispensated polymorphism was edited
        /// </summary>
        /// <returns></returns>
        public bool IsEdited()
        {
            // True as soon as one polymorphism in the dispensation has an edited quality that
            // differs from the analysis quality.
            int nrPolymorphisms = GetNrPolymorphismsInDispensation();
            for (int index = 0; index < nrPolymorphisms; index++)
            {
                if (IsEdited(index))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true if the quality of this polymorphism was edited to a different value
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsEdited(int index)
        {
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
            // An edit that sets the same value as the analysis quality does not count as edited.
            if (pol != null && pol.__EditedQualitySpecified && pol.EditedQuality != pol.Quality)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the quality of this polymorphism as given by the analysis
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Quality GetOriginalQuality(int index)
        {
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(index);
            if (pol != null)
            {
                return ToQuality(pol.Quality);
            }
            return Quality.Good;
        }

        /// <summary>
        /// Edits the quality of all polymorphisms in the given variable region
        /// </summary>
        /// <param name="regionIndex"></param>
        /// <param name="q"></param>
        public void EditRegionQuality(int regionIndex, Quality q)
        {
            // The region index counts variable regions only and is turned into a region number
            // first. Every result polymorphism of that region gets the same edited quality, the
            // current user name and the local time.
            int[] polIndexes = GetIndexesForPolymorphismsInRegion(GetVariableRegionIndex(regionIndex));
            foreach (int polIndex in polIndexes)
            {
                DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(polIndex);
                if (pol != null)
                {
                    pol.EditedQuality = ToQuality(q);
                    pol.QualityEditedBy = PyroSmartUser.Instance().Name;
                    pol.QualityEditedDate = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Edits the quality of the given polymorphism
        /// </summary>
        /// <param name="polyIndex"></param>
        /// <param name="q"></param>
        public void EditPolymorphismQuality(int polyIndex, Quality q)
        {
            DataLayer.Analysis.AQ_1_0.CPolymorphismResult pol = GetPolymorphismResult(polyIndex);
            if (pol != null)
            {
                // The analysis quality stays untouched, so GetOriginalQuality and IsEdited can
                // still compare against it.
                pol.EditedQuality = ToQuality(q);
                pol.QualityEditedBy = PyroSmartUser.Instance().Name;
                pol.QualityEditedDate = DateTime.Now;
            }
        }

        /// <summary>
        /// Read-only business-side copy of a stored warning. The region index is null for
        /// analysis-wide warnings and for the typed general-warning listing.
        /// </summary>
        private class Warning : IRegionWarning
        {
            private int? _RegionIndex;
            private int _MessageId;
            private string _Message;
            private WarningSeverity _Severity;
            private WarningType _Type;

            public Warning(string message, int messageId, DataLayer.Analysis.AQ_1_0.STWarningType type, DataLayer.Analysis.AQ_1_0.STWarningSeverity severity)
            {
                _RegionIndex = null;
                _Message = string.Empty;
                _Message = message;
                _MessageId = messageId;
                _Type = ToWarningType(type);
                _Severity = ToWarningSeverity(severity);
            }

            public Warning(int regionIndex, string message, int messageId, DataLayer.Analysis.AQ_1_0.STWarningType type,
                DataLayer.Analysis.AQ_1_0.STWarningSeverity severity) : this(message, messageId, type, severity)
            {
                _RegionIndex = regionIndex;
            }

            public int? RegionIndex
            {
                get { return _RegionIndex; }
            }

            public int MessageId
            {
                get { return _MessageId; }
            }

            public string Message
            {
                get { return _Message; }
            }

            public WarningSeverity Severity
            {
                get { return _Severity; }
            }

            public WarningType Type
            {
                get { return _Type; }
            }
        }

        /// <summary>
        /// Treats two warnings as equal when their Message strings are equal by ordinal comparison.
        /// The hash is taken from the message too, as Distinct requires.
        /// </summary>
        private class WarningEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            #region IEqualityComparer<IRegionWarning> Members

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

            #endregion
        }

        /// <summary>
        /// Equality and hash use MessageId only, so different messages that share one id collapse
        /// into one entry.
        /// </summary>
        private class WarningIdEqualityComparer : IEqualityComparer<IRegionWarning>
        {
            #region IEqualityComparer<IRegionWarning> Members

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

            #endregion
        }




        #endregion
    }
}
