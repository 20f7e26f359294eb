/*
 * Kinds of region that ISequenceRegionFactory takes when building a SequenceRegion.
 */
namespace PririRa.Analysis.Structures
{
  public enum RegionType
  {
    SNP,
    Constant,
    Haplotype,
    InDel,
    Mixed,
    Control,
    Undefined
  }
}
