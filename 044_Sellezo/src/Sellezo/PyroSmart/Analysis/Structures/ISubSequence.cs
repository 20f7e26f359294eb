/*
 * Describes a piece of a sequence that links to the previous and next pieces and has a start
 * position, length and alleles, plus a two-value representation mode.
 */
using System.Collections.Specialized;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    public interface ISubSequence
    {
        int GetStartPosition();
        new string ToString();
        SubSequence Previous { get; }
        SubSequence Next { get; }
        int Length { get; }
        StringCollection Alleles { get; }
    }

    public enum RepresentationMode
    {
        FULL,
        ALLELES
    }
}
