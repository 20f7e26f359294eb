/*
 * Extends the pyrogram plot control so that dispensation moments can be marked as bisulfite
 * treatment controls as well as reference peaks. Two bool arrays, indexed by dispensation, hold
 * which moments are allowed as controls and which are selected; callers supply them through the
 * two setters. SetStretches runs the base stretches and then shades a band around each allowed
 * moment in the bisulfite region plot. SetReferencePeakPlots builds one diamond marker per allowed
 * peak, colored by its state. Clicking a marker runs CheckIfReferencePeaksHasChanged, which cycles
 * that index through its states and raises the matching change events.
 */
#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Meth.Properties;
using ExceptionMessages = PririRa.Gui.UserControls.PyroPlot.Properties.ExceptionMessages;

#endregion Using Directives

namespace PririRa.Gui.Meth.UserControls.PyroPlot
{
    /// <summary>
    /// A CpG extension of the PririRa.Gui.UserControls.PyroPlot.PyrogramControl class, containing bisulfite functionality.
    /// </summary>
    public class MethPyrogramControl : PyrogramControl
    {
        #region DesignerBoilerPlate
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            // Only disposes the designer container when called from Dispose rather than a
            // finalizer, then always lets the base control release its own resources.
            if( disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion Component Designer generated code
        #endregion DesignerBoilerPlate

        #region Protected declarations

            // Protected
            /// <summary>
            /// Indicators for DispensationMoments that has been selected as bisulfite treatment control.
            /// </summary>
            protected bool[] _bisulfiteTreatmentControls;
            /// <summary>
            /// Indicators for DispensationMoments that are allowed to be selected as bisulfite treatment control.
            /// </summary>
            protected bool[] _allowedBisulfiteTreatmentControls;

        #endregion Protected declarations

        #region Public declarations

            // Public		     

            /// <summary>
            /// Occurs when a bisulfite treatment control has been selected/unselected by the user.
            /// </summary>
            public event referencePeaksDelegate BisulfitePeaksChanged;

        #endregion Public declarations

        #region Private declarations

            // Private
            private Color _bisulfiteMarkColor = Colors.RalsatraOrange;

        #endregion Private declarations

        #region Protected fields

            // Protected
            protected string _bisulfiteMarkToolTipText = LocalizedUserMessages.RemoveBisulfiteControl;
            protected string _uncheckedBisulfiteMarkToolTipText = LocalizedUserMessages.AddBisulfiteControl;
            protected string _uncheckedBisulfiteAndReferenceMarkToolTipText = LocalizedUserMessages.AddPotentialBisulfiteControl;
            /// <summary>
            /// Background plot whose Stretches are rebuilt by SetBisulfiteTreamentStretches and
            /// added to the plot surface by AddPlotsToPlotSurface.
            /// </summary>
            protected BackgroundPlot _bisulfiteRegionPlot = new BackgroundPlot();

        #endregion Protected fields

        #region Construction and destruction

        /// <summary>
        /// The parameterless constructor of this PyroPlot.MethPyrogramControl class.
        /// </summary>
        public MethPyrogramControl()
            : base()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the region plot starts out Beige.
            _bisulfiteRegionPlot.Color = System.Drawing.Color.Beige;
        }
  
        #endregion Construction and destruction
                    
        #region Public methods and Event dispatching methods

            /// <summary>
            /// Clears the instances stored data and the controls plots.
            /// </summary>
            public override void Clear()
            {
                base.Clear();
                // The stretches list is checked for null before clearing, unlike in
                // SetBisulfiteTreamentStretches.
                if (_bisulfiteRegionPlot.Stretches != null)
                {
                    _bisulfiteRegionPlot.Stretches.Clear();
                }
                // With both arrays null, SetBisulfiteTreamentStretches adds no bands and
                // SetReferencePeakPlots falls back to the reference arrays alone until new arrays
                // are set.
                _bisulfiteTreatmentControls = null;
                _allowedBisulfiteTreatmentControls = null;
            }


            /// <summary>
            /// Gets or sets the bisulfite control region plot of the PyroPlotControl.
            /// </summary>
            [Category("Plot"), Description("Definition of the bisulfite control region plot")]
            public BackgroundPlot BisulfiteRegionPlot
            {
                get { return _bisulfiteRegionPlot; }
                // AddPlotsToPlotSurface adds whichever plot is stored here at the time it runs.
                set { _bisulfiteRegionPlot = value; }
            }
             
            /// <summary>
            /// Gets or sets the bisulfite mark color of the PyroPlotControl.
            /// </summary>
            public Color BisulfiteMarkColor
            {
                get { return _bisulfiteMarkColor; }
                set { _bisulfiteMarkColor = value; }
            }

            /// <summary>
            /// Sets DispensationMoments that are selected as bisulfite treatment controls.
            /// </summary>
            /// <param name="bisulfiteTreatmentControls">An array of bools, corresponding to DispensationsMoments.</param>
            public virtual void SetIndividualBisulfiteTreatmentControls(bool[] bisulfiteTreatmentControls)
            {
                // Stores the caller's array itself, so the toggles that
                // CheckIfReferencePeaksHasChanged writes into it can be seen through the caller's
                // reference.
                _bisulfiteTreatmentControls = bisulfiteTreatmentControls;
            }

            /// <summary>
            /// Sets DispensationMoments that are allowed to be selected as bisulfite treatment control.
            /// </summary>
            /// <param name="allowedbisulfiteTreatmentControls">An array of bools, corresponding to DispensationsMoments.</param>
            public void SetAllowedIndividualBisulfiteTreatmentControls(bool[] allowedbisulfiteTreatmentControls)
            {
                // The length must match the dispense moments for bands to be drawn, and the peak
                // position count for SetReferencePeakPlots not to throw.
                _allowedBisulfiteTreatmentControls = allowedbisulfiteTreatmentControls;
            }

        #endregion Public methods and Event dispatching methods

        #region Protected methods and Event dispatching methods

            /// <summary>
            /// Looks at DispensationMoments allowed as bisulfite treatment control and calculates the corresponding StretchF list.
            /// </summary>
            protected void SetBisulfiteTreamentStretches ()
            {
                // Cleared first, so old bands disappear even when the checks below skip the
                // rebuild.
                _bisulfiteRegionPlot.Stretches.Clear();
                if (_y_axis != null && _x_axis != null && _allowedBisulfiteTreatmentControls != null)
                {
                    // Band centers come from the moments this helper returns from the x axis, and
                    // not from the raw axis.
                    List<float> dispenseMoments = RemoveESFromDispensationMoments(_x_axis);
                    float referenceStretchStart = 0.0f;
                    float referenceStretchEnd = 0.0f;

                    // If the counts differ, no bands are drawn at all, because the allowed flags
                    // can't be matched to moments.
                    if (dispenseMoments.Count == _allowedBisulfiteTreatmentControls.Length)
                    {
                        double cycleTime = GetCycleTime(dispenseMoments);
                        // Each band reaches 45% of a cycle to either side of its moment. For
                        // example, a cycle time of 10 gives 4.5, so a moment at 100 gets a band
                        // from 95.5 to 104.5.
                        double variableStretchWidth = cycleTime * 0.45; //+/- 45 % width of cycle
                        for (int tcIndex = 0; tcIndex < dispenseMoments.Count; tcIndex++)
                        {
                            if (_allowedBisulfiteTreatmentControls[tcIndex])
                            { 
                                referenceStretchStart = (float) (dispenseMoments[tcIndex] - variableStretchWidth);
                                referenceStretchEnd = (float)(dispenseMoments[tcIndex] + variableStretchWidth);
                                // StretchF takes a start and a length, so the length here is 2 ×
                                // 4.5 = 9.0 for the example.
                                _bisulfiteRegionPlot.Stretches.Add(new StretchF(referenceStretchStart, referenceStretchEnd - referenceStretchStart));
                            }
                        }
                    }
                }
            }      
            
            /// <summary>
            /// Checks if reference peaks has been changed by the user.
            /// </summary>
            /// <param name="selectable">An ISelectable object.</param>
            protected override void CheckIfReferencePeaksHasChanged(ISelectable selectable)
            {
                // While the control is Locked, clicks change no selection and raise no events.
                if (Locked == false)
                {
                    bool referencePeaksChanged = false;
                    bool bisulfiteBisulfiteTreatmentControlChanged = false;
                    if (selectable is ReferencePeakPlot)
                    {
                        bool oldBisulfiteValue = false;
                        bool oldReferenceValue = false;
                        ReferencePeakPlot referencePeakPlot = (ReferencePeakPlot)selectable;
                        // The index of the clicked marker within the dispensation arrays.
                        int currentIndex = referencePeakPlot.DispensationIndex;
                        // An old value counts as false when the index lies beyond the array, or
                        // when its array is null.
                        if ((_bisulfiteTreatmentControls != null) && currentIndex < _bisulfiteTreatmentControls.Length)
                        {
                            oldBisulfiteValue = _bisulfiteTreatmentControls[currentIndex];
                        }
                        if ((_referencePeaks != null) && currentIndex < _referencePeaks.Length)
                        {
                            oldReferenceValue = _referencePeaks[currentIndex];
                        }
                        
                        if (_bisulfiteTreatmentControls != null)
                        {
                            // Together with the next assignment, this cycles a peak that is
                            // allowed as both through the states none, both selected (shown as
                            // bisulfite), reference only, and back to none. A peak allowed for
                            // only one role toggles between none and that role.
                            _bisulfiteTreatmentControls[currentIndex] = !oldBisulfiteValue && !oldReferenceValue && _allowedBisulfiteTreatmentControls[currentIndex];
                        }
                        if (_referencePeaks != null)
                        {
                            // The reference flag is kept or set when the peak was a bisulfite
                            // control or was not yet a reference, and it is masked by the allowed
                            // flag.
                            _referencePeaks[currentIndex] = (oldBisulfiteValue || !oldReferenceValue) && _allowedReferencePeaks[currentIndex];
                        }
                        
                        if (_referencePeaks != null)
                        {
                            // Each flag counts as changed only when the new value differs from the
                            // old one. A click that leaves a value as it was raises no event for
                            // it.
                            referencePeaksChanged = referencePeaksChanged || !(_referencePeaks[currentIndex] == oldReferenceValue);
                        }
                        if (_bisulfiteTreatmentControls != null)
                        {
                            bisulfiteBisulfiteTreatmentControlChanged = (bisulfiteBisulfiteTreatmentControlChanged || !(_bisulfiteTreatmentControls[currentIndex] == oldBisulfiteValue));
                        }
                    }
                    // Hides the tooltip shown for the clicked marker, because that marker's state
                    // may have changed.
                    toolTip1.Hide(this);
                    if (referencePeaksChanged)
                    {
                        // Passes the same array that was just changed in place.
                        this.InvokeReferencePeaksChanged(_referencePeaks);     
                    }
                    if (bisulfiteBisulfiteTreatmentControlChanged)
                    {
                        // Raised only when a handler is attached. Handlers get the live control
                        // array.
                        if (BisulfitePeaksChanged != null)
                        {
                            BisulfitePeaksChanged(_bisulfiteTreatmentControls);
                        }
                    }
                }
            }              

            /// <summary>
            /// Sets stretches for variable region and plot, for displaying regions to be ignored when calculating sequencing quality.
            /// It is calculated so that the region between two reference peaks are variable, independent of what distance between the nucleotide peaks are.
            /// </summary>
            protected override void SetStretches ()
            {
                // Base stretches are set first and the bisulfite bands after, so both are rebuilt
                // on every call.
                base.SetStretches();
                SetBisulfiteTreamentStretches();
            }

            /// <summary>
            /// Sets reference and bisulfite peaks for plot.
            /// </summary>
            protected override void SetReferencePeakPlots ()
            {
                // When reference peaks are hidden, bisulfite markers are hidden too, since both
                // use the same marker list.
                if (_showReferencePeaks)
                {
                    // Markers are built when at least one allowed/selected pair exists. For
                    // example, with only the reference pair present, every bisulfite flag becomes
                    // false.
                    if ((_allowedReferencePeaks != null && _referencePeaks != null) ||
                        (_allowedBisulfiteTreatmentControls != null && _bisulfiteTreatmentControls != null))
                    {
                        // A missing array is replaced by an all-false array of its partner's
                        // length, so one kind of mark can be shown without the other.
                        bool[] allowedReferencePeaks = (_allowedReferencePeaks != null) ? _allowedReferencePeaks : new bool[_allowedBisulfiteTreatmentControls.Length];
                        bool[] allowedBisulfiteTreatmentControls = (_allowedBisulfiteTreatmentControls != null) ? _allowedBisulfiteTreatmentControls : new bool[_allowedReferencePeaks.Length];

                        bool[] referencePeaks = (_referencePeaks != null) ? _referencePeaks : new bool[_bisulfiteTreatmentControls.Length];
                        bool[] bisulfiteTreatmentControls = (_bisulfiteTreatmentControls != null) ? _bisulfiteTreatmentControls : new bool[_referencePeaks.Length]; 
                        if (_peakPositions != null)
                        {
                            // All flag arrays must have one entry per peak position, or an
                            // exception is thrown before any marker is built.
                            if (allowedBisulfiteTreatmentControls.Length != allowedReferencePeaks.Length || 
                                allowedBisulfiteTreatmentControls.Length != _peakPositions.Count || 
                                bisulfiteTreatmentControls.Length != referencePeaks.Length ||
                                referencePeaks.Length != _peakPositions.Count ||
                                referencePeaks.Length != bisulfiteTreatmentControls.Length)
                            {
                                throw new PyroPlotControlException(ExceptionMessages.RefPeaksAndPeakLengthDiffers);
                            }
                            // A new list replaces the previous markers instead of appending to
                            // them.
                            _referencePeakPlot = new List<ReferencePeakPlot>();
                            int index = 0;
                            foreach (PointF point in _peakPositions)
                            {
                                // Only peaks allowed in at least one role get a marker, but the
                                // index still advances for every peak.
                                if (allowedReferencePeaks[index] || allowedBisulfiteTreatmentControls[index])
                                {
                                    // The diamond keeps the peak index so that a click can be
                                    // mapped back to the flag arrays.
                                    ReferencePeakPlot referencePeakPlot = new ReferencePeakPlot(new ShapePlot.Diamond(_referenceMarkSize), point, index);
                                    // Shifts the diamond by one mark size from the peak point.
                                    referencePeakPlot.YOffset = -_referenceMarkSize;
                                    
                                    // Bisulfite selection is checked before reference selection,
                                    // so a peak selected as both is drawn as a filled bisulfite
                                    // mark.
                                    if (bisulfiteTreatmentControls[index])
                                    {
                                        // Selected as Bisulfite Treatment Control
                                        referencePeakPlot.Filled = true;
                                        referencePeakPlot.Color = _bisulfiteMarkColor;
                                        // The tooltip for a selected control says that clicking
                                        // removes it.
                                        referencePeakPlot.ToolTipText = _bisulfiteMarkToolTipText;
                                    }
                                    else if (referencePeaks[index])
                                    {
                                        // Selected as reference
                                        referencePeakPlot.Filled = true;
                                        referencePeakPlot.Color = _referenceMarkColor;
                                        referencePeakPlot.ToolTipText = _referenceMarkToolTipText;
                                    }
                                    else if (allowedBisulfiteTreatmentControls[index])
                                    {
                                        // Not selected as Bisulfite Treatment Control. Allowed as Bisulfite Treatment Control
                                        referencePeakPlot.Filled = false;
                                        referencePeakPlot.Color = _bisulfiteMarkColor;
                                        if (allowedReferencePeaks[index])
                                        {
                                            // Also Allowed as Reference
                                            referencePeakPlot.ToolTipText = _uncheckedBisulfiteAndReferenceMarkToolTipText;
                                        }
                                        else
                                        {
                                            // NOT Allowed as Reference
                                            referencePeakPlot.ToolTipText = _uncheckedBisulfiteMarkToolTipText;
                                        }
                                    }
                                    else
                                    {
                                        // Allowed as Reference, not Allowed as Bisulfite Treatment Control
                                        referencePeakPlot.Filled = false;
                                        // Reached only when reference is allowed, since the marker
                                        // filter needs at least one allowed role.
                                        referencePeakPlot.Color = _referenceMarkColor;
                                        referencePeakPlot.ToolTipText = _uncheckedReferenceMarkToolTipText;
                                    }
                                    _referencePeakPlot.Add(referencePeakPlot);
                                }
                                ++index;
                            }
                        }
                    }
                    else
                    {
                        // Neither pair of arrays is available, so the old markers are removed.
                        _referencePeakPlot.Clear();
                    }
                }
                else
                {
                    _referencePeakPlot.Clear();
                }
            }  
    
            /// <summary>
            /// Adds plot elements to the plot surface.
            /// </summary>
            protected override void AddPlotsToPlotSurface(PeakHeightsProvider peakHeightsProvider)
            {
                // Plots are added in a fixed order: peak heights, then the variable and bisulfite
                // region backgrounds, then the grid, the optional histograms, the selection, the
                // pyrogram curve and finally every result header.
                _ps.Add(peakHeightsProvider);
                _ps.Add(_variableRegionPlot);
                _ps.Add(_bisulfiteRegionPlot);
                _ps.Add(_grid);

                // Histograms are added only when _showHistograms is set. The other plots are
                // always added.
                if (_showHistograms)
                {
                    _ps.Add(_histogram_plot);
                }
                _ps.Add(_selectionPlot);
                _ps.Add(_pyrogram_plot);
                foreach (HeaderPlot result in _resultPlots)
                {
                    _ps.Add(result);
                }
            }  
        
        #endregion Protected methods and Event dispatching methods


    }
}
