/*
 * Presents analysis settings: two RLU cut-off spinners, two three-position stringency trackbars
 * and a reduction-factor spinner. It exposes them as typed properties. Each edit handler passes
 * through parameterChanged or parameterTextChanged, which raise valueChangedEvent or
 * textChangedEvent for whoever hosts the control. The two RLU spinners are linked through each
 * other's Minimum and Maximum so that the failed value stays at or below the check value. Code
 * that writes values raises _updateValues_dontSendEditEvents first, which stops the handlers from
 * re-tightening bounds and from raising events part-way through an update.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

#endregion

namespace Sellezo.PyroSmart.Gui.UserControls.AnalysisParameterControl
{
    /// <summary>
    /// The Base User Control for the setting of Analysis Parameters.
    /// This Control can be used as-is or sub-classed to implement a higher-level Control that
    /// provides user settable values as are appropriate and necessary.
    /// </summary>
    public class BaseAnalysisParameterControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// While true, the value-changed handlers neither adjust the RLU bounds nor raise events,
        /// and parameterChanged and parameterTextChanged stay silent; SetRLUCutOffValues sets it
        /// for the length of its update.
        /// </summary>
        protected bool _updateValues_dontSendEditEvents = false;

		public delegate void ValueChangedHandler();
		/// <summary>
		/// Raised with no arguments after a committed value change, and only when there is a
		/// subscriber and the suppression flag is clear.
		/// </summary>
		public event ValueChangedHandler valueChangedEvent;

		public delegate void TextChangedHandler();
		/// <summary>
		/// Raised as a spinner's text is edited, before the value may be committed, under the same
		/// subscriber and flag checks as valueChangedEvent.
		/// </summary>
		public event TextChangedHandler textChangedEvent;

		/// <summary>
		/// Plain stored numbers that nothing in this control reads; they are not linked to any of
		/// the controls shown.
		/// </summary>
		private int _maximalNumberCheckOrFailedForPassedQuality;
        private int _maximalNumberFailedForCheckQuality;

		private System.ComponentModel.IContainer components;

		#region User Interface Components
		protected System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.NumericUpDown numericUpDownRLUCutOffFailed;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.NumericUpDown numericUpDownRLUCutOffCheck;
        protected System.Windows.Forms.Label labelRequiredSignalToNoiseValueForPeaks;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Label label10;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.Label label12;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.TrackBar trackBarCpgSumDeviation;
        protected System.Windows.Forms.TrackBar trackBarCpGPatternStringency;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Label labelStringenyLevel;
        protected System.Windows.Forms.GroupBox groupBoxParameters;
        protected System.Windows.Forms.NumericUpDown numericUpDownAPeakReductionFactor;
        protected System.Windows.Forms.Label labelApeakReductionFactor;
		#endregion

		#region Construction
		public BaseAnalysisParameterControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		#endregion

		#region IDisposable Implementation
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region User Interface Component FORM Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseAnalysisParameterControl));
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numericUpDownRLUCutOffFailed = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownRLUCutOffCheck = new System.Windows.Forms.NumericUpDown();
            this.labelRequiredSignalToNoiseValueForPeaks = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.trackBarCpgSumDeviation = new System.Windows.Forms.TrackBar();
            this.trackBarCpGPatternStringency = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            this.labelStringenyLevel = new System.Windows.Forms.Label();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.numericUpDownAPeakReductionFactor = new System.Windows.Forms.NumericUpDown();
            this.labelApeakReductionFactor = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRLUCutOffCheck)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCpgSumDeviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarCpGPatternStringency)).BeginInit();
            this.groupBoxParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAPeakReductionFactor)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox3.Controls.Add(this.numericUpDownRLUCutOffFailed);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.numericUpDownRLUCutOffCheck);
            this.groupBox3.Controls.Add(this.labelRequiredSignalToNoiseValueForPeaks);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // numericUpDownRLUCutOffFailed
            // 
            resources.ApplyResources(this.numericUpDownRLUCutOffFailed, "numericUpDownRLUCutOffFailed");
            this.numericUpDownRLUCutOffFailed.BackColor = System.Drawing.Color.White;
            this.numericUpDownRLUCutOffFailed.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffFailed.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffFailed.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffFailed.Name = "numericUpDownRLUCutOffFailed";
            this.numericUpDownRLUCutOffFailed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffFailed.TextChanged += new System.EventHandler(this.numericUpDownRLUCutOffFailed_TextChanged);
            this.numericUpDownRLUCutOffFailed.ValueChanged += new System.EventHandler(this.numericUpDownRLUCutOffFailed_ValueChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Name = "label6";
            // 
            // numericUpDownRLUCutOffCheck
            // 
            resources.ApplyResources(this.numericUpDownRLUCutOffCheck, "numericUpDownRLUCutOffCheck");
            this.numericUpDownRLUCutOffCheck.BackColor = System.Drawing.Color.White;
            this.numericUpDownRLUCutOffCheck.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffCheck.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffCheck.Minimum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffCheck.Name = "numericUpDownRLUCutOffCheck";
            this.numericUpDownRLUCutOffCheck.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDownRLUCutOffCheck.TextChanged += new System.EventHandler(this.numericUpDownRLUCutOffCheck_TextChanged);
            this.numericUpDownRLUCutOffCheck.ValueChanged += new System.EventHandler(this.numericUpDownRLUCutOffCheck_ValueChanged);
            // 
            // labelRequiredSignalToNoiseValueForPeaks
            // 
            resources.ApplyResources(this.labelRequiredSignalToNoiseValueForPeaks, "labelRequiredSignalToNoiseValueForPeaks");
            this.labelRequiredSignalToNoiseValueForPeaks.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelRequiredSignalToNoiseValueForPeaks.Name = "labelRequiredSignalToNoiseValueForPeaks";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.trackBarCpgSumDeviation);
            this.groupBox1.Controls.Add(this.trackBarCpGPatternStringency);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labelStringenyLevel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label12.Name = "label12";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Name = "label7";
            // 
            // trackBarCpgSumDeviation
            // 
            resources.ApplyResources(this.trackBarCpgSumDeviation, "trackBarCpgSumDeviation");
            this.trackBarCpgSumDeviation.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBarCpgSumDeviation.LargeChange = 1;
            this.trackBarCpgSumDeviation.Maximum = 2;
            this.trackBarCpgSumDeviation.Name = "trackBarCpgSumDeviation";
            this.trackBarCpgSumDeviation.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarCpgSumDeviation.Value = 1;
            this.trackBarCpgSumDeviation.Scroll += new System.EventHandler(this.trackBarCpgSumDeviation_Scroll);
            // 
            // trackBarCpGPatternStringency
            // 
            resources.ApplyResources(this.trackBarCpGPatternStringency, "trackBarCpGPatternStringency");
            this.trackBarCpGPatternStringency.BackColor = System.Drawing.Color.WhiteSmoke;
            this.trackBarCpGPatternStringency.LargeChange = 1;
            this.trackBarCpGPatternStringency.Maximum = 2;
            this.trackBarCpGPatternStringency.Name = "trackBarCpGPatternStringency";
            this.trackBarCpGPatternStringency.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarCpGPatternStringency.Value = 1;
            this.trackBarCpGPatternStringency.Scroll += new System.EventHandler(this.trackBarCpGPatternStringency_Scroll);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Name = "label3";
            // 
            // labelStringenyLevel
            // 
            resources.ApplyResources(this.labelStringenyLevel, "labelStringenyLevel");
            this.labelStringenyLevel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelStringenyLevel.Name = "labelStringenyLevel";
            // 
            // groupBoxParameters
            // 
            resources.ApplyResources(this.groupBoxParameters, "groupBoxParameters");
            this.groupBoxParameters.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBoxParameters.Controls.Add(this.numericUpDownAPeakReductionFactor);
            this.groupBoxParameters.Controls.Add(this.labelApeakReductionFactor);
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.TabStop = false;
            // 
            // numericUpDownAPeakReductionFactor
            // 
            resources.ApplyResources(this.numericUpDownAPeakReductionFactor, "numericUpDownAPeakReductionFactor");
            this.numericUpDownAPeakReductionFactor.BackColor = System.Drawing.Color.White;
            this.numericUpDownAPeakReductionFactor.DecimalPlaces = 2;
            this.numericUpDownAPeakReductionFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownAPeakReductionFactor.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAPeakReductionFactor.Minimum = new decimal(new int[] {
            7,
            0,
            0,
            65536});
            this.numericUpDownAPeakReductionFactor.Name = "numericUpDownAPeakReductionFactor";
            this.numericUpDownAPeakReductionFactor.Value = new decimal(new int[] {
            86,
            0,
            0,
            131072});
            this.numericUpDownAPeakReductionFactor.TextChanged += new System.EventHandler(this.numericUpDownAPeakReductionFactor_TextChanged);
            this.numericUpDownAPeakReductionFactor.ValueChanged += new System.EventHandler(this.numericUpDownAPeakReductionFactor_ValueChanged);
            // 
            // labelApeakReductionFactor
            // 
            resources.ApplyResources(this.labelApeakReductionFactor, "labelApeakReductionFactor");
            this.labelApeakReductionFactor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelApeakReductionFactor.Name = "labelApeakReductionFactor";
            // 
            // BaseAnalysisParameterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxParameters);
            this.Controls.Add(this.groupBox3);
            this.MinimumSize = new System.Drawing.Size(375, 283);
            this.Name = "BaseAnalysisParameterControl";
            resources.ApplyResources(this, "$this");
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
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Toggles only the direct children (the three group boxes), which in WinForms also
        /// disables every control nested inside them.
        /// </summary>
        public virtual void ParametersEnabled( bool status )
        {
            foreach( Control c in this.Controls )
            {
                c.Enabled = status;
            }
        }

        /// <summary>
        /// Reads and writes the spinner directly, so the value always carries the spinner's two
        /// decimal places.
        /// </summary>
        public decimal ApeakReductionFactor
        {
            get { return (System.Convert.ToDecimal(numericUpDownAPeakReductionFactor.Value)); }
            set
            {
                // A value outside the spinner's Minimum..Maximum is silently ignored rather than
                // thrown, so the previous value stays in place.
                if ((numericUpDownAPeakReductionFactor.Minimum <= value) &&
                    (numericUpDownAPeakReductionFactor.Maximum >= value))
                {
                    numericUpDownAPeakReductionFactor.Value = value;
                }
            }
        }

        /// <summary>
        /// Maps the trackbar position to StringencyValue by casting the enum members to int. The
        /// trackbar's 0..2 range therefore has to match the integer values of low, normal and high.
        /// </summary>
        public Sellezo.PyroSmart.Utils.StringencyValue SumStringencyLevel
        {
            get
            {
                switch (this.trackBarCpgSumDeviation.Value)
                {
                    case (int)StringencyValue.low:
                        return StringencyValue.low;
                    case (int)StringencyValue.normal:
                        return StringencyValue.normal;
                    case (int)StringencyValue.high:
                        return StringencyValue.high;
                    default:
                        // Reached only if the trackbar position matches none of the three enum
                        // values.
                        throw new UnsupportedStateException("The only supported values are Low, Normal and High");
                }
            }
            set
            {
                // Any StringencyValue member other than low, normal or high throws instead of
                // moving the trackbar.
                switch (value)
                {
                    case StringencyValue.low:
                        this.trackBarCpgSumDeviation.Value = (int)StringencyValue.low;
                        break;
                    case StringencyValue.normal:
                        this.trackBarCpgSumDeviation.Value = (int)StringencyValue.normal;
                        break;
                    case StringencyValue.high:
                        this.trackBarCpgSumDeviation.Value = (int)StringencyValue.high;
                        break;
                    default:
                        throw new UnsupportedStateException("The only supported values are Low, Normal and High");
                }
            }
        }

        /// <summary>
        /// Same position-to-enum mapping as SumStringencyLevel, applied to the pattern trackbar.
        /// </summary>
        public Sellezo.PyroSmart.Utils.StringencyValue PatternStringencyLevel
        {
            get
            {
                switch (this.trackBarCpGPatternStringency.Value)
                {
                    case (int)StringencyValue.low:
                        return StringencyValue.low;
                    case (int)StringencyValue.normal:
                        return StringencyValue.normal;
                    case (int)StringencyValue.high:
                        return StringencyValue.high;
                    default:
                        throw new UnsupportedStateException("The only supported values are Low, Normal and High");
                }
            }
            set
            {
                switch (value)
                {
                    case StringencyValue.low:
                        this.trackBarCpGPatternStringency.Value = (int)StringencyValue.low;
                        break;
                    case StringencyValue.normal:
                        this.trackBarCpGPatternStringency.Value = (int)StringencyValue.normal;
                        break;
                    case StringencyValue.high:
                        this.trackBarCpGPatternStringency.Value = (int)StringencyValue.high;
                        break;
                    default:
                        throw new UnsupportedStateException("The only supported values are Low, Normal and High");
                }
            }
        }

        public int MaximalNumberCheckOrFailedForPassedQuality
        {
            get
            {
                return this._maximalNumberCheckOrFailedForPassedQuality;
            }
            set
            {
                this._maximalNumberCheckOrFailedForPassedQuality = value;
            }
        }

        public int MaximalNumberFailedForCheckQuality
        {
            get
            {
                return this._maximalNumberFailedForCheckQuality;
            }
            set
            {
                this._maximalNumberFailedForCheckQuality = value;
            }
        }

        #region "Data Changed Event Handling"
        /// <summary>
        /// Shared by all edit handlers; subclasses can wire their own controls to it so that they
        /// raise valueChangedEvent under the same suppression rule.
        /// </summary>
        protected void parameterChanged( object sender, System.EventArgs e )
        {
            if( !_updateValues_dontSendEditEvents  &&  valueChangedEvent != null )
            {
                valueChangedEvent();
            }
        }
        /// <summary>
        /// Counterpart of parameterChanged for TextChanged, used so a host can react to typing
        /// before the value is committed.
        /// </summary>
        protected void parameterTextChanged( object sender, System.EventArgs e )
        {
            if( !_updateValues_dontSendEditEvents &&  textChangedEvent != null )
            {
                textChangedEvent();
            }
        }
        /// <summary>
        /// Caps the failed spinner at the new check value. For example, moving check down to 40
        /// makes 40 the highest value failed can take.
        /// </summary>
        private void numericUpDownRLUCutOffCheck_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_updateValues_dontSendEditEvents)
            {
                this.numericUpDownRLUCutOffFailed.Maximum = this.numericUpDownRLUCutOffCheck.Value;
                parameterChanged( sender, e );
            }
        }
        /// <summary>
        /// Raises the check spinner's floor to the failed value. For example, failed at 30 stops
        /// check from going below 30.
        /// </summary>
        private void numericUpDownRLUCutOffFailed_ValueChanged(object sender, System.EventArgs e)
        {
            if (!_updateValues_dontSendEditEvents)
            {
                this.numericUpDownRLUCutOffCheck.Minimum = this.numericUpDownRLUCutOffFailed.Value;
                // Restates the failed spinner's own floor of 5, the same value it is given at
                // start-up.
                this.numericUpDownRLUCutOffFailed.Minimum = (decimal)5;
                parameterChanged( sender, e );
            }
        }
        private void numericUpDownRLUCutOffCheck_TextChanged(object sender, System.EventArgs e)
        {
            parameterTextChanged( sender, e );
        }
        private void numericUpDownRLUCutOffFailed_TextChanged(object sender, System.EventArgs e)
        {
            parameterTextChanged( sender, e );
        }
        #endregion

        /// <summary>
        /// Writes both cut-offs with events and handler-driven bounds suppressed. It widens the
        /// cross bounds first, then writes the values and clamps any out-of-range value to the
        /// nearer limit.
        /// </summary>
        public void SetRLUCutOffValues(decimal failed, decimal check)
        {
            this._updateValues_dontSendEditEvents = true;
            // Bounds are set before values so that the new pair fits. For example, with failed=20
            // and check=50, check's floor becomes 20 and failed's ceiling 50, so both assignments
            // are in range.
            this.numericUpDownRLUCutOffCheck.Minimum = failed;
            this.numericUpDownRLUCutOffFailed.Maximum = check;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, which the catch turns into clamping.
            try
            {
                this.numericUpDownRLUCutOffCheck.Value = check;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                // A check of 2000 is above the designer Maximum of 1000 and becomes 1000; a value
                // below the floor becomes the floor.
                this.numericUpDownRLUCutOffCheck.Value = (check > this.numericUpDownRLUCutOffCheck.Maximum) ? this.numericUpDownRLUCutOffCheck.Maximum : this.numericUpDownRLUCutOffCheck.Minimum;
            }
            try
            {
                this.numericUpDownRLUCutOffFailed.Value = failed;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                this.numericUpDownRLUCutOffFailed.Value = (failed > this.numericUpDownRLUCutOffFailed.Maximum) ? this.numericUpDownRLUCutOffFailed.Maximum : this.numericUpDownRLUCutOffFailed.Minimum;
            }
            // Cleared only after both values are written; if a write throws something other than
            // ArgumentOutOfRangeException, the flag stays set and later edits raise no events.
            this._updateValues_dontSendEditEvents = false;
        }

        /// <summary>
        /// Read-only here; writes go through SetRLUCutOffValues so that both bounds move together.
        /// </summary>
        public decimal RLUCutOffFailedValue
        {
            get { return (Convert.ToDecimal(this.numericUpDownRLUCutOffFailed.Value)); }
        }

        public decimal RLUCutOffCheckValue
        {
            get { return (Convert.ToDecimal(this.numericUpDownRLUCutOffCheck.Value)); }
        }

        private void numericUpDownAPeakReductionFactor_ValueChanged(object sender, EventArgs e)
        {
            parameterChanged(sender, e);
        }

        private void numericUpDownAPeakReductionFactor_TextChanged(object sender, EventArgs e)
        {
            parameterTextChanged(sender, e);
        }

        /// <summary>
        /// Scroll fires on user movement of the trackbar; setting SumStringencyLevel in code does
        /// not pass through this handler.
        /// </summary>
        private void trackBarCpgSumDeviation_Scroll(object sender, EventArgs e)
        {
            parameterChanged(sender, e);
        }

        private void trackBarCpGPatternStringency_Scroll(object sender, EventArgs e)
        {
            parameterChanged(sender, e);
        }

        /// <summary>
        /// Puts each spinner's current Value back into any spinner whose text was left empty. Then
        /// it raises valueChangedEvent once, unless events are suppressed.
        /// </summary>
        public virtual void UpdatesNumericUpDown()
        {
            this.Refresh();
            // An empty box still holds its last committed Value, so writing that Value back shows
            // what the properties will return.
            if (this.numericUpDownRLUCutOffCheck.Text.Equals(""))
            {
                this.numericUpDownRLUCutOffCheck.Text = numericUpDownRLUCutOffCheck.Value.ToString();
            }
            if (this.numericUpDownRLUCutOffFailed.Text.Equals(""))
            {
                this.numericUpDownRLUCutOffFailed.Text = numericUpDownRLUCutOffFailed.Value.ToString();
            }
            if (this.numericUpDownAPeakReductionFactor.Text.Equals(""))
            {
                this.numericUpDownAPeakReductionFactor.Text = numericUpDownAPeakReductionFactor.Value.ToString();
            }
            if (!_updateValues_dontSendEditEvents && valueChangedEvent != null)
            {
                valueChangedEvent();
            }
        }
	}
}
