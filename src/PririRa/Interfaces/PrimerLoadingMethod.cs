namespace PririRa.Interfaces
{
    /// <summary>
    /// How primers are loaded into the injectors for a run.
    /// </summary>
    public enum PrimerLoadingMethod
    {
        None,
        Manual,
        Automatic,
        // Further names PririRa callers use.
        Batch,
        NotSpecified
    }
}
