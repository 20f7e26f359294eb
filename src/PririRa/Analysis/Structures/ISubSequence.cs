using System;
using System.Collections.Specialized;

namespace PririRa.Analysis.Structures
{
  /// <summary>
  /// Represent a general interface for subsequences
  /// </summary>
  public interface ISubSequence
  {
    int GetStartPosition();
    String ToString();
    SubSequence Previous { get; }
    SubSequence Next { get; }
    int Length { get; }
    StringCollection Alleles { get; }
  }
}
