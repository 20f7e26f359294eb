/*
 * Starts and restores runs from a run-setup form by opening a maximized run child form inside the
 * MDI parent. Both paths require a configured instrument URL and a setup form whose document is a
 * run. Before starting, it asks the instrument over a short-lived client connection whether the
 * run name already exists, and if so it asks the user to confirm. It raises OnRunStarted after
 * showing the run form but before the run is started. New-file notifications are passed to the
 * main form when the parent is one.
 */
using System;
using System.Windows.Forms;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Gui.Run;

using PririRa.Instrument.IDMD.Client.Exceptions;
using PririRa.Instrument.IDMD.Client;

namespace PririRa.Gui
{
    /// <summary>
    /// Class MDIController which hold the instance to the mdi form and keeps track of
    /// all child forms.
    /// </summary>
    public class MDIController : BaseMdiController
    {
        #region Constructor

        /// <summary>
        /// Constructor for class MDIController.
        /// </summary>
        /// <param name="mdi_parent">Form object reference to mdi parent form</param>
        public MDIController(Form mdi_parent) : base(mdi_parent) { }

        /// <summary>
        /// Raised with the run form as sender once a run form is shown.
        /// </summary>
        public event EventHandler OnRunStarted;

        #endregion Constructor

        #region Public Methods


        /// <summary>
        /// Returns true only when a run form was opened and started. It returns false for a missing
        /// URL, another form type, a non-run document, or an overwrite prompt not answered Yes.
        /// </summary>
        public override bool StartSingleRun(Form sender)
        {
            //No instrument is configured, inform the user and return
            if (InstrumentSettings.Url == "")
            {
                MessageBox.Show(sender, "No instrument is configured, please check preferences");
                return false;
            }

            if (sender is RunSetupChildForm)
            {
                //Can start any run, open a RunChildForm to perform the operation
                IPyroSmartBO doc = ((RunSetupChildForm)sender).Document;

                if (doc is IRun)
                {
                    IRun run = (IRun)doc;

                    DialogResult result;
                    // The instrument is contacted here, and a connection exception propagates to
                    // the caller because nothing is caught.
                    if (DoesRunExists(run.Name))
                    {
                        result = MessageBox.Show(sender, "", "Start Run",
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

                        // Both No and Cancel abort the start.
                        if (result != DialogResult.Yes)
                        {
                            return false;
                        }
                    }

                    RunChildForm rcf = new RunChildForm(new RunController(run, this));
                    rcf.Dock = DockStyle.Fill;
                    rcf.MdiParent = _mdi_parent;
                    rcf.WindowState = FormWindowState.Maximized;
                    rcf.Show();
                    // Handlers receive the run form after it is shown but before StartRun, so the
                    // run has not begun when they run.
                    if (OnRunStarted != null)
                        OnRunStarted(rcf, EventArgs.Empty);

                    // The setup form is passed to the run form as the form that requested the run.
                    rcf.StartRun((IChildForm)sender);
                    return true;
                }
            }

            return false;
        }

        public override void RestoreBackup(Form sender)
        {
            if (string.IsNullOrEmpty(this.InstrumentSettings.Url))
            {
                // With no URL configured, only a message is shown and no form is created.
                MessageBox.Show(sender, "", ApplicationInfo.ProductName);
            }
            else
            {

                if (sender is RunSetupChildForm)
                {
                    //Can start any run, open a RunChildForm to perform the operation
                    IPyroSmartBO doc = ((RunSetupChildForm)sender).Document;

                    if (doc is IRun)
                    {
                        IRun run = (IRun)doc;


                        RunChildForm restoreRunForm = new RunChildForm(new RunController(run, this));

                        restoreRunForm.Dock = DockStyle.Fill;
                        restoreRunForm.MdiParent = _mdi_parent;
                        restoreRunForm.WindowState = FormWindowState.Maximized;

                        try
                        {
                            // The form is shown only after the restore succeeds, so a failed
                            // restore never displays it.
                            restoreRunForm.RestoreBackup();
                            restoreRunForm.Show();
                            ((RunSetupChildForm)sender).Document = null;
                            // The setup form's Document is cleared before the form is closed.
                            sender.Close();
                        }
                        catch (ConnectionFailedException)
                        {
                            // Only connection failures are caught. The setup form then stays open
                            // and the run form is never shown, while other exceptions propagate.
                            MessageBox.Show(sender, "", "Restore Run Data failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
        }


        #endregion Public Methods

        #region Private or Protected Methods

        protected override void NewFileEvent(string name)
        {
            // Forwarded only when the MDI parent is the main form; otherwise the event is dropped.
            if (_mdi_parent is MainForm)
            {
                MainForm main = (MainForm)_mdi_parent;
                main.HandleNewFileCreated(name);
            }

        }

        private bool DoesRunExists(string name)
        {
            // Opens a new connection per query and disconnects after the single existence check.
            InstrumentClient ic = new InstrumentClient();
            ic.Connect(this.InstrumentSettings.Url, 1103, 1);
            bool exists = ic.DoesRunExists(name);
            ic.Disconnect();

            return exists;
        }


        #endregion Private or Protected Methods
    } // End Class MDIController
} // End Namespace
