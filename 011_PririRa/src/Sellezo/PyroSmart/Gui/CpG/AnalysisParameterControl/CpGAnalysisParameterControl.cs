/*
 * Adds a group of two decimal spinners for a bisulfite treatment check level and failed level to
 * the base analysis parameter panel. The spinners show percentages, while the public setter and
 * getters exchange fractions. Each spinner's ValueChanged handler moves the other spinner's bound
 * so the check level never exceeds the failed level. Value and text edits are passed on to the
 * base's parameterChanged and parameterTextChanged handlers.
 */
using Sellezo.PyroSmart.Gui.CpG.AnalysisParameterControl;
using Sellezo.PyroSmart.Gui.UserControls.AnalysisParameterControl;
using System;
using System.Windows.Forms;


namespace Sellezo.PyroSmart.Gui.CpG.AnalysisParameterControl
{
    public class CpGAnalysisParameterControl : BaseAnalysisParameterControl
    {
        private System.Windows.Forms.GroupBox groupBoxBisulfiteTreatmentControlParameters;
        private System.Windows.Forms.NumericUpDown numericUpDownBisulfiteTreatmentFailedLevel;
        private System.Windows.Forms.NumericUpDown numericUpDownBisulfiteTreatmentCheckLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

        /// <summary>
        ///     Constructor
        /// </summary>
        public CpGAnalysisParameterControl()
        {
            InitializeComponent();
        }

        public override void ParametersEnabled(bool status)
        {
            // Only direct children are toggled; in WinForms a disabled group box also blocks input
            // to the controls inside it.
            foreach (Control ctrl in Controls)
            {
                ctrl.Enabled = status;
            }
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.groupBoxBisulfiteTreatmentControlParameters = new System.Windows.Forms.GroupBox();
          this.numericUpDownBisulfiteTreatmentFailedLevel = new System.Windows.Forms.NumericUpDown();
          this.numericUpDownBisulfiteTreatmentCheckLevel = new System.Windows.Forms.NumericUpDown();
          this.label2 = new System.Windows.Forms.Label();
          this.label1 = new System.Windows.Forms.Label();
          this.groupBox3.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).BeginInit();
          this.groupBox1.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.trackBarCpgSumDeviation)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.trackBarCpGPatternStringency)).BeginInit();
          this.groupBoxParameters.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).BeginInit();
          this.groupBoxBisulfiteTreatmentControlParameters.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBisulfiteTreatmentFailedLevel)).BeginInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBisulfiteTreatmentCheckLevel)).BeginInit();
          this.SuspendLayout();
          // 
          // groupBox3
          // 
          this.groupBox3.Location = new System.Drawing.Point(14, 108);
          this.groupBox3.Size = new System.Drawing.Size(346, 77);
          this.groupBox3.TabIndex = 1;
          // 
          // numericUpDownRLUCutOffFailed
          // 
          this.numericUpDownRLUCutOffFailed.Location = new System.Drawing.Point(244, 41);
          this.numericUpDownRLUCutOffFailed.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
          // 
          // numericUpDownRLUCutOffCheck
          // 
          this.numericUpDownRLUCutOffCheck.Location = new System.Drawing.Point(244, 14);
          this.numericUpDownRLUCutOffCheck.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
          // 
          // groupBox1
          // 
          this.groupBox1.Location = new System.Drawing.Point(14, 191);
          this.groupBox1.Size = new System.Drawing.Size(346, 117);
          this.groupBox1.TabIndex = 2;
          // 
          // label10
          // 
          this.label10.BackColor = System.Drawing.Color.Transparent;
          this.label10.Location = new System.Drawing.Point(291, 95);
          // 
          // label11
          // 
          this.label11.Location = new System.Drawing.Point(246, 95);
          // 
          // label12
          // 
          this.label12.Location = new System.Drawing.Point(213, 95);
          // 
          // label9
          // 
          this.label9.Location = new System.Drawing.Point(292, 43);
          // 
          // label8
          // 
          this.label8.Location = new System.Drawing.Point(245, 43);
          // 
          // label7
          // 
          this.label7.Location = new System.Drawing.Point(212, 43);
          // 
          // trackBarCpgSumDeviation
          // 
          this.trackBarCpgSumDeviation.Location = new System.Drawing.Point(217, 68);
          // 
          // trackBarCpGPatternStringency
          // 
          this.trackBarCpGPatternStringency.Location = new System.Drawing.Point(217, 22);
          // 
          // label3
          // 
          this.label3.Location = new System.Drawing.Point(6, 77);
          // 
          // groupBoxParameters
          // 
          this.groupBoxParameters.Location = new System.Drawing.Point(14, 316);
          this.groupBoxParameters.Size = new System.Drawing.Size(346, 48);
          this.groupBoxParameters.TabIndex = 3;
          // 
          // numericUpDownAPeakReductionFactor
          // 
          this.numericUpDownAPeakReductionFactor.Location = new System.Drawing.Point(243, 19);
          // 
          // groupBoxBisulfiteTreatmentControlParameters
          // 
          this.groupBoxBisulfiteTreatmentControlParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.groupBoxBisulfiteTreatmentControlParameters.BackColor = System.Drawing.Color.WhiteSmoke;
          this.groupBoxBisulfiteTreatmentControlParameters.Controls.Add(this.numericUpDownBisulfiteTreatmentFailedLevel);
          this.groupBoxBisulfiteTreatmentControlParameters.Controls.Add(this.numericUpDownBisulfiteTreatmentCheckLevel);
          this.groupBoxBisulfiteTreatmentControlParameters.Controls.Add(this.label2);
          this.groupBoxBisulfiteTreatmentControlParameters.Controls.Add(this.label1);
          this.groupBoxBisulfiteTreatmentControlParameters.Location = new System.Drawing.Point(14, 15);
          this.groupBoxBisulfiteTreatmentControlParameters.Name = "groupBoxBisulfiteTreatmentControlParameters";
          this.groupBoxBisulfiteTreatmentControlParameters.Size = new System.Drawing.Size(346, 87);
          this.groupBoxBisulfiteTreatmentControlParameters.TabIndex = 0;
          this.groupBoxBisulfiteTreatmentControlParameters.TabStop = false;
          this.groupBoxBisulfiteTreatmentControlParameters.Text = "Unsuccessful Bisulfite Treatment";
          // 
          // numericUpDownBisulfiteTreatmentFailedLevel
          // 
          this.numericUpDownBisulfiteTreatmentFailedLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.numericUpDownBisulfiteTreatmentFailedLevel.BackColor = System.Drawing.Color.White;
          this.numericUpDownBisulfiteTreatmentFailedLevel.DecimalPlaces = 1;
          this.numericUpDownBisulfiteTreatmentFailedLevel.Location = new System.Drawing.Point(243, 49);
          this.numericUpDownBisulfiteTreatmentFailedLevel.Name = "numericUpDownBisulfiteTreatmentFailedLevel";
          this.numericUpDownBisulfiteTreatmentFailedLevel.Size = new System.Drawing.Size(78, 20);
          this.numericUpDownBisulfiteTreatmentFailedLevel.TabIndex = 2;
          this.numericUpDownBisulfiteTreatmentFailedLevel.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
          this.numericUpDownBisulfiteTreatmentFailedLevel.ValueChanged += new System.EventHandler(this.numericUpDownBisulfiteTreatmentFailedLevel_ValueChanged);
          this.numericUpDownBisulfiteTreatmentFailedLevel.TextChanged += new System.EventHandler(this.numericUpDownBisulfiteTreatmentFailedLevel_TextChanged);
          // 
          // numericUpDownBisulfiteTreatmentCheckLevel
          // 
          this.numericUpDownBisulfiteTreatmentCheckLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
          this.numericUpDownBisulfiteTreatmentCheckLevel.BackColor = System.Drawing.Color.White;
          this.numericUpDownBisulfiteTreatmentCheckLevel.DecimalPlaces = 1;
          this.numericUpDownBisulfiteTreatmentCheckLevel.Location = new System.Drawing.Point(243, 19);
          this.numericUpDownBisulfiteTreatmentCheckLevel.Name = "numericUpDownBisulfiteTreatmentCheckLevel";
          this.numericUpDownBisulfiteTreatmentCheckLevel.Size = new System.Drawing.Size(78, 20);
          this.numericUpDownBisulfiteTreatmentCheckLevel.TabIndex = 1;
          this.numericUpDownBisulfiteTreatmentCheckLevel.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
          this.numericUpDownBisulfiteTreatmentCheckLevel.ValueChanged += new System.EventHandler(this.numericUpDownBisulfiteTreatmentCheckLevel_ValueChanged);
          this.numericUpDownBisulfiteTreatmentCheckLevel.TextChanged += new System.EventHandler(this.numericUpDownBisulfiteTreatmentCheckLevel_TextChanged);
          // 
          // label2
          // 
          this.label2.AutoSize = true;
          this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
          this.label2.Location = new System.Drawing.Point(6, 51);
          this.label2.Name = "label2";
          this.label2.Size = new System.Drawing.Size(185, 13);
          this.label2.TabIndex = 1;
          this.label2.Text = "Allowed percentage for check quality:";
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
          this.label1.Location = new System.Drawing.Point(6, 20);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(189, 13);
          this.label1.TabIndex = 0;
          this.label1.Text = "Allowed percentage for passed quality:";
          // 
          // CpGAnalysisParameterControl
          // 
          this.AutoScroll = true;
          this.BackColor = System.Drawing.Color.WhiteSmoke;
          this.Controls.Add(this.groupBoxBisulfiteTreatmentControlParameters);
          this.MinimumSize = new System.Drawing.Size(374, 378);
          this.Name = "CpGAnalysisParameterControl";
          this.Size = new System.Drawing.Size(374, 378);
          this.Controls.SetChildIndex(this.groupBox3, 0);
          this.Controls.SetChildIndex(this.groupBox1, 0);
          this.Controls.SetChildIndex(this.groupBoxParameters, 0);
          this.Controls.SetChildIndex(this.groupBoxBisulfiteTreatmentControlParameters, 0);
          this.groupBox3.ResumeLayout(false);
          this.groupBox3.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).EndInit();
          this.groupBox1.ResumeLayout(false);
          this.groupBox1.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.trackBarCpgSumDeviation)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.trackBarCpGPatternStringency)).EndInit();
          this.groupBoxParameters.ResumeLayout(false);
          this.groupBoxParameters.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).EndInit();
          this.groupBoxBisulfiteTreatmentControlParameters.ResumeLayout(false);
          this.groupBoxBisulfiteTreatmentControlParameters.PerformLayout();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBisulfiteTreatmentFailedLevel)).EndInit();
          ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBisulfiteTreatmentCheckLevel)).EndInit();
          this.ResumeLayout(false);

        }

        /// <summary>
        /// Takes fractions and shows them as percentages: check 0.025 and failed 0.05 become 2.5
        /// and 5.0.
        /// </summary>
        public void SetBisulfiteTreatmentControlLevels(decimal check, decimal failed)
        {
            decimal checkLevel = check * new decimal(100);
            decimal failedLevel = failed * new decimal(100);
            // The base's edit-event flag is set for the duration of these programmatic updates.
            _updateValues_dontSendEditEvents = true;
            // Bounds are set before values so each Value assignment falls inside its spinner's new
            // range. Setting a Value raises ValueChanged, which sets these bounds again from the
            // spinner values.
            numericUpDownBisulfiteTreatmentCheckLevel.Maximum = failedLevel;
            numericUpDownBisulfiteTreatmentFailedLevel.Minimum = checkLevel;
            numericUpDownBisulfiteTreatmentCheckLevel.Value = checkLevel;
            numericUpDownBisulfiteTreatmentFailedLevel.Value = failedLevel;
            _updateValues_dontSendEditEvents = false;
        }

        public decimal BisulfiteTreatmentControlCheckLevel
        {
            // Converts the percentage back to a fraction, so 2.5 becomes 0.025.
            get { return (Convert.ToDecimal(numericUpDownBisulfiteTreatmentCheckLevel.Value) / 100); }            
        }

        public decimal BisulfiteTreatmentControlFailedLevel
        {
            get { return (Convert.ToDecimal(numericUpDownBisulfiteTreatmentFailedLevel.Value) / 100); }
        }

        private void numericUpDownBisulfiteTreatmentCheckLevel_ValueChanged(object sender, EventArgs e)
        {
            // Raising the check level raises the failed spinner's floor, keeping check ≤ failed.
            numericUpDownBisulfiteTreatmentFailedLevel.Minimum = numericUpDownBisulfiteTreatmentCheckLevel.Value;
            parameterChanged(sender, e);
        }

        private void numericUpDownBisulfiteTreatmentFailedLevel_ValueChanged(object sender, EventArgs e)
        {
            // Lowering the failed level lowers the check spinner's ceiling.
            numericUpDownBisulfiteTreatmentCheckLevel.Maximum = numericUpDownBisulfiteTreatmentFailedLevel.Value;
            parameterChanged(sender, e);
        }

        private void numericUpDownBisulfiteTreatmentCheckLevel_TextChanged(object sender, EventArgs e)
        {
            parameterTextChanged(sender, e);
        }

        private void numericUpDownBisulfiteTreatmentFailedLevel_TextChanged(object sender, EventArgs e)
        {
            parameterTextChanged(sender, e);
        }

        public override void UpdatesNumericUpDown()
        {
            // If the user has cleared a spinner's text, it is refilled from its last Value before
            // the base update runs.
            if (numericUpDownBisulfiteTreatmentCheckLevel.Text == "")
            {
                numericUpDownBisulfiteTreatmentCheckLevel.Text = numericUpDownBisulfiteTreatmentCheckLevel.Value.ToString();
            }
            if (numericUpDownBisulfiteTreatmentFailedLevel.Text == "")
            {
                numericUpDownBisulfiteTreatmentFailedLevel.Text = numericUpDownBisulfiteTreatmentFailedLevel.Value.ToString();
            }
            base.UpdatesNumericUpDown();
        }
    }
}
