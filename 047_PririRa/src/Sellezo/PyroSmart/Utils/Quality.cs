using System;

namespace Sellezo.PyroSmart.Utils
{
    #region Enums
    /// <summary>
    /// The different types of Quality
    /// </summary>
    public enum Quality
    {
        /// <summary>
        /// Unknown quality
        /// </summary>
        None,

        /// <summary>
        /// Quality indicating that there was insufficient data in the assay to perform a complete analysis
        /// </summary>
        InsufficentDataForAnalysis,

        /// <summary>
        /// The (AQ) assay was run using a pyrogram that has insufficient peaks in it to perform an analysis 
        /// (when there exists insufficient regions to compare in the case of an AQ assay).
        /// </summary>
        NotSupported,

        /// <summary>
        /// The analysis was not performed, as the sample was not a pass quality
        /// </summary>
        Unanalyzed,

        /// <summary>
        /// Passed quality
        /// </summary>
        Passed,

        /// <summary>
        /// Check quality
        /// </summary>
        Check,

        /// <summary>
        /// Failed quality
        /// </summary>
        Failed,

        /// <summary>
        /// Quality not set!
        /// </summary>
        Exception
    }
    #endregion Enums
}
