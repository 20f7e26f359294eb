/*
 * Connects to an instrument at the given address and port when the form loads, asks it to run a
 * test dispensation, and shows progress until the instrument reports back. While it waits, a
 * one-second timer advances the progress bar. The instrument manager raises error and
 * end-of-dispensation events, and each handler uses Invoke to update controls on the form's
 * thread: it stops the timer, sets the status text and shows the close button. If the connection
 * fails, or anything else throws during load, a message is shown and the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Instrument.IDMD.Client;
using PririRa.Exceptions;
using PririRa.Instrument.IDMD.Client.Exceptions;
using PririRa.Utils;
using PririRa.Gui.Utils;
using PririRa.Gui.Base.Properties;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Summary description for TestDispensationForm
    /// </summary>
    public class TestDispensationForm : PyroSmartForm
    {
        #region Member Variables

        /// <summary>
        /// Endpoint passed to instrumentManager1.Connect in the Load handler.
        /// </summary>
        private string m_InstrumentIP;
        private int m_InstrumentPort;

        private System.ComponentModel.IContainer components;
        private InstrumentManager instrumentManager1;
        private Button btnClose;
        private Label tbStatus;
        private ProgressBar progressBar1;
        private Timer timerProgress;

        #endregion

        #region MsgDelegates

        private delegate void ErrorEventDelegate(string message);
        private delegate void EndTestDispensation(PririRa.Instrument.IDMD.Protocol.EndOfTestDispensationEvent.STATUS_TYPE status_flag);

        #endregion

        #region Constructors

        public TestDispensationForm()
        {
            InitializeComponent();

            // The parameterless constructor leaves the progress range at whatever the designer
            // resources set.
            m_InstrumentIP = "";
            m_InstrumentPort = -1;
        }

        public TestDispensationForm(string url, int port)
        {
            InitializeComponent();

            m_InstrumentIP = url;
            m_InstrumentPort = port;

            // With the timer's 1000 ms interval, a maximum of 50 fills the bar in about 50 seconds
            // if no event arrives first.
            progressBar1.Maximum = 50;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
        }

        #endregion

        #region Events

        private void TestDispensationForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Skips contacting the instrument when the form is hosted in the designer.
                if (this.DesignMode != true)
                {
                    instrumentManager1.Connect(m_InstrumentIP, m_InstrumentPort);

                    instrumentManager1.TestDispensation();
                }
            }
            catch (ConnectionFailedException)
            {
                PyroSmartMessageBox.Show(this,
                                        LocalizedUserMessages.UnableToConnectToInstrument,
                                        ApplicationInfo.ProductName, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                Close();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;

                HandledExceptionManager.HandleException("Test Dispensation Failed.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);

                Close();
            }
        }

        private void instrumentManager1_OnErrorEvent(Int64 transaction_number, PririRa.Instrument.IDMD.Protocol.ErrorEvent obj)
        {
            try
            {
                ErrorEventDelegate errDelegate = (string message) =>
                {
                    Cursor = Cursors.Default;

                    tbStatus.Text = message;
                    timerProgress.Enabled = false;
                    btnClose.Visible = true;
                };

                string obj_ErrorMessage = obj.ErrorMessage;
                // For a message that contains the command-parameter identifier, only the text
                // after the first '-' is kept. If there is no '-', IndexOf returns -1, so
                // Substring(0) keeps the whole string.
                if (obj_ErrorMessage.Contains(ExceptionIdentifierConstants.CommandParameterException))
                    obj_ErrorMessage = obj_ErrorMessage.Substring(obj_ErrorMessage.IndexOf('-') + 1);

                // Invoke runs the delegate synchronously on the form's thread, so the controls are
                // touched only there.
                Invoke(errDelegate, new object[] { obj_ErrorMessage });
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("Failed to Process Error Event Successfully.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void instrumentManager1_OnEndTestDispensationEvent(Int64 transaction_number, PririRa.Instrument.IDMD.Protocol.EndOfTestDispensationEvent.STATUS_TYPE status)
        {
            try
            {
                EndTestDispensation endTestDispensationDelegate = (PririRa.Instrument.IDMD.Protocol.EndOfTestDispensationEvent.STATUS_TYPE status_flag) =>
                    {
                        Cursor = Cursors.Default;

                        tbStatus.Text = LocalizedUserMessages.TestDispenSuccessful;
                        timerProgress.Enabled = false;
                        // Jumps the bar to full on success, however far the timer had got.
                        progressBar1.Value = progressBar1.Maximum;
                        btnClose.Visible = true;
                    };

                Invoke(endTestDispensationDelegate, new object[] { status });
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("Failed to Process EndOfTestDispensation Event Successfully.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            // Each tick adds 1 until Value equals Maximum, for example 49 to 50. The next tick
            // then disables the timer instead of exceeding the range.
            if (progressBar1.Value < progressBar1.Maximum)
            {
                progressBar1.Value = progressBar1.Value + 1;
            }
            else
            {
                timerProgress.Enabled = false;
            }
        }

        private void btClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components owns instrumentManager1 and timerProgress, so they are disposed with the
            // form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created enabled, so it starts counting without waiting for the connection.
        /// Both instrument events and the Load handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestDispensationForm));
            this.instrumentManager1 = new InstrumentManager(this.components);
            this.btnClose = new Button();
            this.tbStatus = new Label();
            this.progressBar1 = new ProgressBar();
            this.timerProgress = new Timer(this.components);
            this.SuspendLayout();
            // 
            // instrumentManager1
            // 
            this.instrumentManager1.OnErrorEvent += new InstrumentManager.errorEventDelegate(this.instrumentManager1_OnErrorEvent);
            this.instrumentManager1.OnEndTestDispensationEvent += new InstrumentManager.endOfTestDispensationEventDelegate(this.instrumentManager1_OnEndTestDispensationEvent);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // tbStatus
            // 
            resources.ApplyResources(this.tbStatus, "tbStatus");
            this.tbStatus.Name = "tbStatus";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // timerProgress
            // 
            this.timerProgress.Enabled = true;
            this.timerProgress.Interval = 1000;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // TestDispensationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tbStatus);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestDispensationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TestDispensationForm_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
