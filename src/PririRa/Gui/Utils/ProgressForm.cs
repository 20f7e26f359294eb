/*
 * Builds a fixed 324-by-98 dialog with a label, a progress bar and an interrupt button, and
 * implements IProgressCallback so a worker can drive it. Each update is marshalled to the GUI
 * thread with BeginInvoke when it comes from another thread. Updates are dropped while the window
 * handle does not yet exist. End sets a flag and closes the form; OnShown checks the flag, so an
 * End that came too early still closes the dialog. The button only sets IsAborting, and the worker
 * must poll it to stop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// A modal progress dialog for work done on another thread: the worker reports through
    /// IProgressCallback (calls may come from any thread) and End closes the dialog. The button
    /// asks the worker to stop (IsAborting).
    /// </summary>
    public class ProgressForm : Form, IProgressCallback
    {
        private ProgressBar progressBar;
        private Label lblText;
        private Button btInterrupt;
        /// <summary>
        /// volatile because the worker thread reads it while the GUI thread sets it.
        /// </summary>
        private volatile bool _aborting;
        /// <summary>
        /// Written from the worker thread in End and read on the GUI thread in OnShown.
        /// </summary>
        private volatile bool _ended;

        public ProgressForm(string interruptText)
        {
            progressBar = new ProgressBar();
            progressBar.SetBounds(12, 32, 300, 20);
            lblText = new Label();
            lblText.SetBounds(12, 8, 300, 20);
            btInterrupt = new Button();
            btInterrupt.Text = interruptText;
            btInterrupt.SetBounds(12, 62, 300, 26);
            btInterrupt.Click += new EventHandler(btInterrupt_Click);
            ClientSize = new Size(324, 98);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // No close box in the title bar; End is what closes the dialog.
            ControlBox = false;
            ShowInTaskbar = false;
            Controls.Add(lblText);
            Controls.Add(progressBar);
            Controls.Add(btInterrupt);
        }

        public bool IsAborting
        {
            get { return _aborting; }
        }

        public void Begin(int minimum, int maximum)
        {
            SetRange(minimum, maximum);
        }

        /// <summary>
        /// Does nothing, so the bar keeps its current range, by default 0 to 100.
        /// </summary>
        public void Begin()
        {
        }

        public void SetRange(int minimum, int maximum)
        {
            OnGui(delegate { progressBar.Minimum = minimum; progressBar.Maximum = maximum; });
        }

        public void SetText(string text)
        {
            OnGui(delegate { lblText.Text = text; });
        }

        public void StepTo(int val)
        {
            // Clamped to the bar's range, so StepTo(150) on 0..100 shows 100 instead of throwing.
            OnGui(delegate { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(val, progressBar.Maximum)); });
        }

        public void Increment(int val)
        {
            OnGui(delegate { progressBar.Increment(val); });
        }

        public void End()
        {
            _ended = true;
            // Close runs through OnGui, so it is dropped if the handle does not exist yet; the
            // _ended flag covers that case.
            OnGui(delegate { Close(); });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The worker may have finished before the dialog was shown.
            if (_ended)
                Close();
        }

        private void OnGui(MethodInvoker action)
        {
            // Before the handle exists, no call can reach the window, so these updates are lost.
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private void btInterrupt_Click(object sender, EventArgs e)
        {
            _aborting = true;
            // Disabled so that the request is made only once.
            btInterrupt.Enabled = false;
        }
    }
}
