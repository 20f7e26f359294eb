/*
 * Shows one ResultAndFastaReportUctrl filling the whole form, hides that control's options panel,
 * preview button and advanced button, and exposes its report settings and filter flags through
 * read-only properties.
 */
using System.Windows.Forms;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Print;

namespace PririRa.Gui.SQA.Reports
{
	public class FastaReports : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private ResultAndFastaReportUctrl resultAndFastaReportUctrl1;

		public FastaReports()
		{
			InitializeComponent();
			// These calls must follow InitializeComponent, because the control field is still null
			// until it runs.
			resultAndFastaReportUctrl1.SetOptionsPanelVisible(false);
			resultAndFastaReportUctrl1.SetPreviewButtonVisible(false);
			resultAndFastaReportUctrl1.SetAdvancedButtonVisible(false);
		}

		/// <summary>
		/// Each property reads the control's current value on every get, so it reflects the user's
		/// latest choices; the form keeps no copy.
		/// </summary>
		public IReportSettings Settings
		{
			get { return resultAndFastaReportUctrl1.Settings; }
		}

		public bool AllWells
		{
			get { return resultAndFastaReportUctrl1.AllWells; }
		}

		public bool Passed
		{
			get { return resultAndFastaReportUctrl1.Passed; }
		}

		public bool PassedChecked
		{
			get { return resultAndFastaReportUctrl1.PassedChecked; }
		}

		public bool QualityWindow
		{
			get { return resultAndFastaReportUctrl1.QualityWindow; }
		}

		public bool FullSequence
		{
			get { return resultAndFastaReportUctrl1.FullSequence; }
		}

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit dispose, not during
			// finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.resultAndFastaReportUctrl1 = new PririRa.Gui.SQA.Reports.ResultAndFastaReportUctrl();
			this.SuspendLayout();
			// 
			// resultAndFastaReportUctrl1
			// 
			this.resultAndFastaReportUctrl1.AutoSize = true;
			this.resultAndFastaReportUctrl1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.resultAndFastaReportUctrl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resultAndFastaReportUctrl1.Location = new System.Drawing.Point(0, 0);
			this.resultAndFastaReportUctrl1.MinimumSize = new System.Drawing.Size(294, 0);
			this.resultAndFastaReportUctrl1.Name = "resultAndFastaReportUctrl1";
			this.resultAndFastaReportUctrl1.Size = new System.Drawing.Size(294, 291);
			this.resultAndFastaReportUctrl1.TabIndex = 0;
			// 
			// FastaReports
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 291);
			this.Controls.Add(this.resultAndFastaReportUctrl1);
			this.Name = "FastaReports";
			this.Text = "FASTA Report";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
