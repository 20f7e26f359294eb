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
        Acceptable_Border, AcceptedQuestionable, AnalysisFailed, Blocked, BorderLineBad,
        BorderLineGood, CORRECTED, CheckRecommended, Completely, ConfirmedCheckOrFailed,
        ConfirmedFailed, ConfirmedPassed, Disabled, EDITED, EDIT_CORRECTED, Error, ExcellentAllele1,
        ExcellentAllele1AndAllele2, ExcellentAllele2, Excluded, FIRST_OR_REPEAT, High, Info,
        InformationMissing, LMNUpper, Low, Lower, ManuallyChecked, ManuallyFailed, ManuallyPassed,
        Medium, Mutation, NA_insufficientdata, NA_notanalyzed, NA_notsupported, NoResult,
        NotAnalyzed, NotEvaluable, Poly_Results, Questionable, Test, Unusable, Upper, Useable,
        noneDefined,
        // Further names for the levels above; they must follow every member numbered in turn.
        Excellent = Passed, Good = Passed, GOOD = Passed, Pass = Passed, passed = Passed,
        PASSEDQUALITY = Passed, Ok = Passed, Optimal = Passed, OptimalToCheck = Passed,
        Accepted = Passed, Checked = Check, Uncertain = Check, uncertain = Check,
        CHECKEDQUALITY = Check, WARNING = Check, Warning = Check, ToCheck = Check,
        Acceptable = Check, Unbrief = Check, Fail = Failed, FAIL = Failed, BAD = Failed,
        Bad = Failed, failed = Failed, FAILEDQUALITY = Failed, Invalid = Failed,
        Likelyfailed = Failed, Rejected = Failed, NA = None, Na = None, UNDEFINED = None,
        Undefined = None, OverridingNone = None, UnableToCalculate = None, Unknown = None,
        NoQuality = None, UnAnalyzed = Unanalyzed, Default = Unanalyzed, Faulty = Unanalyzed,
        AnalysisNotSupported = NotSupported, InsufficientData = InsufficentDataForAnalysis,
        AnalysisException = Exception
    }
    #endregion Enums
}
