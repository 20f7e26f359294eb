namespace PririRa.Utils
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
        EightByThree,
        // Other names PririRa callers use for the 24-well and the 96-well plate.
        P24Wells = EightByThree, Q24 = EightByThree, Format24 = EightByThree, Well24 = EightByThree,
        PlateFormat_24Wells = EightByThree,
        EightByTwelve = TwelveByEight, P96Wells = TwelveByEight, Q96 = TwelveByEight, Plate_96 = TwelveByEight,
        Format96 = TwelveByEight, Format96Wells = TwelveByEight, Well96 = TwelveByEight, W96 = TwelveByEight,
        _96Wells = TwelveByEight, NinetySix = TwelveByEight, Seq96 = TwelveByEight,
        StandardFormat = EightByThree, Normal = EightByThree, ThreeSixty = EightByThree, HighThroughPut = TwelveByEight,
        // Formats only some callers name.
        Disc48 = 3, PlateFormat_348Wells, _384Wells
    }
    #endregion Enums
}
