using System.Windows.Forms;
using PririRa.Utils;

namespace PririRa.Interfaces
{

    /// <summary>
    /// Delegate for events informing that the run enabled status has changed.
    /// </summary>
    /// <param name="flag">The new run enabled status.</param>
    public delegate void RunEnableChangedDelegate(bool flag);

    /// <summary>
    /// The interface to use when communiate with the instrument from a child form
    /// </summary>
    public interface IBaseMdiController
    {
        /// <summary>
        /// The MDI child that has focus; it can be null when no document is open.
        /// </summary>
        Form ActiveDocument
        {
            get;
        }

        /// <summary>
        /// Setting this is expected to raise OnRunEnabled.
        /// </summary>
        bool RunEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Exposes the InstrumentSettingValue object directly
        /// </summary>
        IInstrumentPreferences InstrumentSettingsValue
        {
            get;
        }

        /// <summary>
        /// Subscribers get the new flag and can enable or disable the run button.
        /// </summary>
        event RunEnableChangedDelegate OnRunEnabled;//Event representing if the run button status has changed

        /// <summary>
        /// Set while a run is in progress, so a second run is not started.
        /// </summary>
        bool IsInstrumentRunning
        {
            get;
            set;
        }


        /// <summary>
        /// Method to mark if a connection exists between the program and the system that
        /// wants to control it
        /// </summary>
        /// <returns>True if connection exists, false if not</returns>
        bool IsConnected();


        /// <summary>
        /// Checks to make sure that only one connection can be made through OLE automation
        /// heritages from BaseMdiController will always return true for this method call
        /// </summary>
        /// <returns></returns>
        bool CheckIfInstrumentIsRunning();

        /// <summary>
        /// Checks whether the instrument already holds a run with this id.
        /// </summary>
        bool DoesRunExistOnInstrument(string runId);

        /// <summary>
        /// Forces a reloading of instrument settings into memory. This can be used when a user
        /// has been in the Operation manager and changed the settings to be used.
        /// </summary>
        void InstrumentSettingsChanged();


        /// <summary>
        /// Checks if it is possible to start the run. In the method is checks done that are of general nature made.
        /// This is overridden in the RunController to do specific checks.
        /// </summary>
        /// <param name="sender"> Object that is calling this method. sender == null is reported as a error.</param>
        /// <returns>True if everything is okey, false otherwise and error message is given.</returns>
        bool CheckIfPossibleToStartRun(Form sender);

        /// <summary>
        /// Method to start a single run on the instrument. The instrument must typically be
        /// connected in OLE as a server, and then a call from the client to start a run can be
        /// made
        /// </summary>
        /// <returns>True if succeed, false otherwise</returns>
        bool StartSingleRun(Form sender);


        /// <summary>
        /// Restores a backup of the Run, but only save it if the run has been started.
        /// If the run has never been started, nothing will be done.
        /// </summary>
        void RestoreBackup(Form sender);


        /// <summary>
        /// Save the currently active document
        /// </summary>
        void SaveActiveDocument();

        /// <summary>
        /// Saves the document connected to the form sent as sender
        /// </summary>
        /// <param name="form">The form sending the save request</param>
        /// <returns>True if so the case</returns>
        bool SaveDocument(Form form);
    }
}
