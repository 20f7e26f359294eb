namespace PririRa.Utils
{
    #region Enums

    /// <summary>
    /// Identifies the different RunStates of a run (XML data)
    /// </summary>
    public enum RunState
    {
        /// <summary>
        /// The run state is unknown (used internally)
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// The run has been created but is not running.
        /// </summary>
        CREATED,

        /// <summary>
        /// The run is running.
        /// </summary>
        RUNNING = 3,

        /// <summary>
        /// The run is finished.
        /// </summary>
        FINNISHED,
        // Further names PririRa callers use.
        Finished, NotStarted, Notfound, Processed, Running, Started
    }

    /// <summary>
    /// Identifies the different ways that a run may have terminated.
    /// </summary>
    public enum RunTerminated
    {
        /// <summary>
        /// The run has completed normally.
        /// </summary>
        Normal = 1,

        /// <summary>
        /// The run has stopped by the user.
        /// </summary>
        StoppedByUser = 2,

        /// <summary>
        /// The run has been aborted because the AQ measurement area could not be adjusted within reasonable limits.
        /// </summary>
        CancelledCouldNotAdjustValues = 3,

        /// <summary>
        /// The run has terminated because of an instrument fault.
        /// </summary>
        Failure = 4
    }
    #endregion Enums
}
