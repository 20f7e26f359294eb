/*
 * Wraps the base analysis parameter control, changing only its scaling mode and name while the
 * inherited controls' layout and initialization are paused.
 */
namespace PririRa.Gui.GT.AnalysisParameterControl
{
    public class GTAnalysisParameterControl : PririRa.Gui.UserControls.AnalysisParameterControl.BaseAnalysisParameterControl
    {
        private System.ComponentModel.IContainer components;

        #region Constructor

        public GTAnalysisParameterControl()
        {
            InitializeComponent();
        }

        #endregion Constructor

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SuspendLayout or BeginInit is paired with a later ResumeLayout or EndInit, so the
        /// inherited controls apply no layout partway through.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ControlName";
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).EndInit();
            this.groupBoxParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
