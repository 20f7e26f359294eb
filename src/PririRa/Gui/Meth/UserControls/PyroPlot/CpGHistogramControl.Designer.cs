using System.Collections.Generic;
using PririRa.Gui.UserControls.PyroPlot;
using Resources=PririRa.Gui.Meth.Properties.LocalizedUserMessages;
namespace PririRa.Gui.Meth.UserControls.PyroPlot
{
    partial class MethHistogramControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string _possibleBisulfiteControlText = Resources.AddBisulfiteControl;
        private string _bisulfiteControlText = Resources.RemoveBisulfiteControl;
        private System.Drawing.Color _possibleBisulfiteControlColor = PririRa.Utils.Colors.RalsatraOrange;
        private System.Drawing.Color _bisulfiteMarkColor = PririRa.Utils.Colors.RalsatraOrange;

        #region Reference peaks

        private System.Windows.Forms.ContextMenuStrip _possibleBisulfiteControlContextMenu;
        private System.Windows.Forms.ContextMenuStrip _bisulfiteControlContextMenu;
        protected string _bisulfiteMarkToolTipText = Resources.RemoveBisulfiteControl;
        protected string _uncheckedBisulfiteMarkToolTipText = Resources.AddBisulfiteControl;
        protected string _uncheckedBisulfiteAndReferenceMarkToolTipText = Resources.AddPotentialBisulfiteControl;
        private bool[] _possibleBisulfiteControlPositions;

        public System.Drawing.Color BisulfiteMarkColor
        {
            get { return _bisulfiteMarkColor; }
            set { _bisulfiteMarkColor = value; }
        }

        protected bool[] _bisulfiteTreatmentControls;
        protected bool[] _allowedBisulfiteTreatmentControls;
        protected Gui.UserControls.PyroChartControl.BackgroundPlot _bisulfiteRegionPlot = new Gui.UserControls.PyroChartControl.BackgroundPlot();

        [System.ComponentModel.Category("Plot"), System.ComponentModel.Description("Definition of the bisulfite control region plot")]
        public PririRa.Gui.UserControls.PyroChartControl.BackgroundPlot BisulfiteRegionPlot
        {
            get { return _bisulfiteRegionPlot; }
            set { _bisulfiteRegionPlot = value; }
        }

        public System.Windows.Forms.ContextMenuStrip PossibleBisulfiteControlContextMenu
        {
            get { return _possibleBisulfiteControlContextMenu; }
            set { _possibleBisulfiteControlContextMenu = value; }
        }
        public System.Windows.Forms.ContextMenuStrip BisulfiteControlContextMenu
        {
            get { return _bisulfiteControlContextMenu; }
            set { _bisulfiteControlContextMenu = value; }
        }
        // The tool tip texts and add/remove events the methylation histogram view sets and listens to.
        public string BisulfiteControlToolTipText
        {
            get { return _bisulfiteControlText; }
            set { _bisulfiteControlText = value; }
        }
        public string PossibleBisulfiteControlToolTipText
        {
            get { return _possibleBisulfiteControlText; }
            set { _possibleBisulfiteControlText = value; }
        }
        public event DispensationDelegate BisulfiteControlAdded;
        public event DispensationDelegate BisulfiteControlRemoved;
        #endregion


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MethHistogramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MethHistogramControl";
            this.ResumeLayout(false);

        }

        #endregion

        protected override void CheckIfReferencePeaksHasChanged(Gui.UserControls.PyroChartControl.ISelectable selectable)
        {
            bool hasReferencePeaksChanged = false;
            bool hasBisulfiteTreatmentControlsChanged = false;
            if (selectable is ReferencePeakPlot)
            {
                bool _oldBisulfiteTreatmentControlInDispensation = false;
                bool _oldReferencePeakInDispensation = false;
                ReferencePeakPlot tmpPlot = (ReferencePeakPlot)selectable;
                int dispensationIndex = tmpPlot.DispensationIndex;
                if (_bisulfiteTreatmentControls != null && dispensationIndex < _bisulfiteTreatmentControls.Length)
                    _oldBisulfiteTreatmentControlInDispensation = _bisulfiteTreatmentControls[dispensationIndex];
                if (_referencePeaks != null && dispensationIndex < _referencePeaks.Length)
                    _oldReferencePeakInDispensation = _referencePeaks[dispensationIndex];
                if (_bisulfiteTreatmentControls != null && _allowedBisulfiteTreatmentControls != null)
                _bisulfiteTreatmentControls[dispensationIndex] = !_oldBisulfiteTreatmentControlInDispensation && // we are not in bisulfite control mode in this dispensation
                                                                 !_oldReferencePeakInDispensation && // no reference peak in this dispensation
                                                                 _allowedBisulfiteTreatmentControls[dispensationIndex]; // and bisulfite control is allowed in this dispensation
                if (_referencePeaks != null && _allowedReferencePeaks != null)
                _referencePeaks[dispensationIndex] = (_oldBisulfiteTreatmentControlInDispensation ||   // we were in bisulfite control mode in this dispensation
                                                      !_oldReferencePeakInDispensation) &&   // or there was no reference peak in this dispensation
                                                      _allowedReferencePeaks[dispensationIndex];   // and reference peak is allowed in this dispensation


                hasReferencePeaksChanged = hasReferencePeaksChanged || (_referencePeaks != null && _referencePeaks[dispensationIndex] != _oldReferencePeakInDispensation);
                hasBisulfiteTreatmentControlsChanged = hasBisulfiteTreatmentControlsChanged || (_bisulfiteTreatmentControls != null && _bisulfiteTreatmentControls[dispensationIndex] != _oldBisulfiteTreatmentControlInDispensation);
            }
            toolTip1.Hide(this);
            if (hasReferencePeaksChanged)
            {
                InvokeReferencePeaksChanged(_referencePeaks);
            }
            if (hasBisulfiteTreatmentControlsChanged && _BisulfitePeaksChanged != null)
            {
                _BisulfitePeaksChanged(_bisulfiteTreatmentControls);
            }
        }
        public event referencePeaksDelegate BisulfitePeaksChanged
        {
            add { _BisulfitePeaksChanged += value; }
            remove { _BisulfitePeaksChanged -= value; }
        }

        /// <summary>
        /// Where to put the bisulfite stretches
        /// </summary>
        protected void SetBisulfiteTreamentStretches()
        {
            _bisulfiteRegionPlot.Stretches.Clear();
            if (_y_axis != null && _x_axis != null && _allowedBisulfiteTreatmentControls != null)
            {
                List<float> xAxisDispensationMoments = Gui.UserControls.PyroPlot.PyroPlotControl.RemoveESFromDispensationMoments(_x_axis);
                float x1 = 0f;
                float x2 = 0f;
                if (xAxisDispensationMoments.Count == _allowedBisulfiteTreatmentControls.Length)
                {
                    double cycleTime = Gui.UserControls.PyroPlot.PyroPlotControl.GetCycleTime(xAxisDispensationMoments) * 0.45;
                    for (int i = 0; i < xAxisDispensationMoments.Count; i++)
                    {
                        if (_allowedBisulfiteTreatmentControls[i])
                        {
                            x1 = (float)(xAxisDispensationMoments[i] - cycleTime);
                            x2 = (float)(xAxisDispensationMoments[i] + cycleTime);
                            _bisulfiteRegionPlot.Stretches.Add(new System.Drawing.StretchF(x1, x2 - x1));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the bisulfite treatment control positions in the dispensation orders of the x axis
        /// </summary>
        /// <param name="bisulfiteTreatmentControls"></param>
        public void SetIndividualBisulfiteTreatmentControls(bool[] bisulfiteTreatmentControls)
        {
            _bisulfiteTreatmentControls = bisulfiteTreatmentControls;
        }

        /// <summary>
        /// Sets the allowed bisulfite control positions in the dispensation orders of the x axis
        /// </summary>
        /// <param name="allowedbisulfiteTreatmentControls"></param>
        public void SetAllowedIndividualBisulfiteTreatmentControls(bool[] allowedbisulfiteTreatmentControls)
        {
            SetSelectableDispensations(allowedbisulfiteTreatmentControls, _possibleBisulfiteControlPositions);
            _allowedBisulfiteTreatmentControls = allowedbisulfiteTreatmentControls;
        }

        /// <summary>
        /// Sets the possible bisulfite control positions in the dispensation orders of the x axis
        /// </summary>
        /// <param name="possibleBisulfiteControlPositions"></param>
        public void SetPossibleBisulfiteControlPositions(bool[] possibleBisulfiteControlPositions)
        {
            SetSelectableDispensations(possibleBisulfiteControlPositions, _allowedBisulfiteTreatmentControls);
            _possibleBisulfiteControlPositions = possibleBisulfiteControlPositions;
            if (_x_axis != null && _x_axis.EnableSelectableDispensations)
            {
                System.Drawing.Font enablePossibleBisulfiteControlFont = null;
                enablePossibleBisulfiteControlFont = new System.Drawing.Font(_x_axis.AxisFont.FontFamily,
                                                                             _x_axis.AxisFont.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                if (_x_axis.DispMoments != null && possibleBisulfiteControlPositions.Length == _x_axis.DispMoments.Count)
                {
                    for (int i = 0; i < _x_axis.DispMoments.Count; i++)
                    {
                        if (possibleBisulfiteControlPositions[i])
                        {
                            _x_axis.SetDispensationColor(_possibleBisulfiteControlColor, i);
                            _x_axis.SetDispensationFont(enablePossibleBisulfiteControlFont, i);
                        }
                        else
                        {
                            _x_axis.SetDispensationColor(_x_axis.AxisColor, i);
                            _x_axis.SetDispensationFont(_x_axis.AxisFont, i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns array that defines where possible bisulfite control assigments can be made
        /// </summary>
        /// <returns>Array of booleans that defines where possible bisulfite control assigments can be made</returns>
        public bool[] GetPossibleBisulfiteControlPositions()
        {
            return _possibleBisulfiteControlPositions;
        }
        public event DispensationDelegate MouseOverPossibleBisulfiteControlPosition
        {
            add { _MouseOverPossibleBisulfiteControlPosition += value; }
            remove { _MouseOverPossibleBisulfiteControlPosition -= value; }
        }

        protected override void SetReferencePeakPlots()
        {
            if (_showReferencePeaks)
            {
                if (((_allowedReferencePeaks != null && _referencePeaks != null) ||
                        (_allowedBisulfiteTreatmentControls != null && _bisulfiteTreatmentControls != null)))
                {
                    bool[] _allowBisulfitePeaks = (_allowedReferencePeaks != null ? _allowedReferencePeaks : new bool[_allowedBisulfiteTreatmentControls.Length]);
                    bool[] _AllowedbisulfiteTreatmentControls = (_allowedBisulfiteTreatmentControls != null ? _allowedBisulfiteTreatmentControls : new bool[_allowedReferencePeaks.Length]);
                    bool[] _peaks = (_referencePeaks != null ? _referencePeaks : new bool[_bisulfiteTreatmentControls.Length]);
                    bool[] _sulfPos = (_bisulfiteTreatmentControls != null ? _bisulfiteTreatmentControls : new bool[_referencePeaks.Length]);

                    if (_peakPositions != null)
                    {
                        if (_AllowedbisulfiteTreatmentControls.Length != _allowBisulfitePeaks.Length ||
                            _AllowedbisulfiteTreatmentControls.Length != _peakPositions.Count ||
                            _sulfPos.Length != _peaks.Length ||
                            _peaks.Length != _peakPositions.Count ||
                            _peaks.Length != _sulfPos.Length)
                        {
                            throw new Exceptions.PyroPlotControlException(Gui.UserControls.PyroPlot.Properties.ExceptionMessages.RefPeaksAndPeakLengthDiffers);
                        }
                        else
                        {
                            _referencePeakPlot = new System.Collections.Generic.List<ReferencePeakPlot>();
                            int counter = 0;
                            foreach (System.Drawing.PointF point in _peakPositions)
                            {
                                if (_allowBisulfitePeaks[counter] || _AllowedbisulfiteTreatmentControls[counter])
                                {
                                    ReferencePeakPlot tmpPlot = new
                                        ReferencePeakPlot(new Gui.UserControls.PyroChartControl.ShapePlot.Diamond(_referenceMarkSize), point, counter);
                                    tmpPlot.YOffset = -_referenceMarkSize;
                                    if (_sulfPos[counter])
                                    {
                                        tmpPlot.Filled = true;
                                        tmpPlot.Color = _bisulfiteMarkColor;
                                        tmpPlot.ToolTipText = _bisulfiteMarkToolTipText;
                                    }
                                    else if (_peaks[counter])
                                    {
                                        tmpPlot.Filled = true;
                                        tmpPlot.Color = _referenceMarkColor;
                                        tmpPlot.ToolTipText = _referenceMarkToolTipText;
                                    }
                                    else if (_AllowedbisulfiteTreatmentControls[counter])
                                    {
                                        tmpPlot.Filled = false;
                                        tmpPlot.Color = _bisulfiteMarkColor;
                                        if (_allowBisulfitePeaks[counter])
                                        {
                                            tmpPlot.ToolTipText = _uncheckedBisulfiteAndReferenceMarkToolTipText;
                                        }
                                        else
                                        {
                                            tmpPlot.ToolTipText = _uncheckedBisulfiteMarkToolTipText;
                                        }
                                    }
                                    else
                                    {
                                        tmpPlot.Filled = false;
                                        tmpPlot.Color = _referenceMarkColor;
                                        tmpPlot.ToolTipText = _uncheckedReferenceMarkToolTipText;
                                    }
                                    _referencePeakPlot.Add(tmpPlot);
                                }
                                counter++;
                            }
                        }
                    }
                }
                else
                {
                    _referencePeakPlot.Clear();
                }
            }
            else
            {
                _referencePeakPlot.Clear();
            }
        }
        protected override void SetStretches()
        {
            base.SetStretches();
            SetBisulfiteTreamentStretches();
        }

        protected override void AddPlotsToPlotSurface()
        {
            _ps.Add(_variableRegionPlot);
            _ps.Add(_bisulfiteRegionPlot);
            _ps.Add(_grid);
            _ps.Add(_nonSpecificSignalSubstactionPlot);
            _ps.Add(_rangeHistogramPlot);
            _ps.Add(_nonSpecificSignalAdditionPlot);
            _ps.Add(_selectionPlot);
            _ps.Add(_CaretPosition);
        }

        private referencePeaksDelegate _BisulfitePeaksChanged;
        private DispensationDelegate _MouseOverPossibleBisulfiteControlPosition;
    }
}
