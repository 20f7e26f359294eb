using System;

namespace PririRa.Utils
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
        Exception,
        // Further names PririRa callers use.
        Acceptable, Acceptable_Border, Accepted, AcceptedQuestionable, AnalysisException,
        AnalysisFailed, AnalysisNotSupported, BAD, Bad, Blocked, BorderLineBad, BorderLineGood,
        CHECKEDQUALITY, CORRECTED, CheckRecommended, Checked, Completely, ConfirmedCheckOrFailed,
        ConfirmedFailed, ConfirmedPassed, Default, Disabled, EDITED, EDIT_CORRECTED, Error,
        Excellent, ExcellentAllele1, ExcellentAllele1AndAllele2, ExcellentAllele2, Excluded, FAIL,
        FAILEDQUALITY, FIRST_OR_REPEAT, Fail, Faulty, GOOD, Good, High, Info, InformationMissing,
        InsufficientData, Invalid, LMNUpper, Likelyfailed, Low, Lower, ManuallyChecked,
        ManuallyFailed, ManuallyPassed, Medium, Mutation, NA, NA_insufficientdata, NA_notanalyzed,
        NA_notsupported, Na, NoQuality, NoResult, NotAnalyzed, NotEvaluable, Ok, Optimal,
        OptimalToCheck, PASSEDQUALITY, Pass, Poly_Results, Questionable, Rejected, Test, ToCheck,
        UNDEFINED, UnAnalyzed, UnableToCalculate, Unbrief, Uncertain, Undefined, Unknown, Unusable,
        Upper, Useable, WARNING, Warning, failed, noneDefined, passed, uncertain,
        // Further names PririRa callers use.
        OverridingNone
    }
    #endregion Enums
}
