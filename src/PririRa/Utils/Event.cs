namespace PririRa.Utils
{
    #region Enums

    /// <summary>
    /// Identifies the dispensation region.
    /// </summary>
    public enum DispensationRegionType
    {
        /// <summary>
        /// The dispensation region defined by the constant dispensation area.
        /// </summary>
        CONSTANT,

        /// <summary>
        /// The dispensation region defined by the variable dispensation area.
        /// </summary>
        VARIABLE,

        /// <summary>
        /// The dispensation region defined by the undefined dispensation area.
        /// </summary>
        UNDEFINED,
        // Further names PririRa callers use.
        BackUpCheck, BlankCheck, Both, Constant, ConstantRegion, DefineRegion, NotVariable, Overhang,
        Unanalyzable, Variable, VariableRegion
    }

    /// <summary>
    /// Identifies the severities for Events (e.g. notes associated with Checks)
    /// </summary>
    public enum EventSeverity
    {
        /// <summary>
        /// The event carries an Unknown severity level.
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// The event carries a warning.
        /// </summary>
        WARNING,

        /// <summary>
        /// The event carries an error report.
        /// </summary>
        ERROR,

        /// <summary>
        /// The event carries a fatal error report.
        /// </summary>
        FATAL,

        /// <summary>
        /// The event carries a user information.
        /// </summary>
        INFORMATION = 5,
        // Further names PririRa callers use.
        Audit, Error, Fatal, Info, Information, None, Success, Warning
    }

    /// <summary>
    /// Identifies the different event types.
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// The event type is unknown.
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// The event type is an instrument notification.
        /// </summary>
        INSTRUMENTEVENT,

        /// <summary>
        /// The event type is a user notification.
        /// </summary>
        USEREVENT,

        /// <summary>
        /// The event type is an environment note.
        /// </summary>
        ENVIRONMENTDATA,

        /// <summary>
        /// The event type is a lid temperature notification.
        /// </summary>
        LID,

        /// <summary>
        /// The event type is a recovery notification.
        /// </summary>
        RECOVERY,
        // Further names PririRa callers use.
        BEMS, Completed, Control, Error, Hardware, HistoricStart, Info, Information, Instrument,
        Progress, Resume, Software, Start, Warning
    }
    #endregion Enums
}
