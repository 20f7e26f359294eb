/*
 * Shows and edits the analysis setup of one well for SQA assays. The constructor builds an SQA
 * entry form in the lower right pane, and the designer code places an SQA pyrogram view in the
 * second pane of the outer splitter. When a well is chosen, UpdateView or
 * UpdateViewTheSelectedWellHasChanged gets that well's entry controller from the shared analysis
 * controller (_controller). It then hands the controller to the form, points the pyrogram at the
 * same well, sets the lock state, and fills in the well info and warnings. The ctrl field keeps
 * the current well's entry controller for the scroll-size handler and for Apply, which sends the
 * edited setup back to _controller for analysis.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.SQA.Pyrogram;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Exceptions;
using SQA_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
namespace Sellezo.PyroSmart.Gui.SQA
{
    public class SQAAnalysisSetupView : AnalysisSetupView
    {
        #region Components
		private System.ComponentModel.IContainer components;
		private Sellezo.PyroSmart.Gui.SQA.Pyrogram.SQAPyrogramView sqaPyrogramView1;
        /// <summary>
        /// Entry controller of the well shown now; it is replaced on every well change and read by
        /// ctrl_UpdateScrollBar and Apply.
        /// </summary>
        private BaseEntryController ctrl;
        #endregion
        #region CONSTRUCTOR
        public SQAAnalysisSetupView()
        {

            InitializeComponent();

            // The entry form is built here and not in the designer code, so it must be added to
            // splitContainer2.Panel2 by hand after InitializeComponent has run.
            EntryView = new EntryGui.SQAEntryGUI();
            this.splitContainer2.Panel2.Controls.Add((Control)this.EntryView);

            this.EntryView.EnableSelectableDispensations = false;
            ((Control)this.EntryView).Anchor = ((((AnchorStyles.Top
                        | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right));
            ((ScrollableControl)this.EntryView).AutoScroll = true;
            ((ScrollableControl)this.EntryView).AutoScrollMinSize = new System.Drawing.Size(0, 900);
            this.EntryView.DispOrder = "";
            this.EntryView.EnableSelectableDispensations = true;
            this.helpProvider1.SetHelpKeyword((Control)this.EntryView, "1006");
            this.helpProvider1.SetHelpString((Control)this.EntryView, "Analysis Setup");
            this.helpProvider1.SetShowHelp((Control)this.EntryView, false);
            ((Control)this.EntryView).Location = new System.Drawing.Point(0, 7);
            // INDIVIDUAL mode makes the form edit a single well; both update methods set this
            // again each time the well changes.
            this.EntryView.Mode = BaseEntryView.EntryViewMode.INDIVIDUAL;
            ((Control)this.EntryView).Name = "entryView";
            ((Control)this.EntryView).Size = new System.Drawing.Size(409, 380);
            ((Control)this.EntryView).TabIndex = 0;

            // Keeps the outer splitter at two thirds of its height whenever the container is
            // resized.
            splitContainer1.SizeChanged += new EventHandler(splitContainer1_SizeChanged);
        }        
        #endregion


        #region GET PyROGRAM VIEWS
       
        protected override BasePyrogramView GetPyrogramView()
        {
            // The base class gets the pyrogram for this assay type through this override.
            return sqaPyrogramView1;
        }


        #endregion

        void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // For a height of 600 the splitter goes to 400. SplitterDistance throws when the
                // value breaks the panels' minimum sizes, and any such exception is ignored, so
                // the old position stays.
                this.splitContainer1.SplitterDistance = Convert.ToInt32(this.splitContainer1.Size.Height * (2.0 / 3.0));
            }
            catch
            {
            }
        }


        /// <summary>
        /// Creates the SQA pyrogram view, puts it in splitContainer1.Panel2 and applies resources
        /// and help settings to controls inherited from the base view. Layout is suspended while
        /// this runs so the controls are not laid out again after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQAAnalysisSetupView));
			this.sqaPyrogramView1 = new Sellezo.PyroSmart.Gui.SQA.Pyrogram.SQAPyrogramView();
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
			this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.sqaPyrogramView1);
			this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			// 
			// splitContainer2
			// 
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
			// 
			// splitContainer3
			// 
			this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
			this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
			// 
			// _panelPlateNavigator
			// 
			this.helpProvider1.SetShowHelp(this._panelPlateNavigator, ((bool)(resources.GetObject("_panelPlateNavigator.ShowHelp"))));
			// 
			// _plate_setup_control
			// 
			this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
			// 
			// btApply
			// 
			resources.ApplyResources(this.btApply, "btApply");
			this.helpProvider1.SetShowHelp(this.btApply, ((bool)(resources.GetObject("btApply.ShowHelp"))));
			// 
			// wellInfo1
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
			// sqaPyrogramView1
			// 
			resources.ApplyResources(this.sqaPyrogramView1, "aqPyrogramView1");
			this.sqaPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
			this.sqaPyrogramView1.Linked = false;
			this.sqaPyrogramView1.LinkEnabled = false;
			this.sqaPyrogramView1.Name = "aqPyrogramView1";
			this.sqaPyrogramView1.S2A = "";
			this.helpProvider1.SetShowHelp(this.sqaPyrogramView1, ((bool)(resources.GetObject("aqPyrogramView1.ShowHelp"))));
			this.sqaPyrogramView1.Well = "";
			this.sqaPyrogramView1.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.BasePyrogramView.analysisQualityChangedDelegate(this.UpdateControllerAndView);
			// 
			// AQAnalysisSetupView
			// 
			resources.ApplyResources(this, "$this");
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "AQAnalysisSetupView";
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


        /// <summary>
        /// A lighter refresh than UpdateView: it leaves the plate navigator, the scroll size, the
        /// toolbar and the plate id label as they are.
        /// </summary>
        protected override void UpdateViewTheSelectedWellHasChanged(int cell_number)
        {
            ((Control)EntryView).Enabled = true;

            sqaPyrogramView1.SetController(cell_number, _controller);
            sqaPyrogramView1.Redraw();

            // The direct cast throws if the well controller is not an SQAEntryController; a null
            // result passes through and skips the wiring below.
            ctrl = (SQAEntryController)_controller.GetWellSetupController(cell_number);
            if (ctrl != null)
            {
                ctrl.AnalysisController = _controller;
                // The handler is attached each time a well is selected, so the form's scroll
                // height follows changes made through this controller.
                ctrl.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);
                EntryView.SetController(ctrl);
            }
            EntryView.Mode = BaseEntryView.EntryViewMode.INDIVIDUAL;

            if (SQA_1_0.HasTheWellAnalysisSetupChanged(this._controller.RunDocument, cell_number, false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }
            this.UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
            this.wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
            // A locked setup stops edits in the pyrogram plot and disables the Revert and Apply
            // buttons.
            this.sqaPyrogramView1.Locked = EntryView.GetController().Locked;
            this.sqaPyrogramView1.PyroPlot.Locked = EntryView.GetController().Locked;
            btRevertToDefault.Enabled = !EntryView.GetController().Locked;
            btApply.Enabled = !EntryView.GetController().Locked;
        }

        public override void UpdateView()
        {
            // Registers this view with the shared controller before anything else reads it.
            _controller.View = this;

            if (_plate_setup_control != null)
            {
                this.UpdatePlateNavigator();
            }

            int cell_number = _plate_setup_control != null ? _plate_setup_control.CurrentCell : -1;
            // -1 means no well is selected (or there is no plate navigator); the view is then left
            // as it is.
            if (cell_number == -1) { return; }
            SetActiveWell(cell_number);

            // Unlike the cast in UpdateViewTheSelectedWellHasChanged, as gives null for a
            // controller of another type, and the form is then given null.
            ctrl = _controller.GetWellSetupController(cell_number) as BaseEntryController;

            if (ctrl != null)
            {
                ctrl.AnalysisController = _controller;
                ((ScrollableControl)EntryView).AutoScrollMinSize = new Size(620, 
                    EntryFormSize.GetMinScrollSize(
                    ctrl.GetTotalNrPolymorphisms(ctrl.GetSetup()), AssayType.SQA));
                ctrl.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);
            }

            ((Control)EntryView).Enabled = true;
            EntryView.SetController(ctrl);

            if (SQA_1_0.HasTheWellAnalysisSetupChanged(this._controller.RunDocument, cell_number, false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            this.UpdateToolStripMenuOfPyrogram(sqaPyrogramView1);
            sqaPyrogramView1.SetController(cell_number, _controller);
            sqaPyrogramView1.Redraw();
            sqaPyrogramView1.Locked = EntryView.GetController().Locked;
            sqaPyrogramView1.PyroPlot.Locked = EntryView.GetController().Locked;
            btRevertToDefault.Enabled = !EntryView.GetController().Locked;
            btApply.Enabled = !EntryView.GetController().Locked;
            ((Control)EntryView).Refresh();

            this.UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
            this.wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);
            this.lblPlateIdValue.Text = this._controller.GetPlateId();
        }

        /// <summary>
        /// Called when the entry controller raises UpdateScrollBar; it computes the scroll area the
        /// same way as UpdateView, and does nothing if no well controller is set.
        /// </summary>
        void ctrl_UpdateScrollBar()
        {
            if (ctrl != null)
            {
                ((ScrollableControl)EntryView).AutoScrollMinSize = new Size(620, 
                    Sellezo.PyroSmart.Gui.Utils.EntryFormSize.GetMinScrollSize(
                    ctrl.GetTotalNrPolymorphisms(ctrl.GetSetup()), AssayType.SQA));
            }
        }

        protected override void HandleAnalyzeAll()
        {
            // Analysis is limited to the SQA assay type.
            _controller.AnalyzeAll(AssayTypeFlag.SQA);
        }

        protected override void HandleAnalyzeSelected()
        {
            _controller.AnalyzeSelected(AssayTypeFlag.SQA);
        }

        protected override void btApply_Click(object sender, EventArgs e)
        {
            this.Apply();
        }

		protected override void Apply()
		{
			try
			{
				IEntryController controller = EntryView.GetController();
                // Runs before the setup is read, so values from the numeric inputs are in place
                // when the setup goes to the controller.
                EntryView.UpdatesNumericUpDownIfEmpty();

				if (controller != null)
				{
					IWellSetup setup = (IWellSetup)ctrl.Document;
					// The setup is applied to the well now selected in the plate navigator.
					this._controller.AnalyzeAndApplyChangeWithQuery(_plate_setup_control.CurrentCell, setup);
				}
			}
			catch(Exception ex)
			{
				// Any failure is shown in a message box and not passed on to the caller.
				HandledExceptionManager.HandleException("An unexpected error occured when applying setup.",ApplicationInfo.ProductName ,ex, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// After the base logging, the well's stored SQA analysis setup is treated as the old value
        /// and compared with analysisSetup by a new SQAEntryController built on the same setup.
        /// </summary>
        protected override void LogAssaySetupChanges(IWellSetup setup, IWellAnalysisSetup analysisSetup)
        {
            base.LogAssaySetupChanges(setup, analysisSetup);

            IWellAnalysisSetup old_setup = SQA_1_0.GetWellAnalysisSetup(setup);
            SQAEntryController new_setup = new SQAEntryController(setup);
            new_setup.LogChanges(old_setup, analysisSetup);
        }

        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return SQA_1_0.HasTheWellAnalysisSetupChanged(this._controller.RunDocument, wellNr, false);
        }

        /// <summary>
        /// Builds one "- " line per warning, joined by newlines. If the setup was edited and the
        /// quality changed, two lines are shown. With no analysis result for the well the text
        /// stays empty, even when the setup was edited.
        /// </summary>
        protected override void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            wellInfo1.WarningInfoText = "";

            SQAWellAnalysisResult res = (SQAWellAnalysisResult)this._controller.GetLatestAnalysisResult(wellNr);

            if (res != null)
            {
                StringBuilder warningText = new StringBuilder();

                if (setupChanged)
                {
                    warningText.Append("- " + Sellezo.PyroSmart.Gui.Base.Properties.Resources.AssayParametersEdited);
                }
                if (res.IsQualityChanged())
                {
                    if (warningText.Length > 0)
                        warningText.Append(Environment.NewLine);

                    warningText.Append("- " + Sellezo.PyroSmart.Gui.Base.Properties.Resources.QualityChanged);                    
                }
                if (res.IsBaseCalledSeqChanged())
                {
                    if (warningText.Length > 0)
                        warningText.Append(Environment.NewLine);

                    warningText.Append("- " + Sellezo.PyroSmart.Gui.Base.Properties.Resources.BaseCalledSequnceChanged);
                }
                wellInfo1.WarningInfoText = warningText.ToString();
            }

            if (wellInfo1.WarningInfoText.Length > 0)
            {
                wellInfo1.Refresh();
            }
            else
            {
                wellInfo1.Refresh();
            }
        }
	}
}
