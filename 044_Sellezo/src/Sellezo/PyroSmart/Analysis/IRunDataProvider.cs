namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Interface that unifies PyrogramQPanalyze and PyrogramQuickPeaks
    /// </summary>
    public interface IRunDataProvider
    {
        /// <summary>
        /// Returns dispensation order indexes indicating the start of the different
        /// nucleotide=part of the cycle. The returned index refers to the intensity
        /// index i.e. the first nucleotide of the dispensation index is guaranteed
        /// to come at the same position as the returned itensity index in the array
        /// returned by GetIntensities()
        /// </summary>
        /// <returns></returns>
        int[] GetDispIndexes();

        /// <summary>
        /// Returns an array of filtered signal intensities
        /// </summary>
        double[] Intensities
        {
            // These are filtered intensities. Indexes returned by GetDispIndexes refer to
            // positions in this array.
            get;
        }

        /// <summary>
        /// Return an array of the timestamps that was created when the sequence analysis was performed
        /// </summary>
        int[] TimeStamps
        {
            // This gives one timestamp per sample, recorded during the run.
            get;
        }

        /// <summary>
        /// Returns the detection mode dependent time-momens of dispensations.
        /// </summary>
        int[] DispMoments
        {
            // The time moments depend on the detection mode, so they cannot be compared across
            // modes.
            get;
        }

        /// <summary>
        /// Returns the dispensation order of a certain PSQ rundata file.
        /// </summary>
        string DispOrder
        {
            // This is the dispensation order as stored in the run file.
            get;
        }
    }
}
