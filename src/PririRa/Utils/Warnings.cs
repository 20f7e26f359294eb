using System;

namespace PririRa.Utils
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
        High = 3,
        // Further names PririRa callers use.
        Alert, ERROR, Error, Event, Harmless, INFO, Ignore, Info, Informative, Manual, Medium,
        NoWarning, None, OnApprove, OnSubmit, Online, Service, Severe, ShortInformation, Warning,
        mildWarning,
        DataAboveTreshold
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
        Warning,
        // Further names PririRa callers use.
        AdviceAnalyseResult, AnalysisWarning, AnalysisWarningRun, AssayWarning, Bisulfite,
        BisulfiteConversionCheck, Bug, CalibrationStartup, CheckExpectedResult, CpN, DISPENSATION,
        GENERAL, GENERAL_POLYMORPHISM, GENERAL_WARNING, General, GeneralAnalysis,
        General_Polymorphism, Genotype, Hardstop, Hidden, HighlyRecommendedRepeatSample, ISU,
        Ignored, Info, InformationAnalysis, ManualEventMarking, NONSPECIFIC, None, Normalization,
        NotAnalyzed, NrOfALNoFound, POOR_QUALITY, Pittide, Polymorphism, PolymorphismWarning,
        Quality, ReagentLevel, RecommendedRepeatSample, Result, SA, SIGNAL, SQA_1_0, SignalChange,
        Softstop, Technical, TrashRecommended, Urgent, Usage, UserMessage, VariablePosition,
        WarningRun, overall_analysis,
        DispensationPartake,
        PolymorphismInformation, SignalProblem
    }
    #endregion Enums
}
