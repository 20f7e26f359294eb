namespace PririRa.Interfaces
{
    /// <summary>
    /// A single nucleotide dispensation, identified by its character and a volume factor.
    /// </summary>
    public interface IDispensation
    {
        /// <summary>
        /// Nucleotide that was dispensed.
        /// </summary>
        char Nucleotide { get; }

        /// <summary>
        /// Factor of volume dispensed.
        /// </summary>
        double VolumeFactor { get; }
    }
}
