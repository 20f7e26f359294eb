/*
 * Enums that sort a sequence region by its kind and a sequence by its read direction, including
 * unknown and unresolvable directions.
 */
namespace Sellezo.PyroSmart.Analysis.Structures
{
    public enum RegionType
    {
        CpG,
        SNP,
        Constant,
        Haplotype,
        InDel,
        Mixed,
        Control,
        Undefined
    }

    public enum SequenceDirection
    {
        Unknown,
        Forward,
        Reverse,
        Unresolvable
    }
}
