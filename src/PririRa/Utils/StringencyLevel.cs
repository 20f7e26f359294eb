using System;

namespace PririRa.Utils
{
    #region Enums

    /// <summary>
    /// The SSA stringency level + user defined.
    ///  Int32 values are mandated by the interface with the Assay.
    /// </summary>
    public enum StringencyLevel
    {
        /// <summary>
        /// Low Stringency
        /// </summary>
        Low = 0,

        /// <summary>
        /// Normal Stringency
        /// </summary>
        Normal = 1,

        /// <summary>
        /// High Stringency
        /// </summary>
        High = 2,

        /// <summary>
        /// User defined Stringency
        /// </summary>
        UserDefined = 3,
        // The names the wrappers and settings give the four levels.
        Loose = Low, loose = Low, StringencyLow = Low,
        Medium = Normal, medium = Normal, Average = Normal, StringencyNormal = Normal,
        Strict = High, tight = High, StringencyHigh = High,
        Custom = UserDefined, custom = UserDefined, User = UserDefined, StringencyUserDefined = UserDefined,
        // Further names PririRa callers use.
        Auto, Off
    }
    #endregion Enums
}
