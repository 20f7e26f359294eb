/*
 * Provides the methylation analysis setup screen, with an entry view in the lower right panel and
 * a pyrogram in the lower part of splitContainer1. When a well is selected,
 * UpdateViewTheSelectedWellHasChanged fetches that well's entry controller and links it to this
 * view's analysis controller. It then binds the pyrogram and copies the controller's Locked state
 * to the pyrogram and the buttons. The entry view's scroll height comes from the setup's
 * polymorphism count, the CpN checkbox and viewScale. Analysis, coloring and change checks go to
 * the controller or to the Meth_1_0 Analysis class.
 */
namespace PririRa.Gui.Meth {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using PririRa.Interfaces;
    using PririRa.Gui.Base;
    using PririRa.Gui.Meth.Pyrogram;
    using PririRa.Gui.Meth.EntryGui;
    using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
    using PririRa.Utils;
    using PririRa.Gui.UserControls.PlateSetupControl;

    public class MethAnalysisSetupView : AnalysisSetupView {
        private MethPyrogramView pyrogramView1;
        private BaseEntryController entryController;
        /// <summary>
        /// Percentage applied to the entry view's scroll height; at 100 the height is unscaled,
        /// while 150 would turn 400 into 600.
        /// </summary>
        private int viewScale = 100;

        /// <summary>
        /// Builds the view; the entry view is created here rather than by the designer and placed
        /// in the lower right panel.
        /// </summary>
        public MethAnalysisSetupView()
        {
            InitializeComponent();
            EntryView = new MethEntryView();
            splitContainer2.Panel2.Controls.Add((Control)EntryView);
            ((Control)EntryView).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ((ScrollableControl)EntryView).AutoScroll = true;
            ((ScrollableControl)EntryView).AutoScrollMinSize = new Size(0, 900);
            EntryView.EnableSelectableDispensations = true;
            ((Control)EntryView).Location = new Point(0, 7);
            ((Control)EntryView).Name = "entryView";
            ((Control)EntryView).Size = new Size(409, 380);
            // Keeps the splitter at two thirds of the height whenever the container resizes.
            splitContainer1.SizeChanged += new EventHandler(splitContainer1_SizeChanged);
        }

        /// <summary>
        /// Null when the controller is not a MethAnalysisController, which UpdateMethylationColor
        /// checks before use.
        /// </summary>
        private MethAnalysisController CTRL {
            get {
                return _controller as MethAnalysisController;
            }
        }

        protected override BasePyrogramView GetPyrogramView() {
            return pyrogramView1;
        }

        protected override void UpdateViewTheSelectedWellHasChanged(int cell_number) {
            // The cast throws if the well's controller is not a MethEntryController.
            entryController = (MethEntryController)_controller.GetWellSetupController(cell_number);
            entryController.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);
            entryController.AnalysisController = _controller;
            EntryView.SetController(entryController);
            
            // Uses the same test as the HasTheWellAnalysisSetupChanged override, passing false.
            if(PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, cell_number, false)) {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }
            
            // Clears any manual Y scaling left from the previously shown well before rebinding.
            pyrogramView1.Pyrogram.YAxisScaleManually = false;

            pyrogramView1.SetController(cell_number, _controller);
            UpdateToolStripMenuOfPyrogram(pyrogramView1);

            // A locked setup locks the pyrogram and its plot and disables Revert and Apply below.
            pyrogramView1.Locked = EntryView.GetController().Locked;
            pyrogramView1.PyroPlot.Locked = EntryView.GetController().Locked;

            pyrogramView1.Redraw();

            btRevertToDefault.Enabled = ! EntryView.GetController().Locked;
            
            btApply.Enabled = ! EntryView.GetController().Locked;

            UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
            lblPlateIdValue.Text = _controller.GetPlateId();
            // Recomputes the scroll height for the newly bound setup.
            ctrl_UpdateScrollBar();
            EntryView.Refresh();
        }

        public override void UpdateView() {
            this._controller.View = this;

            if(_plate_setup_control != null)
                UpdatePlateNavigator();

            int cell_number = _plate_setup_control.CurrentCell;
            // -1 means no cell is selected, so no well is activated.
            if (cell_number == -1)
                return;

            this.SetActiveWell(cell_number);
        }

        private void splitContainer1_SizeChanged(object sender, System.EventArgs e) {
            try {
                // Two thirds of the height, e.g. 600 gives 400. A distance outside the panels'
                // allowed range throws, and the empty catch keeps the old distance.
                this.splitContainer1.SplitterDistance = System.Convert.ToInt32(splitContainer1.Size.Height * 0.6666666666666666);
            }
            catch {
            }
        }

        private void ctrl_UpdateScrollBar() {
            MethEntryView entry_view = EntryView as MethEntryView;

            if (entry_view != null) {
                if (entry_view.CheckBoxEnableCpN.Checked) {
                    // With CpN checked, 50 pixels are added before scaling: a minimum of 700 at
                    // scale 100 gives 750, or 700 unchecked; width stays 620.
                    EntryView.AutoScrollMinSize = new Size(620, (EntryView.GetMinScrollSize(entryController.GetTotalNrPolymorphisms(entryController.GetSetup())) + 50) * viewScale / 100);
                }
                else {
                    EntryView.AutoScrollMinSize = new Size(620, (EntryView.GetMinScrollSize(entryController.GetTotalNrPolymorphisms(entryController.GetSetup())) + 0) * viewScale / 100);
                }
            }
        }

        private void EntryView_ControllerChanged(object sender, EventArgs e) {
            // Rebinds the scroll handler and analysis controller when the entry view switches
            // controllers.
            entryController = EntryView.GetController() as BaseEntryController;
            entryController.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);
            entryController.AnalysisController = _controller;
        }

        private void CheckBoxEnableCpN_CheckedChanged(object sender, System.EventArgs e) {
            ctrl_UpdateScrollBar();
        }

        /// <summary>
        /// Enables the cell, then colors it only if it is a ColorWell, the controller is a
        /// MethAnalysisController and a latest result exists.
        /// </summary>
        protected override void UpdateMethylationColor(int idx) {
            _plate_setup_control.EnableCell(idx, true);
            ICell cell = _plate_setup_control.GetCell(idx);
            if (cell is ColorWell && CTRL != null) {
                ColorWell colour_well = (ColorWell)cell;
                IMethylationWellAnalysisResult well_result = (IMethylationWellAnalysisResult)CTRL.GetLatestAnalysisResult(idx);

                if (well_result != null) {
                    MetyhlationLevelFlag flag = CTRL.GetMethylationType(well_result);
                    colour_well.SetMethylation(flag);
                    colour_well.Edited = well_result.IsEdited();
                }
            }
        }

        protected override void HandleAnalyzeAll() {
            // Both analyze handlers pass the Meth assay type to the shared controller.
            _controller.AnalyzeAll(AssayTypeFlag.Meth);
        }

        protected override void HandleAnalyzeSelected() {
            _controller.AnalyzeSelected(AssayTypeFlag.Meth);
        }

        protected override bool HasTheWellAnalysisSetupChanged(int wellNr) {
            return PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }

        /// <summary>
        /// Only pyrogramView1 is created here; the other controls get help settings and resources
        /// while layout is suspended, and layout resumes at the end.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MethAnalysisSetupView));
            this.pyrogramView1 = new MethPyrogramView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this._panelPlateNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer1, resources.GetString("splitContainer1.HelpString"));
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            this.splitContainer1.Panel2.Controls.Add(this.pyrogramView1);
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // splitContainer2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer2, resources.GetString("splitContainer2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer2, resources.GetString("splitContainer2.HelpString"));
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.Panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.Panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            // 
            // splitContainer3
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer3, resources.GetString("splitContainer3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer3, resources.GetString("splitContainer3.HelpString"));
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer3.Panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer3.Panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            // 
            // _panelPlateNavigator
            // 
            this.helpProvider1.SetHelpKeyword(this._panelPlateNavigator, resources.GetString("_panelPlateNavigator.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._panelPlateNavigator, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_panelPlateNavigator.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._panelPlateNavigator, resources.GetString("_panelPlateNavigator.HelpString"));
            this.helpProvider1.SetShowHelp(this._panelPlateNavigator, ((bool)(resources.GetObject("_panelPlateNavigator.ShowHelp"))));
            // 
            // _plate_setup_control
            // 
            this.helpProvider1.SetHelpKeyword(this._plate_setup_control, resources.GetString("_plate_setup_control.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._plate_setup_control, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_plate_setup_control.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._plate_setup_control, resources.GetString("_plate_setup_control.HelpString"));
            this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
            // 
            // btApply
            // 
            this.helpProvider1.SetHelpKeyword(this.btApply, resources.GetString("btApply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btApply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btApply.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btApply, resources.GetString("btApply.HelpString"));
            resources.ApplyResources(this.btApply, "btApply");
            this.helpProvider1.SetShowHelp(this.btApply, ((bool)(resources.GetObject("btApply.ShowHelp"))));
            // 
            // btSaveAssaySetup
            // 
            this.helpProvider1.SetHelpKeyword(this.btSaveAssaySetup, resources.GetString("btSaveAssaySetup.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btSaveAssaySetup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btSaveAssaySetup.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btSaveAssaySetup, resources.GetString("btSaveAssaySetup.HelpString"));
            resources.ApplyResources(this.btSaveAssaySetup, "btSaveAssaySetup");
            this.helpProvider1.SetShowHelp(this.btSaveAssaySetup, ((bool)(resources.GetObject("btSaveAssaySetup.ShowHelp"))));
            // 
            // btRevertToDefault
            // 
            resources.ApplyResources(this.btRevertToDefault, "btRevertToDefault");
            // 
            // lblPlateIdValue
            // 
            resources.ApplyResources(this.lblPlateIdValue, "lblPlateIdValue");
            // 
            // lblPlateId
            // 
            resources.ApplyResources(this.lblPlateId, "lblPlateId");
            // 
            // pyrogramView1
            // 
            resources.ApplyResources(this.pyrogramView1, "pyrogramView1");
            this.pyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.pyrogramView1.CausesValidation = false;
            this.helpProvider1.SetHelpKeyword(this.pyrogramView1, resources.GetString("pyrogramView1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pyrogramView1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pyrogramView1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pyrogramView1, resources.GetString("pyrogramView1.HelpString"));
            this.pyrogramView1.Linked = false;
            this.pyrogramView1.LinkEnabled = false;
            this.pyrogramView1.LinkVisible = false;
            this.pyrogramView1.LinkVisibleAndEnabled = false;
            this.pyrogramView1.Name = "pyrogramView1";
            this.pyrogramView1.S2A = "";
            this.helpProvider1.SetShowHelp(this.pyrogramView1, ((bool)(resources.GetObject("pyrogramView1.ShowHelp"))));
            this.pyrogramView1.TabStop = false;
            this.pyrogramView1.Well = "";
            this.pyrogramView1.YAxisScalingVisibleAndEnabled = false;
            this.pyrogramView1.ZoomOutMenuItemEnable = false;
            // 
            // MethAnalysisSetupView
            // 
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "MethAnalysisSetupView";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this._panelPlateNavigator.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing) {
            // Nulling the field makes a second disposing call skip the pyrogram.
            if (disposing && (pyrogramView1 != null)) {
                pyrogramView1.Dispose();
                pyrogramView1 = null;
            }
            base.Dispose(disposing);
        }

    }
}
