namespace Sellezo.PyroSmart.Utils
{
    #region Enums
    /// <summary>
    /// Identifies the PlateFormat used in the run (XML data)
    /// </summary>
    public enum PlateFormats
    {
        /// <summary>
        /// The plate format could not be determined (used internally)
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// The plate format is a 12x8 format
        /// </summary>
        TwelveByEight,

        /// <summary>
        /// The plate format is an 8x3 format
        /// </summary>
        EightByThree
    }
    #endregion Enums
}
