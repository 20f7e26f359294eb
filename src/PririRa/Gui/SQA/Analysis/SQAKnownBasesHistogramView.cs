using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.Utils;

namespace PririRa.Gui.SQA.Analysis
{
    /// <summary>
    /// This is the control for the SQA histogram in the known bases view.
    /// It has been extended to show the non specific signal subtraction
    /// (i.e. the red marker line).
    /// </summary>
    public partial class SQAKnownBasesHistogramView : UserControl
    {
        public event ValuesChangedDelegate ValuesChanged;
        private Color lockedBackColor = SystemColors.Control;
        private Color unlockedBackColor = Color.White;
        private bool _locked = false;

        /// <summary>
        /// Back color for locked control.
        /// </summary>
        public Color LockedBackColor
        {
            get { return lockedBackColor; }
            set { lockedBackColor = value; }
        }

        /// <summary>
        /// Back color for unlocked control
        /// </summary>
        public Color UnlockedBackColor
        {
            get { return unlockedBackColor; }
            set { unlockedBackColor = value; }
        }

        /// <summary>
        /// Gets/sets the locked state of the control. When locked, the data are set by the
        /// owner (using the SetData method) and can be updated by scrolling
        /// (which also fires events). The control will look different when locked.
        /// </summary>
        public bool Locked
        {
            get { return this._locked; }
            set
            {
                _locked = value;
                // The colour is applied only when Locked is set, so changing either back colour
                // later has no effect until Locked is set again.
                this.sqaKnownBasesHistogramControl.BackColor = _locked ? LockedBackColor :
                    UnlockedBackColor;
            }
        }

        /// <summary>
        /// Creates a new instance of this class
        /// </summary>
        public SQAKnownBasesHistogramView()
        {
            InitializeComponent();
            this.sqaKnownBasesHistogramControl.NonSpecificSignalSubstractionChanged += 
                new Gui.UserControls.PyroPlot.SignalSubstractionDelegate(
                    sqaHistogramControlKnownBasesChanged);
        }

        /// <summary>
        /// Updates the known bases when moving the red reference peak marker.
        /// </summary>
        private void sqaHistogramControlKnownBasesChanged(float[] nonSpecificSignalSubstraction)
        {
            if (ValuesChanged != null)
            {
                // The new values are not passed on, so the owner has to call GetKnownBases to read
                // them.
                ValuesChanged();
            }
        }

        /// <summary>
        /// Sets the data for the control. This will serve as a base line.
        /// </summary>
        /// <param name="dispOrder">
        /// The dispensation order.
        /// </param>
        /// <param name="refPeaks">
        /// An array with lenght chars in dispOrder. If entry i in the array has value v,
        /// then this will both be shown as a red marker at position v (i.e. the non 
        /// specific signal subtraction)
        /// as well as a grey bar i in the histogram (hence, if v occupies several spots, 
        /// we will only see the histogram bar).
        /// This argument can be null. Also, if 0 is specified at the end, it can be 
        /// substringed.
        /// </param>
        public void SetData(string dispOrder, int[] refPeaks)
        {
            if (dispOrder == null)
            {
                dispOrder = "";
            }
            if (refPeaks == null || refPeaks.Length == 0)
            {
                // A missing or empty array gives a zero for every dispensation.
                refPeaks = new int[dispOrder.Length];
            }
            else if (refPeaks.Length < dispOrder.Length)
            {
                // Omitted trailing entries are filled with zeros.
                Array.Resize(ref refPeaks, dispOrder.Length);
            }

            double[] x = new double[dispOrder.Length];
            float[] ys = new float[dispOrder.Length];
            for (int i = 0; i < x.Length; i++)
            {
                // refPeaks has at least dispOrder.Length entries here, so every
                // dispensation reads its own entry.
                ys[i] = Convert.ToSingle(refPeaks[i]);
                // Each bar is centred in its unit slot, so dispensation 0 sits at 0.5 and
                // dispensation 2 at 2.5.
                x[i] = i + .5;
            }
            List<ValuePair<float, float>> ranges = new List<ValuePair<float, float>>();
            for (int i = 0; i < refPeaks.Length; i++)
            {
                // An entry of -1 becomes a zero-height bar, but ys above still holds -1 for the
                // marker line.
                if (refPeaks[i] == -1)
                {
                    ranges.Add(new ValuePair<float, float>(Convert.ToSingle(0),
                        Convert.ToSingle(0)));
                }
                else
                {
                    ranges.Add(new ValuePair
                        <float,float>(Convert.ToSingle(refPeaks[i]), Convert.ToSingle(refPeaks[i])));
                }
            }
            // The designer sets this width to 0, so it is set here to half of each slot.
            this.sqaKnownBasesHistogramControl.Histogram.Width = 0.5f;

            sqaKnownBasesHistogramControl.Clear();
            sqaKnownBasesHistogramControl.SetBackgroundRegions();
            sqaKnownBasesHistogramControl.SetIntensities(x, dispOrder, ranges);
            sqaKnownBasesHistogramControl.SetSelectableDisps();
            sqaKnownBasesHistogramControl.SetNonSpecificSignalSubstraction(ys);

            //Zoom in - get a nice view
            sqaKnownBasesHistogramControl.Visible = false;
            // The view is reset to the full range first, so every call zooms in from the same
            // state.
            sqaKnownBasesHistogramControl.ZoomOutToStart();
            // A stretch of 0 to 20 shows the first 20 dispensations, with bars at 0.5 to 19.5.
            sqaKnownBasesHistogramControl.ZoommIn(new StretchF(0, 20));
            sqaKnownBasesHistogramControl.Visible = true;

            //Add end margin
            sqaKnownBasesHistogramControl.XAxis.EndMargin = 30;

            sqaKnownBasesHistogramControl.Refresh();
        }

        /// <summary>
        /// Gets the known bases that are enterd by clicking on the non specific subtraction line
        /// (red marker).
        /// </summary>
        /// <returns>An integer array with entries showing under which frames non
        /// specific signal subtraction has been entered. More precisely, if entry i has the 
        /// non specific signal subtraction at value v, then this means v known bases has been
        /// incorporated at the end of dispensation i. Entries are 0 originally (-1 would be an 
        /// illegal value since 0 is when the dna is empty), so anything that differs from zero
        /// means something has been entered.</returns>
        public int[] GetKnownBases()
        {
            float[] temp = this.sqaKnownBasesHistogramControl.GetKnownBases();
            if (temp == null)
            {
                // Null is passed through unchanged, so callers have to check for it.
                return null;
            }
            int[] kb = new int[temp.Length];
            for (int i = 0; i < temp.Length; i++)
            {
                // Convert.ToInt32 rounds to the nearest whole number, with halves going to the
                // even one: 2.5 gives 2 and 3.5 gives 4.
                kb[i] = Convert.ToInt32(temp[i]);
            }
            return kb;
        }
    }
}
