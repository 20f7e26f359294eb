/*
 * A WinForms user control that shows one well's pyrogram for polymorphism analysis. Its context
 * menu lets the user set a region's quality, zoom out, copy the plot as an image, and toggle
 * histograms or reference peaks. SetController creates the controller that every quality edit and
 * image copy goes through, and those handlers do nothing with it while it is null. Each quality
 * handler logs the old and new value, edits, commits, reloads the plot and then raises the
 * quality-changed event. Errors are caught in each handler and shown through
 * HandledExceptionManager instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    /// <summary>
    /// Pyrogram view for polymorphism analysis, implemented the same way as in SNP analysis.
    /// </summary>
    public partial class PolymorphismPyrogramView : BasePyrogramView
    {
        /// <summary>
        /// Public construtor...
        /// </summary>  
        public PolymorphismPyrogramView()
        {
            // Must run first: it builds the quality menu, wires its Click handlers and loads the
            // chain images that HandleCheckChanged indexes into.
            InitializeComponent();
        }

        public override void SetController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            // Replaces any earlier controller for this view; the view passes itself so
            // LoadPyrogram can fill this control's plot.
            this._controller = new BasePyrogramController(wellNr, analysisController);
            _controller.LoadPyrogram(this);
        }               

        /// <summary>
        /// Forcing a redraw of the control.
        /// </summary>
        public override void Redraw()
        {
            // Control state is updated before the repaint so the redrawn plot matches the current
            // enabled states.
            this.UpdateControlState();
            this.Pyrogram.Refresh();
        }

        /// <summary>
        /// Zoom out to start context meny item.
        /// </summary>
        public override void ZoomOutToStart()
        {
            // Emptying the zoom stack leaves nothing to step back through, so the zoom-out item is
            // disabled to match.
            this.Pyrogram.CleanZoomStack();
            zoomOutToolStripMenuItem.Enabled = false;
        }


        /// <summary>
        /// Passed menu item clicked. Change quality and redraw.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void passedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The same position value is used for reading the old quality, for the log text
                // and for the edit, so all three refer to one region.
                int currentR = WhichPolymorphismhasBeenEdited(sender, e);

                if (this._controller != null)
                {
                    // Read before EditRegionQuality so the log entry records the value as it was
                    // before this edit.
                    Quality tempQuality = _controller.GetRegionQuality(currentR);
                    // Log entry fields are the description, the source (analysis type plus
                    // "Pyrogram"), the old quality text, the new text, the well name of the
                    // navigator's active cell in 384 format, and the assay type; for position 3
                    // the description is "Quality changed at Pos: 3".
                    _controller.AnalysisController.Document.AddChangeLogItem("Quality changed at Pos: " + currentR, _controller.AnalysisController.Type + "Pyrogram", tempQuality.ToString(), "Passed", PlateFormat.WellName(PlateFormats.Plate384, _controller.AnalysisController.View.PlateNavigator.ActiveCell), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));

                    // Edit, commit, then reload, so the plot is redrawn from the committed result
                    // rather than from the pending edit.
                    _controller.EditRegionQuality(currentR, Quality.Passed);
                    _controller.Commit();
                    _controller.ReloadAnalysisResults(this.Pyrogram);

                    // Raised after the reload so listeners see the new quality already in place.
                    this.FireOnAnalysisQualityChanged();
                }

                // Runs even without a controller, so the control state is refreshed on every
                // click.
                this.UpdateControlState();
            }
            catch (Exception exc)
            {
                // No rethrow: if a later step fails, the steps already done (such as the log
                // entry) remain.
                HandledExceptionManager.HandleException("An unexpected error occured when changing quality.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Check menu item clicked. Change quality and redraw.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void checkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int currentR = WhichPolymorphismhasBeenEdited(sender, e);

                if (this._controller != null)
                {
                    Quality tempQuality = _controller.GetRegionQuality(currentR);
                    _controller.AnalysisController.Document.AddChangeLogItem("Quality changed at Pos: " + currentR, _controller.AnalysisController.Type + "Pyrogram", tempQuality.ToString(), "Check", PlateFormat.WellName(PlateFormats.Plate384, _controller.AnalysisController.View.PlateNavigator.ActiveCell), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));

                    // The "Check" menu item maps to Quality.Controversial, while the log records
                    // the text "Check".
                    _controller.EditRegionQuality(currentR, Quality.Controversial);
                    _controller.Commit();
                    _controller.ReloadAnalysisResults(this.Pyrogram);

                    this.FireOnAnalysisQualityChanged();
                }

                this.UpdateControlState();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when changing quality.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Failed menu item clicked. Change quality and redraw.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void failedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int currentR = WhichPolymorphismhasBeenEdited(sender, e);

                if (this._controller != null)
                {
                    Quality tempQuality = _controller.GetRegionQuality(currentR);
                    _controller.AnalysisController.Document.AddChangeLogItem("Quality changed at Pos: " + currentR, _controller.AnalysisController.Type + "Pyrogram", tempQuality.ToString(), "Failed", PlateFormat.WellName(PlateFormats.Plate384, _controller.AnalysisController.View.PlateNavigator.ActiveCell), AssayTypeConversion.ConvertToAssayType(_controller.AnalysisController.Type));

                    _controller.EditRegionQuality(currentR, Quality.Failed);
                    _controller.Commit();
                    _controller.ReloadAnalysisResults(this.Pyrogram);                    

                    this.FireOnAnalysisQualityChanged();
                }
                this.UpdateControlState();
                // Unlike the Passed and Check handlers, the Failed handler also repaints the plot
                // explicitly.
                this.Pyrogram.Refresh();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An unexpected error occured when changing quality.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Pyrogram.ZoomOut();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An exception occured when zooming out pyrogram.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void copyAsImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._controller != null)
                {
                    // The well header is set as the title only while copying, so the clipboard
                    // image carries it and the on-screen plot goes back to no title.
                    this.Pyrogram.Title = this._controller.GetWellAndS2AHeader();
                    this.Pyrogram.CopyToClipboard();
                    this.Pyrogram.Title = String.Empty;
                }
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An exception occured when copying pyrogram.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void showHistogramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the menu item's Checked state as the new setting; Refresh repaints the
                // whole control.
                this.Pyrogram.ShowHistograms = showHistogramToolStripMenuItem.Checked;
                this.Refresh();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An exception occured when showing histogram.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void showReferencePeaksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the item's Checked state, as the histogram toggle does, then repaints.
                this.Pyrogram.ShowReferencePeaks = showReferencePeaksToolStripMenuItem.Checked;
                this.Refresh();
            }
            catch (Exception exc)
            {
                HandledExceptionManager.HandleException("An exception occured when showing reference peaks.", ApplicationInfo.ProductName, exc, MessageBoxIcon.Error);
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The link checkbox's change is handled in one place so the icon always follows its
            // Checked state.
            this.HandleCheckChanged();
        }

        private void HandleCheckChanged()
        {
            // Image 0 (key "lockClosed.bmp") shows the linked state and image 1 ("lockOpen.bmp")
            // the unlinked state.
            if (cbLinkPyrograms.Checked)
                cbLinkPyrograms.Image = imageListChains.Images[0];
            else
                cbLinkPyrograms.Image = imageListChains.Images[1];
        }

        private void pyrogramControl1_ZoomChanged(object obj, StretchF visibleStretch)
        {
            // Zoom out is enabled only while the plot reports a zoom, so it cannot be chosen at
            // the unzoomed start.
            if (this.Pyrogram.IsZoomed())
                zoomOutToolStripMenuItem.Enabled = true;            
            else
                zoomOutToolStripMenuItem.Enabled = false;

        }        

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is set by InitializeComponent; the controller reference is dropped only
            // on this managed-dispose path.
            if (disposing && (components != null))
            {
                components.Dispose();
                this._controller = null;
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        #region InitializeComponent
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolymorphismPyrogramView));
            this.contextMenuStripEditQuality = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.passedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.failedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripEditQuality.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "OK.bmp");
            // 
            // imageListChains
            // 
            this.imageListChains.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListChains.ImageStream")));
            this.imageListChains.Images.SetKeyName(0, "lockClosed.bmp");
            this.imageListChains.Images.SetKeyName(1, "lockOpen.bmp");
            this.imageListChains.Images.SetKeyName(2, "kedja-inaktiv.gif");
            this.imageListChains.Images.SetKeyName(3, "kedja-inaktiv.gif");
            this.imageListChains.Images.SetKeyName(4, "link_active16x16.bmp");
            this.imageListChains.Images.SetKeyName(5, "link_inactive16x16.bmp");

            // 
            // contextMenuStripEditQuality
            // 
            this.contextMenuStripEditQuality.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.passedToolStripMenuItem,
            this.checkToolStripMenuItem,
            this.failedToolStripMenuItem});
            this.contextMenuStripEditQuality.Name = "contextMenuStripEditQuality";
            this.contextMenuStripEditQuality.Size = new System.Drawing.Size(123, 70);
            // 
            // passedToolStripMenuItem
            // 
            this.passedToolStripMenuItem.Name = "passedToolStripMenuItem";
            this.passedToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.passedToolStripMenuItem.Text = "Passed ";
            this.passedToolStripMenuItem.Click += new System.EventHandler(this.passedToolStripMenuItem_Click);
            // 
            // checkToolStripMenuItem
            // 
            this.checkToolStripMenuItem.Name = "checkToolStripMenuItem";
            this.checkToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.checkToolStripMenuItem.Text = "Check ";
            this.checkToolStripMenuItem.Click += new System.EventHandler(this.checkToolStripMenuItem_Click);
            // 
            // failedToolStripMenuItem
            // 
            this.failedToolStripMenuItem.Name = "failedToolStripMenuItem";
            this.failedToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.failedToolStripMenuItem.Text = "Failed ";
            this.failedToolStripMenuItem.Click += new System.EventHandler(this.failedToolStripMenuItem_Click);

            // 
            // PolymorphismPyrogramView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.LinkEnabled = true;
            this.Name = "PolymorphismPyrogramView";
            this.contextMenuStripEditQuality.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Protected so derived views can reach the quality menu and its items.
        /// </summary>
        protected System.Windows.Forms.ContextMenuStrip contextMenuStripEditQuality;
        protected System.Windows.Forms.ToolStripMenuItem passedToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem checkToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem failedToolStripMenuItem;
                
        /// <summary>
        /// Owns the context menu created with it, so disposing components also disposes that menu.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
    }
}
