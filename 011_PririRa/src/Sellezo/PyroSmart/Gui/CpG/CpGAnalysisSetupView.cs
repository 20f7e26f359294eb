/*
 * Runs the CpG analysis setup screen, where a pyrogram view and an entry form both show one
 * selected well of a plate. When the plate navigator picks a well, UpdateView or
 * UpdateViewTheSelectedWellHasChanged asks the shared _controller for that well's entry controller
 * and hands it to the entry view. The controller's Locked flag is copied to the pyrogram and to
 * the Apply and Revert buttons. The warning panel and overview text are then refreshed. Analyze
 * commands and change logging go to the controller or to Analysis with the CpG assay type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Data;
using Sellezo.PyroSmart.Gui.CpG.EntryGui;
using Sellezo.PyroSmart.Gui.CpG.Pyrogram;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.CpG
{
    public partial class CpGAnalysisSetupView : AnalysisSetupView
    {
        private IContainer components;
        private CpGPyrogramView analysisSetupCpGPyrogramView;
        /// <summary>
        /// Entry controller of the well shown most recently; ctrl_UpdateScrollBar reads it, so it
        /// must be assigned before that event can fire.
        /// </summary>
        private BaseEntryController ctrl;

        /// <summary>
        /// Yields null when _controller is not a CpGAnalysisController, which is why
        /// UpdateMethylationColor tests it before use.
        /// </summary>
        private CpGAnalysisController CpGAnalysisController
        {
            get { return _controller as CpGAnalysisController; }
        }

        /// <summary>
        /// The constructor calls this to subscribe to the pyrogram, so the field must already be
        /// created by InitializeComponent.
        /// </summary>
        protected override BasePyrogramView GetPyrogramView()
        {
            return analysisSetupCpGPyrogramView;
        }

        public CpGAnalysisSetupView()
        {
            // Must run first: it creates analysisSetupCpGPyrogramView, which the subscription at
            // the end of the constructor reads through GetPyrogramView.
            InitializeComponent();

            // The entry view is built in code and placed in the right-hand panel of
            // splitContainer2.
            EntryView = new CPGEntryView();
            splitContainer2.Panel2.Controls.Add(EntryView);
            EntryView.EnableSelectableDispensations = false;
            EntryView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            EntryView.AutoScroll = true;
            // This 900-pixel minimum only holds until a well is shown; UpdateView and
            // ctrl_UpdateScrollBar replace it with a height based on the polymorphism count.
            EntryView.AutoScrollMinSize = new Size(0, 900);
            EntryView.EnableSelectableDispensations = true;
            helpProvider1.SetHelpKeyword(EntryView, "1006");
            helpProvider1.SetHelpString(EntryView, "Analysis Setup");
            helpProvider1.SetShowHelp(EntryView, false);
            EntryView.Location = new System.Drawing.Point(0, 7);
            EntryView.Mode = BaseEntryView.EntryViewMode.ANALYSIS_SETUP;
            EntryView.Name = "entryView";
            EntryView.Size = new System.Drawing.Size(409, 380);
            EntryView.TabIndex = 0;

            // Keeps the top pane at two thirds of the container on every resize.
            splitContainer1.SizeChanged += new EventHandler(splitContainer1_SizeChanged);

            // Subscribe to event of parameter value changed, which will enable the warning panel
            BasePyrogramView view = GetPyrogramView();
            view.CheckIfParamertersChangedEvent += new BasePyrogramView.CheckIfParamertersChangedHandler(CheckIfSetupParametersChanged);
        }

        void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // For a container 600 pixels high the splitter goes to 400. Any exception, such as
                // a distance the container rejects, is swallowed and the old distance stays.
                splitContainer1.SplitterDistance = Convert.ToInt32(splitContainer1.Size.Height * (2.0 / 3.0));
            }
            catch
            { }
        }

        /// <summary>
        /// Layout is suspended while resources are applied and resumed at the end. Quality changes
        /// in the pyrogram are routed to UpdateControllerAndView.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpGAnalysisSetupView));
            this.analysisSetupCpGPyrogramView = new Sellezo.PyroSmart.Gui.CpG.Pyrogram.CpGPyrogramView();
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
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.analysisSetupCpGPyrogramView);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // splitContainer2.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            // 
            // splitContainer3.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this._panelPlateNavigator, ((bool)(resources.GetObject("_panelPlateNavigator.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
            resources.ApplyResources(this.btApply, "btApply");
            this.helpProvider1.SetShowHelp(this.btApply, ((bool)(resources.GetObject("btApply.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.wellInfo1, ((bool)(resources.GetObject("frameBrowser1.ShowHelp"))));
            resources.ApplyResources(this.btSaveAssaySetup, "btSaveAssaySetup");
            this.helpProvider1.SetShowHelp(this.btSaveAssaySetup, ((bool)(resources.GetObject("btSaveAssaySetup.ShowHelp"))));
            resources.ApplyResources(this.btRevertToDefault, "btRevertToDefault");
            resources.ApplyResources(this.lblPlateIdValue, "lblPlateIdValue");
            resources.ApplyResources(this.lblPlateId, "lblPlateId");
            // 
            // analysisSetupCpGPyrogramView
            // 
            resources.ApplyResources(this.analysisSetupCpGPyrogramView, "analysisSetupCpGPyrogramView");
            this.analysisSetupCpGPyrogramView.BackColor = System.Drawing.SystemColors.Window;
            this.analysisSetupCpGPyrogramView.CausesValidation = false;
            this.analysisSetupCpGPyrogramView.Linked = false;
            this.analysisSetupCpGPyrogramView.LinkEnabled = false;
            this.analysisSetupCpGPyrogramView.Name = "analysisSetupCpGPyrogramView";
            this.analysisSetupCpGPyrogramView.S2A = "";
            this.helpProvider1.SetShowHelp(this.analysisSetupCpGPyrogramView, ((bool)(resources.GetObject("analysisSetupCpGPyrogramView.ShowHelp"))));
            this.analysisSetupCpGPyrogramView.Well = "";
            this.analysisSetupCpGPyrogramView.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.BasePyrogramView.analysisQualityChangedDelegate(this.UpdateControllerAndView);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "CpGAnalysisSetupView";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this._panelPlateNavigator.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void UpdateViewTheSelectedWellHasChanged(int cell_number)
        {
            analysisSetupCpGPyrogramView.SetController(cell_number, _controller);
            analysisSetupCpGPyrogramView.Redraw();

            // The direct cast throws if the well's controller is not a CpGEntryController, whereas
            // UpdateView uses a soft cast.
            ctrl = (CpGEntryController)_controller.GetWellSetupController(cell_number);
            ctrl.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);
            ctrl.AnalysisController = _controller;

            EntryView.SetController(ctrl);
            EntryView.Mode = BaseEntryView.EntryViewMode.ANALYSIS_SETUP;

            // Marks the form when the stored setup for this well differs from what the run was
            // analyzed with.
            if (Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, cell_number, false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            // A locked setup is read-only everywhere: pyrogram, its plot, and both the Revert and
            // Apply buttons.
            analysisSetupCpGPyrogramView.Locked = EntryView.GetController().Locked;
            analysisSetupCpGPyrogramView.PyroPlot.Locked = EntryView.GetController().Locked;

            btRevertToDefault.Enabled = !EntryView.GetController().Locked;
            btApply.Enabled = !EntryView.GetController().Locked;

            UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));

            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
        }

        /// <summary>
        /// Full refresh: registers this view with the controller, redraws the plate navigator, then
        /// repeats the per-well steps for the current cell and also sets the plate id label.
        /// </summary>
        public override void UpdateView()
        {
            _controller.View = this;

            if (_plate_setup_control != null)
            {
                UpdatePlateNavigator();
            }

            // Without a plate navigator the well number is -1, so the method returns after this
            // point.
            int currentWellNr = _plate_setup_control != null ? _plate_setup_control.CurrentCell : -1;

            // -1 means no well is selected (or there is no plate navigator); the view is then left
            // as it was.
            if (currentWellNr == -1)
                return;

            SetActiveWell(currentWellNr);

            ctrl = _controller.GetWellSetupController(currentWellNr) as BaseEntryController;

            EntryView.SetController(ctrl);
            ctrl.AnalysisController = _controller;
            // Width is fixed at 620; the height comes from EntryFormSize for the number of
            // polymorphisms in the setup.
            EntryView.AutoScrollMinSize = new Size(620, EntryFormSize.GetMinScrollSize(ctrl.GetTotalNrPolymorphisms(ctrl.GetSetup()), AssayType.CpG));
            ctrl.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);

            if (Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, currentWellNr, false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            analysisSetupCpGPyrogramView.Locked = EntryView.GetController().Locked;
            analysisSetupCpGPyrogramView.PyroPlot.Locked = EntryView.GetController().Locked;

            btRevertToDefault.Enabled = !EntryView.GetController().Locked;
            btApply.Enabled = !EntryView.GetController().Locked;

            UpdateToolStripMenuOfPyrogram(analysisSetupCpGPyrogramView);

            analysisSetupCpGPyrogramView.SetController(currentWellNr, _controller);
            analysisSetupCpGPyrogramView.Redraw();
            EntryView.Refresh();

            UpdateWarningPanel(currentWellNr, HasTheWellAnalysisSetupChanged(currentWellNr));

            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(currentWellNr);

            lblPlateIdValue.Text = _controller.GetPlateId();
        }

        /// <summary>
        /// Raised by the entry controller; recomputes the same scroll area as UpdateView so the
        /// form grows or shrinks with its polymorphism count.
        /// </summary>
        void ctrl_UpdateScrollBar()
        {
            EntryView.AutoScrollMinSize = new Size(620, EntryFormSize.GetMinScrollSize(ctrl.GetTotalNrPolymorphisms(ctrl.GetSetup()), AssayType.CpG));
        }

        /// <summary>
        /// Enables the well cell and, for colour wells of a CpG controller, colours it by the
        /// methylation type of the latest result. With no result, only the enable step happens.
        /// </summary>
        protected override void UpdateMethylationColor(int idx)
        {
            _plate_setup_control.EnableCell(idx, true);

            Cell cell = _plate_setup_control.GetCell(idx);
            
            if (cell is Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell
                && CpGAnalysisController != null)
            {
                Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell colorWell = (Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl.ColorWell)cell;
                
                ICpGWellAnalysisResult res = CpGAnalysisController.GetLatestAnalysisResult(idx);
                
                if (res != null)
                {
                    Sellezo.PyroSmart.Utils.MetyhlationLevelFlag type = CpGAnalysisController.GetMethylationType(res);

                    colorWell.SetMethylation(type);
                    colorWell.Edited = res.IsEdited();
                }
            }
        }

        protected override void HandleAnalyzeAll()
        {
            _controller.AnalyzeAll(AssayTypeFlag.CpG);
        }

        protected override void HandleAnalyzeSelected()
        {
            _controller.AnalyzeSelected(AssayTypeFlag.CpG);
        }

        /// <summary>
        /// Base logging runs first; then the setup saved in Analysis is compared with the new one
        /// through a fresh CpGEntryController built for the same well setup.
        /// </summary>
        protected override void LogAssaySetupChanges(IWellSetup setup, IWellAnalysisSetup analysisSetup)
        {
            base.LogAssaySetupChanges(setup, analysisSetup);

            // Log changes in assay setup
            IWellAnalysisSetup savedAnalysisSetup = Analysis.GetWellAnalysisSetup(setup);
            CpGEntryController formController = new CpGEntryController(setup);
            formController.LogChanges(savedAnalysisSetup, analysisSetup);
        }

        /// <summary>
        /// Same check as the one used to flag the entry form, so the warning panel and form flag
        /// agree.
        /// </summary>
        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }
    }
}
