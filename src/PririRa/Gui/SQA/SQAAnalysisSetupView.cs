 namespace PririRa.Gui.SQA
{
    using SqaAnalysis = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using PririRa.Interfaces;
    using PririRa.Utils;
    using PririRa.Gui.Base;
    using PririRa.Exceptions;
    using PririRa.Gui.SQA.Pyrogram;
    using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;

    public class SQAAnalysisSetupView : AnalysisSetupView
    {
        private SQAPyrogramView m_pyrogram;             // pyrogram view
        private BaseEntryController m_entryController;

        /// <summary>
        /// Builds the view; the entry view is created here rather than by the designer and placed
        /// in the lower right panel.
        /// </summary>
        public SQAAnalysisSetupView()
        {
            InitializeComponent();
            EntryView = new EntryGui.SQAEntryGUI();
            splitContainer2.Panel2.Controls.Add((Control)EntryView);
            ((Control)EntryView).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ((ScrollableControl)EntryView).AutoScroll = true;
            ((ScrollableControl)EntryView).AutoScrollMinSize = new Size(0, 900);
            EntryView.EnableSelectableDispensations = true;
            ((Control)EntryView).Location = new Point(0, 7);
            ((Control)EntryView).Name = "entryView";
            ((Control)EntryView).Size = new Size(409, 380);
            splitContainer1.SizeChanged += new EventHandler(splitContainer1_SizeChanged);
        }

        protected override BasePyrogramView GetPyrogramView()
        {
            return m_pyrogram;
        }

        private void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the top pane at two thirds of the height; for a height of 600 the splitter
                // sits at 400. Assigning can throw when the container is too small for its panel
                // minimums, which is ignored.
                splitContainer1.SplitterDistance = Convert.ToInt32(splitContainer1.Size.Height * ((double)2/3));
            }
            catch
            {
                // Fail silenty
            }
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (SQAAnalysisSetupView));
            m_pyrogram = new SQAPyrogramView();
            ((ISupportInitialize) (splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize) (splitContainer2)).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize) (splitContainer3)).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            _panelPlateNavigator.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            helpProvider1.SetHelpKeyword(splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer1, (HelpNavigator) resources.GetObject("splitContainer1.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer1, resources.GetString("splitContainer1.HelpString"));
            // 
            // splitContainer1.Panel1
            // 
            helpProvider1.SetHelpKeyword(splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer1.Panel1, (HelpNavigator) resources.GetObject("splitContainer1.Panel1.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
            helpProvider1.SetShowHelp(splitContainer1.Panel1, (bool) resources.GetObject("splitContainer1.Panel1.ShowHelp"));
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(m_pyrogram);
            helpProvider1.SetHelpKeyword(splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer1.Panel2, (HelpNavigator) resources.GetObject("splitContainer1.Panel2.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
            helpProvider1.SetShowHelp(splitContainer1.Panel2, (bool) resources.GetObject("splitContainer1.Panel2.ShowHelp"));
            helpProvider1.SetShowHelp(splitContainer1, (bool) resources.GetObject("splitContainer1.ShowHelp"));
            resources.ApplyResources(splitContainer1, "splitContainer1");
            // 
            // splitContainer2
            // 
            helpProvider1.SetHelpKeyword(splitContainer2, resources.GetString("splitContainer2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer2, (HelpNavigator) resources.GetObject("splitContainer2.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer2, resources.GetString("splitContainer2.HelpString"));
            // 
            // splitContainer2.Panel1
            // 
            helpProvider1.SetHelpKeyword(splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer2.Panel1, (HelpNavigator) resources.GetObject("splitContainer2.Panel1.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpString"));
            helpProvider1.SetShowHelp(splitContainer2.Panel1, (bool) resources.GetObject("splitContainer2.Panel1.ShowHelp"));
            // 
            // splitContainer2.Panel2
            // 
            helpProvider1.SetHelpKeyword(splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer2.Panel2, (HelpNavigator) resources.GetObject("splitContainer2.Panel2.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpString"));
            helpProvider1.SetShowHelp(splitContainer2.Panel2, (bool) resources.GetObject("splitContainer2.Panel2.ShowHelp"));
            helpProvider1.SetShowHelp(splitContainer2, (bool) resources.GetObject("splitContainer2.ShowHelp"));
            // 
            // splitContainer3
            // 
            helpProvider1.SetHelpKeyword(splitContainer3, resources.GetString("splitContainer3.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer3, (HelpNavigator) resources.GetObject("splitContainer3.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer3, resources.GetString("splitContainer3.HelpString"));
            // 
            // splitContainer3.Panel1
            // 
            helpProvider1.SetHelpKeyword(splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer3.Panel1, (HelpNavigator) resources.GetObject("splitContainer3.Panel1.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpString"));
            helpProvider1.SetShowHelp(splitContainer3.Panel1, (bool) resources.GetObject("splitContainer3.Panel1.ShowHelp"));
            // 
            // splitContainer3.Panel2
            // 
            helpProvider1.SetHelpKeyword(splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer3.Panel2, (HelpNavigator) resources.GetObject("splitContainer3.Panel2.HelpNavigator"));
            helpProvider1.SetHelpString(splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpString"));
            helpProvider1.SetShowHelp(splitContainer3.Panel2, (bool) resources.GetObject("splitContainer3.Panel2.ShowHelp"));
            helpProvider1.SetShowHelp(splitContainer3, (bool) resources.GetObject("splitContainer3.ShowHelp"));
            // 
            // _panelPlateNavigator
            // 
            helpProvider1.SetHelpKeyword(_panelPlateNavigator, resources.GetString("_panelPlateNavigator.HelpKeyword"));
            helpProvider1.SetHelpNavigator(_panelPlateNavigator, (HelpNavigator) resources.GetObject("_panelPlateNavigator.HelpNavigator"));
            helpProvider1.SetHelpString(_panelPlateNavigator, resources.GetString("_panelPlateNavigator.HelpString"));
            helpProvider1.SetShowHelp(_panelPlateNavigator, (bool) resources.GetObject("_panelPlateNavigator.ShowHelp"));
            // 
            // _plate_setup_control
            // 
            helpProvider1.SetHelpKeyword(_plate_setup_control, resources.GetString("_plate_setup_control.HelpKeyword"));
            helpProvider1.SetHelpNavigator(_plate_setup_control, (HelpNavigator) resources.GetObject("_plate_setup_control.HelpNavigator"));
            helpProvider1.SetHelpString(_plate_setup_control, resources.GetString("_plate_setup_control.HelpString"));
            helpProvider1.SetShowHelp(_plate_setup_control, (bool) resources.GetObject("_plate_setup_control.ShowHelp"));
            // 
            // btApply
            // 
            resources.ApplyResources(btApply, "btApply");
            helpProvider1.SetHelpKeyword(btApply, resources.GetString("btApply.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btApply, (HelpNavigator) resources.GetObject("btApply.HelpNavigator"));
            helpProvider1.SetHelpString(btApply, resources.GetString("btApply.HelpString"));
            helpProvider1.SetShowHelp(btApply, (bool) resources.GetObject("btApply.ShowHelp"));
            // 
            // btSaveAssaySetup
            // 
            resources.ApplyResources(btSaveAssaySetup, "btSaveAssaySetup");
            helpProvider1.SetHelpKeyword(btSaveAssaySetup, resources.GetString("btSaveAssaySetup.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btSaveAssaySetup, (HelpNavigator) resources.GetObject("btSaveAssaySetup.HelpNavigator"));
            helpProvider1.SetHelpString(btSaveAssaySetup, resources.GetString("btSaveAssaySetup.HelpString"));
            helpProvider1.SetShowHelp(btSaveAssaySetup, (bool) resources.GetObject("btSaveAssaySetup.ShowHelp"));
            // 
            // btRevertToDefault
            // 
            resources.ApplyResources(btRevertToDefault, "btRevertToDefault");
            // 
            // lblPlateIdValue
            // 
            resources.ApplyResources(lblPlateIdValue, "lblPlateIdValue");
            // 
            // lblPlateId
            // 
            resources.ApplyResources(lblPlateId, "lblPlateId");
            // 
            // m_pyrogram
            // 
            resources.ApplyResources(m_pyrogram, "m_pyrogram");
            m_pyrogram.BackColor = SystemColors.Window;
            helpProvider1.SetHelpKeyword(m_pyrogram, resources.GetString("m_pyrogram.HelpKeyword"));
            helpProvider1.SetHelpNavigator(m_pyrogram, (HelpNavigator) resources.GetObject("m_pyrogram.HelpNavigator"));
            helpProvider1.SetHelpString(m_pyrogram, resources.GetString("m_pyrogram.HelpString"));
            m_pyrogram.Linked = false;
            m_pyrogram.LinkEnabled = false;
            m_pyrogram.LinkVisible = false;
            m_pyrogram.LinkVisibleAndEnabled = false;
            m_pyrogram.Name = "m_pyrogram";
            m_pyrogram.S2A = "";
            helpProvider1.SetShowHelp(m_pyrogram, (bool) resources.GetObject("m_pyrogram.ShowHelp"));
            m_pyrogram.TabStop = false;
            m_pyrogram.Well = "";
            m_pyrogram.YAxisScalingVisibleAndEnabled = false;
            m_pyrogram.ZoomOutMenuItemEnable = false;
            // 
            // SQAAnalysisSetupView
            // 
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator) resources.GetObject("$this.HelpNavigator"));
            helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            Name = "SQAAnalysisSetupView";
            helpProvider1.SetShowHelp(this, (bool) resources.GetObject("$this.ShowHelp"));
            resources.ApplyResources(this, "$this");
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize) (splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize) (splitContainer2)).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel1.PerformLayout();
            splitContainer3.Panel2.ResumeLayout(false);
            ((ISupportInitialize) (splitContainer3)).EndInit();
            splitContainer3.ResumeLayout(false);
            _panelPlateNavigator.ResumeLayout(false);
            ResumeLayout(false);

        }

        /// <summary>
        /// Update view to displayed a newly selected well.
        /// </summary>
        /// <param name="cell_number">Number of newly selected cell</param>
        protected override void UpdateViewTheSelectedWellHasChanged(int cell_number)
        {
            base.EntryView.Enabled = true;

            m_pyrogram.SetController(cell_number, _controller);
            UpdateToolStripMenuOfPyrogram(m_pyrogram);
            m_pyrogram.UpdateToolStripMenuAfterAnalysis(_controller.GetActiveWellsWithAnalysisResult().Contains(cell_number));
            m_pyrogram.Redraw();           

            // Hard cast: a null setup controller passes through, but a controller of another type
            // throws InvalidCastException, unlike the "as" cast used in UpdateView.
            m_entryController = (SQAEntryController)_controller.GetWellSetupController(cell_number);

            if (m_entryController != null)
            {
                // Must be set!
                m_entryController.AnalysisController = _controller;
                // Subscribes again on every well selection; a controller kept by _controller
                // across selections gathers one extra handler per visit, and each raise reruns
                // ctrl_UpdateScrollBar that many times.
                m_entryController.UpdateScrollBar += ctrl_UpdateScrollBar;
                
                base.EntryView.SetController(m_entryController);
            }

            base.EntryView.Mode = BaseEntryView.EntryViewMode.Read;

            if (SqaAnalysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, cell_number, false))
            {
                base.EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                base.EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
            
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);

            // Lock state comes from the entry view's controller, so it must be read after
            // EntryView.SetController; both the pyrogram and its plot are locked so neither
            // accepts edits on a locked well.
            m_pyrogram.Locked = base.EntryView.GetController().Locked;
            m_pyrogram.PyroPlot.Locked = base.EntryView.GetController().Locked;

            // Revert and Apply follow the same lock, so a locked setup cannot be changed from this
            // view.
            btRevertToDefault.Enabled = !base.EntryView.GetController().Locked;
            btApply.Enabled = !base.EntryView.GetController().Locked;
        }

        /// <summary>
        /// Updates the view of the control
        /// </summary>
        public override void UpdateView()
        {
            _controller.View = this;

            if (_plate_setup_control != null)
            {
                UpdatePlateNavigator();
            }

            int cell_number = _plate_setup_control != null ? _plate_setup_control.CurrentCell : -1;
            // -1 means no well is selected (or there is no plate navigator); nothing below runs
            // and the previous well's display stays as it is.
            if (cell_number == -1)
            {
                return;
            }
            SetActiveWell(cell_number);

            // Same controller lookup as UpdateWellView's, but via "as", so a controller that is
            // not a BaseEntryController yields null here instead of throwing.
            m_entryController = _controller.GetWellSetupController(cell_number) as BaseEntryController;

            if (m_entryController != null)
            {
                m_entryController.AnalysisController = _controller;
                // Width is fixed at 620; height grows with the number of polymorphisms in the
                // setup, so longer setups get a scrollable entry view.
                base.EntryView.AutoScrollMinSize = new Size(620, base.EntryView.GetMinScrollSize(m_entryController.GetTotalNrPolymorphisms(m_entryController.GetSetup())));
                m_entryController.UpdateScrollBar += ctrl_UpdateScrollBar;
            }

            base.EntryView.Enabled = true;
            base.EntryView.SetController(m_entryController);

            if (SqaAnalysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, cell_number, false))
            {
                base.EntryView.ThisSetupHasBeenEditedSinceRunning(true);                
            }
            else
            {
                base.EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }
            UpdateToolStripMenuOfPyrogram(m_pyrogram);

            m_pyrogram.SetController(cell_number, _controller);
            m_pyrogram.Redraw();

            m_pyrogram.Locked = base.EntryView.GetController().Locked;
            m_pyrogram.PyroPlot.Locked = base.EntryView.GetController().Locked;

            btRevertToDefault.Enabled = !base.EntryView.GetController().Locked;
            btApply.Enabled = !base.EntryView.GetController().Locked;

            base.EntryView.Refresh();

            UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(cell_number);

            lblPlateIdValue.Text = _controller.GetPlateId();
        }

        /// <summary>
        /// Raised by the entry controller when its polymorphism count changes, to resize the scroll
        /// area like UpdateView does.
        /// </summary>
        private void ctrl_UpdateScrollBar()
        {
            if (m_entryController != null)
            {
                base.EntryView.AutoScrollMinSize = new Size(620, base.EntryView.GetMinScrollSize(m_entryController.GetTotalNrPolymorphisms(m_entryController.GetSetup())));
            }
        }

        protected override void HandleAnalyzeAll()
        {
            _controller.AnalyzeAll(AssayTypeFlag.SQA);
        }

        protected override void HandleAnalyzeSelected()
        {
            _controller.AnalyzeSelected(AssayTypeFlag.SQA);
        }

        protected override void btApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        protected override void Apply()
        {
            try
            {
                IEntryController controller = base.EntryView.GetController();
                // Runs before reading the setup so that a numeric box left empty has a value when
                // the document is analyzed.
                base.EntryView.UpdatesNumericUpDownIfEmpty();

                if (controller != null)
                {
                    // Takes the document from the field m_entryController, not from the controller
                    // checked above; the two come from the same SetController call.
                    IWellSetup setup = (IWellSetup)m_entryController.Document;
                    _controller.AnalyzeAndApplyChangeWithQuery(_plate_setup_control.CurrentCell, setup);
                }
            }
            catch (Exception err)
            {
                HandledExceptionManager.HandleException(DE.EA7CEF2B22A6F497BDA40B9803B8B92FE8ADC439E9D320E34AC8CC4B2A592A3F0B2D273BB2E9418E53539907C8BC701B, ApplicationInfo.ProductName, err, MessageBoxIcon.Hand);
            }
        }

        protected override void LogAssaySetupChanges(IWellSetup setup, IWellAnalysisSetup analysisSetup)
        {
            base.LogAssaySetupChanges(setup, analysisSetup);

            // Fetched before the base class or the new controller act, so the change log compares
            // the stored setup against the incoming one.
            IWellAnalysisSetup previous = SqaAnalysis.GetWellAnalysisSetup(setup);

            SQAEntryController entryController = new SQAEntryController(setup);

            entryController.LogChanges( (IWellAnalysisSetupParameters)previous, (IWellAnalysisSetupParameters)analysisSetup );

        }

        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            // false is passed here as in UpdateWellView, so the warning panel and the "edited
            // since running" flag use the same test.
            return SqaAnalysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr,false);
        }

        protected override void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            // Cleared first so a well without a result shows no stale warnings from the previously
            // shown well.
            wellInfo1.WarningInfoText="";

            SQAWellAnalysisResult result = (SQAWellAnalysisResult)_controller.GetLatestAnalysisResult(wellNr);

            wellInfo1.EnableBtnWarningInfo(false);
            
            if (result != null)
            {
                // The warning button reflects the result's own warnings; the setup, quality and
                // sequence notes below are only text.
                wellInfo1.EnableBtnWarningInfo(result.NrWarnings() > 0);

                var sb = new StringBuilder();
                
                if (setupChanged)
                {
                    sb.Append(DE.EBAAA3464FEA2F0A16FBDB99698566FC17D3F516E6AD9B4235A3DBF1CFCBB33837B359736788233A2D0CB5A3BE11D92185A7382AD8E0613208AABC2410F51ABDF + PririRa.Gui.Base.Properties.Resources.AssayParametersEdited);
                }

                if (result.IsQualityChanged())
                {
                    // Lines are joined with newlines only between entries, so the text has no
                    // leading or trailing newline.
                    if (sb.Length > 0)
                    {
                        sb.Append(Environment.NewLine);
                    }

                    sb.Append(DE.EB9E4E9B76B82E566E5A4A874B41B601E87E17D518ADB7C8796B3E5101307423A491E363DF26C0FF16E45BA78019E72D7FA0E4F5CCE9D80FC04C98906A9F223C2B + PririRa.Gui.Base.Properties.Resources.QualityChanged);
                }

                if (result.IsBaseCalledSeqChanged())
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(Environment.NewLine);
                    }

                    sb.Append(DE.EB9E4E9B76B82E566E5A4A874B41B601E87E17D518ADB7C8796B3E5101307423A489FFD59F1833136EAD22FD17C7A614C78DED90566C216461342C73C333F2745 + PririRa.Gui.Base.Properties.Resources.BaseCalledSequnceChanged);
                }
                
                wellInfo1.WarningInfoText = sb.ToString();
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

        protected override void Dispose(bool disposing)
        {
            // The pyrogram is released and nulled before the base dispose so it is not disposed
            // twice.
            if (disposing && m_pyrogram != null)
            {
                m_pyrogram.Dispose();
                m_pyrogram = null;
            }
            base.Dispose(disposing);
        }
    }
}
