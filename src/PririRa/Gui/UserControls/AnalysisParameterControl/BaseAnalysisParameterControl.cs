/*
 * A user control that edits analysis parameters: two linked cutoff spinners, a reduction factor
 * spinner and two track bars. Each edit handler forwards to parameterChanged or
 * parameterTextChanged, which raise valueChangedEvent or textChangedEvent to listeners. The shared
 * flag _updateValues_dontSendEditEvents suppresses both events and the cutoffs' cross-limit
 * updates while SetRLUCutOffValues loads values from code. The failed cutoff is kept at or below
 * the check cutoff by making each control's value the other's bound.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.AnalysisParameterControl
{
    public partial class BaseAnalysisParameterControl : UserControl
    {				
        #region Delegates
	    /// <summary>
	    /// Raised with no arguments, so listeners must read the current values back through the
	    /// public properties.
	    /// </summary>
	    public delegate void ValueChangedHandler();
	    public event ValueChangedHandler valueChangedEvent;

        public delegate void TextChangedHandler();
	    public event TextChangedHandler textChangedEvent;
        #endregion

        #region Fields
        /// <summary>
        /// Set only around programmatic loads, so that listeners hear about user edits and not
        /// about values they pushed in themselves.
        /// </summary>
        protected bool _updateValues_dontSendEditEvents; // true: don't send number changed events

        /// <summary>
        /// Plain stored settings; nothing in this control reads them.
        /// </summary>
        private int _maximalNumberCheckOrFailedForPassedQuality;
        private int _maximalNumberFailedForCheckQuality;
        #endregion

        #region Ctor and Dispose	    
		public BaseAnalysisParameterControl()
		{
			InitializeComponent();
        }
        #endregion
        
        #region Methods

        /// <summary>
        /// Only direct children, the group boxes, are toggled; WinForms shows their contained
        /// spinners as disabled along with them.
        /// </summary>
        public virtual void ParametersEnabled(bool status)
        {
            foreach (Control c in Controls)
                c.Enabled = status;
        }

        #region pyrogram

        public decimal ApeakReductionFactor
        {
            // Rounds to the spinner's DecimalPlaces, so with 2 places a value of 0.856 comes back
            // as 0.86.
            get { return Convert.ToDecimal(Math.Round(numericUpDownAPeakReductionFactor.Value, numericUpDownAPeakReductionFactor.DecimalPlaces)); }
            set
            {
                // Out-of-range values are ignored without an error. With the designer range 0.7 to
                // 1, setting 1.2 leaves the old value in place. An in-range value fires
                // ValueChanged and so valueChangedEvent.
                if ((value >= numericUpDownAPeakReductionFactor.Minimum) 
                    && (value <= numericUpDownAPeakReductionFactor.Maximum))
                {
                    numericUpDownAPeakReductionFactor.Value = value;
                }
            }
        }

        public int MaximalNumberCheckOrFailedForPassedQuality
        {
            get { return _maximalNumberCheckOrFailedForPassedQuality; }
            set { _maximalNumberCheckOrFailedForPassedQuality = value; }
        }

        public int MaximalNumberFailedForCheckQuality
        {
            get { return _maximalNumberFailedForCheckQuality; }
            set { _maximalNumberFailedForCheckQuality = value; }
        }

        /// <summary>
        /// Skips the event while a programmatic load is in progress.
        /// </summary>
        protected void parameterChanged(object sender, EventArgs e)
        {
            if (_updateValues_dontSendEditEvents == false)
            {
                if (valueChangedEvent != null)
                    valueChangedEvent();
            }
        }

        protected void parameterTextChanged(object sender, EventArgs e)
        {
            if (_updateValues_dontSendEditEvents == false)
            {
                if (textChangedEvent != null)
                    textChangedEvent();
            }
        }

        /// <summary>
        /// Raising the failed spinner's Maximum to the new check value keeps failed from exceeding
        /// check. For example, with check at 20, failed can go no higher than 20.
        /// </summary>
        private void numericUpDownRLUCutOffCheck_ValueChanged(object sender, EventArgs e)
        {
            if (_updateValues_dontSendEditEvents == false)
            {
                numericUpDownRLUCutOffFailed.Maximum = numericUpDownRLUCutOffCheck.Value;
                parameterChanged(sender, e);
            }
        }
        private void numericUpDownRLUCutOffFailed_ValueChanged(object sender, EventArgs e)
        {
            if (_updateValues_dontSendEditEvents == false)
            {
                // The failed value becomes the check spinner's floor, replacing the designer
                // Minimum of 15. Failed at 8 lets check drop to 8. Failed's own floor is reset to
                // 0.
                numericUpDownRLUCutOffCheck.Minimum = numericUpDownRLUCutOffFailed.Value;
                numericUpDownRLUCutOffFailed.Minimum = 0;
                parameterChanged(sender, e);
            }
        }

        private void numericUpDownRLUCutOffCheck_TextChanged(object sender, EventArgs e)
        {
            parameterTextChanged(sender, e);
        }

        private void numericUpDownRLUCutOffFailed_TextChanged(object sender, EventArgs e)
        {
            parameterTextChanged(sender, e);
        }

        /// <summary>
        /// An emptied spinner still holds its last Value, so writing that value back keeps the text
        /// and the value in agreement.
        /// </summary>
        private void numericUpDownRLUCutOffCheck_Leave(object sender, EventArgs e)
        {
            if (numericUpDownRLUCutOffCheck.Text == "")
                numericUpDownRLUCutOffCheck.Text = numericUpDownRLUCutOffCheck.Value.ToString();
        }

        private void numericUpDownRLUCutOffFailed_Leave(object sender, EventArgs e)
        {
            if (numericUpDownRLUCutOffFailed.Text == "")
                numericUpDownRLUCutOffFailed.Text = numericUpDownRLUCutOffFailed.Value.ToString();
        }

        public void SetRLUCutOffValues(decimal failed, decimal check)
        {
            // While the flag is set, the ValueChanged handlers skip their limit updates, so the
            // limits are set here before the values to make the new values fit.
            _updateValues_dontSendEditEvents = true;
            numericUpDownRLUCutOffCheck.Minimum = failed;
            numericUpDownRLUCutOffFailed.Maximum = check;
            try
            {
                numericUpDownRLUCutOffCheck.Value = check;
            }
            catch ( ArgumentOutOfRangeException )
            {
                // Clamps to the nearest bound instead of failing. A check of 2000 against the
                // designer Maximum of 1000 is stored as 1000.
                numericUpDownRLUCutOffCheck.Value = check > numericUpDownRLUCutOffCheck.Maximum
                                                    ? numericUpDownRLUCutOffCheck.Maximum
                                                    : numericUpDownRLUCutOffCheck.Minimum;
            }
            
            try
            {
                // Failed is bounded by the check value set just above. Failed 5 with check 15 fits
                // directly.
                numericUpDownRLUCutOffFailed.Value = failed;
            }
            catch (ArgumentOutOfRangeException)
            {
                numericUpDownRLUCutOffFailed.Value = failed > numericUpDownRLUCutOffFailed.Maximum
                                                    ? numericUpDownRLUCutOffFailed.Maximum
                                                    : numericUpDownRLUCutOffFailed.Minimum;
            }
            _updateValues_dontSendEditEvents = false;
        }

        public decimal RLUCutOffFailedValue
        {
            get { return Convert.ToDecimal(Math.Round(numericUpDownRLUCutOffFailed.Value, numericUpDownRLUCutOffFailed.DecimalPlaces)); }
        }

        public decimal RLUCutOffCheckValue
        {
            get { return Convert.ToDecimal(Math.Round(numericUpDownRLUCutOffCheck.Value, numericUpDownRLUCutOffCheck.DecimalPlaces)); }
        }

        private void numericUpDownAPeakReductionFactor_ValueChanged(object sender, EventArgs e)
        {
            parameterChanged(sender, e);
        }

        private void numericUpDownAPeakReductionFactor_TextChanged(object sender, EventArgs e)
        {
            parameterTextChanged(sender, e);
        }

        private void numericUpDownAPeakReductionFactor_Leave(object sender, EventArgs e)
        {
            if (numericUpDownAPeakReductionFactor.Text == "")
            {
                numericUpDownAPeakReductionFactor.Text = numericUpDownAPeakReductionFactor.Value.ToString();
            }
        }
        
        /// <summary>
        /// Track bar moves count as value changes, not text changes.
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
        /// Unlike the Leave handlers, this fills every empty spinner at once. It then raises
        /// valueChangedEvent directly under the same flag check as parameterChanged, so listeners
        /// re-read all values.
        /// </summary>
        public virtual void UpdatesNumericUpDown()
        {
            Refresh();

            if (numericUpDownRLUCutOffCheck.Text == "")
                numericUpDownRLUCutOffCheck.Text = numericUpDownRLUCutOffCheck.Value.ToString();
            if (numericUpDownRLUCutOffFailed.Text == "")
                numericUpDownRLUCutOffFailed.Text = numericUpDownRLUCutOffFailed.Value.ToString();
            if (numericUpDownAPeakReductionFactor.Text == "")
            {
                numericUpDownAPeakReductionFactor.Text = numericUpDownAPeakReductionFactor.Value.ToString();
            }

            if (_updateValues_dontSendEditEvents == false)
            {
                if (valueChangedEvent != null)
                    valueChangedEvent();
            }
        }
        #endregion

        #endregion

    }
}
