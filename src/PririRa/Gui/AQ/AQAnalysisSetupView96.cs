/*
 * Provides the AQ analysis setup screen for a plate of 8 rows by 12 columns. The designer code
 * builds nested split panels holding the plate navigator, a well info view and a pyrogram view,
 * and the constructor adds an AQ entry view to the second panel of splitContainer2. When a well is
 * chosen, UpdateView or UpdateViewTheSelectedWellHasChanged fetches that well's entry controller
 * from the shared _controller, binds it to the entry view, redraws the pyrogram and marks whether
 * the setup was edited since the run. The entry controller's UpdateScrollBar event resizes the
 * entry view's scroll area, and OnChanged copies reference-peak selections between the entry side
 * and the pyrogram.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Gui.AQ.Pyrogram;
using PririRa.Gui.AQ.UserControls.PyroPlot;
using PririRa.Gui.AQ.EntryGui;

namespace PririRa.Gui.AQ {
    public class AQAnalysisSetupView96 : AnalysisSetupView {

        private AQPyrogramView pyrogramView;
        private BaseEntryController entryController;
        /// <summary>
        /// Percentage used when sizing the entry view's scroll area; only the value 125 changes the
        /// height, scaling it by 125/100.
        /// </summary>
        private int zoom_level = 80;

        /// <summary>
        /// Builds the designer layout and puts the AQ entry view in the setup panel.
        /// </summary>
        public AQAnalysisSetupView96() {
            InitializeComponent();

            // The entry view starts in analysis mode; selecting a well switches it to setup mode.
            EntryView = new AQEntryClass();
            EntryView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            EntryView.Size = new Size(409, 380);
            EntryView.AutoScroll = true;
            EntryView.Mode = BaseEntryView.EntryViewMode.analysis;
            EntryView.Name = "entryView";
            splitContainer2.Panel2.Controls.Add(EntryView);
        }

        private void splitContainer1_SizeChanged(object sender, EventArgs e) {
            try {
                // Keeps the top panel at two thirds of the height, e.g. 836 * 0.6667 = 557.33,
                // which Convert.ToInt32 rounds to 557. Any exception from setting the distance is
                // ignored, so a resize never throws here.
                splitContainer1.SplitterDistance = Convert.ToInt32(splitContainer1.Size.Height * 0.6666666666666666);
            } catch {
            }
        }

        /// <summary>
        /// The sender decides the direction of the copy: a change from the histogram or entry view
        /// goes to the pyrogram, and a change from the pyrogram goes to the histogram's plot. Any
        /// other sender is ignored.
        /// </summary>
        private void OnChanged(object sender, bool[] refPeaks) {
            // AQ. Find the histogram control and ref. peaks settings
            if (sender is AQHistogramControl || sender is AQEntryClass) {
                pyrogramView.AQPyrogram.SetReferencePeaks(refPeaks);
                pyrogramView.AQPyrogram.Refresh();
            } else if (sender is AQPyrogramControl) {
                // Needs EntryView to be an AQEntryClass, which the constructor sets up.
                ComponentInterface myAQEntryView = (ComponentInterface)(EntryView as AQEntryClass).AQHistogramView;
                myAQEntryView.PyroPlot.SetReferencePeaks(refPeaks);
                myAQEntryView.PyroPlot.Refresh();
            }
        }

        private void PyrogramContextMenuOpening(object sender, CancelEventArgs e) {
            // The direct cast throws if the sender is not an AQPyrogramView.
            UpdateToolStripMenuOfPyrogram((AQPyrogramView)sender);
        }

        /// <summary>
        /// Handeles selecting a New well.
        /// </summary>

        protected override void UpdateViewTheSelectedWellHasChanged(int cell_number)
        {
            EntryView.Enabled = true;
            // Returns the Y axis to automatic scaling before the pyrogram is bound to the new
            // well.
            pyrogramView.Pyrogram.YAxisScaleManually = false;
            pyrogramView.SetController(cell_number, _controller);
            pyrogramView.Redraw();

            // The well's controller must be an AQEntryController, or the cast throws.
            entryController = ( (AQEntryController)_controller.GetWellSetupController(cell_number));
            entryController.AnalysisController = _controller;
            entryController.UpdateScrollBar += ctrl_UpdateScrollBar;
            EntryView.SetController(entryController);
            EntryView.Mode = BaseEntryView.EntryViewMode.setup;

            if (PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, cell_number,false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }
            // The entry controller's lock state also locks the pyrogram and its plot, and it
            // disables Apply and Revert to Default.
            pyrogramView.Locked = EntryView.GetController().Locked;
            pyrogramView.PyroPlot.Locked = EntryView.GetController().Locked;

            btRevertToDefault.Enabled = !EntryView.GetController().Locked;
            btApply.Enabled = !EntryView.GetController().Locked;
            
            UpdateWarningPanel(cell_number,HasTheWellAnalysisSetupChanged(cell_number));
        
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number); // Update the Well Info view in the upper right corner
        }

        /// <summary>
        /// Updates the view
        /// </summary>
        /// 

        public override void UpdateView() {
            pyrogramView.Pyrogram.YAxisScaleManually = false;

            _controller.View = this;
            if (_plate_setup_control != null) {
                UpdatePlateNavigator();
            }
            // -1 is used when there is no plate navigator.
            int cell_number = _plate_setup_control != null ? _plate_setup_control.CurrentCell : -1;

            // -1 means no well is selected (or there is no plate navigator). The views keep showing
            // whatever they showed before.
            if (cell_number == -1) { // No cell is selected
                return;
            }

            SetActiveWell(cell_number);
            // With the as cast, a controller of another type gives null, and the next line then
            // throws.
            entryController = _controller.GetWellSetupController(cell_number) as BaseEntryController;
            entryController.AnalysisController = _controller;

            EntryView.Enabled = true;

            EntryView.SetController(entryController);

            // Width is fixed at 620, and height comes from the number of polymorphisms in the
            // current setup.
            EntryView.AutoScrollMinSize = new Size(620, EntryView.GetMinScrollSize(entryController.GetTotalNrPolymorphisms(entryController.GetSetup())));

            // Example: a minimum height of 400 with zoom_level 125 becomes 400 * 125 / 100 = 500.
            if (zoom_level == 125) {
                EntryView.AutoScrollMinSize = new Size(EntryView.AutoScrollMinSize.Width,
                    EntryView.AutoScrollMinSize.Height * zoom_level / 100);
            }

            entryController.UpdateScrollBar += ctrl_UpdateScrollBar;

            if (PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, cell_number, false)) {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            } else {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            pyrogramView.SetController(cell_number, _controller);
            pyrogramView.Redraw();

            EntryView.Refresh();

            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number); // Update the Well Info view in the upper right corner
            lblPlateIdValue.Text = _controller.GetPlateId();
        }

        private void ctrl_UpdateScrollBar() {
            // Repeats the scroll sizing from UpdateView whenever the entry controller raises
            // UpdateScrollBar, such as after the setup changes.
            EntryView.AutoScrollMinSize = new Size(620, EntryView.GetMinScrollSize(entryController.GetTotalNrPolymorphisms(entryController.GetSetup())));

            if (zoom_level == 125) {
                EntryView.AutoScrollMinSize = new Size(EntryView.AutoScrollMinSize.Width,
                    EntryView.AutoScrollMinSize.Height * zoom_level / 100);
            }
        }

        #region Implementation of virtual methods
        protected override void HandleAnalyzeAll()
        {
            // Passes the AQ assay flag so the shared controller analyzes the wells as AQ.
            _controller.AnalyzeAll(PririRa.Utils.AssayTypeFlag.AQ);
        }

        protected override void HandleAnalyzeSelected()
        {
            _controller.AnalyzeSelected(PririRa.Utils.AssayTypeFlag.AQ);
        }
        #endregion
        protected override BasePyrogramView GetPyrogramView() {
            return this.pyrogramView;
        }

        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e) {

        }

        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            // Uses the AQ 1.0 analysis check on the run document, the same check the two update
            // methods use.
            return PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pyrogramView = new AQPyrogramView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this._panelPlateNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Size = new System.Drawing.Size(1074, 836);
            this.splitContainer1.SplitterDistance = 580;
            this.splitContainer1.SizeChanged += new System.EventHandler(this.splitContainer1_SizeChanged);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pyrogramView);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(3, 35);
            this.splitContainer2.Size = new System.Drawing.Size(1067, 817);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Location = new System.Drawing.Point(3, 4);
            this.splitContainer3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer3_SplitterMoved);
            // 
            // _panelPlateNavigator
            // 
            // 
            // _plate_setup_control
            // 
            this._plate_setup_control.Columns = 12;
            this._plate_setup_control.Cursor = System.Windows.Forms.Cursors.Default;
            this._plate_setup_control.Location = new System.Drawing.Point(27, 11);
            this._plate_setup_control.Rows = 8;
            this._plate_setup_control.Size = new System.Drawing.Size(901, 605);
            this._plate_setup_control.ViewableColumns = 12;
            this._plate_setup_control.ViewableRows = 8;
            // 
            // btApply
            // 
            // 
            // btSaveAssaySetup
            // 
            // 
            // btRevertToDefault
            // 
            // 
            // lblPlateIdValue
            // 
            // 
            // lblPlateId
            // 
            // 
            // wellInfo1
            // 
            this.wellInfo1.Location = new System.Drawing.Point(940, 377);
            this.wellInfo1.Size = new System.Drawing.Size(127, 227);
            // 
            // pyrogramView
            // 
            this.pyrogramView.BackColor = System.Drawing.SystemColors.Window;
            this.pyrogramView.Linked = false;
            this.pyrogramView.LinkVisibleAndEnabled = false;
            this.pyrogramView.Location = new System.Drawing.Point(3, 3);
            this.pyrogramView.Name = "pyrogramView";
            this.pyrogramView.S2A = "";
            this.pyrogramView.Size = new System.Drawing.Size(1058, 246);
            this.pyrogramView.TabIndex = 3;
            this.pyrogramView.Well = "";
            this.pyrogramView.ZoomOutMenuItemEnable = false;
            this.pyrogramView.OnAnalysisQualityChanged += new BasePyrogramView.analysisQualityChangedDelegate(this.UpdateView);
            this.pyrogramView.ContextMenuOpening += new System.ComponentModel.CancelEventHandler(this.PyrogramContextMenuOpening);
            // 
            // AQAnalysisSetupView96
            // 
            this.Name = "AQAnalysisSetupView96";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this._panelPlateNavigator.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
