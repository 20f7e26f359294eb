using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Utils;

namespace PririRa.Interfaces
{

    /// <summary>
    /// Handlers get the new estimated run time.
    /// </summary>
    public delegate void RunTimeEstimateHandler(TimeSpan count);

    /// <summary>
    /// Run setup controller: owns the run document and the plate layout, and talks to the MDI
    /// controller.
    /// </summary>
    public interface IRunSetupController
    {

        /// <summary>
        /// Raised by CheckEstimatedRunTime when the estimate has changed.
        /// </summary>
        event RunTimeEstimateHandler EstimatedTimeChanged;

        /// <summary>
        /// This event is fired when columns or minor/major is changed for a document
        /// the user view accepts to change the settings and
        /// the document is dirty but not saved.Possible to listen to event. Can exist
        /// on any form that has the document in focus and can it dirty.
        /// </summary>
        event EventHandler OnDirtyChanged;

        /// <summary>
        /// Accessor for Platetype depending on Nr of wells. (0,96 or 0,384)
        /// if the document is not of IRun type nor IrunsetupController will
        /// it always return PlateFormats.W96.
        /// </summary>
        PlateFormats PlateType
        {
            get;
        }


        /// <summary>
        /// Replacing the document should be followed by UpdateView on RunSetupView.
        /// </summary>
        IPyroSmartBO Document
        {
            // The run document being set up.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the document
        /// has been altered during the forms existens. Can be ignored if 
        /// read only, but still need to be done towards the caller.
        /// </summary>
        bool Dirty
        {
            // Set by every edit and cleared on save.
            get;
            set;
        }

        /// <summary>
        /// Name of controler.
        /// </summary>
        string Name
        {
            // Name of the controller.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Mdicontroller
        /// </summary>
        IBaseMdiController MdiController
        {
            // Used for run start and instrument checks.
            get;
            set;
        }


        /// <summary>
        /// Name of the instrument parameter set now loaded.
        /// </summary>
        string InstrumentParameterName
        {
            // Read-only; it changes through LoadInstrumentParameters.
            get;
        }


        /// <summary>
        /// Accessor for the runName
        /// </summary>
        string RunName
        {
            // Name of the run.
            get;
            set;
        }

        /// <summary>
        /// Accessor for the RunNotes
        /// </summary>
        string RunNotes
        {
            // Notes for the run.
            get;
            set;
        }

        /// <summary>
        /// Gets UpdateView calls after the model changes.
        /// </summary>
        IChildRunView RunSetupView
        {
            get;
            set;
        }


        /// <summary>
        /// Plate barcode.
        /// </summary>
        string Barcode
        {
            get;
            set;
        }

        /// <summary>
        /// Reagent lot number.
        /// </summary>
        String ReagentLotNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Id from the plate barcode.
        /// </summary>
        String PlateID
        {
            get;
            set;
        }

        /// <summary>
        /// Bitmap object of the cartridge currently selected in the
        /// run setup window.
        /// </summary>
        Bitmap CartridgeBitmap
        {
            // Image of the cartridge, shown in the setup window.
            get;
        }



        /// <summary>
        /// Saves the document to the specified file.
        /// The first time it ask for a filename
        /// </summary>
        void Save(string file_name);

        /// <summary>
        /// Saves a dirty document directly without any prior 
        /// questions.
        /// </summary>
        void Save();

        /// <summary>
        /// Is the well used
        /// </summary>
        /// <param name="wellNr">The index of the well starting with 1 for the 1st well</param>
        /// <returns>True if it is used</returns>
        bool WellUsed(int wellNr);

        /// <summary>
        /// Accessor for the name of the welltype that is used for that particular well
        /// </summary>
        /// <param name="wellNr">The index of the well</param>
        /// <returns>The name of the welltype that is used for that particular well</returns>
        string GetWellSetupName(int wellNr);

        /// <summary>
        /// Returns a String containing the user sample note on a well
        /// </summary>
        /// <param name="wellNr"> The number of the well starting at 1</param>
        string GetWellSampleNote(int wellNr);

        /// <summary>
        /// Returns a bool wether this document contains assays that is locked
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        bool DoesWellContainLockedAssay(int wellNr);

        /// <summary>
        /// Returns a String containing the custom user note on a well
        /// </summary>
        /// <param name="wellNr"> The number of the well starting at 1</param>
        string GetWellNote(int wellNr);

        /// <summary>
        /// Copys the cells from the source to the destination
        /// </summary>
        /// <param name="source"> The source</param>
        /// <param name="destination_wells">The desination for the operation</param>
        void CopyCells(ICell source, List<ICell> destination_wells);


        /// <summary>
        /// Paste of it 
        /// </summary>
        /// <param name="cells"> If paste of content fails, cells contains "real" values
        /// of any cells that did not get any content. </param>
        /// 
        void ClipboardPaste(List<ICell> cells);

        /// <summary>
        /// Deletes cells
        /// </summary>
        /// <param name="cells"></param>
        void DeleteCells(List<ICell> cells);

        /// <summary>
        /// Checks if the instrumentsettings is the same as the instrument settings used 
        /// came from
        /// </summary>
        bool IsInstrumentConfigured();

        /// <summary>
        /// Checks the instrument controled paramters to see if they are the same as in the parameters set
        /// in the wellsetups
        /// </summary>
        /// <returns></returns>
        bool IsParametersCompatibleWithInstrument();


        /// <summary>
        /// Loads the instrumentsetup named differently
        /// </summary>
        /// <param name="name"> Name of parameterset to load</param>
        string LoadInstrumentParameters(string name);


        /// <summary>
        /// Loads the entry file into each of the given cells.
        /// </summary>
        void LoadEntry(string file_name, List<ICell> cells);


        /// <summary>
        /// Gets the instrumentparameters
        /// </summary>
        /// <returns>Array of instrumentparameters</returns>
        string[] GetInstrumentParameters(Utils.Instrument.SystemType systemType);

        /// <summary>
        /// Gets the instrumentparameters
        /// </summary>
        /// <returns>Array of instrumentparameters</returns>
        string[] GetInstrumentParameters();

        /// <summary>
        /// Gets the color for the well
        /// </summary>
        /// <param name="i">The index of the well</param>
        /// <returns>The color for the well</returns>
        Color GetWellColor(int i);

        /// <summary>
        /// Puts the content of one cell on the clipboard.
        /// </summary>
        void ClipboardCopy(int cell);


        /// <summary>
        /// Method to keep track of if the model implements the required functionality to make it possible to
        /// setup a run and send it for run start.
        /// </summary>
        /// <returns></returns>
        bool EnableRunButton();


        /// <summary>
        /// Sets the sample text of a well; the number starts at 1.
        /// </summary>
        void SetWellSample(int WellNr, string sample);


        /// <summary>
        /// Sets the note of a well; the number starts at 1.
        /// </summary>
        void SetWellNote(int WellNr, string note);


        /// <summary>
        /// Builds the text shown in the detailed view of a well.
        /// </summary>
        string GenerateDetailedViewInfo(int wellNr);


        /// <summary>
        /// Method to generate and save a volume information report
        /// </summary>
        string GenerateVolumeInformationReport(string runName, string htmlPath);

        /// <summary>
        /// Method to check the estimated runtime - if it has changed the event will be fired to give the value to
        /// the subscribers. This check has to be explicitly called by another caller - by fireing an event?
        /// </summary>
        void CheckEstimatedRunTime();


        /// <summary>
        /// Starts an instrument single run.
        /// </summary>
        /// <param name="sender">Object calling the method. sender == null is not allowed.</param>
        bool StartSingleRun(Form sender);


        /// <summary>
        /// This method restores a backup of the run document and overwrites the connected file with the
        /// restored backup if the run has been started it loaded into the view.
        /// If the run has never been started nothing will be done.
        /// </summary>
        void RestoreBackup(Form sender);

        /// <summary>
        /// Listed by name, since the interface does not inherit IDisposable.
        /// </summary>
        void Dispose();

    }
}
