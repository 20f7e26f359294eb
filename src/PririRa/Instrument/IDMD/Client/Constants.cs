using System;

namespace PririRa.Instrument.IDMD.Client {
    /// <summary>
    /// Texts shared by the instrument client and the run screens: the instrument types reported by
    /// FindInstruments, the state names the instrument sends in its state change events, and the
    /// captions the run screen shows for them.
    /// </summary>
    public static class Constants {

        public const String ENSEMBLE_MODULE = "Ensemble";
        public const String SQX_MODULE = "SQX";

        public const String StateRunning = "Running";
        public const String StatePaused = "Paused";
        public const String StatePausedUser = "Paused by user";
        public const String StateEndOfRun = "End of run";
        public const String StateDisconnected = "Disconnected";

        public const String IdTags = "(run ID)";
        public const String RunModeTitle = "Run";
        public const String RunModificationModeTitle = "Restore run";
        public const String RunningTimeLeft = "Time left: ";
        public const String RunningTimeLeftMinutes = " min";
        public const String RunningTimeLeftCompleted = "Completed";
        public const String RestoreHasCompleted = "The run has been restored.";
        public const String WarningMessageText = "Warning";
        public const String ErrorMessageText = "Error: ";
        public const String BlankHtmlDoc = "<HTML></HTML>\0";
    }
}
