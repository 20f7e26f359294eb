namespace PririRa.Analysis.Structures
{
  /// <summary>
  /// Defines how a H1 or H2 peak is labeled.
  /// </summary>
  public enum RepresentationMode
  { 
    /// <summary>
    /// All peaks are given a residue letter.
    /// </summary>
    FULL,
    /// <summary>
    /// Only variations are given a residue letter.
    /// </summary>
    ALLELES
  }
}
