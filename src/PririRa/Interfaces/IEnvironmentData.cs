namespace PririRa.Interfaces
{

    /// <summary>
    /// Specifies which of the environment controlled items
    /// noted in the EnvironmentControlled Status log
    /// </summary>
    public interface IEnvironmentData
    {
        /// <summary>
        /// Accessor for the type of environmental data
        /// </summary>
        EnvironmentDataType EnvironmentDataType
        {
            // Which sensor the series comes from.
            get;
        }

        /// <summary>
        /// Array containing the SignalValue for all timepoints
        /// </summary>
        double[] SignalValues
        {
            // Matches TimeStamps by index, so both arrays are the same length.
            get;
        }


        /// <summary>
        /// Array containing all the timepoints - timepoints belongs to the instrument 
        /// Cycle Times, where cycle 1 has TimeStamp of 0 and first cycle 2 TimeStamp has 
        /// the value of the instrument Cycle Time in milliseconds. 
        /// 
        /// In in succeding orded the TimeStamps in this array relates directly to
        /// the entries of NitrogenPressure and the other items...
        /// </summary>
        long[] TimeStamps
        {
            get;
        }
    }
}
