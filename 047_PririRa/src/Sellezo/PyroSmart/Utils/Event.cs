namespace Sellezo.PyroSmart.Utils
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
        UNDEFINED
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
        INFORMATION = 5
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
        RECOVERY
    }
    #endregion Enums
}
