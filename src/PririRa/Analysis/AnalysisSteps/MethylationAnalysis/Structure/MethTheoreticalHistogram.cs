/*
 * Provides a theoretical histogram for methylation analysis. After the base class builds its
 * regions, it swaps each SNPRegion whose polymorphisms are all CpN for a MethRegion built from it.
 * Every constructor except the parameterless one forwards to the base and then calls
 * ConvertRegions once. Two of them also store a sequence string that
 * SequenceBeforeBisulfiteTreatment reads back. The later methylation calculation relies on this
 * swap, since it handles only MethRegion and HaplotypeRegion entries fully.
 */
using System;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    [Serializable]
    public class MethTheoreticalHistogram : PririRa.Analysis.Structures.TheoreticalHistogram
    {
        #region Variables

        /// <summary>
        /// Set only by the two constructors that take it, through the private setter. Stays null
        /// otherwise, and ConvertRegions does not read it.
        /// </summary>
        private String sbbt;

        #endregion //Variables

        #region Constructors

        /// <summary>
        /// Does not call ConvertRegions, so no SNPRegion is converted to a MethRegion.
        /// </summary>
        public MethTheoreticalHistogram()
        {
        }

        public MethTheoreticalHistogram(String sequenceToAnalyze, String dispensationOrder)
            : base(new Sequence(sequenceToAnalyze), dispensationOrder)
        {
            this.ConvertRegions();
        }

        public MethTheoreticalHistogram(String sequenceToAnalyze, String dispensationOrder, String sbbt)
            : base(new Sequence(sequenceToAnalyze), dispensationOrder)
        {
            this.SequenceBeforeBisulfiteTreatment = sbbt;
            this.ConvertRegions();
        }

        public MethTheoreticalHistogram(String sequenceToAnalyze, String dispensationOrder, ISequenceRegionFactory sequenceRegionFactory)
            : base(new Sequence(sequenceToAnalyze), dispensationOrder, sequenceRegionFactory)
        {
            this.ConvertRegions();
        }

        public MethTheoreticalHistogram(Sequence sequenceToAnalyze, String dispensationOrder, String sbbt)
            : base(sequenceToAnalyze, dispensationOrder)
        {
            this.SequenceBeforeBisulfiteTreatment = sbbt;
            this.ConvertRegions();
        }

        public MethTheoreticalHistogram(Sequence sequenceToAnalyze, String dispensationOrder)
            : base(sequenceToAnalyze, dispensationOrder)
        {
            this.ConvertRegions();
        }

        public MethTheoreticalHistogram(Sequence sequenceToAnalyze, String dispensationOrder, ISequenceRegionFactory sequenceRegionFactory)
            : base(sequenceToAnalyze, dispensationOrder, sequenceRegionFactory)
        {
            this.ConvertRegions();
        }

        public MethTheoreticalHistogram(SubSequenceCollection regions)
            : base(regions)
        {
            this.ConvertRegions();
        }

        #endregion

        #region private methods

        private void ConvertRegions()
        {
            // Replaces entries in place by index, so the order and count of regions stay the same.
            for (int i = 0; i < this.m_regions.Count; i++)
            {
                // Regions of other types, including ones that are already a MethRegion, are left
                // as they are.
                SNPRegion region = this.m_regions[i] as SNPRegion;

                if (region != null)
                {
                    int numberOfCpNs = 0;
                    int numberOfPolymorphisms = 0;

                    foreach (SubSequence subSeq in region.Sequence.SubSequences)
                    {
                        if (subSeq is Polymorphism)
                        {
                            if (subSeq is CpN)
                                numberOfCpNs++;
                            numberOfPolymorphisms++;
                        }
                    }

                    // A region with no polymorphisms at all also passes, since 0 equals 0. A
                    // single non-CpN polymorphism keeps the region a SNPRegion.
                    if (numberOfCpNs == numberOfPolymorphisms)
                    {
                        MethRegion methRegion = new MethRegion(region);
                        this.m_regions[i] = methRegion;
                    }
                }
            }
        }

        #endregion

        #region public properties

        public String SequenceBeforeBisulfiteTreatment
        {
            get
            {
                return sbbt;
            }
            // Private, so the value can only be given at construction.
            private set
            {
                this.sbbt = value;
            }
        }

        #endregion
    }
}
