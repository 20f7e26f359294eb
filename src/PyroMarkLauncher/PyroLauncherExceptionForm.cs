/*
 * Builds a fixed-size dialog with a message label and an OK button, and ShowModal sets the label
 * text before blocking in ShowDialog until the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PyroMarkLauncher
{
    /// <summary>
    /// Shows the launcher's error message (unknown file, program not installed) in a modal dialog.
    /// </summary>
    public class PyroLauncherExceptionForm : Form
    {
        private Label messageLabel;
        private Button okButton;

        public PyroLauncherExceptionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message and waits until the user closes the dialog.
        /// </summary>
        public void ShowModal(string message)
        {
            messageLabel.Text = message;
            // The OK button's DialogResult, together with AcceptButton, closes the dialog on a
            // click or on Enter.
            ShowDialog();
        }

        private void InitializeComponent()
        {
            this.messageLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Location = new Point(12, 12);
            this.messageLabel.Size = new Size(360, 60);
            this.messageLabel.Name = "messageLabel";
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(297, 80);
            this.okButton.Size = new Size(75, 23);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            // 
            // PyroLauncherExceptionForm
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(384, 115);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PyroLauncherExceptionForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pyro Application Selector";
            this.ResumeLayout(false);
        }
    }
}
