/*
 * Run setup view with a Run button on top of the base plate view, keeping that button's enabled
 * state in line with the controller. SetController copies run fields and per-well data from the
 * controller into the controls and subscribes to controller and MDI events. The constructor
 * subscribes to network address changes. Each of these events, like most grid edits, recomputes
 * the button through Controller.EnableRunButton. A run is started only while a static mutex,
 * shared by all instances, is held and the Running flag is false. Once a run starts, Running also
 * blocks instrument parameter changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.PlugIns;
using PririRa.Exceptions;
using PririRa.Instrument.IDMD.Client.Exceptions;
using PririRa.Instrument.IDMD.Client.DataTypes;
using PririRa.Gui.Utils;
using PririRa.Gui.UserControls.PlateSetupControl;

using PyroMarkPlugInInterfaces;

namespace PririRa.Gui.RunSetup
{
  public class RunSetupView96 : RunSetupView
  {
    #region Members

    /// <summary>
    /// Created and wired to btStartRun_Click in InitializeComponent.
    /// </summary>
    private PictureButton buttonRun;
    /// <summary>
    /// Set true only after StartSingleRun succeeds; nothing in this class sets it back to false.
    /// </summary>
    private bool running;
    /// <summary>
    /// Static, so one mutex covers every instance of this view; it is created once in the static
    /// constructor.
    /// </summary>
    private static Mutex mutexStartRun;
    private System.ComponentModel.IContainer components;

    #endregion

    #region Constructors & Destructor

    static RunSetupView96()
    {
      mutexStartRun = new Mutex();
    }

    /// <summary>
    /// Defaults to the 96-well plate format.
    /// </summary>
    public RunSetupView96()
      : this(PririRa.Utils.PlateFormats.Format96Wells)
    {
    }

    /// <summary>The same view with its Run button for another plate format (RunSetupViewQ24).</summary>
    protected RunSetupView96(PririRa.Utils.PlateFormats plateFormat)
      : base(plateFormat)
    {
      InitializeComponent();
      // NetworkChange is a static event, so it keeps this view referenced until Dispose removes
      // the handler. It can be raised off the UI thread; UpdateRunEnabled marshals such calls with
      // Invoke.
      System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += new System.Net.NetworkInformation.NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
    }

    #endregion

    #region Properties

    public bool Running
    {
      get
      {
        return this.running;
      }
      set
      {
        this.running = value;
      }
    }

    #endregion

    #region Methods

    #region Overriden Methods

    public override void SetController(IRunSetupController controller)
    {
      // Any controller that is not a RunSetupController gives a null Controller. The block is then
      // skipped and UpdateRunEnabled disables the button.
      this.Controller = (controller as RunSetupController);

      if (this.Controller != null)
      {
        this.InitInstrumentParametersDropDown();
        // Subscribed after the initial fill, so filling the list does not reach the handler.
        this.cbInstrumentParameters.SelectedValueChanged += new System.EventHandler(this.cbInstrumentParameters_SelectedValueChanged);

        tbPlateID.Text = this.Controller.PlateID;
        this.lblRunNameField.Text = this.Controller.Name;
        tbRunNotes.Text = this.Controller.RunNotes;
        this.tbBarcode.Text = this.Controller.Barcode;
        this.tbPlateID.Text = this.Controller.PlateID;
        // An empty lot number shows a grey prompt in place of a value.
        if (!String.IsNullOrEmpty(this.Controller.ReagentLotNumber))
        {
          this.tbReagentLotNumber.Text = this.Controller.ReagentLotNumber;
        }
        else
        {
          this.tbReagentLotNumber.Text = PririRa.Gui.Properties.LocalizedUserMessages.EnterReagentLotNumber;
          this.tbReagentLotNumber.ForeColor = System.Drawing.SystemColors.GrayText;
        }

        // Visits every cell index from 0 to Rows*Columns-1. Notes and samples are set on every
        // well; entry name and color only on wells the controller reports as used.
        for (int i = 0; i < this._plate_setup.Rows * this._plate_setup.Columns; i++)
        {
          string note = this.Controller.GetWellNote(i);
          string sample = this.Controller.GetWellSampleNote(i);
          UserControls.PlateSetupControl.Well current_well = (UserControls.PlateSetupControl.Well)_plate_setup.GetCell(i);
          if (this.Controller.WellUsed(i))
          {
            current_well.Entry = this.Controller.GetWellSetupName(i);
            current_well.BackColor = this.Controller.GetWellColor(i);
          }
          current_well.Note = note;
          current_well.Sample = sample;
          // Every well shows repeats, instrument parameter name and dispensation order in its
          // three option cells.
          current_well.OptionFirstCell = PririRa.Utils.WellOptions.WellParamters.REPEATS;
          current_well.OptionSecondCell = PririRa.Utils.WellOptions.WellParamters.INSTRUMENT_PARAMETER_NAME;
          current_well.OptionThirdCell = PririRa.Utils.WellOptions.WellParamters.DISPENSATION_ORDER;
        }
        this.Controller.MdiController.OnRunEnabled += new RunEnableChangedDelegate(MdiController_OnRunEnabled);
        this.Controller.EstimatedTimeChanged += new RunTimeEstimateHandler(_controller_EstimatedTimeChanged);
        // Called after subscribing, so an estimate raised by this check reaches
        // _controller_EstimatedTimeChanged.
        this.Controller.CheckEstimatedRunTime();
      }

      // Also runs with a null controller, which disables the button and clears the error.
      UpdateRunEnabled();
    }

    /// <summary>
    /// Re-evaluates the Run button and the compatibility error on any network address change.
    /// </summary>
    void NetworkChange_NetworkAddressChanged(object sender, EventArgs e)
    {
      this.UpdateRunEnabled();
    }


    /// <summary>
    /// The single application controller can canceel the run if the pyrogram
    /// needs installing - so need to listen to events from that controller
    /// </summary>
    public void MdiController_OnRunEnabled(bool enabled)
    {
      UpdateRunEnabled();
    }

    /// <summary>
    /// Shows the instrument parameters for the current plate and updates the 
    /// doscumentas changed
    /// </summary>
    private void cbInstrumentParameters_SelectedValueChanged(object sender, EventArgs e)
    {
      try
      {
        // Parameter changes are ignored once a run has started, and while the list is refilled.
        if (!this.Running && !this._fillingInstrumentParameters)
        {
          // Empty text is replaced with the controller's current parameter name instead of loading
          // parameters.
          if (String.IsNullOrEmpty(this.cbInstrumentParameters.Text))
          {
            this.cbInstrumentParameters.Text = this.Controller.InstrumentParameterName;
          }
          else
          {
            // Loading parameters by name marks the run as changed and rechecks instrument
            // compatibility. A missing multishot dispensation order is reported with the offending
            // well.
            this.Controller.LoadInstrumentParameters(this.cbInstrumentParameters.Text);
            this.Controller.Dirty = true;
            this.UpdateRunEnabled();
          }
        }
      }
      catch (MissingMultiShotDispensationOrderException exception)
      {
        PyroSmartMessageBox.Show(null,
                                   String.Format(PririRa.Gui.Properties.LocalizedUserMessages.RunSetupView_Could_Not_Change_Instrument_Parameters_Missing_Multishot_DispensationOrder, exception.Well),
                                   PririRa.Gui.Properties.LocalizedUserMessages.RunSetupView_Change_Instrument_Parameters,
                                   System.Windows.Forms.MessageBoxButtons.OK,
                                   System.Windows.Forms.MessageBoxIcon.Error);
      }
      catch (Exception exception)
      {
        HandledExceptionManager.HandleException(ResourceHelpers.StringLookup.GetString(-395283019), ApplicationInfo.ProductName, exception, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }

    private void lblRunNameField_TextChanged(object sender, EventArgs e)
    {
      // Every edit of the run name goes to the controller and re-evaluates the button.
      this.Controller.RunName = this.lblRunNameField.Text;
      this.buttonRun.Enabled = this.Controller.EnableRunButton();
    }
    #region Plate setup grid events
    protected override void _plate_setup_OnCopyCell(ICell from, List<ICell> destination_cells)
    {
      try
      {
        Controller.CopyCells(from, destination_cells);
        this.buttonRun.Enabled = Controller.EnableRunButton();
      }
      catch (Exception exception)
      {
        HandledExceptionManager.HandleException(ResourceHelpers.StringLookup.GetString(-395283262), ApplicationInfo.ProductName, exception, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }

    private void _plate_setup_OnClipboardPaste(List<ICell> cells)
    {
      try
      {
        Controller.ClipboardPaste(cells);
        this.buttonRun.Enabled = Controller.EnableRunButton();
        this._plate_setup.Refresh();
        // Re-selecting the current cell refreshes the detail display for pasted data before the
        // run time is re-estimated.
        this._plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);
        Controller.CheckEstimatedRunTime();
      }
      catch (Exception exception)
      {
        HandledExceptionManager.HandleException(ResourceHelpers.StringLookup.GetString(-395283354), ApplicationInfo.ProductName, exception, System.Windows.Forms.MessageBoxIcon.Error);
      }
    }


    private void _plate_setup_OnDeleteCells(List<ICell> selection)
    {
      // Removes the cells from the controller, then refreshes the button, the selected-cell
      // details and the run time estimate.
      Controller.DeleteCells(selection);
      this.buttonRun.Enabled = Controller.EnableRunButton();
      this._plate_setup_OnSelectedCellChanged(this._plate_setup.CurrentCell);
      Controller.CheckEstimatedRunTime();
    }
    #endregion

    /// <summary>
    /// Prepare all information and start protocol
    /// The event handler for Run button click event.
    /// </summary>
    /// <param name="sender">The sender object</param>
    /// <param name="e">The event arguments</param>
    private void btStartRun_Click(object sender, EventArgs e)
    {
      // The outer try exists for its finally, which resets the cursor on every exit, including the
      // early returns.
      try
      {
        try
        {
          // If the mutex is free we should start the run
          if (mutexStartRun.WaitOne(100, true))
          {
            // If the run has already started we should quit.
            if (Running)
            {
              return;
            }

            // Disable the run button anyway to avoid a user run more than once
            this.buttonRun.Enabled = false;
            // Set the wait cursor
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Make sure that the instrument has been configured
            if (!Controller.IsInstrumentConfigured())
            {
              System.Windows.Forms.MessageBox.Show(this, PririRa.Gui.Properties.LocalizedUserMessages.RS_NoInstrumentConfigured, ApplicationInfo.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
              // Enable the run button again
              this.buttonRun.Enabled = true;
              return;
            }
            // A name of 40 or more characters is rejected before the controller is asked to start.
            if (Controller.Name.Length > 39)
            {
              System.Windows.Forms.MessageBox.Show(this, Base.PyroSmartMain.Instance.LanguageStrings.RunNameTooLong,
                ApplicationInfo.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
              return;
            }
            // StartSingleRun gets the parent form as owner. Only a true result sets Running, which
            // makes later clicks return at once.
            if (Controller.StartSingleRun(this.ParentForm))
            {
              Running = true;
            }
            else
            {
              // Enable the run button again
              this.buttonRun.Enabled = true;
            }
          }
        }
        catch (ConnectionFailedException)
        {
          // Enable the run button again
          this.buttonRun.Enabled = Controller.EnableRunButton();
          System.Windows.Forms.MessageBox.Show(this, PririRa.Gui.Properties.LocalizedUserMessages.UnableToConnectToInstrument, Base.PyroSmartMain.Instance.LanguageStrings.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
        catch (FileOperationException exception)
        {
          // Enable the run button again
          this.buttonRun.Enabled = Controller.EnableRunButton();
          System.Windows.Forms.MessageBox.Show(this, exception.Message + Environment.NewLine +
                                                      PririRa.Gui.Properties.LocalizedUserMessages.CheckStorageOptions,
                                                 ApplicationInfo.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        catch (System.IO.IOException exception)
        {
          // Enable the run button again
          this.buttonRun.Enabled = Controller.EnableRunButton();
          PyroSmartMessageBox.Show(this, exception.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
        catch (Exception exception)
        {
          // Enable the run button again
          this.buttonRun.Enabled = Controller.EnableRunButton();
          HandledExceptionManager.HandleException(ResourceHelpers.StringLookup.GetString(-395283207), ApplicationInfo.ProductName, exception, System.Windows.Forms.MessageBoxIcon.Error);
        }
      }
      finally
      {
        this.Cursor = System.Windows.Forms.Cursors.Default;
        // Release the mutex
        mutexStartRun.ReleaseMutex();
      }
    }

    private void cutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Cut only acts when the context menu was opened on a cell or on the grid itself. The cells
      // removed from the grid are then deleted in the controller too.
      if (contextMenuStripPlateSetup.Tag != null)
      {
        if (contextMenuStripPlateSetup.Tag is ICell ||
            contextMenuStripPlateSetup.Tag is PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl)
        {
          List<ICell> list = this._plate_setup.Cut();
          this.Controller.DeleteCells(list);
          this.buttonRun.Enabled = this.Controller.EnableRunButton();
        }
      }
    }

    private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Same guard as cut; the cells deleted from the grid are also deleted in the controller.
      if (contextMenuStripPlateSetup.Tag != null)
      {
        if (contextMenuStripPlateSetup.Tag is ICell ||
            contextMenuStripPlateSetup.Tag is PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl)
        {
          List<ICell> list = this._plate_setup.Delete();
          this.Controller.DeleteCells(list);
          this.buttonRun.Enabled = this.Controller.EnableRunButton();
        }
      }
    }
    protected override void LoadEntry(Well well)
    {
      // The file dialog is filtered to assay setup files, and the chosen file is loaded into this
      // single well.
      PririRa.Gui.Utils.FileDialogs.PyroSmartOpenFileDialog dialog = new PririRa.Gui.Utils.FileDialogs.PyroSmartOpenFileDialog();
      dialog.Filter = BusinessLayer.BusinessObjects.FileExtensionStorageContainer.Instance.AssaySetupFilesFilter;

      List<ICell> list = new List<ICell>(1);
      list.Add(well);
      if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName.Length > 0)
      {
        Controller.LoadEntry(dialog.FileName, list);
        this.buttonRun.Enabled = Controller.EnableRunButton();
        this._plate_setup_OnSelectedCellChanged(list[0].CellNumber);
      }
      // Refresh and run-enable update also run when the dialog is cancelled.
      this._plate_setup.Refresh();
      this.UpdateRunEnabled();
    }

    public override void UpdateRunEnabled()
    {
      // Calls from another thread are marshalled to the button's UI thread.
      if (this.buttonRun.InvokeRequired)
      {
        this.buttonRun.Invoke(new UpdateRunEnabledDelegate(UpdateRunEnabled));
      }
      else
      {
        if (Controller != null)
        {
          this.buttonRun.Enabled = Controller.EnableRunButton();
          // The incompatibility error is shown only when an instrument is configured and the
          // parameters do not fit it.
          if (!Controller.IsInstrumentConfigured() ||
              Controller.IsParametersCompatibleWithInstrument())
          {
            this.errPInstrumentSetup.SetError(this.cbInstrumentParameters, null);
          }
          else
          {
            this.errPInstrumentSetup.SetError(this.cbInstrumentParameters, PririRa.Gui.Properties.LocalizedUserMessages.RS_InstrumentParametersAreNotCompatibleWithInstrument);
          }
        }
        else
        {
          this.buttonRun.Enabled = false;
          this.errPInstrumentSetup.SetError(this.cbInstrumentParameters, null);
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // A new delegate for the same method and target is equal to the one added in the
        // constructor, so this removes that subscription.
        System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged -= new System.Net.NetworkInformation.NetworkAddressChangedEventHandler(NetworkChange_NetworkAddressChanged);
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout for the Run button: a 50x50 picture button anchored to the top right of panel3.
    /// Setting the child index to 0 one control after another leaves cbInstrumentParameters in
    /// front, then lblRunNameField, then buttonRun.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(PririRa.Gui.RunSetup.RunSetupView96));
      this.buttonRun = new PririRa.Gui.Utils.PictureButton(this.components);
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // cbInstrumentParameters
      //
      this.cbInstrumentParameters.Size = new System.Drawing.Size(412, 21);

      //
      // lblRunNameField
      //
      this.lblRunNameField.Size = new System.Drawing.Size(412, 20);

      //
      // panel3
      //
      this.panel3.Controls.Add(this.buttonRun);
      this.panel3.Controls.SetChildIndex(this.buttonRun, 0);
      this.panel3.Controls.SetChildIndex(this.lblRunNameField, 0);
      this.panel3.Controls.SetChildIndex(this.cbInstrumentParameters, 0);
      // 
      // buttonRun
      // 
      this.buttonRun.ActiveImage = (Image)resources.GetObject("buttonRun.ActiveImage");
      this.buttonRun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.buttonRun.BackgroundImage = (Image)resources.GetObject("buttonRun.BackgroundImage");
      this.buttonRun.Location = new System.Drawing.Point(548, 5);
      this.buttonRun.MouseDownImage = (Image)resources.GetObject("buttonRun.MouseDownImage");
      this.buttonRun.Name = "buttonRun";
      this.buttonRun.Size = new System.Drawing.Size(50, 50);
      this.buttonRun.TabIndex = 13;
      this.buttonRun.Text = "pictureButton1";
      this.buttonRun.UseVisualStyleBackColor = true;
      this.buttonRun.Click += new System.EventHandler(this.btStartRun_Click);
      // 
      // RunSetupView96
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "RunSetupView96";
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion

    #endregion
  }
}
