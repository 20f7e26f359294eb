/*
 * A user control with two radio buttons in a group box lets the user choose whether a report
 * covers all wells, checked by default, or only the selected wells; callers read the choice
 * through SelectedWells.
 */
using System.Windows.Forms;

namespace PririRa.Gui.Base.Reports.Report
{
    #region Attachments

    /// <summary>
    /// This user control class is used to choose whether the report
    /// covers all wells or only the selected wells.
    /// </summary>
    public class FullReportControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grbSelection;
        private System.Windows.Forms.RadioButton rbSelectedWells;
        private System.Windows.Forms.RadioButton rbAllWells;

        #region Constructors

        public FullReportControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// True only when the selected-wells button is checked, so it reads false until the user
        /// switches away from the default.
        /// </summary>
        public bool SelectedWells
        {
            get
            {
                return rbSelectedWells.Checked;
            }
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer adds container-owned parts, so the check
            // skips them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbSelection = new System.Windows.Forms.GroupBox();
            this.rbSelectedWells = new System.Windows.Forms.RadioButton();
            this.rbAllWells = new System.Windows.Forms.RadioButton();
            this.grbSelection.SuspendLayout();
            this.SuspendLayout();
            //
            // grbSelection
            //
            this.grbSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grbSelection.Controls.Add(this.rbSelectedWells);
            this.grbSelection.Controls.Add(this.rbAllWells);
            this.grbSelection.Location = new System.Drawing.Point(12, 13);
            this.grbSelection.Name = "grbSelection";
            this.grbSelection.Size = new System.Drawing.Size(271, 71);
            this.grbSelection.TabIndex = 0;
            this.grbSelection.TabStop = false;
            this.grbSelection.Text = "Selection ";
            //
            // rbSelectedWells
            //
            this.rbSelectedWells.AutoSize = true;
            this.rbSelectedWells.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbSelectedWells.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbSelectedWells.Location = new System.Drawing.Point(7, 44);
            this.rbSelectedWells.Name = "rbSelectedWells";
            this.rbSelectedWells.Size = new System.Drawing.Size(102, 18);
            this.rbSelectedWells.TabIndex = 1;
            this.rbSelectedWells.Text = "Selected wells ";
            this.rbSelectedWells.UseVisualStyleBackColor = true;
            //
            // rbAllWells
            //
            this.rbAllWells.AutoSize = true;
            this.rbAllWells.Checked = true;
            this.rbAllWells.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rbAllWells.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbAllWells.Location = new System.Drawing.Point(7, 20);
            this.rbAllWells.Name = "rbAllWells";
            this.rbAllWells.Size = new System.Drawing.Size(71, 18);
            this.rbAllWells.TabIndex = 0;
            this.rbAllWells.TabStop = true;
            this.rbAllWells.Text = "All wells ";
            this.rbAllWells.UseVisualStyleBackColor = true;
            //
            // FullReportControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbSelection);
            this.Name = "FullReportControl";
            this.Size = new System.Drawing.Size(298, 97);
            this.grbSelection.ResumeLayout(false);
            this.grbSelection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

    #endregion
}
