/*
 * Histogram view that treats the inherited pyroPlot as a HistogramControl and ties it to a
 * BaseHistogramController for one well. SetController builds that controller and loads its data
 * into the histogram; Redraw does nothing until that has happened. The Locked setter changes the
 * histogram background, and the context menu handlers zoom out, copy the plot as an image, or
 * toggle reference peaks.
 */
namespace PririRa.Gui.Base
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    using PririRa.Exceptions;
    using PririRa.Interfaces;
    using PririRa.Utils;
    using PririRa.Gui.UserControls.PyroPlot;
    
    public partial class BaseHistogramView : BasePyroPlotView
    {
        private Color _LockedBackColor;
        private Color _UnlockedBackColor;
        /// <summary>
        /// Replaced on each SetController call; while null, Redraw skips refreshing the plot.
        /// </summary>
        protected BaseHistogramController _controller = null;

        public Color LockedBackColor
        {
            get
            {
                return this._LockedBackColor;
            }
            set
            {
                this._LockedBackColor = value;
            }
        }

        public Color UnlockedBackColor
        {
            get
            {
                return this._UnlockedBackColor;
            }
            set
            {
                this._UnlockedBackColor = value;
            }            
        }

        /// <summary>
        /// The base setter runs first so that this.Locked already holds the new value when the
        /// colour is picked; Histogram is null when pyroPlot is not a HistogramControl, and then
        /// only the lock state changes.
        /// </summary>
        public override bool Locked
        {
            set
            {
                base.Locked = value;

                if (Histogram != null)
                {
                    Histogram.BackColor = this.Locked ? this.LockedBackColor : this.UnlockedBackColor;
                }
            }
        }
        
        /// <summary>
        /// Default colours are set before InitializeComponent so they are in place before anything
        /// can set Locked.
        /// </summary>
        public BaseHistogramView()
        {
            this._LockedBackColor = SystemColors.Control;
            this._UnlockedBackColor = Color.White;

            InitializeComponent();
        }

        /// <summary>
        /// Builds a fresh controller from the well's setup controller and loads it into the
        /// histogram, discarding any earlier controller.
        /// </summary>
        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            this._controller = new BaseHistogramController(wellNr, analysisController.GetWellSetupController(wellNr));
            this._controller.LoadHistogram(this.Histogram);
        }

        /// <summary>
        /// Empty in this class; it has no effect unless overridden.
        /// </summary>
        public virtual void SetController(IEntryController entryController)
        {
        }

        public override void Redraw()
        {
            if (this._controller != null)
            {
                this.pyroPlot.Refresh();
            }
        }

        /// <summary>
        /// Clears the whole zoom history in one step, so the zoom-out menu item is disabled because
        /// nothing is left to undo.
        /// </summary>
        public override void ZoomOutToStart()
        {
            Histogram.CleanZoomStack();
            this.ZoomOutMenuItemEnable = false;
        }

        public override bool ZoomOutMenuItemEnable
        {
            get
            {
                return this.zoomOutToolStripMenuItem.Enabled;
            }
            set
            {
                this.zoomOutToolStripMenuItem.Enabled = value;
            }
        }

        /// <summary>
        /// The getter reads Available, while the setter shows or hides the menu item and its
        /// separator together so the menu never shows a stray separator.
        /// </summary>
        public virtual bool ReferencePeaksEnabled
        {
            get
            {
                return this.showReferencePeaksToolStripMenuItem.Available;
            }
            set
            {
                this.toolStripSeparatorReferencePeaks.Visible = value;
                this.showReferencePeaksToolStripMenuItem.Visible = value;
            }
        }

        /// <summary>
        /// Uses 'as', so this is null rather than throwing when pyroPlot is some other control
        /// type.
        /// </summary>
        public virtual HistogramControl Histogram
        {
            get
            {
                return this.pyroPlot as HistogramControl;
            }
        }

        #region EventMethods

        /// <summary>
        /// With CheckOnClick set, Checked has already flipped by the time Click fires, so it holds
        /// the new state.
        /// </summary>
        private void showReferencePeaksToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Histogram.ShowReferencePeaks = showReferencePeaksToolStripMenuItem.Checked;
            this.Refresh();
        }

        /// <summary>
        /// Hides the caret so it does not appear in the copied image, then restores whatever caret
        /// state was there before.
        /// </summary>
        private void copyAsImageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            bool tempFlag = Histogram.ShowCaret;
            Histogram.ShowCaret = false;
            Histogram.CopyToClipboard();
            Histogram.ShowCaret = tempFlag;
        }

        /// <summary>
        /// Errors from zooming are shown to the user as an error message instead of propagating out
        /// of the menu event.
        /// </summary>
        private void zoomOutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                Histogram.ZoomOut();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("No item was found.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
