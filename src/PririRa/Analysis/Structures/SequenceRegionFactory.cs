/*
 * Builds the region object for a region type and records whether that region's dispensation is
 * finished. Constant and Control share the in-phase class. SNP, Haplotype, InDel, Mixed and
 * Undefined each get their own class, and any other value throws.
 */
using System;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// The default region factory of a theoretical histogram: maps each RegionType to its region
    /// class. A conversion control is an in-phase region of one dispensation.
    /// </summary>
    public class SequenceRegionFactory : ISequenceRegionFactory
    {
        public SequenceRegion CreateRegion(Sequence sequenceToAnalyze, String dispensationOrder, RegionType type, Boolean dispensationFinished)
        {
            SequenceRegion target;
            switch (type)
            {
                // Both types produce an InPhaseRegion, so the object's class alone cannot tell a
                // constant region from a control.
                case RegionType.Constant:
                case RegionType.Control:
                    target = new InPhaseRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.SNP:
                    target = new SNPRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.Haplotype:
                    target = new HaplotypeRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.InDel:
                    target = new InDelRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.Mixed:
                    target = new MixedRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                case RegionType.Undefined:
                    target = new UnDefinedRegion(sequenceToAnalyze, dispensationOrder);
                    break;
                // Any RegionType value not listed above, including one added later, ends in a
                // SequenceException and not in a region.
                default:
                    throw new SequenceException(AnalysisExceptions.UnrecogizedRegionType);
            }
            // The calculation walks skip regions whose IsComplete is false, so this flag decides
            // whether the region is analyzed at all.
            target.IsComplete = dispensationFinished;
            return target;
        }
    }
}
