namespace PririRa.Interfaces
{

    /// <summary>
    /// Specifies the second of the environment controlled items
    /// noted in the EnvironmentControlled Status log
    /// </summary>
    public enum EnvironmentDataType : int
    {
        /// <summary>
        /// Zero is the default value of the enum, so an uninitialised field reads as Unknown and
        /// not as a real measurement.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Pressure
        /// </summary>
        Pressure = 1,
        /// <summary>
        /// BlockTemperature
        /// </summary>
        BlockTemperature = 2,
        /// <summary>
        /// EnvironmentTemperature
        /// </summary>
        EnvironmentTemperature = 3,
        /// <summary>
        /// MixerSpeed
        /// </summary>
        MixerSpeed = 4,
        /// <summary>
        /// ProcessChamberLidTemperature
        /// </summary>
        ProcessChamberLidTemperature = 5,
        /// <summary>
        /// CoolerTemperature
        /// </summary>
        CoolerTemperature = 6,
        // Further names PririRa callers use.
        WellCurrent, SourcePressure, PlateVoltage, PlateTemperature, AmbientTemperature,
        AmbientHumidity, BarometricPressure, SourceCurrent, AttenuatorCount, PlateHeight
    }
}
