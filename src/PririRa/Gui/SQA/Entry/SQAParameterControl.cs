using System;
using System.Windows.Forms;
using PririRa.Gui.UserControls.AnalysisParameterControl;
using PririRa.Gui.SQA.Analysis;

namespace PririRa.Gui.SQA.Entry
{
    /// <summary>
    /// SQA PyroGram parameters
    /// </summary>
    public partial class SQAParameterControl : BaseAnalysisParameterControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SQAParameterControl()
        {
            InitializeComponent();
            // This is wired after InitializeComponent, because the histogram is created there.
            knownBasesHistogram1.ValuesChanged += new ValuesChangedDelegate(refPeaksHistogram1_ValuesChanged);
        }

        /// <summary>
        /// Occurs when the histogram control of the known bases value is changed
        /// </summary>
        private void refPeaksHistogram1_ValuesChanged()
        {
            // The histogram event carries no sender or arguments, so null is passed on.
            base.parameterChanged(null, null);
        }

        /// <summary>
        /// Sets default reference peak values based on display order
        /// </summary>
        /// <param name="dispOrder">The display order</param>
        /// <param name="refPeaks">Reference peaks values</param>
        public void SetKnownBasesValues(string dispOrder, int[] refPeaks)
        {
            // Unlike UpdateKnownBasesValues, this does not convert -1 to 0, so refPeaks must
            // already be in view form.
            knownBasesHistogram1.SetData(dispOrder, refPeaks);
        }

        /// <summary>
        /// Enables or disables parameter settings
        /// </summary>
        /// <param name="status">True to enable, false to disable</param>
        public override void ParametersEnabled(bool status)
        {
            base.ParametersEnabled(status);

            // These are set after the base call, so they are the final state. The histogram stays
            // enabled and is locked instead of being disabled.
            knownBasesHistogram1.Enabled = true;
            knownBasesHistogram1.Locked = !status;
        }

        /// <summary>
        /// Sets default reference peak values based on display order
        /// </summary>
        /// <param name="dispOrder">Contains the dispensation order</param>
        public void SetKnownBasesValues(string dispOrder)
        {
            // The histogram gets zeros, which is the view form of unset, one per dispensation. A
            // null dispOrder throws here.
            int[] refPeaks = new int[dispOrder.Length];

            // initialize the known bases values
            for (int i = 0; i < dispOrder.Length; i++)
            {
                refPeaks[i] = 0;
            }

            knownBasesHistogram1.SetData(dispOrder, refPeaks);
        }

        /// <summary>
        /// Updates the known bases histogram view
        /// </summary>
        /// <param name="dispOrder">Dispensation order</param>
        /// <param name="knownBases">Known bases</param>
        /// <param name="updateIndex">Index of reference dispensation to start setting values</param>
        /// <returns>A new set of known bases values for the histogram</returns>
        public int[] UpdateKnownBasesValues(string dispOrder, int[] knownBases, int updateIndex)
        {
            // The result always has dispOrder.Length entries, whatever the length of knownBases.
            int[] refPeaks = new int[dispOrder.Length];

            // only update the known bases values starting at index specified by updateIndex;
            // updateIndex is -1 if the entire values set is set or to be initialized.
            if (knownBases != null && updateIndex != -1)
            {
                for (int i = 0; i < dispOrder.Length; i++)
                {
                    // if index of values is greater then or equal to the updateIndex, initialize
                    // the values
                    if (i >= updateIndex)
                    {
                        // -1 marks a value as unset. For example, a dispensation order of length
                        // 4, knownBases {2, 1, 3} and updateIndex 2 give {2, 1, -1, -1}.
                        refPeaks[i] = -1;
                    }
                    // if the display order is longer then the known bases list, initialize the 
                    // values
                    else if (i >= knownBases.Length)
                    {
                        refPeaks[i] = -1;
                    }
                    // otherwise copy the value from the known bases values
                    else
                    {
                        refPeaks[i] = knownBases[i];
                    }
                }
            }
            else
            {
                for (int i = 0; i < dispOrder.Length; i++)
                {
                    // copy all the values from the known bases values
                    if (knownBases != null && i < knownBases.Length)
                    {
                        // This branch is reached when knownBases is null or updateIndex is -1.
                        // Entries past the end of knownBases are set to -1 below.
                        refPeaks[i] = knownBases[i];
                    }
                    else
                    {
                        // otherwise set the value to default values
                        refPeaks[i] = -1;
                    }
                }
            }

            // The histogram is given the view form, with -1 shown as 0, while the caller gets back
            // the data form that keeps -1.
            knownBasesHistogram1.SetData(dispOrder, CovertToViewValues(refPeaks));

            return refPeaks;
        }

        /// <summary>
        /// Converts the data values to values for displaying on the histogram view
        /// </summary>
        /// <param name="knownBases">Known bases values to convert</param>
        /// <returns>Converted values for display</returns>
        private static int[] CovertToViewValues(int[] knownBases)
        {
            int[] result = new int[knownBases.Length];

            for (int i = 0; i < knownBases.Length; i++)
            {
                // Only -1 is mapped to 0. Every other value, including other negatives, passes
                // through unchanged.
                if (knownBases[i] == -1) result[i] = 0;
                else result[i] = knownBases[i];
            }

            return result;
        }

        /// <summary>
        /// Returns the known bases values from the histogram, with 0 converted to -1
        /// </summary>
        /// <returns>Known bases values, or null if the histogram has none</returns>
        public int[] GetKnownBasesValues()
        {
            int[] tempValues = knownBasesHistogram1.GetKnownBases();
            // A null from the histogram is passed on instead of an empty array.
            if (tempValues == null) return null;

            int[] result = new int[tempValues.Length];

            for (int i = 0; i < tempValues.Length; i++)
            {
                // 0 and -1 swap in both directions, so a histogram value of 0 always comes back as
                // -1, and a stored 0 cannot be told apart from unset.
                if (tempValues[i] == 0) result[i] = -1;
                else result[i] = tempValues[i];
            }

            return result;
        }

        /// <summary>
        /// Gets or sets whether the homopolymer correction factor checkbox is checked
        /// </summary>
        public bool Homopolymer
        {
            get { return cbHomopolymer.Checked; }
            set { cbHomopolymer.Checked = value; }
        }

        /// <summary>
        /// Gets or sets whether the positive shift correction factor checkbox is checked
        /// </summary>
        public bool PlusShift
        {
            get { return cbShiftPlus.Checked; }
            set { cbShiftPlus.Checked = value; }
        }

        /// <summary>
        /// Gets or sets whether the negative shift correction factor checkbox is checked
        /// </summary>
        public bool MinusShift
        {
            get { return cbShiftMinus.Checked; }
            set { cbShiftMinus.Checked = value; }
        }

        /// <summary>
        /// Triggered when shift correction factor for positive values is changed
        /// </summary>
        private void cbShiftPlus_CheckedChanged(object sender, EventArgs e)
        {
            base.parameterChanged(sender, e);
        }

        /// <summary>
        /// Triggered when shift correction factor for negative values is changed
        /// </summary>
        private void cbShiftMinus_CheckedChanged(object sender, EventArgs e)
        {
            base.parameterChanged(sender, e);
        }

        /// <summary>
        /// Triggered when homopolymer correction factor is changed
        /// </summary>
        private void cbHomopolymer_CheckedChanged(object sender, EventArgs e)
        {
            base.parameterChanged(sender, e);
        }
    }
}
