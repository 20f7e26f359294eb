/*
 * Print preview dialog. The caller assigns Document and NumberOfPages, shows the form, then reads
 * PrintButtonPressed after it closes. The Print button sets a flag and closes; the Close button
 * closes without setting it, so the flag stays false. Control text, images, sizes and placement
 * come from the form's resources.
 */
namespace PririRa.Gui.Base
{
    using PririRa.Gui.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Resources;
    using System.Windows.Forms;

    public class PrintPreviewForm : PyroSmartForm
    {
        /// <summary>
        /// Starts false and is never reset, so once Print is clicked this instance reports true
        /// from then on.
        /// </summary>
        private bool okClicked;
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripPrintButton;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripCloseButton;
        private PrintPreviewControl printPreviewControl1;

        public PrintPreviewForm()
        {
            this.InitializeComponent();
        }

        private void toolStripCloseButton_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void toolStripPrintButton_Click(object sender, EventArgs e)
        {
            // The flag is set before closing so it can be read once the dialog returns.
            this.okClicked = true;
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources fills in each item's text, image, size and location from the resource
        /// file, so the layout is not visible here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PrintPreviewForm));
            this.toolStrip1 = new ToolStrip();
            this.toolStripPrintButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripTextBox1 = new ToolStripTextBox();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripCloseButton = new ToolStripButton();
            this.printPreviewControl1 = new PrintPreviewControl();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripPrintButton, this.toolStripSeparator1, this.toolStripTextBox1, this.toolStripLabel1, this.toolStripCloseButton });
            manager.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStripPrintButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            manager.ApplyResources(this.toolStripPrintButton, "toolStripPrintButton");
            this.toolStripPrintButton.Name = "toolStripPrintButton";
            this.toolStripPrintButton.Click += new EventHandler(this.toolStripPrintButton_Click);
            this.toolStripSeparator1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            manager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripTextBox1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripTextBox1.BorderStyle = BorderStyle.None;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.ReadOnly = true;
            manager.ApplyResources(this.toolStripTextBox1, "toolStripTextBox1");
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            manager.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripCloseButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            manager.ApplyResources(this.toolStripCloseButton, "toolStripCloseButton");
            this.toolStripCloseButton.Name = "toolStripCloseButton";
            this.toolStripCloseButton.Click += new EventHandler(this.toolStripCloseButton_Click);
            manager.ApplyResources(this.printPreviewControl1, "printPreviewControl1");
            this.printPreviewControl1.Name = "printPreviewControl1";
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.printPreviewControl1);
            base.Controls.Add(this.toolStrip1);
            base.Name = "PrintPreviewForm";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public bool PrintButtonPressed
        {
            get
            {
                return this.okClicked;
            }
        }

        /// <summary>
        /// Write-only, and only displayed in the read-only text box; the value is not checked
        /// against the document's real page count.
        /// </summary>
        public int NumberOfPages
        {
            set
            {
                this.toolStripTextBox1.Text = value.ToString();
            }
        }

        /// <summary>
        /// Write-only; the preview control renders whatever document it is given.
        /// </summary>
        public PrintDocument Document
        {
            set
            {
                this.printPreviewControl1.Document = value;
            }
        }
    }
}
