using System;

namespace Sellezo.PyroSmart.Utils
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
        UserDefined = 3
    }

    /// <summary>
    /// The SSA stringency value
    /// </summary>
    public enum StringencyValue
    {
        /// <summary>
        /// Low stringency
        /// </summary>
        Low,
        /// <summary>
        /// Normal stringency
        /// </summary>
        Normal,
        /// <summary>
        /// High stringency
        /// </summary>
        High
    }
    #endregion Enums
}
