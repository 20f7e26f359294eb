using System.Windows.Forms;

namespace PririRa.Gui.Run
{
    /// <summary>
    /// The progress bar of the run's remaining time, below the run view, with the run's state,
    /// the time left and the Pause and Stop buttons that RunView drives.
    /// </summary>
    public class RunProgressControl : UserControl
    {
        private ProgressBar progressBarRunTime;
        private Label lblState = new Label { Dock = DockStyle.Top };
        private Label lblTimeLeft = new Label { Dock = DockStyle.Top };
        private Label btPause = new Label { Text = "Pause", Left = 0, Top = 70, Enabled = false, BorderStyle = BorderStyle.FixedSingle };
        private Label btStop = new Label { Text = "Stop", Left = 110, Top = 70, Enabled = false, BorderStyle = BorderStyle.FixedSingle };

        public RunProgressControl()
        {
            progressBarRunTime = new ProgressBar();
            progressBarRunTime.Dock = DockStyle.Top;
            Controls.AddRange(new Control[] { btPause, btStop, lblTimeLeft, lblState, progressBarRunTime });
        }

        public ProgressBar ProgressBarRunTime
        {
            get { return progressBarRunTime; }
        }

        public Label StateLabel { get { return lblState; } }
        public Label TimeLeftLabel { get { return lblTimeLeft; } }
        public Label PauseButton { get { return btPause; } }
        public Label StopButton { get { return btStop; } }
    }

    /// <summary>
    /// Shown while the instrument sends the backup of a run back; closed by RunView when the
    /// restore has ended.
    /// </summary>
    public class RestoreProgressForm : Form
    {
        public RestoreProgressForm()
        {
            Text = PririRa.Utils.ApplicationInfo.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ClientSize = new System.Drawing.Size(300, 60);
            ProgressBar bar = new ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            bar.Dock = DockStyle.Fill;
            Controls.Add(bar);
        }
    }
}
