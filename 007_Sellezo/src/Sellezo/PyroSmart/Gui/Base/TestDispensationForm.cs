/*
 * A fixed, always-on-top dialog that connects to an instrument and starts a test dispensation as
 * soon as it loads, then waits for the instrument manager to report an end or an error. While it
 * waits, a timer ticking every 1000 ms moves the progress bar one step per tick; the bar follows
 * elapsed time, not instrument messages. Each instrument event switches to the form's thread
 * through Invoke, restores the cursor, shows a message, stops the timer and shows the close
 * button. A failure to connect or to start closes the form at once after a message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Instrument.PyroMark.Client;
using Sellezo.PyroSmart.Instrument.PyroMark.Protocol;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    public class TestDispensationForm : PyroSmartForm
    {
        private System.ComponentModel.IContainer components;
        private InstrumentManager instrumentManager1;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Timer timerProgress;

        /// <summary>
        /// Set only by the second constructor. The parameterless constructor leaves the empty
        /// address and port -1, and Load still passes them to Connect outside design mode.
        /// </summary>
        private String _url = "";
        private int _port = -1;

        public TestDispensationForm()
        {
            InitializeComponent();
        }
        
        public TestDispensationForm( String url, int port )
        {
            InitializeComponent();
            _url = url;
            _port = port;
            
            // With 50 steps and one step per tick, the bar fills after about 50 ticks if no end
            // event arrives first.
            progressBar1.Maximum = 50;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestDispensationForm));
            this.instrumentManager1 = new InstrumentManager(this.components);
            this.btClose = new System.Windows.Forms.Button();
            this.lblInformation = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // instrumentManager1
            // 
            this.instrumentManager1.OnEndTestDispensationEvent += new InstrumentManager.endOfTestDispensationEventDelegate(this.instrumentManager1_OnEndTestDispensationEvent);
            this.instrumentManager1.OnErrorEvent += new InstrumentManager.errorEventDelegate(this.instrumentManager1_OnErrorEvent);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.Name = "btClose";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // lblInformation
            // 
            resources.ApplyResources(this.lblInformation, "lblInformation");
            this.lblInformation.Name = "lblInformation";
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestDispensationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.TestDispensationForm_Load);
            this.ResumeLayout(false);
        }

        private void TestDispensationForm_Load(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The designer creates the form too, so the check keeps it from trying to connect
                // there.
                if( !DesignMode )
                {
                    instrumentManager1.Connect( _url, _port );
                    instrumentManager1.TestDispensation();
                }
            }
            catch( Sellezo.PyroSmart.Instrument.PyroMark.Client.Exceptions.ConnectionFailedException )
            {
                PyroSmartMessageBox.Show( this, LocalizedUserMessages.UnableToConnectToInstrument, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
                // No test was started, so the form closes right after the message instead of
                // waiting for an event.
                Close();
            }
            catch( Exception exc )
            {
                Cursor = Cursors.Default;
                HandledExceptionManager.HandleException( "An unexpected error occured when test dispensating.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error );
                Close();
            }
        }

        private delegate void ErrorEventDelegate(string message);

        private void instrumentManager1_OnErrorEvent(long transaction_number, Sellezo.PyroSmart.Instrument.PyroMark.Protocol.ErrorEvent obj)
        {
            try
            {
                // The UI changes are wrapped in a delegate so Invoke runs them on the thread that
                // owns the form, whichever thread raises the event.
                ErrorEventDelegate d = delegate(string message)
                {
                    Cursor = Cursors.Default;
                    this.lblInformation.Text = message;
                    
                    // stop progress timer
                    this.timerProgress.Enabled = false;

                    // enable close button
                    this.btClose.Visible = true;
                };

                String msg = obj.ErrorMessage;
                // Only the text after the first '-' is shown: "E12 - Pressure low" becomes "
                // Pressure low", with the leading space kept. A message with no '-' is shown
                // whole, and a null message throws at Contains and is reported by the catch below.
                if (msg.Contains("-"))
                {
                    msg = msg.Substring(msg.IndexOf('-') + 1);
                }

                Invoke(d, 
                    new object[] { msg });
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when test dispensating.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private delegate void EndTestDispensation(
            Sellezo.PyroSmart.Instrument.PyroMark.Protocol.EndOfTestDispensationEvent.STATUS_TYPE status
            );

        private void instrumentManager1_OnEndTestDispensationEvent(long transaction_number, Sellezo.PyroSmart.Instrument.PyroMark.Protocol.EndOfTestDispensationEvent.STATUS_TYPE status)
        {
            try
            {
                EndTestDispensation d = delegate(Sellezo.PyroSmart.Instrument.PyroMark.Protocol.EndOfTestDispensationEvent.STATUS_TYPE status_flag)
                {
                    Cursor = Cursors.Default;
                    this.lblInformation.Text = "Finished";

                    // stop progress timer
                    this.timerProgress.Enabled = false;
                    // The bar is set to full so that a test ending before the timer runs out still
                    // shows as complete.
                    this.progressBar1.Value = this.progressBar1.Maximum;

                    // enable close button
                    this.btClose.Visible = true;
                };

                Invoke(d,
                    new object[] { status });
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when test dispensating.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void timerProgress_Tick(object sender, EventArgs e)
        {
            // Adds one step per tick; once the bar is full the timer turns itself off, and the end
            // and error handlers also stop it.
            if (this.progressBar1.Value < this.progressBar1.Maximum)
            {
                this.progressBar1.Value = this.progressBar1.Value + 1;
            }
            else
            {
                this.timerProgress.Enabled = false;
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // btClose also has DialogResult OK, which ends a modal dialog with that result; Close
            // also closes a form shown without ShowDialog.
            Close();
        }
    }
}
