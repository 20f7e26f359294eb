/*
 * Trace-log report dialog with Preview, Save and Cancel buttons. Save closes it with OK and Cancel
 * (or Escape, through CancelButton) closes it with Cancel. Preview raises the inherited preview
 * event and leaves the dialog open. F1 help comes from a HelpProvider whose keyword can be
 * replaced.
 */
namespace PririRa.Gui.Base.Reports.Report
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class TraceLogReportForm : BaseReportForm
    {
        protected Button btCancel;
        protected Button btPreview;
        protected Button btSave;
        private IContainer components;
        private HelpProvider helpProvider1;

        public TraceLogReportForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Preview has no DialogResult, so clicking it does not close the form.
        /// </summary>
        private void btPreview_Click(object sender, EventArgs e)
        {
            this.FirePreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TraceLogReportForm));
            this.btCancel = new Button();
            this.btSave = new Button();
            this.btPreview = new Button();
            this.helpProvider1 = new HelpProvider();
            base.SuspendLayout();
            this.btCancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.ImeMode = ImeMode.NoControl;
            this.btCancel.Location = new Point(0xcd, 0x10);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x4b, 0x17);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btSave.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btSave.DialogResult = DialogResult.OK;
            this.btSave.ImeMode = ImeMode.NoControl;
            this.btSave.Location = new Point(0x7c, 0x10);
            this.btSave.Name = "btSave";
            this.btSave.Size = new Size(0x4b, 0x17);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "Save";
            this.btSave.UseVisualStyleBackColor = true;
            this.btPreview.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btPreview.ImeMode = ImeMode.NoControl;
            this.btPreview.Location = new Point(0x2b, 0x10);
            this.btPreview.Name = "btPreview";
            this.btPreview.Size = new Size(0x4b, 0x17);
            this.btPreview.TabIndex = 0;
            this.btPreview.Text = "Preview";
            this.btPreview.UseVisualStyleBackColor = true;
            this.btPreview.Click += new EventHandler(this.btPreview_Click);
            this.helpProvider1.HelpNamespace = @"Ralsatra_PyroGold_Help";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.btCancel;
            base.ClientSize = new Size(0x124, 0x34);
            base.Controls.Add(this.btPreview);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.btSave);
            this.helpProvider1.SetHelpKeyword(this, @"Manual.chm\_exte_data_manu.htm");
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "Help isn't available for this dialog box.");
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "TraceLogReportForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Trace Log";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Replaces the keyword set during initialization; the Topic navigator is kept.
        /// </summary>
        public void SetHelpKeyword(string HelpKeyword)
        {
            this.helpProvider1.SetHelpKeyword(this, HelpKeyword);
        }

        public override bool PreviewButtonVisible
        {
            get
            {
                return this.btPreview.Visible;
            }
            set
            {
                this.btPreview.Visible = value;
            }
        }

        /// <summary>
        /// Only the getter is overridden, so a write still reaches the base setter, which ignores
        /// it.
        /// </summary>
        public override bool SelectedWells
        {
            get
            {
                return false;
            }
        }
    }
}
