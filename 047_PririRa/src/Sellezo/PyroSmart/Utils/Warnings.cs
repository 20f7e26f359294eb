using System;

namespace Sellezo.PyroSmart.Utils
{
    #region Enums
    /// <summary>
    /// Identifies the different warning severities
    /// </summary>
    public enum WarningSeverity
    {
        /// <summary>
        /// Information severity
        /// </summary>
        Information = 0,

        /// <summary>
        /// Low-level severity
        /// </summary>
        Low = 1,

        /// <summary>
        /// Mild-level severity
        /// </summary>
        Normal = 2,

        /// <summary>
        /// High-level severity
        /// </summary>
        High = 3
    }

    /// <summary>
    /// Identifies the different warning types
    /// </summary>
    public enum WarningType
    {
        /// <summary>
        /// Single line of information.
        /// </summary>
        Information,

        /// <summary>
        /// Note is considered an error.
        /// </summary>
        Error,

        /// <summary>
        /// A total failure report.
        /// </summary>
        Exception,

        /// <summary>
        /// A warning containing at a location number and an count description.
        /// </summary>
        VariablePositionWarning,

        /// <summary>
        /// A warning containing at a location number and an count description.
        /// </summary>
        SurroundingPeaksWarning,

        /// <summary>
        /// A warning containing a location.
        /// </summary>
        GeneralWarning,

        /// <summary>
        /// A warning that does not fit into the other categories.
        /// </summary>
        Warning
    }
    #endregion Enums
}
