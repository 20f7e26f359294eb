using System;

namespace Sellezo.PyroSmart.Utils
{
    #region Enums
    /// <summary>
    /// Identifies the methylation level of the sample
    /// </summary>
    [Flags]
    public enum MetyhlationLevelFlag : short
    {
        /// <summary>
        /// Values are powers of two so that levels can be combined; Unknown is the empty set.
        /// </summary>
        Unknown = 0,
        Low = 1,
        Normal = 2,
        High = 4
    }
    #endregion Enums
}
