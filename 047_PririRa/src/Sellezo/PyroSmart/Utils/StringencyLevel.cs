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
        // Further names PririRa callers use.
        Auto, Average, Custom, Loose, Medium, Off, Strict, StringencyHigh, StringencyLow,
        StringencyNormal, StringencyUserDefined, User, custom, loose, medium, tight
    }
    #endregion Enums
}
