using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Interface unifying ways to get a filtered pyrogram out of a rundata file.
    /// </summary>
    public interface IFilteredPyrogramProvider
    {
        /// <summary>
        /// Returns the filtered but not interpolated intensities
        /// </summary>
        double[] FilteredIntensities
        {
            // These are filtered intensities without interpolation, and they may differ in length
            // from interpolated intensity arrays.
            get;
        }

        /// <summary>
        /// Returns the NoiseValue of a certain PSQ rundata file.
        /// </summary>
        double NoiseValue
        {
            // This is a single noise value for the whole run file.
            get;
        }

        /// <summary>
        /// Returns the base drift values
        /// </summary>
        Histogram BaselineDriftValues
        {
            // This gives the baseline drift as a histogram, one value per histogram entry.
            get;
        }
    }
}
