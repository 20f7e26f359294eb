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
    ALLELES,
    /// <summary>
    /// Set on a copy of a sequence for dispensation order generation; read like ALLELES.
    /// </summary>
    Dummy
  }
}
