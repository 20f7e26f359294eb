/*
 * Drives the live run screen for an instrument run. It starts a run or a backup restore through
 * instrManager, receives the instrument's events, stores each reading through runController, and
 * mirrors it on the plate map, three LED gauges, a log box, a pyrogram plot and a progress bar.
 * Every instrument handler wraps its work in a delegate passed to Control.Invoke, so control state
 * changes on the thread that owns the view. The flags running, restoring, paused, stopped,
 * errorStopped and runModificationMode carry state between handlers. SetController must be called
 * before StartRun or RestoreBackup, since both read runController. A run ends through OnEndOfRun,
 * OnConnectionLost, a startup error or btStop_Click, and each of these unsubscribes the instrument
 * handlers and closes the parent form.
 */
using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Threading;
using System.Net.Sockets;

using PririRa.Instrument.IDMD.Client;
using PririRa.Instrument.IDMD.Client.Exceptions;
using PririRa.Instrument.IDMD.Protocol;
using PririRa.IDMD.Protocol;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.Gui.Utils;
using PririRa.Gui.Base;
using PririRa.Gui.Properties;
using PririRa.Gui.UserControls.PlateSetupControl;


namespace PririRa.Gui.Run
{
    public partial class RunView : UserControl
    {
        /// <summary>
        /// Source of well data, process parameters, instrument address and the run document; set by
        /// SetController, and read by nearly every handler, so it must be assigned before any run
        /// starts.
        /// </summary>
        private RunController runController;
        /// <summary>
        /// Becomes true only when the instrument reports a new run. It goes false on end of run,
        /// connection loss or a stop from btStop_Click. OnErrorEvent treats an error that arrives
        /// while this is false as fatal for the screen.
        /// </summary>
        private bool running = false;
        /// <summary>
        /// True from RestoreBackup until the restore ends, fails or the run ends. While it is set,
        /// handlers still record instrument data through runController but skip updating the LEDs,
        /// plate cells and pyrogram.
        /// </summary>
        private bool restoring = false;
        /// <summary>
        /// Set by RestoreBackup and cleared when a dispensation hits a disabled well during
        /// restore, or when OnEndOfRun's plate validation fails. Its final value is passed to
        /// runController.EndOfRun and chooses the restore-finished or restore-failed message.
        /// </summary>
        private bool runModificationMode = false; 

        /// <summary>
        /// Created in InitializeComponent with the components container, which also wires all
        /// eighteen instrument event handlers that destroyAllEvents later removes.
        /// </summary>
        private InstrumentManager instrManager;

        /// <summary>
        /// Toggled by btPause_Click to choose between Pause and Resume. The instrument's Paused
        /// state also sets it, so the next click resumes.
        /// </summary>
        private bool paused = false;
        /// <summary>
        /// Makes sure only the first dispensation into a disabled well is reported per run.
        /// OnNewRunEvent resets it.
        /// </summary>
        private bool errorStopped = false;
        /// <summary>
        /// Set when the user confirms a stop on a busy instrument, so that OnEndOfRunEvent writes
        /// the user-stop audit entry and then clears it.
        /// </summary>
        private bool stopped = false;

        /// <summary>
        /// Seconds since midnight when the user pressed pause, or 0 when no pause extension is
        /// pending. Dispensation and Paused-state events reset it to 0.
        /// </summary>
        private uint startPauseTimestamp = 0;
        private uint endPauseTimestamp = 0;

        private RestoreProgressForm restoreProgressForm;
        private IChildForm runSetupChildForm;

        /// <summary>
        /// Run length in progress-bar units, computed as (longest dispensation order + 2) ×
        /// CycleTime. The timer adds one unit per tick, and UpdatePyrogram multiplies this value by
        /// 1000 to size the x axis.
        /// </summary>
        private double estimatedRuntime = 0;
        /// <summary>
        /// Serializes pyrogram changes among the add, update and cell-selection methods. A Mutex
        /// may be re-entered by the thread that owns it, and every WaitOne has a matching
        /// ReleaseMutex in a finally block.
        /// </summary>
        private Mutex drawingSemaphore;
        /// <summary>
        /// Well index whose data the pyrogram shows. The selection handler changes it only to an
        /// enabled cell, so it always names a well of the run or stays 0.
        /// </summary>
        private int currentCell = 0;

        /// <summary>
        /// Well whose detail HTML is regenerated when the browser loads a blank document; it is set
        /// only in SetController.
        /// </summary>
        private int detailViewWell = 0;

        /// <summary>
        /// The designer declares the progress bar, state and time labels and the two buttons but
        /// never creates them. Here they are pointed at runProgressControl1's own controls, and the
        /// click handlers are attached, so the rest of the class can use the fields directly.
        /// </summary>
        public RunView()
        {
            InitializeComponent();
            // Must exist before any pyrogram method runs; the handlers wired in
            // InitializeComponent only fire once a run or restore is started.
            drawingSemaphore = new Mutex();
            // ColorWell cells are required: OnDispensationEvent casts every cell to ColorWell to
            // paint the reagent.
            plateSetupControl1.SetCellType(new PririRa.Gui.UserControls.PlateSetupControl.ColorWell());
            progressBarRunTime = runProgressControl1.ProgressBarRunTime;
            lblState = runProgressControl1.StateLabel;
            lblTimeLeft = runProgressControl1.TimeLeftLabel;
            btPause = runProgressControl1.PauseButton;
            btStop = runProgressControl1.StopButton;
            btPause.Click += btPause_Click;
            btStop.Click += btStop_Click;
        }

        public bool Running
        {
            get 
            { 
                return this.running; 
            }
        }

        public String FileName
        {
            get
            {
                return this.runController.Document.Source;
            }

        }

        /// <summary>
        /// Disables every plate cell and re-enables only the run's used wells. Dispensation
        /// handling relies on this to detect dispensations into wells outside the run. When wells
        /// exist, the first used well is selected and its detail HTML is loaded. With no used
        /// wells, the selection and the detail view are left untouched.
        /// </summary>
        public void SetController(RunController runController)
        {
            this.runController = runController;
            foreach (ICell cell in this.plateSetupControl1.Cells)
            {
                cell.Enabled = false;
            }

            ICell c;
            foreach(int i in this.runController.GetUsedWells())
            {                
                c = this.plateSetupControl1.GetCell(i);
                c.Enabled = true;
            }

            int[] usedWells = this.runController.GetUsedWells();
            if (usedWells.Length > 0)
            {
                this.detailViewWell = usedWells[0];
                this.plateSetupControl1.SelectCell(usedWells[0]);
                this.frameBrowser1.DocumentText = this.runController.GenerateDetailedViewInfo(this.detailViewWell);
            }

        }

        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // A blank or empty document means the browser lost its content, so the detail HTML for
            // detailViewWell is rebuilt. Assigning DocumentText fires this event again, but with
            // non-blank text, so it does not loop.
            if (frameBrowser1.WebBrowser.DocumentText.Equals(Constants.BlankHtmlDoc) ||
                frameBrowser1.WebBrowser.DocumentText.Equals(""))
            {
                frameBrowser1.DocumentText = runController.GenerateDetailedViewInfo(detailViewWell);
            }

        }

        /// <summary>
        /// Sets the window title, keeps the setup form so OnNewRunEvent can close it, sizes the
        /// progress bar, and asks instrManager to run. The running flag and the timer wait for the
        /// instrument's new-run event.
        /// </summary>
        public void StartRun(IChildForm sender)
        {
            this.Parent.Text = ChildFormTitle.Title(Constants.RunModeTitle, sender.FileName);
            this.runSetupChildForm = sender;
            string instrumentURL = runController.InstrumentUrl;
            int clientController = 1103;

            ProcessParameters param = runController.InitProcessParameters();
            // Example: if the longest dispensation order has 30 reagents and CycleTime is 60, then
            // estimatedRuntime = (30 + 2) × 60 = 1920, the progress-bar maximum.
            int max = this.GetLongestDispOrder(param);

            this.estimatedRuntime = (max + 2) * param.CycleTime;

            progressBarRunTime.Maximum = (int)this.estimatedRuntime;
            progressBarRunTime.Minimum = 0;
            progressBarRunTime.Value = 0;

            instrManager.Run(param, instrumentURL, clientController);
            this.paused = false;
            // Draws any data already held for currentCell, with the x axis fixed to the new
            // estimated runtime.
            UpdatePyrogram();
            
            btPause.Enabled = true;
            btStop.Enabled = true;

            // Re-running the selection handler refreshes both the pyrogram and the detail view for
            // the plate's current cell.
            this.plateSetupControl1_OnSelectedCellChanged(this.plateSetupControl1.CurrentCell);
        }

        /// <summary>
        /// Starts a restore: it connects, sets restoring before asking for the backup so replayed
        /// events are recorded without live display, and disables both buttons until
        /// OnEndRestoreBackup re-enables them. The progress form and wait cursor shown here are
        /// cleared by OnEndRestoreBackup, OnEndOfRunEvent or OnErrorEvent.
        /// </summary>
        public void RestoreBackup()
        {
            // Assumed successful until a dispensation into a disabled well or a failed plate
            // validation clears it.
            this.runModificationMode = true;
            ProcessParameters param = runController.InitProcessParameters();
            int max = this.GetLongestDispOrder(param);

            this.estimatedRuntime = (max + 2) * param.CycleTime;

            progressBarRunTime.Maximum = (int)this.estimatedRuntime;
            progressBarRunTime.Minimum = 0;
            progressBarRunTime.Value = 0;

            this.Parent.Text = ChildFormTitle.Title(Constants.RunModificationModeTitle, runController.Name);
            
            string instrumentURL = runController.InstrumentUrl;
            int clientController = 1103;
            instrManager.Connect(instrumentURL, clientController);
            this.restoring = true;
            instrManager.RestoreBackup(runController.Name);
            btPause.Enabled = false;
            btStop.Enabled = false;

            restoreProgressForm = new RestoreProgressForm();
            restoreProgressForm.Show();
            this.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// The nine setters below round to one decimal before giving the value to an LED gauge; for
        /// example, 23.46 becomes 23.5.
        /// </summary>
        public void SetPressure(float pressure)
        {
            this.ledPressure.CurrentValue = Convert.ToSingle(Math.Round(pressure, 1));
        }

        public void SetDesiredPressure(float pressure)
        {
            this.ledPressure.DesiredValue = Convert.ToSingle(Math.Round(pressure, 1));
        }

        public void SetDesiredPressureDevation(float pressure)
        {
            this.ledPressure.Deviation = Convert.ToSingle(Math.Round(pressure, 1));
        }

        public void SetBlockTemp(float temp)
        {
            this.ledBlockTemp.CurrentValue = Convert.ToSingle(Math.Round(temp, 1));
        }

        public void SetDesiredBlockTemp(float temp)
        {
            this.ledBlockTemp.DesiredValue = Convert.ToSingle(Math.Round(temp, 1));
        }

        public void SetDesiredBlockTempDeviation(float temp)
        {
            this.ledBlockTemp.Deviation = Convert.ToSingle(Math.Round(temp, 1));
        }

        public void SetMixerSpeed(float speed)
        {
            this.ledMixerSpeed.CurrentValue = Convert.ToSingle(Math.Round(speed, 1));
        }

        public void SetDesiredMixerSpeed(float speed)
        {
            this.ledMixerSpeed.DesiredValue = Convert.ToSingle(Math.Round(speed, 1));
        }

        public void SetDesiredMixerSpeedDeviation(float speed)
        {
            this.ledMixerSpeed.Deviation = Convert.ToSingle(Math.Round(speed, 1));
        }

        /// <summary>
        /// Keeps only the text after the last ": " in the message. For example, "Unit: Pump:
        /// jammed" gives ": jammed" from Substring, and TrimStart, which removes any leading ':' or
        /// ' ' characters, gives "jammed". A null, empty or separator-free message is logged
        /// unchanged.
        /// </summary>
        public void AddInstrumentMsgToLog(long timestamp, string msg)
        {
            String convertedMsg = msg;

            if (!String.IsNullOrEmpty(msg))
            {
                int offset = msg.LastIndexOf(": ");
                convertedMsg = msg;
                if (offset != -1)
                {
                    string trimstring = ": ";
                    convertedMsg = convertedMsg.Substring(offset);
                    convertedMsg = convertedMsg.TrimStart(trimstring.ToCharArray());
                }
            }

            this.AddMsgToLog(timestamp, convertedMsg);
        }

        /// <summary>
        /// Splits the timestamp with integer division and appends one line to the whole log text.
        /// Example: 3,725,000 gives days = 1, hours = (3,725,000 − 3,600,000)/60,000 = 2 and
        /// minutes = (125,000 − 120,000)/1000 = 5, which is written as "0001:02:05", a tab, then
        /// the message.
        /// </summary>
        public void AddMsgToLog(long timestamp, string msg)
        {
            long days = timestamp / 1000 / 60 / 60;
            long hours = (timestamp - (days * 60 * 60 * 1000)) / 1000 / 60;
            long minutes = (timestamp - (days * 60 * 60 * 1000) - hours * 60 * 1000) / 1000;
            this.txtBoxLog.Text = this.txtBoxLog.Text + days.ToString("0000") + ":" + hours.ToString("00") + ":" + minutes.ToString("00") +
                                        "\t" + msg + "\r\n";
        }

        public void SetStatus(string msg)
        {
            this.lblState.Text = msg;
        }

        /// <summary>
        /// Writes the event to the on-screen log and the controller's event list on the UI thread.
        /// Any failure is reported through HandledExceptionManager instead of propagating to the
        /// instrument caller.
        /// </summary>
        private void LogInstrumentEvent(long timestamp, String msg, EventSeverity s, EventType t)
        {
            SetErrorDelegate d = delegate(long time_stamp, String message, EventSeverity severity, EventType type)
            {
                try
                {
                    AddMsgToLog(time_stamp, message);
                    runController.AddErrorEvent(time_stamp, message, severity, type);
                }
                catch (Exception e)
                {
                    HandledExceptionManager.HandleException(e.Message,
                                                          PririRa.Utils.ApplicationInfo.ProductName,
                                                          e, MessageBoxIcon.Stop);
                }
            };
            // Control.Invoke blocks the caller until the delegate finishes, and it runs the
            // delegate directly when already on the UI thread. OnEndOfRunEvent relies on that when
            // it calls this method from inside its own invoked delegate.
            this.Invoke(d, timestamp, msg, s, t);
        }

        /// <summary>
        /// Adds one intensity point for the shown well. A timestamp past the current x maximum
        /// unfixes the scale so the axis can grow to include it.
        /// </summary>
        private void AddIntensityToPyrogram(int timestamp, double intensity)
        {
            try
            {
                this.drawingSemaphore.WaitOne();
                if (timestamp > basePyrogramView1.Pyrogram.XAxis.MaxValue)
                {
                    basePyrogramView1.Pyrogram.XAxis.FixedScale = false;
                }
                basePyrogramView1.Pyrogram.AddIntensity(timestamp, intensity);
                basePyrogramView1.Pyrogram.Refresh();
            }
            finally
            {
                this.drawingSemaphore.ReleaseMutex();
            }
        }

        /// <summary>
        /// Same scheme as AddIntensityToPyrogram, for a reagent marker at the dispensation time.
        /// </summary>
        private void AddReagentToPyrogram(int timestamp, char reagent)
        {
            try
            {
                this.drawingSemaphore.WaitOne();
                if (timestamp > basePyrogramView1.Pyrogram.XAxis.MaxValue)
                {
                    basePyrogramView1.Pyrogram.XAxis.FixedScale = false;
                }
                basePyrogramView1.Pyrogram.AddReagent(timestamp, reagent);
                basePyrogramView1.Pyrogram.Refresh();
            }
            finally
            {
                this.drawingSemaphore.ReleaseMutex();
            }
        }

        /// <summary>
        /// Rebuilds the plot from the controller's stored data for currentCell. The x axis is fixed
        /// to the larger of estimatedRuntime × 1000 and the last intensity timestamp. Example: an
        /// estimatedRuntime of 1920 and a last timestamp of 2,000,000 give a maximum of 2,000,000.
        /// When the controller has no data for the well, the plot is left as it was.
        /// </summary>
        private void UpdatePyrogram()
        {
            try
            {
                    this.drawingSemaphore.WaitOne();
                    IWellData data = this.runController.GetWellData(currentCell);
                    if (data != null)
                    {
                        double[] intensities = data.GetInstensities();
                        int[] intensityTimestamps = data.GetIntensityTimestamps();
                        float maxXValue = (float)estimatedRuntime * 1000;
                        if (intensityTimestamps.Length > 0)
                        {
                            maxXValue = (float)Math.Max(((estimatedRuntime * 1000)),
                                                        intensityTimestamps[intensityTimestamps.Length - 1]);
                        }

                        String dispOrder = data.GetDispensationOrder();
                        int[] dispMoments = data.GetDispensationMoments();
                        basePyrogramView1.Pyrogram.Clear();
                        basePyrogramView1.Pyrogram.XAxis.FixedScale = true;
                        basePyrogramView1.Pyrogram.XAxis.MaxValue = maxXValue;
                        basePyrogramView1.Pyrogram.SetIntensities(intensityTimestamps, intensities);
                        basePyrogramView1.Pyrogram.SetReagents(dispMoments, dispOrder);
                        // The title is the well name in 96-well format, matching the 8×12 plate
                        // the designer sets up.
                        basePyrogramView1.Pyrogram.Title = PririRa.Utils.PlateFormat.WellName(PririRa.Utils.PlateFormats.Format96, currentCell);
                        basePyrogramView1.Pyrogram.Refresh();
                    }

            }
            finally
            {
                this.drawingSemaphore.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns the length of the longest dispensation-order string among used wells, or 0 with
        /// no wells. Example: orders "ACGT" and "ACGTACG" give 7.
        /// </summary>
        private int GetLongestDispOrder(ProcessParameters param)
        {
            int sz = 0;
            ArrayList wells = param.GetUsedWells();
            String dispOrder;
            foreach (uint well in wells)
            {
                dispOrder = param.GetDispenseOrder((int)well);
                if (dispOrder.Length > sz)
                {
                    sz = dispOrder.Length;
                }
            }

            return sz;
        }

        /// <summary>
        /// Removes each of the eighteen handlers that InitializeComponent attached. A new delegate
        /// with the same target and method removes the existing subscription. Every exit path calls
        /// this before closing the form, so late instrument events no longer reach this view.
        /// </summary>
        private void destroyAllEvents()
        {
            instrManager.OnMixerSpeedOutOfRangeEvent -= new InstrumentManager.mixerSpeedOutOfRangeDelegate(instrManager_OnMixerSpeedOutOfRangeEvent);
            instrManager.OnEndOfRunEvent -= new InstrumentManager.endOfRunDelegate(instrManager_OnEndOfRunEvent);
            instrManager.OnBlockTempOutOfRangeEvent -= new InstrumentManager.blockTempOutOfRangeDelegate(instrManager_OnBlockTempOutOfRangeEvent);
            instrManager.OnLidEvent -= new InstrumentManager.lidEventDelegate(instrManager_OnLidEvent);
            instrManager.OnStateChangeEvent -= new InstrumentManager.stateChangeDelegate(instrManager_OnStateChangeEvent);
            instrManager.OnNewRunEvent -= new InstrumentManager.newRunStartedDelegate(instrManager_OnNewRunEvent);
            instrManager.OnEndRestoreBackup -= new InstrumentManager.endRestoreBackupDelegate(instrManager_OnEndRestoreBackup);
            instrManager.OnPressureInRangeEvent -= new InstrumentManager.pressureInRangeDelegate(instrManager_OnPressureInRangeEvent);
            instrManager.OnPressureOutOfRangeEvent -= new InstrumentManager.pressureOutOfRangeDelegate(instrManager_OnPressureOutOfRangeEvent);
            instrManager.OnBlockTempEvent -= new InstrumentManager.blockTempDelegate(instrManager_OnBlockTempEvent);
            instrManager.OnCameraEvent -= new InstrumentManager.cameraDelegate(instrManager_OnCameraEvent);
            instrManager.OnMixerSpeedEvent -= new InstrumentManager.mixerSpeedDelegate(instrManager_OnMixerSpeedEvent);
            instrManager.OnMixerSpeedInRangeEvent -= new InstrumentManager.mixerSpeedInRangeDelegate(instrManager_OnMixerSpeedInRangeEvent);
            instrManager.OnPressureEvent -= new InstrumentManager.pressureDelegate(instrManager_OnPressureEvent);
            instrManager.OnErrorEvent -= new InstrumentManager.errorEventDelegate(instrManager_OnErrorEvent);
            instrManager.OnConnectionLostEvent -= new InstrumentManager.connectionListDelegate(instrManager_OnConnectionLostEvent);
            instrManager.OnBlockTempInRangeEvent -= new InstrumentManager.blockTempInRangeDelegate(instrManager_OnBlockTempInRangeEvent);
            instrManager.OnDispensationEvent -= new InstrumentManager.dispensationDelegate(instrManager_OnDispensationEvent);
        }

        ///////////////////////////////////////////////////////////////////////
        // Events definitions
        ///////////////////////////////////////////////////////////////////////
        private void instrManager_OnBlockTempEvent(long transaction_number, float temp, long timestamp)
        {
            // The reading is always stored, even during restore; only the LED update is skipped
            // while restoring.
            SetFloatDelegate d = delegate(long time_stamp, float t)
            {
                try
                {
                    this.runController.AddBlockTemp(time_stamp, t);
                    if (!this.restoring)
                    {
                        this.SetBlockTemp(t);
                    }
                }
                catch (Exception e)
                {
                   HandledExceptionManager.HandleException(e.Message,
                                                           PririRa.Utils.ApplicationInfo.ProductName,
                                                           e, MessageBoxIcon.Stop);
                }
                return;
            };
            this.Invoke(d, timestamp, temp);
        }

        /// <summary>
        /// In-range and out-of-range notices are both logged at Warning severity with the Control
        /// type, here and in the mixer and pressure handlers.
        /// </summary>
        private void instrManager_OnBlockTempInRangeEvent(long transaction_number, float temp, long timestamp)
        {
            this.LogInstrumentEvent(timestamp, FormattedMessages.BlockTemperatureInRange(temp),
                                    EventSeverity.Warning, EventType.Control);
        }

        private void instrManager_OnBlockTempOutOfRangeEvent(long transaction_number, float temp, long timestamp)
        {
            this.LogInstrumentEvent(timestamp, FormattedMessages.BlockTemperatureOutOfRange(temp),
                                    EventSeverity.Warning, EventType.Control);
        }

        private void instrManager_OnCameraEvent(long transaction_number, ArrayList picture, long timestamp)
        {
            // The picture list holds one value per well. The value for currentCell is plotted only
            // when not restoring, when the index is inside the list, and when the value is not
            // NaN. The unboxing cast to float throws for any other element type, which the catch
            // reports.
            SetPictureDelegate d = delegate(long time_stamp, ArrayList pict)
            {
                try
                {
                    this.runController.AddIntensities(time_stamp, pict);
                    if (!this.restoring && (currentCell < pict.Count) && (currentCell >= 0))
                    {
                        if (!Single.IsNaN((float)pict[this.currentCell]))
                        {
                            double val = Convert.ToDouble(pict[this.currentCell]);
                            AddIntensityToPyrogram((int)time_stamp, val);
                        }
                    }
                }
                catch (Exception e)
                {
                    HandledExceptionManager.HandleException(e.Message,
                                                          PririRa.Utils.ApplicationInfo.ProductName,
                                                          e, MessageBoxIcon.Stop);
                }
                return;
            };
            this.Invoke(d, timestamp, picture);
        }

        private void instrManager_OnConnectionLostEvent(SocketException err)
        {  
            // Skipped once the control is disposed, since Invoke on a disposed control would fail.
            if (!this.IsDisposed)
            {

                // Marks the run as ended everywhere, fills the progress bar, shows the
                // disconnected state, and unsubscribes before the modal message box, so no further
                // instrument events reach the view while it waits. The parent form is read first
                // and closed after the user acknowledges.
                ConnectionLostDeletage d = delegate(String e)
                                               {
                                                   this.running = false;
                                                   this.runController.Running(false);
                                                   this.runController.IsRunning = false;
                                                   Form frm = this.ParentForm;
                                                   this.runProgressControl1.ProgressBarRunTime.Value = this.runProgressControl1.ProgressBarRunTime.Maximum;
                                                   this.SetStatus(Constants.StateDisconnected);
                                                   this.destroyAllEvents();
                                                   MessageBox.Show(frm, LocalizedUserMessages.ConnectionLost, 
                                                                        Constants.WarningMessageText,
                                                                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                   frm.Close();
                                               };
                this.Invoke(d, err.Message);
            }

        }

        private void instrManager_OnDispensationEvent(long transaction_number, int well, char reagent, long timestamp)
        {
            SetDispensationDelegate d = delegate(long t, int w, char r)
            {
            try
            {
                // Zeroing this cancels any pending pause extension, so a later resume in
                // btPause_Click does not stretch the progress bar.
                this.startPauseTimestamp = 0;
                // A negative well carries no plate position and is ignored entirely.
                if (well >= 0)
                {
                    this.runController.AddDispensation(t, w, r);
                    ColorWell cell = (ColorWell)this.plateSetupControl1.GetCell(w);
                    if (!this.restoring)
                    {
                        cell.SetReagent(r);
                        this.plateSetupControl1.Refresh();

                        // Only a dispensation into the selected well touches the plot. After
                        // adding the marker, a full UpdatePyrogram redraw runs unless the user has
                        // zoomed, so a zoomed view is kept.
                        if ((this.plateSetupControl1.CurrentCell >= 0) && (this.plateSetupControl1.CurrentCell == w))
                        {
                            AddReagentToPyrogram((int)timestamp, reagent);
                            if (!basePyrogramView1.Pyrogram.IsZoomed())
                            {
                                UpdatePyrogram();
                            }
                            
                        }
                    }
                    // SetController enabled only the run's wells, so a disabled cell means the
                    // dispensation went to a well outside the run. The first such event per run is
                    // logged as an error during a live run; during restore it instead clears
                    // runModificationMode, which makes OnEndOfRunEvent report the restore as
                    // failed.
                    if (cell.Enabled == false && !this.errorStopped)
                    {
                        this.errorStopped = true;
                        if (!this.restoring)
                        {

                            String msg = PririRa.Gui.Properties.Resources.DispensationOnTravelWaste;
                            this.AddInstrumentMsgToLog(t, msg);
                            this.runController.AddErrorEvent(t, Constants.ErrorMessageText + msg, EventSeverity.Error, EventType.Error);
                        }
                        else
                        {
                            this.runModificationMode = false;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                HandledExceptionManager.HandleException(e.Message,
                                                        PririRa.Utils.ApplicationInfo.ProductName,
                                                        e, MessageBoxIcon.Stop);
            }
            };
            this.Invoke(d, timestamp, well, reagent);
        }

        private void instrManager_OnEndOfRunEvent(bool status, uint timestamp)
        {
            // Finalizes a run or restore in a fixed order. It logs a user stop, validates the
            // plate, tells the controller EndOfRun with the restore result, closes restore UI,
            // stops the timer and fills the bar, shows the restore outcome, closes a leftover
            // setup form, unsubscribes, disposes and closes the document, then hands off to the
            // MDI parent and closes. Any exception shows its stack trace after closing the restore
            // form.
            SetBoolDelegate d = delegate(Boolean s)
                                {
                                    Form f = this.ParentForm;

                                    try
                                    {
                                        this.runController.IsRunning = false;
                                        this.Cursor = Cursors.Default;
                                        String auxString;

                                        if (this.stopped)
                                        {
                                            auxString = PririRa.Gui.Properties.Resources.RunStoppedByUserOn +
                                                                    ": " + DateTime.Now;
                                            this.LogInstrumentEvent(timestamp, auxString,
                                                EventSeverity.Audit, EventType.BEMS);
                                            this.stopped = false;
                                        }

                                        // Compound &= always evaluates the right side, so the
                                        // plate is validated on every end of run, but the flag
                                        // stays true only when it was already true, as during a
                                        // restore, and validation succeeds.
                                        this.runModificationMode &= this.runController.ValidatePlateSetupWithRunData();

                                        if (this.restoring)
                                        {
                                            auxString = PririRa.Gui.Properties.Resources.RunHasBeenRestoredByUserOn +
                                                        ": " + DateTime.Now + ".";
                                            runController.AddErrorEvent(timestamp, auxString,
                                                                    EventSeverity.Audit, EventType.BEMS);
                                        }

                                        this.runController.EndOfRun(timestamp, this.runModificationMode);

                                        if (this.restoring)
                                        {
                                            this.restoreProgressForm.Close();
                                            this.restoreProgressForm.Dispose();
                                        }

                                        this.running = false;
                                        this.runController.Running(false);

                                        this.timerRunningTime.Stop(); 
                                        this.progressBarRunTime.Value = this.progressBarRunTime.Maximum;
                                        this.lblTimeLeft.Text = Constants.RunningTimeLeftCompleted;
                                        this.SetStatus(Constants.StateEndOfRun);

                                        MainForm parentMDI = (MainForm)f.MdiParent;
                                        // The source name is read before the document is disposed
                                        // and closed, so RunFinished still receives it.
                                        string srcName = this.runController.Document.Source;

                                        if (this.restoring)
                                        {
                                            if (this.runModificationMode)
                                            {
                                                MessageBox.Show(f, Constants.RestoreHasCompleted, PririRa.Gui.Properties.LocalizedUserMessages.RestoreFinished,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                            else
                                            {
                                                MessageBox.Show(f, PririRa.Gui.Properties.LocalizedUserMessages.RestoreFailed, 
                                                                Constants.ErrorMessageText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            this.restoring = false;
                                        }

                                        // The setup form is normally closed by OnNewRunEvent; it
                                        // remains only when the run ended before a new-run event
                                        // arrived.
                                        if (this.runSetupChildForm is RunSetupChildForm)
                                        {
                                            RunSetupChildForm setup = (RunSetupChildForm)this.runSetupChildForm;
                                            setup.Close();
                                            setup.Dispose();
                                            this.runSetupChildForm = null;
                                        }
                                        this.destroyAllEvents();
                                        this.runController.Document.Dispose();
                                        this.runController.Document.Close();
                                        f.Hide();
                                        parentMDI.RunFinished(srcName);
                                        f.Close();

                                    }
                                    catch (Exception e)
                                    {
                                        if (this.restoring)
                                        {
                                            if (this.restoreProgressForm != null)
                                            {
                                                this.restoreProgressForm.Close();
                                                this.restoreProgressForm.Dispose();
                                                this.restoring = false;
                                            }
                                        }
                                        MessageBox.Show(this, e.StackTrace);
                                    }
                                };
            this.Invoke(d, status);
        }

        private void instrManager_OnEndRestoreBackup()
        {
            // A restore finished while the run keeps going: restoring is cleared so live values
            // display again, the selection handler redraws the pyrogram from the replayed data,
            // and the buttons come back.
            EndRestoreBackupDelegate d = delegate()
                                             {
                                                 this.Cursor = Cursors.Default;

                                                 this.restoreProgressForm.Close();
                                                 this.restoreProgressForm.Dispose();

                                                 this.restoring = false;

                                                 // refresh the current cell
                                                 this.plateSetupControl1_OnSelectedCellChanged(this.currentCell);

                                                 btStop.Enabled = true;
                                                 btPause.Enabled = true;
                                             };
            this.Invoke(d);
        }

        private void instrManager_OnErrorEvent(long transaction_number, ErrorEvent obj)
        {
            // Logs and records every instrument error. While no run is active, any error, warning
            // or info event is handled as a startup failure: a restore is abandoned and
            // disconnected, the message is shown, the setup form's run controls are re-enabled,
            // handlers are removed and the screen is closed.
            SetErrorDelegate d = delegate(long time_stamp, String message, EventSeverity severity, EventType type)
            {
                try
                {
                    AddInstrumentMsgToLog(time_stamp, message);
                    this.runController.AddErrorEvent(time_stamp, message, severity, type);
                    if (!this.running)
                    {
                        // For a Thermocycler INCUBATION message, only the text after the last '-'
                        // is shown in the box. For example, "Thermocycler INCUBATION-Lid" shows
                        // "Lid". The log and the controller already hold the full text.
                        if (message.Contains("Thermocycler") && message.Contains("INCUBATION"))
                        {
                            int pos = message.LastIndexOf('-');
                            message = message.Substring(pos + 1);
                        }
                        if (restoring)
                        {
                            this.restoreProgressForm.Close();
                            restoring = false;
                            this.instrManager.Disconnect();
                        }
                        MessageBox.Show(this, message, PririRa.Utils.ApplicationInfo.ProductName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                        if (this.runSetupChildForm is RunSetupChildForm)
                        {
                            RunSetupChildForm setup = (RunSetupChildForm)this.runSetupChildForm;
                            setup.UpdateRunEnabled();
                            setup.Running = false;
                        }

                        this.destroyAllEvents();
                        this.ParentForm.Close();                                                       
                    }
                }
                catch (Exception e)
                {
                    HandledExceptionManager.HandleException(e.Message,
                                                        PririRa.Utils.ApplicationInfo.ProductName,
                                                        e, MessageBoxIcon.Stop);
                }      
            };
            // The event type is always Error. The severity is Warning for error type "W", Info for
            // "I", and Error for anything else.
            EventType t = EventType.Error;
            EventSeverity s = EventSeverity.Error;
            if (obj.ErrorType == "W")
            {
                s = EventSeverity.Warning;
            }
            if (obj.ErrorType == "I")
            {
                s = EventSeverity.Info;
            }
            String msg = FormattedMessages.GetErrorMessageForCode(obj.Errorcode);
            this.Invoke(d, obj.TimeStamp, msg, s, t);
        }

        /// <summary>
        /// Each open flag produces its own warning entry, so one event can log up to three lines.
        /// </summary>
        private void instrManager_OnLidEvent(long transaction_number, long timestamp, bool reagentChamberLidOpen,
            bool robotLidOpen, bool stackerOpen)
        {
            EventSeverity severity = EventSeverity.Warning;
            EventType type = EventType.Instrument;
            if (robotLidOpen)
            {
                String msg = PririRa.Gui.Properties.Resources.RobotLidOpen;
                this.LogInstrumentEvent(timestamp, msg, severity, type);
            }
            if (stackerOpen)
            {
                String msg = PririRa.Gui.Properties.Resources.StackerOpen;
                this.LogInstrumentEvent(timestamp, msg, severity, type);
            }
            if (reagentChamberLidOpen)
            {
                String msg = PririRa.Gui.Properties.Resources.ReagentChamberLidOpen;
                this.LogInstrumentEvent(timestamp, msg, severity, type);
            }
        }

        private void instrManager_OnMixerSpeedEvent(long transaction_number, float speed, long timestamp)
        {
            SetFloatDelegate d = delegate(long time_stamp, float val)
            {
                try
                {
                    this.runController.AddMixerEvent(time_stamp, val);

                    if (!this.restoring)
                    {
                        this.SetMixerSpeed(val);
                    }
                }
                catch (Exception e)
                {
                    HandledExceptionManager.HandleException(e.Message,
                                                          PririRa.Utils.ApplicationInfo.ProductName,
                                                          e, MessageBoxIcon.Stop);
                }
                return;
            };
            this.Invoke(d, timestamp, speed);
        }

        private void instrManager_OnMixerSpeedInRangeEvent(long transaction_number, float speed, long timestamp)
        {
            this.LogInstrumentEvent(timestamp, FormattedMessages.MixerSpeedInRange(speed),
                                        EventSeverity.Warning, EventType.Control);
        }

        private void instrManager_OnMixerSpeedOutOfRangeEvent(long transaction_number, float speed, long timestamp)
        {
            this.LogInstrumentEvent(timestamp, FormattedMessages.MixerSpeedOutOfRange(speed),
                                        EventSeverity.Warning, EventType.Control);
        }

        private void instrManager_OnNewRunEvent(string run_id)
        {
            // Reset before the invoke so the disabled-well report can fire once again in the new
            // run.
            this.errorStopped = false;
            
            SetStringDelegate d = delegate(String id)
            {
                try
                {
                    this.runController.IsRunning = true;
                    this.running = true;
                    // The setup form is closed only on its first new-run event. Its document
                    // reference is cleared first, this form is shown, and the running-time timer
                    // is started only on this path.
                    if (this.runSetupChildForm is RunSetupChildForm)
                    {
                        RunSetupChildForm setup = (RunSetupChildForm)this.runSetupChildForm;
                        setup.Document = null;
                        this.ParentForm.Show();
                        setup.Close();
                        setup.Dispose();
                        this.runSetupChildForm = null;
                        this.timerRunningTime.Start();
                    }
                    ((IRun)this.runController.Document).Start(this.runController.InstrumentName,
                                                               this.runController.InstrumentSerialNumber,
                                                               this.runController.InstrumentUrl,
                                                               this.runController.InstrumentType);
                    this.SetStatus(Constants.StateRunning + ". " + id + " " + Constants.IdTags);
                    this.runController.Running(true);
                }
                catch (Exception e)
                {
                    HandledExceptionManager.HandleException(e.Message,
                                                          PririRa.Utils.ApplicationInfo.ProductName,
                                                          e, MessageBoxIcon.Stop);
                }
            };
            this.Invoke(d, run_id);
        }

        private void instrManager_OnPressureEvent(long transaction_number, float pressure, long timestamp)
        {
            SetFloatDelegate d = delegate(long time_stamp, float p)
            {                                
                try
                {
                    this.runController.AddPressure(time_stamp, p);
                    
                    if (!this.restoring)
                    {
                        this.SetPressure(p);
                    }
                }
                catch (Exception e)
                {
                    HandledExceptionManager.HandleException(e.Message,
                                                          PririRa.Utils.ApplicationInfo.ProductName,
                                                          e, MessageBoxIcon.Stop);
                }
                return;
            };
            this.Invoke(d, timestamp, pressure);
        }

        private void instrManager_OnPressureInRangeEvent(long transaction_number, float pressure, long timestamp)
        {
            this.LogInstrumentEvent(timestamp, FormattedMessages.PressureInRange(pressure),
                                        EventSeverity.Warning, EventType.Control);
        }

        private void instrManager_OnPressureOutOfRangeEvent(long transaction_number, float pressure, long timestamp)
        {            
            this.LogInstrumentEvent(timestamp, FormattedMessages.PressureOutOfRange(pressure),
                                        EventSeverity.Warning, EventType.Control);
        }

        /// <summary>
        /// Shows the state text and forwards it to the controller, then reacts to three states.
        /// Paused stops the timer and zeroes startPauseTimestamp, so a later resume does not extend
        /// the progress bar. PausedUser records an audit entry. Running records a resume audit
        /// entry and restarts the timer.
        /// </summary>
        private void instrManager_OnStateChangeEvent(long transaction_number, String msg, long timestamp)
        {
            SetStringDelegate d = delegate(String str)
            {
                try
                {
                    this.SetStatus(str);
                    this.runController.StateChange(this, str);

                    if (str == Constants.StatePaused)
                    {
                        this.paused = true;
                        this.timerRunningTime.Enabled = false;
                        this.startPauseTimestamp = 0;
                    }
                    if(str == Constants.StatePausedUser)
                    {
                        String auxString = PririRa.Gui.Properties.Resources.RunPausedByUserOn +
                                                ": " + DateTime.Now;
                        this.runController.AddErrorEvent(timestamp, auxString,
                                                EventSeverity.Audit, EventType.BEMS);
                    }
                    if (str == Constants.StateRunning)
                    {
                        String auxString = PririRa.Gui.Properties.Resources.RunResumedByUserOn +
                                                ": " + DateTime.Now;
                        this.runController.AddErrorEvent(timestamp, auxString,
                                                EventSeverity.Audit, EventType.BEMS);
                        this.timerRunningTime.Enabled = true;
                    }
                }
                catch (Exception e)
                {
                    HandledExceptionManager.HandleException(e.Message,
                                                          PririRa.Utils.ApplicationInfo.ProductName,
                                                          e, MessageBoxIcon.Stop);
                }      
            };
            this.Invoke(d, msg);
        }

        /// <summary>
        /// Takes the new cell as currentCell only if it is enabled; a failing GetCell is swallowed
        /// and the previous cell is kept. The mutex is released before UpdatePyrogram takes it
        /// again, and the detail view is then rebuilt for the clicked cell even when that cell is
        /// disabled.
        /// </summary>
        private void plateSetupControl1_OnSelectedCellChanged(int cell_number)
        {
            try
            {
                this.drawingSemaphore.WaitOne();
                ICell fake = this.plateSetupControl1.GetCell(cell_number);
                if (fake.Enabled)
                {
                    this.currentCell = cell_number;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                this.drawingSemaphore.ReleaseMutex();
                UpdatePyrogram();
                this.frameBrowser1.DocumentText = runController.GenerateDetailedViewInfo(cell_number);

            }
        }

        /// <summary>
        /// Runs once a second (Interval 1000) and advances the bar by one unit until it reaches its
        /// maximum. The remaining units are shown as whole minutes; for example, a maximum of 1920
        /// with a value of 600 leaves 1320, shown as 22. At the maximum, 0 is shown.
        /// </summary>
        private void timerRunningTime_Tick(object sender, EventArgs e)
        {
            if (progressBarRunTime.Value < progressBarRunTime.Maximum)
            {
                progressBarRunTime.Value += 1;
            }

            int left = progressBarRunTime.Maximum - progressBarRunTime.Value;
            if (left > 0)
            {
                left = left / 60;
                lblTimeLeft.Text = Constants.RunningTimeLeft + left + Constants.RunningTimeLeftMinutes;
            }
            else
            {
                lblTimeLeft.Text = Constants.RunningTimeLeft + left + Constants.RunningTimeLeftMinutes;
            }

        }

        /// <summary>
        /// Toggles between pause and resume, disabling the button around the instrument call and
        /// re-enabling it on success or in the catch.
        /// </summary>
        private void btPause_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.paused)
                {
                    // Seconds since midnight; for example, 14:05:30 gives 14×3600 + 5×60 + 30 =
                    // 50730.
                    this.startPauseTimestamp = Convert.ToUInt32((DateTime.Now.Hour * 3600) + (DateTime.Now.Minute * 60) + DateTime.Now.Second);
                    btPause.Enabled = false;
                    instrManager.Pause();
                    this.paused = true;
                    btPause.Enabled = true;
                    this.btPause.ImageIndex = 2;
                }
                else
                {
                    
                    // Runs only while a user pause start is still pending. The bar's maximum grows
                    // by a third of the paused seconds; for example, a pause from 50730 to 50850
                    // adds 120 / 3 = 40.
                    if(startPauseTimestamp > 0)
                    {
                        this.endPauseTimestamp = Convert.ToUInt32((DateTime.Now.Hour * 3600) + (DateTime.Now.Minute * 60) + DateTime.Now.Second);
                        uint difTime = (endPauseTimestamp - startPauseTimestamp) / 3;
                        this.progressBarRunTime.Maximum += (int)difTime;
                        startPauseTimestamp = 0;
                        endPauseTimestamp = 0;
                    }
                    btPause.Enabled = false;
                    this.instrManager.Resume();
                    this.paused = false;
                    btPause.Enabled = true;
                    this.btPause.ImageIndex = 1;
                }
            }
            catch (Exception err)
            {
                btPause.Enabled = true;
                HandledExceptionManager.HandleException(err.Message,
                                                      PririRa.Utils.ApplicationInfo.ProductName,
                                                      err, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Queries the instrument's status over a short-lived client connection before deciding how
        /// to stop. A failed connection returns silently, with no dialog.
        /// </summary>
        private void btStop_Click(object sender, EventArgs e)
        {
            InstrumentStatusReply.InstrumentStatus out_status = default(InstrumentStatusReply.InstrumentStatus);
            String instrumentURL = runController.InstrumentUrl;
            int clientController = 1103;

            try
            {
                try
                {
                    InstrumentClient instrumentClient = new InstrumentClient();
                    instrumentClient.Connect(instrumentURL, clientController, 1);
                    out_status = instrumentClient.InstrumentStatus();
                    instrumentClient.Disconnect();
                }
                catch (ConnectionFailedException exc)
                {
                    return;
                }

                // When the instrument is not busy, a three-way choice is offered. Yes also calls
                // runController.EndOfRun before closing, No closes without it, and Cancel leaves
                // everything as is. Yes and No both unsubscribe, close the form and disconnect.
                if (out_status != InstrumentStatusReply.InstrumentStatus.Busy)
                {
                    DialogResult confirmExit = MessageBox.Show(this, "This will cancel your run" + ".\nDo you want to exit?", PririRa.Utils.ApplicationInfo.ProductName,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    if (confirmExit == DialogResult.Yes)
                    {
                        this.running = false;
                        this.runController.Running(false);

                        this.runController.IsRunning = false;
                        this.runController.EndOfRun();
                        Form f = this.ParentForm;
                        this.destroyAllEvents();
                        f.Close();
                        instrManager.Disconnect();
                        return;
                    }
                    else if (confirmExit == DialogResult.No)
                    {
                        running = false;
                        this.runController.IsRunning = false;
                        this.runController.Running(false);
                        Form f = this.ParentForm;
                        this.destroyAllEvents();
                        f.Close();
                        instrManager.Disconnect();
                        return;
                    }
                    else if (confirmExit == DialogResult.Cancel)
                    {
                        return;
                    }

                }
                else
                {
                    DialogResult confirmExit2 = MessageBox.Show(this, LocalizedUserMessages.RunCancellation, PririRa.Utils.ApplicationInfo.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    // On a busy instrument only a stop request is sent. The form stays open until
                    // OnEndOfRunEvent arrives, where stopped triggers the user-stop audit entry.
                    if (confirmExit2 == DialogResult.Yes)
                    {
                        this.instrManager.Stop();
                        this.stopped = true;
                    }
                    
                }
            }
            catch (ApplicationException err)
            {
                HandledExceptionManager.HandleException(err.Message,
                                                      PririRa.Utils.ApplicationInfo.ProductName,
                                                      err, MessageBoxIcon.Stop);
            }             
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ex.Message,
                                                      PririRa.Utils.ApplicationInfo.ProductName,
                                                      ex, MessageBoxIcon.Stop);
            }
        }
    }
}
