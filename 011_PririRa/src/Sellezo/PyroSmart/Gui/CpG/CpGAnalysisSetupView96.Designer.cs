namespace Sellezo.PyroSmart.Gui.CpG
{
    partial class CpGAnalysisSetupView96
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sellezo.PyroSmart.Gui.CpG.CpGAnalysisSetupView96));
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
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.analysisSetupCpGPyrogramView);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            // 
            // splitContainer1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // splitContainer2.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            // 
            // splitContainer2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            // 
            // splitContainer3.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            // 
            // splitContainer3
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            // 
            // _panelPlateNavigator
            // 
            this.helpProvider1.SetShowHelp(this._panelPlateNavigator, ((bool)(resources.GetObject("_panelPlateNavigator.ShowHelp"))));
            // 
            // _plate_setup_control
            // 
            this._plate_setup_control.Columns = 12;
            this._plate_setup_control.Rows = 8;
            this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
            this._plate_setup_control.ViewableColumns = 12;
            this._plate_setup_control.ViewableRows = 8;
            // 
            // btApply
            // 
            resources.ApplyResources(this.btApply, "btApply");
            this.helpProvider1.SetShowHelp(this.btApply, ((bool)(resources.GetObject("btApply.ShowHelp"))));
            // 
            // frameBrowser1
            // 
            this.helpProvider1.SetShowHelp(this.wellInfo1, ((bool)(resources.GetObject("frameBrowser1.ShowHelp"))));
            // 
            // btSaveAssaySetup
            // 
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
            // 
            // Update view when analysis is ready
            //
            this.analysisSetupCpGPyrogramView.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.BasePyrogramView.analysisQualityChangedDelegate(this.UpdateView);
            // 
            // CpGAnalysisSetupView96
            // 
            resources.ApplyResources(this, "$this");
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "CpGAnalysisSetupView96";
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
        #endregion

        private Pyrogram.CpGPyrogramView analysisSetupCpGPyrogramView;

        #region Methods for updating view

        protected override void UpdateViewTheSelectedWellHasChanged(int cell_number)
        {
            analysisSetupCpGPyrogramView.SetController(cell_number, _controller);
            analysisSetupCpGPyrogramView.Redraw();
            ctrl = (CpGEntryController)((Base.AnalysisControllerDecorator)_controller).GetWellSetupController(cell_number);

            // hook up callback for changing scroll bar
            ctrl.UpdateScrollBar += new Sellezo.PyroSmart.Gui.Base.BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);

            EntryView.SetController(ctrl);
            EntryView.Mode = Base.BaseEntryView.EntryViewMode.Running;
            if (BusinessLayer.Analysis.CpG.CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged(((Base.AnalysisControllerDecorator)_controller).RunDocument, cell_number, false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
        }

        /// <summary>
        /// Method to update the view when the open or current
        /// setup has been changed and needs to be redrawn.
        /// </summary>
        public override void UpdateView()
        {
            // Reset current view when controller is changed
            _controller.View = this;

            if (_plate_setup_control != null)
            {
                UpdatePlateNavigator();
            }
            int cell_number = _plate_setup_control != null ? _plate_setup_control.CurrentCell : -1;

            if (cell_number == -1)
            {
                // Since plate is empty, there is nothing to show
                return;
            }

            ctrl = ((Base.AnalysisControllerDecorator)_controller).GetWellSetupController(cell_number) as BaseEntryController;
            EntryView.SetController(ctrl);
            ((System.Windows.Forms.ScrollableControl)EntryView).AutoScrollMinSize = new System.Drawing.Size(620, Utils.EntryFormSize.GetMinScrollSize(ctrl.GetTotalNrPolymorphisms(ctrl.GetSetup()), Sellezo.PyroSmart.Utils.AssayType.CpG));

            // hook up callback for changing scroll bar
            ctrl.UpdateScrollBar += new Sellezo.PyroSmart.Gui.Base.BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);

            if (BusinessLayer.Analysis.CpG.CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged(((Base.AnalysisControllerDecorator)_controller).RunDocument, cell_number, false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            analysisSetupCpGPyrogramView.SetController(cell_number, _controller);
            analysisSetupCpGPyrogramView.Redraw();
            ((System.Windows.Forms.Control)EntryView).Refresh();
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
            lblPlateIdValue.Text = ((Base.AnalysisControllerDecorator)_controller).GetPlateId();
        }

        private void ctrl_UpdateScrollBar()
        {
            ((System.Windows.Forms.ScrollableControl)EntryView).AutoScrollMinSize = new System.Drawing.Size(620, Utils.EntryFormSize.GetMinScrollSize(ctrl.GetTotalNrPolymorphisms(ctrl.GetSetup()), Sellezo.PyroSmart.Utils.AssayType.CpG));
        }

                /// <summary>
        /// Method to update the methylation color of the well.
        /// </summary>
        protected override void UpdateMethylationColor(int idx)
        {
            _plate_setup_control.EnableCell(idx, true);
            UserControls.PlateSetupControl.Cell c = _plate_setup_control.GetCell(idx);
            if (c is UserControls.PlateSetupControl.ColorWell && CpGAnalysisController != null)
            {
                UserControls.PlateSetupControl.ColorWell cw = (UserControls.PlateSetupControl.ColorWell)c;
                BusinessLayer.Analysis.CpG.CpG_1_0.ICpGWellAnalysisResult wr = (BusinessLayer.Analysis.CpG.CpG_1_0.ICpGWellAnalysisResult)(CpGAnalysisController.GetLatestAnalysisResult(idx));

                if (wr != null)
                {
                    Sellezo.PyroSmart.Utils.MetyhlationLevelFlag meth = CpGAnalysisController.GetMethylationType(wr);
                    cw.SetMethylation(meth);
                    cw.Edited = wr.IsEdited();
                }
            }
        }

        /// <summary>
        /// Invokes the analysis controller's AnalyzeAll function, passing the assay flag to identify
        /// this form as CpG.
        /// </summary>
        protected override void HandleAnalyzeAll()
        {
            _controller.AnalyzeAll(Sellezo.PyroSmart.Utils.AssayTypeFlag.CpG);
        }

        /// <summary>
        /// Invokes the analysis controller's AnalyzeSelected function, passing the assay flag to identify
        /// this form as CpG.
        /// </summary>
        protected override void HandleAnalyzeSelected()
        {
            _controller.AnalyzeSelected(Sellezo.PyroSmart.Utils.AssayTypeFlag.CpG);
        }
        #endregion

        private CpGAnalysisController CpGAnalysisController
        {
            get
            {
                return _controller as CpGAnalysisController;
            }
        }

        private Base.BaseEntryController ctrl;

    }
}
