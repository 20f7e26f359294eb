/*
 * A WinForms user control that shows one well's pyrogram on top of BasePyroPlotView. The
 * constructor builds the designer controls and points the inherited pyroPlot at the embedded
 * PyrogramControl. SetController then creates a BasePyrogramController for the well and has it
 * load the pyrogram into this view. The controller's Dirty flag decides whether the Apply button
 * shows, through UpdateControlState, which runs after construction, on Redraw, after Apply and
 * when reference peaks change. The context menu handlers zoom out, copy the chart as an image
 * titled with the controller's header, and toggle histograms and reference peaks, and each reports
 * exceptions through HandledExceptionManager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.UserControls;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    public partial class BasePyrogramView : BasePyroPlotView
    {
        /// <summary>
        /// Null until SetController or the Controller setter assigns it, and Dispose clears it
        /// again; UpdateControlState, btApply_Click and the copy handler check for null first.
        /// </summary>
        protected BasePyrogramController _controller;

        public delegate void CheckIfParamertersChangedHandler();
        public event CheckIfParamertersChangedHandler CheckIfParamertersChangedEvent;
        public delegate void analysisQualityChangedDelegate();
        public event analysisQualityChangedDelegate OnAnalysisQualityChanged;

        public BasePyrogramView()
        {
            InitializeComponent();

            // No controller exists yet, so this always leaves the Apply button hidden and
            // disabled.
            UpdateControlState();

            // Pyrogram reads pyroPlot back with an as cast, so from here on it returns this
            // embedded control.
            pyroPlot = pyrogramControl1;
        }

        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            // Replaces any earlier controller; LoadPyrogram is given this view so it can fill it
            // for the given well number.
            _controller = new BasePyrogramController(wellNr, analysisController);
            _controller.LoadPyrogram(this);
        }

        public override void Redraw()
        {
            // Apply button state is brought in line with the controller's Dirty flag before the
            // chart repaints.
            UpdateControlState();
            Pyrogram.Refresh();
        }

        /// <summary>
        /// Hiding the items leaves their checked state and the chart's Show flags unchanged.
        /// </summary>
        public virtual void UpdateToolStripMenuAfterAnalysis(bool analyzed)
        {
            if (analyzed)
            {
                this.showHistogramToolStripMenuItem.Visible = true;
                this.showReferencePeaksToolStripMenuItem.Visible = true;
            }
            else
            {
                this.showHistogramToolStripMenuItem.Visible = false;
                this.showReferencePeaksToolStripMenuItem.Visible = false;
            }
        }

        public override bool ZoomOutMenuItemEnable
        {
            get { return zoomOutToolStripMenuItem.Enabled; }
            set { zoomOutToolStripMenuItem.Enabled = value; }
        }

        /// <summary>
        /// Zoom Out is disabled here to match the emptied zoom stack.
        /// </summary>
        public override void ZoomOutToStart()
        {
          ((PyrogramControl)Pyrogram).CleanZoomStack();
          this.zoomOutToolStripMenuItem.Enabled = false;
        }

        protected void FireOnAnalysisQualityChanged()
        {
            // Null when nothing has subscribed, which would otherwise throw on invoke.
            if (OnAnalysisQualityChanged != null)
            {
                OnAnalysisQualityChanged();
            }
        }

        #region Properties

        public BasePyrogramController Controller
        {
          get { return _controller; }
          protected set { _controller = value; }
        }

        public virtual PyrogramControl Pyrogram
        {
          get { return this.pyroPlot as PyrogramControl; }
        }

        public string S2A
        {
          get { return this.tbS2A.Text; }
          set
          {
            tbS2A.Text = value;
            // A null or empty value hides the box so no blank strip is left above the chart.
            tbS2A.Visible = !string.IsNullOrEmpty(value);
          }
        }

        public string Well
        {
          get { return this.tbWell.Text; }
          set
          {
            tbWell.Text = value;
            tbWell.Visible = !string.IsNullOrEmpty(value);
          }
        }

        public bool Linked
        {
          get { return this.cbLinkPyrograms.Checked; }
          set
          {
            cbLinkPyrograms.Checked = value;
            // Setting Checked to its current value raises no CheckedChanged, so the icon is
            // updated directly here to match in every case.
            HandleCheckChanged();
            this.cbLinkPyrograms.Refresh();
          }
        }

        public bool LinkEnabled
        {
          // True only when the button is both visible and enabled; the setter always changes the
          // two together.
          get { return this.cbLinkPyrograms.Visible && this.cbLinkPyrograms.Enabled; }
          set
          {
            cbLinkPyrograms.Visible = value;
            cbLinkPyrograms.Enabled = value;
          }
        }

        #endregion Properties

        #region Protected events and methods

        protected virtual void btApply_Click(object sender, EventArgs e)
        {
          // Listeners run first, then the controller re-analyzes, and the button state is
          // refreshed last so Apply hides once the controller no longer reports Dirty.
          if (this.CheckIfParamertersChangedEvent != null)
              this.CheckIfParamertersChangedEvent();

          if (this.Controller != null)
          this.Controller.ApplyAnalysisSetupAndReanalyze();

          this.UpdateControlState();
         }

        /// <summary>
        /// Apply is shown and enabled only when a controller exists and reports Dirty; in every
        /// other case it is hidden and disabled.
        /// </summary>
        protected void UpdateControlState()
        {
          if (_controller != null)
          {
            if (_controller.Dirty)
            {
              btApply.Visible = true;
              btApply.Enabled = true;
            }
            else
            {
              btApply.Visible = false;
              btApply.Enabled = false;
            }
          }
          else
          {
            btApply.Visible = false;
            btApply.Enabled = false;
          }
        }

        /// <summary>
        /// The base view always reports no results; subclasses override this.
        /// </summary>
        public virtual bool HasAnalysisResults()
        {
          return false;
        }

        #endregion Protected events and methods

        #region Private events and methods

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ((PyrogramControl)Pyrogram).ZoomOut();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occured when zooming out pyrogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void copyAsImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._controller != null)
                {
                    // The title is set only for the copy and cleared straight after, so the
                    // on-screen chart keeps the empty title it starts with.
                    Pyrogram.Title = this._controller.GetWellAndS2AHeader();
                    
                    Pyrogram.CopyToClipboard();

                    Pyrogram.Title = System.String.Empty;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occured when copying pyrogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void showHistogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // CheckOnClick has already toggled Checked before Click fires, so the new state is
                // copied to the chart.
                Pyrogram.ShowHistograms = this.showHistogramToolStripMenuItem.Checked;
                this.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occured when showing histogram.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void showReferencePeaksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Pyrogram.ShowReferencePeaks = this.showReferencePeaksToolStripMenuItem.Checked;
                this.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("An exception occured when showing reference peaks.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        protected virtual void pyrogramControl1_ReferencePeaksChanged(bool[] referencePeaks)
        {
            // _controller is used without a null check here; UpdateControlState then shows Apply
            // if the controller now reports Dirty.
            this._controller.ReferencePeaks = referencePeaks;
            this.UpdateControlState();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            HandleCheckChanged();
        }

      private void HandleCheckChanged()
      {
        if (cbLinkPyrograms.Checked)
        {
          // Index 0 is keyed lockClosed.bmp and index 1 lockOpen.bmp in imageListChains.
          cbLinkPyrograms.Image = imageListChains.Images[0];
        }
        else
        {
          cbLinkPyrograms.Image = imageListChains.Images[1];
        }
      }

        #endregion Private events and methods

        private void pyrogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
        {
            // The visibleStretch argument is not read; the menu item's enabled state follows
            // IsZoomed.
            if (Pyrogram.IsZoomed())
            {
                zoomOutToolStripMenuItem.Enabled = true;
            }
            else
            {
                zoomOutToolStripMenuItem.Enabled = false;
            }
            
        }

        private void contextMenuStripPyrogram_Opening(object sender, CancelEventArgs e)
        {

        }
    }
}
