/*
 * A form that hosts one report-options control and passes its choices to callers. Clicking the
 * control's preview button copies the control's settings into the form and then calls FirePreview.
 * The control's save event stores the settings it passes in and sets DialogResult to OK. The
 * remaining properties read the control's current option values directly.
 */
using PririRa.Gui.Base.Reports;
using System;
using System.Windows.Forms;
using PririRa.Gui.Base.Print;

namespace PririRa.Gui.SQA.Reports {
    public class SQAAnalysisReport : BaseReportForm {
        #region Fields

        /// <summary>
        /// Stays null until a preview click or a save event assigns it, so Settings can return null
        /// before either happens.
        /// </summary>
        private IReportSettings _settings = null;

        private System.ComponentModel.IContainer components;

        private ResultAndFastaReportUctrl resultAndFastaReportUctrl1;

        #endregion Fields 

        public SQAAnalysisReport() {
            InitializeComponent();
            // Runs after InitializeComponent because the hosted control is created there, and
            // subscribing earlier would dereference null.
            resultAndFastaReportUctrl1.btPreview.Click += new System.EventHandler(this.btPreview_Click);
            resultAndFastaReportUctrl1.OnSaveReport += new ResultAndFastaReportUctrl.ComandDelegate(textReportControl1_OnSaveReport);
        }

        #region Properties

        /// <summary>
        /// Gets the Settings of the report.
        /// </summary>
        public IReportSettings Settings {
            get { return _settings; }
        }
        #endregion Properties 

        #region Methods

        private void btPreview_Click(object sender, System.EventArgs e) {
            // Copied first so Settings holds the control's current choices when FirePreview runs.
            _settings = this.resultAndFastaReportUctrl1.Settings;
            this.FirePreview();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.resultAndFastaReportUctrl1 = new ResultAndFastaReportUctrl();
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
            this.resultAndFastaReportUctrl1.Size = new System.Drawing.Size(294, 439);
            this.resultAndFastaReportUctrl1.TabIndex = 0;
            // 
            // SQAAnalysisReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(294, 439);
            this.Controls.Add(this.resultAndFastaReportUctrl1);
            this.Name = "SQAAnalysisReport";
            this.Text = "SQA Analysis Report";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void textReportControl1_OnSaveReport(IReportSettings settings) {
            this._settings = settings;
            // On a form shown with ShowDialog, setting DialogResult closes the form and returns OK
            // to the caller.
            this.DialogResult = DialogResult.OK;
        }


        public override bool SelectedWells
        {
            get
            {
                // The inverse of AllWells: true whenever the control is not set to all wells.
                return !this.resultAndFastaReportUctrl1.AllWells;
            }
        }


        public bool AllWells
        {
            get
            {
                return this.resultAndFastaReportUctrl1.AllWells;
            }
        }


        public bool Passed
        {
            get
            {
                return this.resultAndFastaReportUctrl1.Passed;
            }
        }


        public bool PassedChecked
        {
            get
            {
                return this.resultAndFastaReportUctrl1.PassedChecked;
            }
        }

        public bool QualityWindow
        {
            get
            {
                return this.resultAndFastaReportUctrl1.QualityWindow;
            }
        }

        public bool FullSequence
        {
            get
            {
                return this.resultAndFastaReportUctrl1.FullSequence;
            }
        }

        #endregion Methods 
    }
}
