using System.Windows.Forms;

namespace PririRa.Gui.Run
{
    /// <summary>
    /// The progress bar of the run's remaining time, below the run view.
    /// </summary>
    public class RunProgressControl : UserControl
    {
        private ProgressBar progressBarRunTime;

        public RunProgressControl()
        {
            progressBarRunTime = new ProgressBar();
            progressBarRunTime.Dock = DockStyle.Top;
            Controls.Add(progressBarRunTime);
        }

        public ProgressBar ProgressBarRunTime
        {
            get { return progressBarRunTime; }
        }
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
