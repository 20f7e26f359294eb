/*
 * Presents a 96-well methylation run as an interactive plate grid, with an upper pyrogram for the
 * active well, a lower panel holding either a histogram or a list of pyrograms for selected wells,
 * and side panes for display options, analysis buttons, zoom, well info and notes. SetController
 * must run first: it binds the controller and builds each cell's labels, colours and status icons,
 * and later per-well refreshes go through UpdateCellStatus. Selecting a well goes through
 * PlateSetupControl_OnSelectedCellChanged into UpdateControls, which sets active_cell and redraws
 * the plots, info, warnings and notes. When the plots are linked, paired zoom, scroll and Y-axis
 * handlers mirror the upper and lower plots, and each detaches itself while a sync runs.
 * SetPyroViewListContainer rebuilds the lower view whenever its mode changes, replacing
 * pyroViewListContainer1 each time.
 */
namespace PririRa.Gui.Meth
{
    using PririRa.BusinessLayer.Analysis;
    using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
    using PririRa.Exceptions;
    using PririRa.Gui.Base;
    using PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC;
    using PririRa.Gui.Base.Properties;
    using PririRa.Gui.Meth;
    using PririRa.Gui.Meth.AnalysisGui.PlateControl;
    using PririRa.Gui.Meth.Histogram;
    using PririRa.Gui.Meth.Pyrogram;
    using PririRa.Gui.UserControls;
    using PririRa.Gui.UserControls.PlateSetupControl;
    using PririRa.Gui.UserControls.PyroPlot;
    using PririRa.Gui.Utils;
    using PririRa.Interfaces;
    using PririRa.Utils;
    using static PririRa.Utils.WellOptions;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Many methods here read analysisController, active_cell and PlateNavigator from the base
    /// type, and many dereference analysisController without a check, so SetController has to run
    /// before the plate is used.
    /// </summary>
    public class Q96MethAnalysisOverview : AbstractAnalysisOverViewGUIDecorator
    {
        /// <summary>
        /// Holds the plate/pyrogram splitter position saved when zooming into the 6×4 window, and
        /// restored when returning to the full 12×8 plate; it is 0 until the first zoom-in.
        /// </summary>
        private int previousSplitterDistance;
        /// <summary>
        /// Owns the context menu, tool tip, timer and image list created in InitializeComponent, so
        /// Dispose can release them together.
        /// </summary>
        private IContainer components;
        public ContextMenuStrip contextMenuStripPlateNavigator;
        private ToolStripMenuItem openSelectionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        protected ToolStripMenuItem copyToolStripMenuItem;
        protected HelpProvider helpProvider1;
        private ImageList FrameBrowserImages;
        private Button analyzeAllButton;
        private Button analyzeSelectedWellsButton;
        private ToolStripMenuItem runInformationPlateToolStripMenuItem;
        /// <summary>
        /// Right-hand split with the well info pane on top and the notes display in the fixed
        /// bottom panel; SetInfoSplitterDistance positions its splitter.
        /// </summary>
        private SplitContainer cpGPlatePresentationSplitContainer;
        /// <summary>
        /// Splits the upper pyrogram (Panel1) from the lower view (Panel2); Panel2 starts
        /// collapsed, and SetPyroView swaps the control it hosts.
        /// </summary>
        private SplitContainer cpGPyrogramSplitPanel;
        /// <summary>
        /// Outer split: plate and pyrograms on the left, options and information on the fixed
        /// right-hand panel.
        /// </summary>
        private SplitContainer mainSplitContainer;
        /// <summary>
        /// Splits the plate grid from cpGPyrogramSplitPanel; its distance is saved in
        /// previousSplitterDistance when zooming in and restored on zooming out.
        /// </summary>
        private SplitContainer cpGPlatePyrogramSplitContainer;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Works as a one-shot timer: the constructor starts it with a 500 ms interval, and its
        /// tick handler refreshes the well info once and then stops it.
        /// </summary>
        private Timer updateFrameBrowserTimer;
        private ToolStripMenuItem analyzeSelectedToolStripMenuItem;
        protected ToolStripMenuItem printToolStripMenuItem;
        /// <summary>
        /// The current lower view container. SetPyroView replaces it with a new instance on every
        /// mode change, so any reference to an older instance no longer points at what is shown.
        /// </summary>
        protected PyroViewListContainer pyroViewListContainer1;
        protected PlateSetupControl plateSetupControl;
        /// <summary>
        /// The control currently hosted in Panel2 of cpGPyrogramSplitPanel: either
        /// pyroViewListContainer1 itself or a close-button wrapper around it.
        /// </summary>
        protected PyroPlotViewDecorator pyroPlotViewDecorator1;
        protected ToolTip toolTip1;
        private GroupBox analysisGroupBox;
        /// <summary>
        /// Three drop-downs, each choosing what every plate cell shows in its first, second or
        /// third option slot.
        /// </summary>
        private MethWellOptions cpgWellOptions1;
        private ZoomControl zoomControl1;
        private InformationDisplay informationDisplay;
        /// <summary>
        /// Upper pyrogram, bound to the active well. Its Linked flag decides whether Y-axis, zoom
        /// and scroll changes are mirrored to the lower view.
        /// </summary>
        private MethPyrogramView cpgPyrogramView1;
        /// <summary>
        /// Well info pane: overview text in DocumentText, plus the info and warning texts that
        /// UpdateWarningPanel fills.
        /// </summary>
        private WellInfo wellInfo1;

        /// <summary>
        /// Decorates the concrete overview with the 96-well methylation plate, pyrogram and
        /// histogram views; the plate cells are methylation wells.
        /// </summary>
        public Q96MethAnalysisOverview(BaseAnalysisOverViewInterface concrete) : base(concrete)
        {
            // Every control must exist before the handlers below are attached or any splitter is
            // sized.
            InitializeComponent();
            informationDisplay.NoteChanged += new InformationDisplay.noteChangedDelegete(InformationDisplay_NoteChanged);
            // Depends on the heights InitializeComponent has just set; the method itself shows the
            // arithmetic.
            SetInfoSplitterDistance();

            // Each drop-down writes its choice into a different option slot on every AnalyzedWell
            // of the plate.
            cpgWellOptions1.wellDropDownListCell1.WellOptionChanged += new WellOptionEventHandler(CpgWellOptions1_wellDropDownListCell1_WellOptionChanged);
            cpgWellOptions1.wellDropDownListCell2.WellOptionChanged += new WellOptionEventHandler(CpgWellOptions1_wellDropDownListCell2_WellOptionChanged);
            cpgWellOptions1.wellDropDownListCell3.WellOptionChanged += new WellOptionEventHandler(CpgWellOptions1_wellDropDownListCell3_WellOptionChanged);

            // The FrameList mode falls to the default branch of SetPyroViewListContainer, so the
            // lower panel starts with a plain BasePyroPlotView.
            SetPyroViewListContainer(PyroViewListContainerMode.FrameList);

            // The cell type is set before the control becomes PlateNavigator;
            // InitializePlateController later casts every cell directly to AnalyzedMethWell.
            plateSetupControl.SetCellType(new AnalyzedMethWell());
            PlateNavigator = plateSetupControl;

            // Fires once, after 500 ms, to refresh the info pane for the active cell.
            updateFrameBrowserTimer.Start();

            // The arrow and quadrant buttons of the zoom control move the visible window of the
            // plate; ZoomControl1_MoveEvent shows how the squares are numbered.
            zoomControl1.ScrollDownEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollDownEvent);
            zoomControl1.ScrollUpEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollUpEvent);
            zoomControl1.ScrollLeftEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollLeftEvent);
            zoomControl1.ScrollRightEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollRightEvent);
            zoomControl1.MoveEvent += new ZoomControl.MoveDelegate(ZoomControl1_MoveEvent);
        }

        /// <summary>
        /// Returns the controller's info messages for the polymorphism positions of the well's
        /// latest result. It returns an empty string when the well has no result, or when the
        /// result is not an IPolymorphismWellAnalysisResult, because the as-cast then yields null.
        /// </summary>
        public override string GetInfomessage(int wellNr)
        {
            IPolymorphismWellAnalysisResult latestAnalysisResult = base.analysisController.GetLatestAnalysisResult(wellNr) as IPolymorphismWellAnalysisResult;
            string infoMessages = "";
            if (latestAnalysisResult != null)
            {
                int[] indexesForPolymorphismsInDispensation = latestAnalysisResult.GetIndexesForPolymorphismsInDispensation();
                infoMessages = base.analysisController.GetInfoMessages(indexesForPolymorphismsInDispensation, latestAnalysisResult);
            }
            return infoMessages;
        }

        /// <summary>
        /// Delegates to Analysis.HasTheWellAnalysisSetupChanged for the run document.
        /// UpdateCellStatus makes the same call with the same false flag, so the warning panel and
        /// the plate icons agree.
        /// </summary>
        public override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return Analysis.HasTheWellAnalysisSetupChanged(this.analysisController.RunDocument, wellNr, false);
        }

        /// <summary>
        /// Both texts are cleared first and are refilled only for an AnalyzedWell that has a
        /// result, so the panel never keeps the warnings of the previously shown well.
        /// </summary>
        public override void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            this.wellInfo1.WarningInfoText = "";
            this.wellInfo1.InfoMessageText = "";
            IPolymorphismWellAnalysisResult latestAnalysisResult = (IPolymorphismWellAnalysisResult) this.analysisController.GetLatestAnalysisResult(wellNr);
            ICell cell = this.plateSetupControl.GetCell(wellNr);
            if (cell is AnalyzedWell)
            {
                AnalyzedPolyWell well = (AnalyzedPolyWell) cell;
                if (latestAnalysisResult != null)
                {
                    this.wellInfo1.InfoMessageText = this.GetInfomessage(wellNr);
                    // Each message starts with "\n", and an Environment.NewLine goes between them
                    // when both apply. An edited well whose setup also changed therefore gets "\n"
                    // + QualityChanged + NewLine + "\n" + AssayParametersEdited.
                    StringBuilder paramBuilder = new StringBuilder();
                    if (latestAnalysisResult.IsEdited())
                    {
                        paramBuilder.Append("\n" + Resources.QualityChanged);
                    }
                    if (setupChanged)
                    {
                        if (paramBuilder.Length > 0)
                        {
                            paramBuilder.Append(Environment.NewLine);
                        }
                        paramBuilder.Append("\n" + Resources.AssayParametersEdited);
                    }
                    this.wellInfo1.WarningInfoText = paramBuilder.ToString();
                }
                // Forces an immediate repaint only when at least one of the two texts is
                // non-empty.
                if ((this.wellInfo1.WarningInfoText.Length > 0) || (this.wellInfo1.InfoMessageText.Length > 0))
                {
                    this.wellInfo1.Refresh();
                }
            }
        }

        public override UserControl GetPlateNavigatorControl()
        {
            return this.plateSetupControl;
        }

        /// <summary>
        /// Uses a Yes/No prompt, unlike the Yes/No/Cancel prompt of the plate's apply-changes
        /// handler, so saving cannot be cancelled here. The event argument is local, so its
        /// ChangesMade and Result go no further.
        /// </summary>
        public override void ApplyWellChangesWhenSaving()
        {
            ApplyChangesEventArg e = new ApplyChangesEventArg();
            MessageBoxButtons messageBoxButton = MessageBoxButtons.YesNo;
            this.HandleApplyChanges(e, messageBoxButton);
        }

        /// <summary>
        /// Binds the view to a controller and builds the whole plate state from it. It throws
        /// PyroSmartException for any controller that is not an AnalysisPolymorphismController.
        /// </summary>
        public override void SetController(IAnalysisController controller)
        {
            if (!(controller is AnalysisPolymorphismController))
            {
                throw new PyroSmartException("Illegal controller type");
            }
            this.analysisController = controller as AnalysisPolymorphismController;
            // The plate and zoom controls receive the controller before InitializePlateController
            // uses it to query used wells, setups and results.
            this.plateSetupControl.SetController(this.analysisController);
            this.zoomControl1.SetController(this.analysisController);
            this.InitializePlateController();
            this.UpdateAnalysisColorsAndMethylation();
            this.wellInfo1.DocumentText = this.analysisController.GenerateOverviewInfo(this.active_cell, false);
            // When nothing is selected yet, the first enabled cell in Cells order whose number is
            // among the used wells is loaded, selected and made active. For example, with used
            // wells {3, 5}, an enabled cell 3 wins over cell 5; with no match, nothing is
            // selected.
            List<ICell> selectedCells = this.plateSetupControl.GetSelectedCells();
            if (selectedCells.Count == 0)
            {
                selectedCells = this.plateSetupControl.Cells;
                foreach (ICell cell2 in selectedCells)
                {
                    int[] usedWells = this.analysisController.GetUsedWells();
                    if (cell2.Enabled && ArrayFunctions.IsMemberOfArray(usedWells, cell2.CellNumber))
                    {
                        // Called before SelectCell so that active_cell already equals this cell.
                        // If SelectCell or SetActiveCell then raise OnSelectedCellChanged for the
                        // same number, the handler's active_cell check skips a second update.
                        this.PlateSetupControl_OnSelectedCellChanged(cell2.CellNumber);
                        this.plateSetupControl.SelectCell(cell2);
                        this.plateSetupControl.SetActiveCell(cell2.CellNumber);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the text fields and bar colour arrays into a plate cell. It throws
        /// PyroSmartException when the cell is not an AnalyzedWell, and the following cast also
        /// requires the AnalyzedMethWell subtype.
        /// </summary>
        public void SetWellContents(int well_nr, string entry_id, string sample_id, string note, decimal methylation, Quality[] qualities, MetyhlationLevelFlag[] metylations)
        {
            ICell cell = this.plateSetupControl.GetCell(well_nr);
            if (!(cell is AnalyzedWell))
            {
                throw new PyroSmartException("Invalid Cell Type of Wellnr (not ARWell not CPGWell)");
            }
            AnalyzedMethWell well = (AnalyzedMethWell) cell;
            well.Entry = entry_id;
            well.Sample = sample_id;
            well.Note = note;
            // InitializePlateController passes 0: 0 + 0.5 is rounded by decimal Math.Round's
            // default to-even rule to 0, so the text reads "0 %". UpdateCellStatus later
            // overwrites it for wells that have a result.
            well.Methylation = Math.Round((decimal) (methylation + new decimal(0.5))) + " %";
            well.QualityColors = qualities;
            well.MetylationColors = metylations;
        }

        /// <summary>
        /// A null cell or a cell of another type fails the AnalyzedWell test and is ignored without
        /// error.
        /// </summary>
        public void SetWellQuality(int well, Quality quality)
        {
            ICell cell = this.plateSetupControl.GetCell(well);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell well2 = (AnalyzedWell) cell;
                well2.SetQualityColor(quality);
            }
        }

        /// <summary>
        /// Refreshes the status of every active well that has a result, then reloads the info pane
        /// for the current cell. When CurrentCell is negative it uses the first cell instead, so an
        /// empty Cells list makes Cells[0] throw ArgumentOutOfRangeException.
        /// </summary>
        public void UpdateAnalysisColorsAndMethylation()
        {
            foreach (int num in base.analysisController.GetActiveWellsWithAnalysisResult())
            {
                this.UpdateCellStatus(num);
            }
            int cell_number = (this.plateSetupControl.CurrentCell >= 0) ? this.plateSetupControl.CurrentCell : this.plateSetupControl.Cells[0].CellNumber;
            this.wellInfo1.DocumentText = this.analysisController.GenerateOverviewInfo(cell_number);
            this.plateSetupControl.Refresh();
        }

        /// <summary>
        /// Does nothing until a controller is set, and for well numbers at or beyond
        /// RunDocument.NrWells; for example, well 96 is skipped when NrWells is 96.
        /// </summary>
        public override void UpdateCellStatus(int well_nr)
        {
            if ((this.analysisController != null) && (well_nr < base.analysisController.RunDocument.NrWells))
            {
                IMethylationWellAnalysisResult latestAnalysisResult = (IMethylationWellAnalysisResult) this.analysisController.GetLatestAnalysisResult(well_nr);
                int num = this.analysisController.MaxNrPolymorphisms();
                // The quality colour is set before the null check below, so it is also applied to
                // wells whose latest result is null.
                Quality analysisQuality = this.analysisController.GetAnalysisQuality(latestAnalysisResult);
                this.SetWellQuality(well_nr, analysisQuality);
                ICell cell = this.plateSetupControl.GetCell(well_nr);
                if (cell is AnalyzedWell)
                {
                    AnalyzedMethWell well2 = (AnalyzedMethWell) cell;
                    // Cleared first, so a well that no longer has a result shows no stale
                    // percentage.
                    well2.Methylation = string.Empty;
                    if (latestAnalysisResult != null)
                    {
                        // Images are rebuilt from scratch on each call, so repeated updates do not
                        // stack icons.
                        well2.ClearImages();
                        int[] indexesForCpNpolymorphismsInDispensation = latestAnalysisResult.GetIndexesForCpNpolymorphismsInDispensation();
                        string infoMessages = this.analysisController.GetInfoMessages(indexesForCpNpolymorphismsInDispensation, latestAnalysisResult);
                        if (!string.IsNullOrEmpty(infoMessages))
                        {
                            well2.AddImage(Resources.Information12x12, infoMessages);
                        }
                        if (this.MethController.GetWellSetupController(well_nr).Locked)
                        {
                            well2.AddImage(Resources.Locked, "This well is locked and cannot be changed");
                        }
                        // The three branches add at most one warning icon. When the well is both
                        // edited and has a changed setup, a single icon's tooltip lists both
                        // messages; when only one condition holds, the tooltip shows just that
                        // message.
                        if (latestAnalysisResult.IsEdited() && Analysis.HasTheWellAnalysisSetupChanged(base.analysisController.RunDocument, well_nr, false))
                        {
                            well2.AddImage(Resources.Warning12x12, Resources.QualityChanged + Environment.NewLine + Resources.AssayParametersEdited);
                        }
                        else if (latestAnalysisResult.IsEdited())
                        {
                            well2.AddImage(Resources.Warning12x12, Resources.QualityChanged);
                        }
                        else if (Analysis.HasTheWellAnalysisSetupChanged(base.analysisController.RunDocument, well_nr, false))
                        {
                            well2.AddImage(Resources.Warning12x12, Resources.AssayParametersEdited);
                        }
                        // The mean methylation text, the per-position quality and methylation
                        // colours, and the edited flag all come from the same result. Every cell
                        // gets the same bar field count, the controller's maximum number of
                        // polymorphisms.
                        well2.Methylation = this.MethController.GetMeanValue(latestAnalysisResult, true);
                        well2.QualityColors = latestAnalysisResult.GetQualityiesForAllDispensatedPolymorphisms();
                        well2.MetylationColors = latestAnalysisResult.GetMethylationLevels();
                        well2.Edited = latestAnalysisResult.IsEdited();
                        well2.GradientBackground = true;
                        well2.SetMaxNrBarFields(num);
                    }
                }
            }
        }

        /// <summary>
        /// Resets both plots to automatic Y scaling, makes this view the controller's view, then
        /// redraws everything. When the plots are linked, ScaleOptMaxYValue then sets a shared
        /// manual maximum again, so the reset only stays in effect for unlinked plots.
        /// </summary>
        public override void UpdateView()
        {
            this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = false;
            BasePyrogramView componentInterface = this.pyroViewListContainer1.ViewComponent as BasePyrogramView;
            if (componentInterface != null)
            {
                componentInterface.Pyrogram.YAxisScaleManually = false;
            }
            this.analysisController.View = this;
            this.UpdateAnalysisColorsAndMethylation();
            // ActiveCell is -1 when no cell is active; the pyrogram, info and notes are then left
            // as they are.
            if (this.plateSetupControl.ActiveCell != -1)
            {
                this.UpdateControls(this.plateSetupControl.ActiveCell);
            }
            this.pyroViewListContainer1.UpdateView();
            if (this.cpgPyrogramView1.LinkVisibleAndEnabled && this.cpgPyrogramView1.Linked)
            {
                this.ScaleOptMaxYValue();
            }
        }

        /// <summary>
        /// Gray text marks the placeholder prompt, so only text the user typed reaches
        /// AnalysisNote.
        /// </summary>
        private void InformationDisplay_NoteChanged(string note)
        {
            if (this.informationDisplay.TBNote.ForeColor != SystemColors.GrayText)
            {
                this.analysisController.AnalysisNote = this.informationDisplay.Note;
            }
        }

        /// <summary>
        /// Gives the notes display its full height at the bottom. For example, a container 650 high
        /// and a display 150 high put the splitter at 650 − 150 − 10 = 490. SplitterDistance throws
        /// on values it cannot accept; the empty catch then leaves the designer distance in place.
        /// </summary>
        private void SetInfoSplitterDistance()
        {
            try
            {
                this.cpGPlatePresentationSplitContainer.SplitterDistance = (this.cpGPlatePresentationSplitContainer.Height - this.informationDisplay.Height) - 10;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Switches both plots to manual Y scaling and copies the minimum and maximum of the plot
        /// with the larger maximum onto the other. On a tie the lower plot's range wins. For
        /// example, lower max 80 and upper max 120 give the lower plot the upper's 120 and its
        /// minimum.
        /// </summary>
        private void AdaptYAxisScaleOfPyrograms()
        {
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = true;
            if (this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue >= this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue)
            {
                this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue = this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                this.cpgPyrogramView1.Pyrogram.YAxis.MinValue = this.pyroViewListContainer1.PyroPlot.YAxis.MinValue;
            }
            else
            {
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue;
                this.pyroViewListContainer1.PyroPlot.YAxis.MinValue = this.cpgPyrogramView1.Pyrogram.YAxis.MinValue;
            }
        }

        /// <summary>
        /// Raised by the close button that SetPyroView wraps around a lower pyrogram list.
        /// </summary>
        private void closeDecoratedPyroPlotView_ClosedViewComponent()
        {
            this.HandleCloseLowerView();
        }

        /// <summary>
        /// A negative number (no active cell) leaves the upper pyrogram untouched; otherwise it is
        /// cleared, bound to the well and redrawn.
        /// </summary>
        protected void DrawPyrogram(int cell_number)
        {
            if (cell_number >= 0)
            {
                this.cpgPyrogramView1.Pyrogram.Clear();
                this.cpgPyrogramView1.SetController(cell_number, this.analysisController);
                this.cpgPyrogramView1.Redraw();
            }
        }

        /// <summary>
        /// Both analyze helpers pass the polymorphism assay type. The result is false when no
        /// analysis could be made, and only AnalyzeAll_Click reports it.
        /// </summary>
        protected bool HandleAnalyzeAll()
        {
            return this.analysisController.AnalyzeAll(AssayTypeFlag.AssayTypePolymorphism);
        }

        protected bool HandleAnalyzeSelected()
        {
            return this.analysisController.AnalyzeSelected(AssayTypeFlag.AssayTypePolymorphism);
        }

        /// <summary>
        /// Undoes HandleOpenSelection: it detaches the Y-axis handlers, hides the link and scaling
        /// controls, returns the upper plot to automatic scaling, and then puts a histogram of the
        /// active well in the lower panel. The detaching has to happen before
        /// SetPyroViewListContainer replaces pyroViewListContainer1, because the old lower view can
        /// no longer be reached after that.
        /// </summary>
        protected virtual void HandleCloseLowerView()
        {
            this.cpgPyrogramView1.YAxisValueSetEvent -= new BasePyrogramView.YAxisValueSet(this.upperPyrogram_YAxisValueSetEvent);
            this.cpgPyrogramView1.YAxisValueResetEvent -= new BasePyrogramView.YAxisValueReset(this.upperPyrogram_YAxisValueResetEvent);
            BasePyrogramView componentInterface = this.pyroViewListContainer1.ViewComponent as BasePyrogramView;
            if (componentInterface != null)
            {
                componentInterface.YAxisValueSetEvent -= new BasePyrogramView.YAxisValueSet(this.lowerPyrogram_YAxisValueSetEvent);
                componentInterface.YAxisValueResetEvent -= new BasePyrogramView.YAxisValueReset(this.lowerPyrogram_YAxisValueResetEvent);
            }
            this.cpgPyrogramView1.LinkVisibleAndEnabled = false;
            this.cpgPyrogramView1.YAxisScalingVisibleAndEnabled = false;
            this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = false;
            this.cpgPyrogramView1.Refresh();
            this.SetPyroViewListContainer(PyroViewListContainerMode.Histogram);
            this.UpdateLowerHistogram(this.active_cell);
        }

        /// <summary>
        /// Shows the enabled selected wells as a pyrogram list in the lower panel, sorted by
        /// CellOrderComparer and starting at index 0. It also wires Y-axis events both ways so
        /// linked plots mirror each other. Disabled cells are dropped; with no enabled cell, no
        /// list is shown and no handlers are attached.
        /// </summary>
        protected virtual void HandleOpenSelection()
        {
            this.SetPyroViewListContainer(PyroViewListContainerMode.Pyrogram);
            List<ICell> selectedCells = this.plateSetupControl.GetSelectedCells();
            List<ICell> list2 = new List<ICell>();
            foreach (ICell cell in selectedCells)
            {
                if (cell.Enabled)
                {
                    list2.Add(cell);
                }
            }
            if ((list2 != null) && (list2.Count > 0))
            {
                list2.Sort(new CellOrderComparer());
                this.pyroViewListContainer1.ShowPyroView(this.analysisController, list2, 0);
                this.cpgPyrogramView1.YAxisValueSetEvent += new BasePyrogramView.YAxisValueSet(this.upperPyrogram_YAxisValueSetEvent);
                this.cpgPyrogramView1.YAxisValueResetEvent += new BasePyrogramView.YAxisValueReset(this.upperPyrogram_YAxisValueResetEvent);
                // The lower handlers go onto the pyrogram view created just above by
                // SetPyroViewListContainer, so they never carry over from an earlier list.
                BasePyrogramView componentInterface = this.pyroViewListContainer1.ViewComponent as BasePyrogramView;
                if (componentInterface != null)
                {
                    componentInterface.YAxisValueSetEvent += new BasePyrogramView.YAxisValueSet(this.lowerPyrogram_YAxisValueSetEvent);
                    componentInterface.YAxisValueResetEvent += new BasePyrogramView.YAxisValueReset(this.lowerPyrogram_YAxisValueResetEvent);
                }
            }
            // When linked, the upper plot's scaling controls are shown and
            // AdaptYAxisScaleOfPyrograms gives both plots a common Y range.
            if (this.cpgPyrogramView1.Linked)
            {
                if (!this.cpgPyrogramView1.YAxisScalingVisibleAndEnabled)
                {
                    this.cpgPyrogramView1.YAxisScalingVisibleAndEnabled = true;
                    this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = true;
                }
                this.AdaptYAxisScaleOfPyrograms();
                this.cpgPyrogramView1.Refresh();
                this.pyroViewListContainer1.Refresh();
            }
            this.pyroPlotViewDecorator1.Refresh();
        }

        protected virtual void HandleOnSelectedCellChangedInPyroList(int cell_number)
        {
        }

        /// <summary>
        /// Before the pyrogram list moves to another well, the lower plot is brought to the upper
        /// plot's zoom. Pyrograms are synced only when linked; histograms are always synced.
        /// </summary>
        protected virtual void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetLowerZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Builds the plate in passes of increasing detail. First all cells are reset and hidden.
        /// Then used wells, wells with an analysis setup and wells with a result are each enabled
        /// and labelled, and the result pass also shows the quality bar. A well that is in several
        /// lists is handled by each pass, so the last pass that includes it sets its flags.
        /// </summary>
        protected void InitializePlateController()
        {
            foreach (ICell cell in this.plateSetupControl.Cells)
            {
                cell.BackColor = SystemColors.Control;
                cell.HighlightColor = Color.Transparent;
                // This direct cast throws InvalidCastException for any cell that is not an
                // AnalyzedMethWell.
                AnalyzedMethWell well = (AnalyzedMethWell) cell;
                well.ShowEntry = false;
                well.ShowNote = false;
                well.ShowSample = false;
                well.ShowMethylation = false;
                well.ShowMetylationBar = false;
                well.ShowQualityBar = false;
            }
            int[] usedWells = this.analysisController.GetUsedWells();
            foreach (int num in usedWells)
            {
                ICell cell2 = this.plateSetupControl.GetCell(num);
                if (cell2 is AnalyzedWell)
                {
                    AnalyzedMethWell well2 = (AnalyzedMethWell) cell2;
                    well2.ShowEntry = true;
                    well2.ShowNote = false;
                    well2.ShowSample = false;
                    well2.ShowMethylation = false;
                    well2.ShowMetylationBar = false;
                    well2.ShowQualityBar = false;
                    well2.BackColor = Colors.DefaultWellColor;
                }
                string entry_id = this.analysisController.GetEntryID(num);
                string sample_id = this.analysisController.GetSampleID(num);
                string wellNote = this.analysisController.GetWellNote(num);
                // Zero methylation and null colour arrays reset the cell; UpdateCellStatus then
                // overwrites them for wells that have a result.
                this.SetWellContents(num, entry_id, sample_id, wellNote, new decimal(0), null, null);
                cell2.Enabled = true;
                this.UpdateCellStatus(num);
            }
            // This pass makes no UpdateCellStatus call; wells that also have a result get one in
            // the next pass.
            usedWells = this.analysisController.GetActiveWellsWithAnalysisSetup();
            foreach (int num in usedWells)
            {
                ICell cell3 = this.plateSetupControl.GetCell(num);
                if (cell3 is AnalyzedWell)
                {
                    AnalyzedMethWell well3 = (AnalyzedMethWell) cell3;
                    well3.ShowEntry = true;
                    well3.ShowNote = false;
                    well3.ShowSample = false;
                    well3.ShowMethylation = false;
                    well3.ShowMetylationBar = false;
                    well3.ShowQualityBar = false;
                }
                string entry_id = this.analysisController.GetEntryID(num);
                string sample_id = this.analysisController.GetSampleID(num);
                string wellNote = this.analysisController.GetWellNote(num);
                this.SetWellContents(num, entry_id, sample_id, wellNote, new decimal(0), null, null);
                cell3.Enabled = true;
            }
            usedWells = this.analysisController.GetActiveWellsWithAnalysisResult();
            foreach (int num in usedWells)
            {
                ICell cell4 = this.plateSetupControl.GetCell(num);
                if (cell4 is AnalyzedWell)
                {
                    AnalyzedMethWell well4 = (AnalyzedMethWell) cell4;
                    well4.ShowEntry = true;
                    well4.ShowNote = false;
                    well4.ShowSample = false;
                    well4.ShowMethylation = false;
                    well4.ShowMetylationBar = false;
                    well4.ShowQualityBar = true;
                }
                string entry_id = this.analysisController.GetEntryID(num);
                string sample_id = this.analysisController.GetSampleID(num);
                string wellNote = this.analysisController.GetWellNote(num);
                this.SetWellContents(num, entry_id, sample_id, wellNote, new decimal(0), null, null);
                cell4.Enabled = true;
                this.UpdateCellStatus(num);
            }
            // Applies the current drop-down choices to the freshly reset cells, starting with the
            // third slot.
            this.CpgWellOptions1_wellDropDownListCell3_WellOptionChanged(this.cpgWellOptions1.wellDropDownListCell3.CurrentOption);
            this.CpgWellOptions1_wellDropDownListCell2_WellOptionChanged(this.cpgWellOptions1.wellDropDownListCell2.CurrentOption);
            this.CpgWellOptions1_wellDropDownListCell1_WellOptionChanged(this.cpgWellOptions1.wellDropDownListCell1.CurrentOption);
            this.plateSetupControl.Refresh();
        }

        /// <summary>
        /// Each new container forwards its cell-change events to the overridable
        /// HandleOnSelectedCell... hooks.
        /// </summary>
        private PyroViewListContainer InitializePyroViewListContainer()
        {
            PyroViewListContainer container = new PyroViewListContainer();
            container.OnSelectedCellChanged += new PyroViewListContainer.selectedCellChangedDelegate(this.PyroViewListContainer_OnSelectedCellChanged);
            container.OnSelectedCellChanging += new PyroViewListContainer.selectedCellChangedDelegate(this.PyroViewListContainer_OnSelectedCellChanging);
            return container;
        }

        /// <summary>
        /// Wraps a container in a view with a close button, whose event runs HandleCloseLowerView.
        /// </summary>
        private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton(ComponentInterface pyroViewListContainer)
        {
            CloseDecoratedPyroPlotView view = new CloseDecoratedPyroPlotView();
            view.SetViewComponent(pyroViewListContainer);
            view.ClosedViewComponent += new CloseDecoratedPyroPlotView.onCloseViewComponentDelegate(this.closeDecoratedPyroPlotView_ClosedViewComponent);
            return view;
        }

        /// <summary>
        /// Does nothing while the container holds no view.
        /// </summary>
        protected void RedrawLowerPlot()
        {
            if (this.pyroViewListContainer1.ViewComponent != null)
            {
                this.pyroViewListContainer1.ViewComponent.Redraw();
            }
        }

        /// <summary>
        /// Copies the upper pyrogram's zoom onto the lower view: pyrogram-to-pyrogram when
        /// linkPyrogram is set and the view is a MethPyrogramView, pyrogram-to-histogram when
        /// linkHistogram is set and the view is a MethHistogramView.
        /// </summary>
        protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            MethPyrogramView view = lowerPlot as MethPyrogramView;
            if ((linkPyrogram && (upperPyrogram != null)) && (view != null))
            {
                // The handler is detached during the sync so that a ScrollChanged raised by the
                // sync cannot re-enter this method, and is then attached again. Removing it before
                // adding keeps repeated calls from piling up extra copies.
                view.Pyrogram.ScrollChanged -= new zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, view);
                this.RedrawLowerPlot();
                view.Pyrogram.ScrollChanged += new zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
            }
            MethHistogramView view2 = lowerPlot as MethHistogramView;
            if ((linkHistogram && (upperPyrogram != null)) && (view2 != null))
            {
                view2.Histogram.ScrollChanged -= new zoomDelegate(this.CpgHistogramView_CpGHistogram_ScrollChanged);
                view2.Histogram.ZoomChanged -= new zoomDelegate(this.CpgHistogramView_CpGHistogram_ZoomChanged);
                // The flag is true here and false in SetUpperZoomLevel; that is the only
                // difference between the two histogram syncs.
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, view2, true, this.pyroViewListContainer1);
                view2.Histogram.ZoomChanged += new zoomDelegate(this.CpgHistogramView_CpGHistogram_ZoomChanged);
                view2.Histogram.ScrollChanged += new zoomDelegate(this.CpgHistogramView_CpGHistogram_ScrollChanged);
            }
        }

        /// <summary>
        /// Mirror of SetLowerZoomLevel: the lower view's zoom is copied onto the upper pyrogram.
        /// The upper pyrogram's own handlers are detached while it syncs and redraws, so its change
        /// events do not bounce back to the lower view.
        /// </summary>
        protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            MethPyrogramView view = lowerPlot as MethPyrogramView;
            if ((linkPyrogram && (upperPyrogram != null)) && (view != null))
            {
                upperPyrogram.Pyrogram.ScrollChanged -= new zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(view, upperPyrogram);
                upperPyrogram.Redraw();
                upperPyrogram.Pyrogram.ScrollChanged += new zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
            }
            MethHistogramView view2 = lowerPlot as MethHistogramView;
            if ((linkHistogram && (upperPyrogram != null)) && (view2 != null))
            {
                upperPyrogram.Pyrogram.ScrollChanged -= new zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
                upperPyrogram.Pyrogram.ZoomChanged -= new zoomDelegate(this.UpperPyrogram_Pyrogram_ZoomChanged);
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, view2, false, this.pyroViewListContainer1);
                upperPyrogram.Pyrogram.ZoomChanged += new zoomDelegate(this.UpperPyrogram_Pyrogram_ZoomChanged);
                upperPyrogram.Pyrogram.ScrollChanged += new zoomDelegate(this.UpperPyrogram_Pyrogram_ScrollChanged);
            }
        }

        /// <summary>
        /// Creates a fresh container around the given view and hosts it in Panel2, wrapped with a
        /// close button only when the view is a pyrogram view.
        /// </summary>
        protected virtual void SetPyroView(BasePyroPlotView view)
        {
            this.pyroViewListContainer1 = this.InitializePyroViewListContainer();
            this.pyroViewListContainer1.SetViewComponent(view);
            PyroPlotViewDecorator componentInterface;
            if (view is BasePyrogramView)
            {
                componentInterface = this.InitializePyroViewListContainerWithCloseButton(this.pyroViewListContainer1);
            }
            else
            {
                componentInterface = this.pyroViewListContainer1;
            }
            // The old control is removed from Panel2 before it is disposed, so the panel never
            // holds a disposed control.
            if (this.pyroPlotViewDecorator1 != null)
            {
                this.cpGPyrogramSplitPanel.Panel2.Controls.Remove(this.pyroPlotViewDecorator1);
                this.pyroPlotViewDecorator1.Dispose();
            }
            if (componentInterface != null)
            {
                this.pyroPlotViewDecorator1 = componentInterface;
                this.cpGPyrogramSplitPanel.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
                this.pyroPlotViewDecorator1.Dock = DockStyle.Fill;
                this.pyroPlotViewDecorator1.Refresh();
            }
        }

        /// <summary>
        /// Builds the lower view for the mode. Pyrogram mode gives a methylation pyrogram with
        /// quality, zoom, scroll and context-menu hooks, its own link and scaling controls hidden.
        /// Histogram mode gives a histogram that can be selected and zoomed but not modified. Any
        /// other mode, including FrameList, gives a plain BasePyroPlotView.
        /// </summary>
        protected virtual void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            switch (pyroViewListContainerMode)
            {
                case PyroViewListContainerMode.Pyrogram:
                {
                    MethPyrogramView view = new MethPyrogramView();
                    view.OnAnalysisQualityChanged += new BasePyrogramView.analysisQualityChangedDelegate(this.CpgPyrogramView_OnAnalysisQualityChanged);
                    view.MethPyrogram.ZoomChanged += new zoomDelegate(this.CpgPyrogramView_CpGPyrogram_ZoomChanged);
                    view.MethPyrogram.ScrollChanged += new zoomDelegate(this.CpgPyrogramView_CpGPyrogram_ScrollChanged);
                    view.ContextMenuOpening += new CancelEventHandler(this.PyrogramContextMenuOpening);
                    view.LinkVisibleAndEnabled = false;
                    view.YAxisScalingVisibleAndEnabled = false;
                    this.SetPyroView(view);
                    break;
                }
                case PyroViewListContainerMode.Histogram:
                {
                    MethHistogramView view2 = new MethHistogramView {
                        ReferencePeaksEnabled = false
                    };
                    view2.MethHistogram.EnableModifyHistogram = false;
                    view2.MethHistogram.EnableSelection = true;
                    view2.MethHistogram.EnableZoom = true;
                    view2.MethHistogram.ZoomChanged += new zoomDelegate(this.CpgHistogramView_CpGHistogram_ZoomChanged);
                    view2.MethHistogram.ScrollChanged += new zoomDelegate(this.CpgHistogramView_CpGHistogram_ScrollChanged);
                    this.SetPyroView(view2);
                    break;
                }
                default:
                    this.SetPyroView(new BasePyroPlotView());
                    break;
            }
        }

        /// <summary>
        /// Central refresh for a newly active well: sets active_cell, then redraws the upper
        /// pyrogram, info and warnings, the run's read-only note, the editable analysis note, and
        /// the lower pyrogram and histogram. Does nothing before a controller is set.
        /// </summary>
        protected void UpdateControls(int cell_number)
        {
            if (this.analysisController != null)
            {
                this.active_cell = cell_number;
                this.DrawPyrogram(cell_number);
                this.wellInfo1.DocumentText = this.analysisController.GenerateOverviewInfo(cell_number);
                this.UpdateWarningPanel(cell_number, this.HasTheWellAnalysisSetupChanged(cell_number));
                this.informationDisplay.ReadOnlyNote = this.analysisController.RunDocument.Note;
                // A null or whitespace-only analysis note shows the gray placeholder instead. Gray
                // is the colour that InformationDisplay_NoteChanged and informationDisplay_Enter
                // test for.
                if (this.analysisController.AnalysisNote != null)
                {
                    string analysisNote = this.analysisController.AnalysisNote.Trim();
                    if (!analysisNote.Equals(string.Empty))
                    {
                        this.informationDisplay.Note = this.analysisController.AnalysisNote;
                    }
                    else
                    {
                        this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                        this.informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
                    }
                }
                else
                {
                    this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                    this.informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
                }
                if ((this.plateSetupControl.Columns == 12) && (this.PlateNavigator.ViewableColumns == 6))
                {
                    this.UpdateLowerPyrogram(cell_number);
                }
                else
                {
                    this.UpdateLowerPyrogram(cell_number);
                }
                this.UpdateLowerHistogram(cell_number);
            }
        }

        /// <summary>
        /// Acts only when the lower view is a pyrogram: it zooms that view out to its start and,
        /// when linked, gives it the upper pyrogram's Y maximum.
        /// </summary>
        protected virtual void UpdateLowerPyrogram(int cell_number)
        {
            if ((this.pyroViewListContainer1 != null) && (this.pyroViewListContainer1.ViewComponent is BasePyrogramView))
            {
                this.pyroViewListContainer1.PyroPlot.ZoomOutToStart();
                if (this.cpgPyrogramView1.Linked)
                {
                    this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue;
                }
            }
        }

        /// <summary>
        /// Reloads the histogram for the well only in histogram mode, then syncs the lower zoom to
        /// the upper pyrogram in every mode.
        /// </summary>
        protected virtual void UpdateLowerHistogram(int cell_number)
        {
            if ((this.pyroViewListContainer1 != null) && (this.pyroViewListContainer1.ViewComponent is BaseHistogramView))
            {
                this.pyroViewListContainer1.ShowPyroView(this.analysisController, cell_number);
            }
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetLowerZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Puts both plots on manual scaling with the larger of their optimal maxima (Value2). For
        /// example, optimal maxima of 120 (upper) and 95 (lower) give both plots 120; equal values
        /// take the lower's. Minimum values are left unchanged.
        /// </summary>
        private void ScaleOptMaxYValue()
        {
            ValuePair<float, float> optimalMinMaxYValues = this.cpgPyrogramView1.Pyrogram.GetOptimalMinMaxYValues();
            ValuePair<float, float> pair2 = this.pyroViewListContainer1.PyroPlot.GetOptimalMinMaxYValues();
            this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = true;
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            if (optimalMinMaxYValues.Value2 > pair2.Value2)
            {
                this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue = optimalMinMaxYValues.Value2;
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = optimalMinMaxYValues.Value2;
            }
            else
            {
                this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue = pair2.Value2;
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = pair2.Value2;
            }
            this.cpgPyrogramView1.Pyrogram.Refresh();
            this.pyroViewListContainer1.PyroPlot.Refresh();
        }

        /// <summary>
        /// Stores the chosen option in the first slot of every AnalyzedWell and repaints; any
        /// exception is reported through HandledExceptionManager instead of propagating. The second
        /// and third handlers work the same way on their own slots.
        /// </summary>
        private void CpgWellOptions1_wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cells = this.plateSetupControl.Cells;
                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell) cell;
                        well.OptionFirstCell = wellOption;
                    }
                }
                this.plateSetupControl.Refresh();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        private void CpgWellOptions1_wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cells = this.plateSetupControl.Cells;
                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell) cell;
                        well.OptionSecondCell = wellOption;
                    }
                }
                this.plateSetupControl.Refresh();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        private void CpgWellOptions1_wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cells = this.plateSetupControl.Cells;
                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell) cell;
                        well.OptionThirdCell = wellOption;
                    }
                }
                this.plateSetupControl.Refresh();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows a wait cursor while analysing and always restores it. A false result means nothing
        /// could be analysed and is reported; an AnalysisException is shown as a warning with an OK
        /// button, and any other exception as an error.
        /// </summary>
        private void AnalyzeAll_Click(object sender, EventArgs e)
        {
            try
            {
                bool flag;
                this.Cursor = Cursors.WaitCursor;
                flag = this.HandleAnalyzeAll();
                if (!flag)
                {
                    PyroSmartMessageBox.Show(LocalizedUserMessages.NoAnalysisCanBeMade_VarPos);
                }
            }
            catch (AnalysisException exception)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, exception, MessageBoxIcon.Exclamation, ErrorDialogButtons.OK);
            }
            catch (Exception exception2)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, exception2, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike AnalyzeAll_Click, this handler does not report a false result.
        /// </summary>
        private void AnalyzeSelected_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.HandleAnalyzeSelected();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Context-menu variant with no wait cursor or exception handling, so any exception leaves
        /// this handler.
        /// </summary>
        private void AnalyzeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.HandleAnalyzeSelected();
        }

        /// <summary>
        /// Open selection is shown only when at least one cell is selected and the plate is zoomed
        /// in; in every other case it is hidden.
        /// </summary>
        private void ContextMenuStripPlateNavigator_Opening(object sender, CancelEventArgs e)
        {
            if (this.plateSetupControl.GetSelectedCells().Count > 0)
            {
                if (this.plateSetupControl.ZoomActivated)
                {
                    this.openSelectionToolStripMenuItem.Visible = true;
                }
                else
                {
                    this.openSelectionToolStripMenuItem.Visible = false;
                }
            }
            else
            {
                this.openSelectionToolStripMenuItem.Visible = false;
            }
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.plateSetupControl.CopyToClipboard();
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException("Error when copying given plate", ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// This and the three handlers after it serve the lower histogram and lower pyrogram; each
        /// brings the upper pyrogram to the lower view's zoom.
        /// </summary>
        protected virtual void CpgHistogramView_CpGHistogram_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        protected virtual void CpgHistogramView_CpGHistogram_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        protected virtual void CpgPyrogramView_CpGPyrogram_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        protected virtual void CpgPyrogramView_CpGPyrogram_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetUpperZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Attached to the upper pyrogram and to each lower methylation pyrogram. It marks the
        /// controller dirty and refreshes the info, warnings, upper plot and plate for the current
        /// cell; nothing happens when there is no current cell (-1).
        /// </summary>
        private void CpgPyrogramView_OnAnalysisQualityChanged()
        {
            int currentCell = this.plateSetupControl.CurrentCell;
            if (currentCell != -1)
            {
                int selectedCellNumber = this.pyroViewListContainer1.SelectedCellNumber;
                // When the lower list shows a different well, that well is rebound, redrawn and
                // has its plate status updated, but only if it is in the list's selection. When
                // the list shows the current well, a lower pyrogram is simply rebound and redrawn.
                if (selectedCellNumber != currentCell)
                {
                    List<ICell> selectionList = this.pyroViewListContainer1.SelectionList;
                    foreach (ICell cell in selectionList)
                    {
                        if (selectedCellNumber == cell.CellNumber)
                        {
                            this.pyroViewListContainer1.SetController(selectedCellNumber, this.analysisController);
                            this.pyroViewListContainer1.Redraw();
                            this.UpdateCellStatus(selectedCellNumber);
                            this.plateSetupControl.Refresh();
                            break;
                        }
                    }
                }
                else if (this.pyroViewListContainer1.ViewComponent is MethPyrogramView)
                {
                    this.pyroViewListContainer1.SetController(selectedCellNumber, this.analysisController);
                    this.pyroViewListContainer1.Redraw();
                }
                this.analysisController.Dirty = true;
                this.wellInfo1.DocumentText = this.analysisController.GenerateOverviewInfo(currentCell);
                this.UpdateWarningPanel(currentCell, this.HasTheWellAnalysisSetupChanged(currentCell));
                this.cpgPyrogramView1.SetController(currentCell, this.analysisController);
                this.cpgPyrogramView1.Redraw();
                this.UpdateCellStatus(this.plateSetupControl.CurrentCell);
                this.plateSetupControl.Refresh();
            }
        }

        /// <summary>
        /// Applies the shared optimal maximum to both plots again.
        /// </summary>
        private void cpGPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent(object sender)
        {
            this.ScaleOptMaxYValue();
        }

        /// <summary>
        /// Linking gives both plots a common Y range; unlinking returns both to automatic scaling.
        /// Both plots are repainted either way.
        /// </summary>
        private void cpGPyrogramView1_linkButtonCheckChangedEvent(object sender)
        {
            if (this.cpgPyrogramView1.Linked)
            {
                this.AdaptYAxisScaleOfPyrograms();
            }
            else
            {
                this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = false;
                this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
            }
            this.cpgPyrogramView1.Refresh();
            this.pyroViewListContainer1.PyroPlot.Refresh();
        }

        /// <summary>
        /// Copies the upper axis range onto the lower plot. The repaint goes through
        /// Control.Invoke, which runs it on the thread that owns this control and waits for it to
        /// finish.
        /// </summary>
        private void cpGPyrogramView1_ScaleOfYAxisChangedEvent(object sender, PririRa.Gui.Utils.CustomGUIEventArgs.YAxisEventArgs e)
        {
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = e.YAxisMaxValue;
            this.pyroViewListContainer1.PyroPlot.YAxis.MinValue = e.YAxisMinValue;
            base.Invoke(new refresh(() => this.pyroViewListContainer1.PyroPlot.Refresh()));
        }

        /// <summary>
        /// Prompts only when the upper pyrogram's controller or the lower pyrogram's controller is
        /// dirty; on Yes, each dirty controller applies its setup and reanalyses. ChangesMade is
        /// always written, but Result only when the prompt is shown.
        /// </summary>
        public override void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton)
        {
            BasePyrogramView componentInterface = this.pyroViewListContainer1.ViewComponent as BasePyrogramView;
            bool flag = false;
            // A lower view that is not a pyrogram, or that has no controller, counts as clean.
            if (componentInterface != null && componentInterface.Controller != null)
            {
                flag = componentInterface.Controller.Dirty;
            }
            if ((this.cpgPyrogramView1.Controller != null && this.cpgPyrogramView1.Controller.Dirty) || flag)
            {
                e.ChangesMade = true;
                e.Result = PyroSmartMessageBox.Show(e.Owner, LocalizedUserMessages.ApplyChanges, messageBoxButton, MessageBoxIcon.Exclamation);
                if (e.Result == DialogResult.Yes)
                {
                    if (this.cpgPyrogramView1.Controller.Dirty)
                    {
                        this.cpgPyrogramView1.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                    if (flag)
                    {
                        componentInterface.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                }
            }
            else
            {
                e.ChangesMade = false;
            }
        }

        /// <summary>
        /// Draws the whole plate into the page's margin rectangle. HasMorePages is never set, so
        /// the output is a single page.
        /// </summary>
        private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            Rectangle marginBounds = ev.MarginBounds;
            this.plateSetupControl.Draw(g, marginBounds);
        }

        /// <summary>
        /// The link control is enabled on the upper pyrogram before the lower list opens, so that
        /// HandleOpenSelection can apply linked scaling.
        /// </summary>
        private void OpenSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.cpgPyrogramView1.LinkVisibleAndEnabled = true;
            this.HandleOpenSelection();
        }

        private void PlateSetupControl_CheckIfApplyChangesEvent(object sender, ApplyChangesEventArg e)
        {
            MessageBoxButtons messageBoxButton = MessageBoxButtons.YesNoCancel;
            this.HandleApplyChanges(e, messageBoxButton);
        }

        /// <summary>
        /// Ignores a reselection of the current well. Manual Y scaling on the upper plot is dropped
        /// unless the plot is linked with its link control visible, so an unlinked manual scale
        /// does not carry over to the new well.
        /// </summary>
        protected virtual void PlateSetupControl_OnSelectedCellChanged(int cell_number)
        {
            if (this.active_cell != cell_number)
            {
                if ((!this.cpgPyrogramView1.Linked || !this.cpgPyrogramView1.LinkVisible) && this.cpgPyrogramView1.Pyrogram.YAxisScaleManually)
                {
                    this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = false;
                }
                this.UpdateControls(cell_number);
            }
        }

        /// <summary>
        /// Opens a print preview of the plate, disposed by the using block. An
        /// InvalidPrinterException from the dialog gets its own message; any other failure while
        /// building or showing the preview gets a generic printing error.
        /// </summary>
        private void PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocumentWithPrinterSetup doc = new PrintDocumentWithPrinterSetup();
                doc.PrintPage += new PrintPageEventHandler(this.OnPrintPlateSetup);
                using (PrintPreviewDialog dialog = new PrintPreviewDialog
                {
                    Document = doc,
                    Icon = Resources.Q24Adv
                })
                {
                    try
                    {
                        dialog.ShowDialog();
                    }
                    catch (InvalidPrinterException)
                    {
                        PyroSmartMessageBox.Show(LocalizedUserMessages.PrintingFailedBecauseOfIncorrectPrinterInstallation, LocalizedUserMessages.PrintIncorrectPrinterInstalelationHeader, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception exception)
            {
                HandledExceptionManager.HandleException(LocalizedUserMessages.ErrorDuringPrinting, ApplicationInfo.ProductName, exception, MessageBoxIcon.Hand);
            }
        }

        private void PyroViewListContainer_OnSelectedCellChanged(int cell_number)
        {
            this.HandleOnSelectedCellChangedInPyroList(cell_number);
        }

        private void PyroViewListContainer_OnSelectedCellChanging(int cell_number)
        {
            this.HandleOnSelectedCellChangingInPyroList(cell_number);
        }

        /// <summary>
        /// Builds the run information report through the shared base control.
        /// </summary>
        private void RunInformationPlateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseAnalysisControl.GetRunInformationReport(this.analysisController);
        }

        /// <summary>
        /// Runs once: refreshes the info pane when the plate has cells and a cell is active, then
        /// stops the timer.
        /// </summary>
        private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            if ((this.plateSetupControl.Cells.Count > 0) && (this.active_cell >= 0))
            {
                this.wellInfo1.DocumentText = this.analysisController.GenerateOverviewInfo(this.active_cell);
            }
            this.updateFrameBrowserTimer.Stop();
        }

        protected virtual void UpperPyrogram_Pyrogram_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetLowerZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        protected virtual void UpperPyrogram_Pyrogram_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView viewComponent = this.pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            this.SetLowerZoomLevel(this.cpgPyrogramView1, viewComponent, this.cpgPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Each of the four arrow handlers moves the visible plate window in its own direction and
        /// then repaints.
        /// </summary>
        private void ZoomControl1_ScrollRightEvent()
        {
            this.PlateNavigator.MovePlateRight();
            this.PlateNavigator.Refresh();
        }

        private void ZoomControl1_ScrollLeftEvent()
        {
            this.PlateNavigator.MovePlateLeft();
            this.PlateNavigator.Refresh();
        }

        private void ZoomControl1_ScrollUpEvent()
        {
            this.PlateNavigator.MovePlateUp();
            this.PlateNavigator.Refresh();
        }

        private void ZoomControl1_ScrollDownEvent()
        {
            this.PlateNavigator.MovePlateDown();
            this.PlateNavigator.Refresh();
        }

        /// <summary>
        /// Squares 0 to 3 select the top-left, top-right, bottom-left and bottom-right quadrant;
        /// any other value only repaints.
        /// </summary>
        private void ZoomControl1_MoveEvent(int square)
        {
            switch (square)
            {
                case 0:
                    this.PlateNavigator.MovePlateTopLeft();
                    break;

                case 1:
                    this.PlateNavigator.MovePlateTopRight();
                    break;

                case 2:
                    this.PlateNavigator.MovePlateBottomLeft();
                    break;

                case 3:
                    this.PlateNavigator.MovePlateBottomRight();
                    break;
            }
            this.PlateNavigator.Refresh();
        }

        /// <summary>
        /// Toggles between the full 12×8 plate and a 6×4 zoomed window. The argument is ignored;
        /// the current ViewableColumns decides the direction. Zooming in opens the lower panel at
        /// half the lower area and shows the link control; zooming out resets the zoom, collapses
        /// the lower panel, restores the saved splitter and hides the link control.
        /// </summary>
        private void ZoomControl1_ZoomModeEvent(bool ZoomIn)
        {
            if (this.PlateNavigator.ViewableColumns == 12)
            {
                this.PlateNavigator.ViewableColumns = 6;
                this.PlateNavigator.ViewableRows = 4;
                this.cpGPyrogramSplitPanel.Panel2Collapsed = false;
                this.cpGPyrogramSplitPanel.SplitterDistance = this.cpGPlatePyrogramSplitContainer.Panel2.Height / 2;
                this.previousSplitterDistance = this.cpGPlatePyrogramSplitContainer.SplitterDistance;
                // Uses half the primary screen height times 0.66: a 1080-pixel screen gives 1080 ×
                // 0.5 × 0.66 = 356.4, which Convert.ToInt32 rounds to 356.
                this.cpGPlatePyrogramSplitContainer.SplitterDistance = Convert.ToInt32((double) ((SystemInformation.PrimaryMonitorSize.Height * 0.5) * 0.66));
                if (this.cpgPyrogramView1.LinkEnabled && !this.cpgPyrogramView1.LinkVisible)
                {
                    this.cpgPyrogramView1.LinkVisible = true;
                    if (this.cpgPyrogramView1.Linked)
                    {
                        this.cpgPyrogramView1.YAxisScalingVisibleAndEnabled = true;
                        this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = true;
                        this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
                        this.AdaptYAxisScaleOfPyrograms();
                        this.cpgPyrogramView1.Refresh();
                        this.pyroViewListContainer1.Refresh();
                    }
                }
            }
            else
            {
                this.PlateNavigator.ViewableColumns = 12;
                this.PlateNavigator.ViewableRows = 8;
                this.PlateNavigator.ResetZoom();
                this.cpGPyrogramSplitPanel.Panel2Collapsed = true;
                this.cpGPlatePyrogramSplitContainer.SplitterDistance = this.previousSplitterDistance;
                if (this.cpgPyrogramView1.LinkVisible)
                {
                    this.cpgPyrogramView1.LinkVisible = false;
                    if (this.cpgPyrogramView1.Linked)
                    {
                        this.cpgPyrogramView1.YAxisScalingVisibleAndEnabled = false;
                        this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = false;
                        this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
                        this.cpgPyrogramView1.Refresh();
                    }
                }
            }
            this.PlateNavigator.Refresh();
        }

        /// <summary>
        /// Removes the gray placeholder when the note box takes focus, so the user types into an
        /// empty box in the normal text colour.
        /// </summary>
        private void informationDisplay_Enter(object sender, EventArgs e)
        {
            if (this.informationDisplay.Note.Equals(LocalizedUserMessages.EnterRunNotes) && (this.informationDisplay.TBNote.ForeColor == SystemColors.GrayText))
            {
                this.informationDisplay.Note = "";
                this.informationDisplay.TBNote.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// When focus leaves with blank text, an empty note is stored while the text colour is
        /// still normal, so InformationDisplay_NoteChanged accepts it. Only then is the gray
        /// placeholder restored, and that handler ignores it. Doing these steps the other way round
        /// would keep the old note in the controller.
        /// </summary>
        private void informationDisplay_Leave(object sender, EventArgs e)
        {
            string str = this.informationDisplay.Note.Trim();
            if (str.Equals(string.Empty))
            {
                this.informationDisplay.Note = string.Empty;
                this.InformationDisplay_NoteChanged(string.Empty);
                this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                this.informationDisplay.Note = LocalizedUserMessages.EnterRunNotes;
            }
        }

        /// <summary>
        /// The direct cast requires the sender to be a MethPyrogramView, the only view type this
        /// handler is attached to in SetPyroViewListContainer.
        /// </summary>
        private void PyrogramContextMenuOpening(object sender, CancelEventArgs e)
        {
            this.UpdateToolStripMenuOfPyrogram((MethPyrogramView) sender);
        }

        /// <summary>
        /// Enables the analysis-dependent menu entries only when the pyrogram's well has a latest
        /// result. A null pyrogram or a cell that is not an AnalyzedWell leaves the menu unchanged.
        /// </summary>
        public override void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
        {
            if (pyrogram != null)
            {
                int wellNr = pyrogram.Controller.WellNr;
                ICell cell = this.plateSetupControl.GetCell(wellNr);
                if (cell is AnalyzedWell)
                {
                    IPolymorphismWellAnalysisResult latestAnalysisResult = (IPolymorphismWellAnalysisResult) this.analysisController.GetLatestAnalysisResult(wellNr);
                    if (latestAnalysisResult != null)
                    {
                        pyrogram.UpdateToolStripMenuAfterAnalysis(true);
                    }
                    else
                    {
                        pyrogram.UpdateToolStripMenuAfterAnalysis(false);
                    }
                }
            }
        }

        /// <summary>
        /// When linked, a manual maximum set on the upper plot is copied to the lower plot; the
        /// lower plot's minimum is kept.
        /// </summary>
        private void upperPyrogram_YAxisValueSetEvent(object sender)
        {
            if (this.cpgPyrogramView1.Linked)
            {
                BasePyrogramView view = sender as BasePyrogramView;
                if (view != null)
                {
                    this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue;
                    this.pyroViewListContainer1.Refresh();
                }
            }
        }

        /// <summary>
        /// When linked, a reset on either plot recomputes the shared optimal maximum; otherwise
        /// only the plot that was reset returns to automatic scaling. The lower reset handler below
        /// follows the same rule.
        /// </summary>
        private void upperPyrogram_YAxisValueResetEvent(object sender)
        {
            if (this.cpgPyrogramView1.Linked)
            {
                this.ScaleOptMaxYValue();
            }
            else
            {
                this.cpgPyrogramView1.Pyrogram.YAxisScaleManually = false;
                this.cpgPyrogramView1.Refresh();
            }
        }

        /// <summary>
        /// The reverse of upperPyrogram_YAxisValueSetEvent: the lower plot's maximum is copied to
        /// the upper plot.
        /// </summary>
        private void lowerPyrogram_YAxisValueSetEvent(object sender)
        {
            if (this.cpgPyrogramView1.Linked)
            {
                BasePyrogramView view = sender as BasePyrogramView;
                if (view != null)
                {
                    this.cpgPyrogramView1.Pyrogram.YAxis.MaxValue = this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                    this.cpgPyrogramView1.Refresh();
                }
            }
        }

        private void lowerPyrogram_YAxisValueResetEvent(object sender)
        {
            if (this.cpgPyrogramView1.Linked)
            {
                this.ScaleOptMaxYValue();
            }
            else
            {
                this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
                this.pyroViewListContainer1.PyroPlot.Refresh();
            }
        }

        /// <summary>
        /// The same controller viewed as a MethAnalysisController, or null when analysisController
        /// is of another type; UpdateCellStatus needs it to be non-null for wells that have a
        /// result.
        /// </summary>
        private MethAnalysisController MethController
        {
            get
            {
                return (this.analysisController as MethAnalysisController);
            }
        }

        /// <summary>
        /// Releases the components container (menu, tool tip, timer, image list) before the base
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The outer split holds the plate above the pyrograms on the left; its
        /// fixed right panel holds the well options, zoom control and analysis buttons above the
        /// well info and notes. The lower pyrogram panel starts collapsed, the upper pyrogram
        /// starts unlinked with its link control shown, and the timer interval is 500 ms. The plate
        /// uses the navigator context menu, reports selection changes to
        /// PlateSetupControl_OnSelectedCellChanged, and has selected_cells restored from the form
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PririRa.Gui.Meth.Q96MethAnalysisOverview));
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.analyzeSelectedWellsButton = new System.Windows.Forms.Button();
            this.analyzeAllButton = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cpgWellOptions1 = new PririRa.Gui.Meth.MethWellOptions();
            this.analysisGroupBox = new System.Windows.Forms.GroupBox();
            this.zoomControl1 = new PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC.ZoomControl();
            this.cpGPlatePresentationSplitContainer = new System.Windows.Forms.SplitContainer();
            this.wellInfo1 = new PririRa.Gui.UserControls.WellInfo();
            this.informationDisplay = new PririRa.Gui.Base.InformationDisplay();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.cpGPlatePyrogramSplitContainer = new System.Windows.Forms.SplitContainer();
            this.plateSetupControl = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.cpGPyrogramSplitPanel = new System.Windows.Forms.SplitContainer();
            this.cpgPyrogramView1 = new PririRa.Gui.Meth.Pyrogram.MethPyrogramView();
            this.pyroPlotViewDecorator1 = new PririRa.Gui.Base.PyroPlotViewDecorator();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.updateFrameBrowserTimer = new System.Windows.Forms.Timer(this.components);
            this.FrameBrowserImages = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripPlateNavigator.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.analysisGroupBox.SuspendLayout();
            this.cpGPlatePresentationSplitContainer.Panel1.SuspendLayout();
            this.cpGPlatePresentationSplitContainer.Panel2.SuspendLayout();
            this.cpGPlatePresentationSplitContainer.SuspendLayout();
            this.cpGPlatePyrogramSplitContainer.Panel1.SuspendLayout();
            this.cpGPlatePyrogramSplitContainer.Panel2.SuspendLayout();
            this.cpGPlatePyrogramSplitContainer.SuspendLayout();
            this.cpGPyrogramSplitPanel.Panel1.SuspendLayout();
            this.cpGPyrogramSplitPanel.Panel2.SuspendLayout();
            this.cpGPyrogramSplitPanel.SuspendLayout();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            base.SuspendLayout();
            System.Windows.Forms.ToolStripItemCollection items = this.contextMenuStripPlateNavigator.Items;
            System.Windows.Forms.ToolStripItem[] toolStripItems = new System.Windows.Forms.ToolStripItem[] { this.analyzeSelectedToolStripMenuItem, this.openSelectionToolStripMenuItem, this.copyToolStripMenuItem, this.printToolStripMenuItem, this.toolStripSeparator1, this.runInformationPlateToolStripMenuItem };
            items.AddRange(toolStripItems);
            this.contextMenuStripPlateNavigator.Name = "contextMenuStripPlateNavigator";
            this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(179, 120);
            this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripPlateNavigator_Opening);
            this.analyzeSelectedToolStripMenuItem.Image = global::PririRa.Gui.Meth.Properties.Resources.Blå_pilen;
            this.analyzeSelectedToolStripMenuItem.Name = "analyzeSelectedToolStripMenuItem";
            this.analyzeSelectedToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.analyzeSelectedToolStripMenuItem.Text = "Analyze Selected";
            this.analyzeSelectedToolStripMenuItem.Click += new System.EventHandler(this.AnalyzeSelectedToolStripMenuItem_Click);
            this.openSelectionToolStripMenuItem.Image = (System.Drawing.Image) resources.GetObject("openSelectionToolStripMenuItem.Image");
            this.openSelectionToolStripMenuItem.Name = "openSelectionToolStripMenuItem";
            this.openSelectionToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.openSelectionToolStripMenuItem.Text = "Open selection";
            this.openSelectionToolStripMenuItem.Visible = false;
            this.openSelectionToolStripMenuItem.Click += new System.EventHandler(this.OpenSelectionToolStripMenuItem_Click);
            this.copyToolStripMenuItem.Image = (System.Drawing.Image) resources.GetObject("copyToolStripMenuItem.Image");
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            this.printToolStripMenuItem.Image = (System.Drawing.Image) resources.GetObject("printToolStripMenuItem.Image");
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.printToolStripMenuItem.Text = "Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            this.runInformationPlateToolStripMenuItem.Image = (System.Drawing.Image) resources.GetObject("runInformationPlateToolStripMenuItem.Image");
            this.runInformationPlateToolStripMenuItem.Name = "runInformationPlateToolStripMenuItem";
            this.runInformationPlateToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.runInformationPlateToolStripMenuItem.Text = "Run information plate";
            this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.RunInformationPlateToolStripMenuItem_Click);
            this.analyzeSelectedWellsButton.Image = global::PririRa.Gui.Meth.Properties.Resources.btAnalyzeSelected_Image;
            this.analyzeSelectedWellsButton.Location = new System.Drawing.Point(6, 15);
            this.analyzeSelectedWellsButton.Name = "analyzeSelectedWellsButton";
            this.analyzeSelectedWellsButton.Size = new System.Drawing.Size(110, 37);
            this.analyzeSelectedWellsButton.Text = "Analyze Selected";
            this.analyzeSelectedWellsButton.TabIndex = 14;
            this.toolTip1.SetToolTip(this.analyzeSelectedWellsButton, "Analyzes all selected wells");
            this.analyzeSelectedWellsButton.UseVisualStyleBackColor = true;
            this.analyzeSelectedWellsButton.Click += new System.EventHandler(this.AnalyzeSelected_Click);
            this.analyzeAllButton.Image = global::PririRa.Gui.Meth.Properties.Resources.btAnalyzeAll_Image;
            this.analyzeAllButton.Location = new System.Drawing.Point(118, 15);
            this.analyzeAllButton.Name = "analyzeAllButton";
            this.analyzeAllButton.Size = new System.Drawing.Size(110, 37);
            this.analyzeAllButton.Text = "Analyze All";
            this.analyzeAllButton.TabIndex = 13;
            this.toolTip1.SetToolTip(this.analyzeAllButton, "Analyzes all wells");
            this.analyzeAllButton.UseVisualStyleBackColor = true;
            this.analyzeAllButton.Click += new System.EventHandler(this.AnalyzeAll_Click);
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.cpgWellOptions1);
            this.splitContainer1.Panel1.Controls.Add(this.analysisGroupBox);
            this.splitContainer1.Panel1.Controls.Add(this.zoomControl1);
            this.splitContainer1.Panel2.Controls.Add(this.cpGPlatePresentationSplitContainer);
            this.splitContainer1.Size = new System.Drawing.Size(248, 818);
            this.splitContainer1.SplitterDistance = 160;
            this.splitContainer1.TabIndex = 1;
            this.cpgWellOptions1.BackgroundImage = (System.Drawing.Image) resources.GetObject("cpgWellOptions1.BackgroundImage");
            this.cpgWellOptions1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.cpgWellOptions1.Location = new System.Drawing.Point(123, 3);
            this.cpgWellOptions1.MaximumSize = new System.Drawing.Size(118, 0x5b);
            this.cpgWellOptions1.Name = "cpgWellOptions1";
            this.cpgWellOptions1.Size = new System.Drawing.Size(118, 0x5b);
            this.cpgWellOptions1.TabIndex = 0x10;
            this.analysisGroupBox.Controls.Add(this.analyzeSelectedWellsButton);
            this.analysisGroupBox.Controls.Add(this.analyzeAllButton);
            this.analysisGroupBox.Location = new System.Drawing.Point(6, 0x5c);
            this.analysisGroupBox.Name = "analysisGroupBox";
            this.analysisGroupBox.Size = new System.Drawing.Size(0xeb, 0x3b);
            this.analysisGroupBox.TabIndex = 15;
            this.analysisGroupBox.TabStop = false;
            this.analysisGroupBox.Text = "Analysis";
            this.zoomControl1.Location = new System.Drawing.Point(12, 9);
            this.zoomControl1.Name = "zoomControl1";
            this.zoomControl1.Size = new System.Drawing.Size(0x69, 0x4f);
            this.zoomControl1.TabIndex = 12;
            this.cpGPlatePresentationSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cpGPlatePresentationSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpGPlatePresentationSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.cpGPlatePresentationSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.cpGPlatePresentationSplitContainer.Name = "cpGPlatePresentationSplitContainer";
            this.cpGPlatePresentationSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cpGPlatePresentationSplitContainer.Panel1.Controls.Add(this.wellInfo1);
            this.cpGPlatePresentationSplitContainer.Panel1MinSize = 95;
            this.cpGPlatePresentationSplitContainer.Panel2.Controls.Add(this.informationDisplay);
            this.cpGPlatePresentationSplitContainer.Size = new System.Drawing.Size(0xf8, 0x28e);
            this.cpGPlatePresentationSplitContainer.SplitterDistance = 0x1ef;
            this.cpGPlatePresentationSplitContainer.TabIndex = 3;
            this.wellInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wellInfo1.DocumentText = "";
            this.wellInfo1.InfoMessageText = "";
            this.wellInfo1.Location = new System.Drawing.Point(0, 0);
            this.wellInfo1.Name = "wellInfo1";
            this.wellInfo1.Size = new System.Drawing.Size(0xf4, 491);
            this.wellInfo1.TabIndex = 0;
            this.wellInfo1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.wellInfo1.TitleText = "";
            this.wellInfo1.WarningInfoText = "";
            this.informationDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationDisplay.Location = new System.Drawing.Point(0, 0);
            this.informationDisplay.MaximumSize = new System.Drawing.Size(0x989680, 150);
            this.informationDisplay.Name = "informationDisplay";
            this.informationDisplay.Note = "";
            this.informationDisplay.ReadOnlyNote = "";
            this.informationDisplay.Size = new System.Drawing.Size(0xf4, 150);
            this.informationDisplay.TabIndex = 2;
            this.informationDisplay.Enter += new System.EventHandler(this.informationDisplay_Enter);
            this.informationDisplay.Leave += new System.EventHandler(this.informationDisplay_Leave);
            this.helpProvider1.HelpNamespace = "help/PyroMarkClusterHelpPreliminary.chm";
            this.cpGPlatePyrogramSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cpGPlatePyrogramSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpGPlatePyrogramSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.cpGPlatePyrogramSplitContainer.Name = "cpGPlatePyrogramSplitContainer";
            this.cpGPlatePyrogramSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cpGPlatePyrogramSplitContainer.Panel1.Controls.Add(this.plateSetupControl);
            this.cpGPlatePyrogramSplitContainer.Panel2.Controls.Add(this.cpGPyrogramSplitPanel);
            this.cpGPlatePyrogramSplitContainer.Size = new System.Drawing.Size(902, 818);
            this.cpGPlatePyrogramSplitContainer.SplitterDistance = 450;
            this.cpGPlatePyrogramSplitContainer.TabIndex = 1;
            this.plateSetupControl.BackColor = System.Drawing.SystemColors.Control;
            this.plateSetupControl.CellSpacing = 2;
            this.plateSetupControl.ColumnHeaderHeight = 20;
            this.plateSetupControl.Columns = 12;
            this.plateSetupControl.ContextMenuStrip = this.contextMenuStripPlateNavigator;
            this.plateSetupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plateSetupControl.DragSelectionMode = false;
            this.plateSetupControl.Location = new System.Drawing.Point(0, 0);
            this.plateSetupControl.MinimumSize = new System.Drawing.Size(150, 0x4b);
            this.plateSetupControl.MultiSelection = true;
            this.plateSetupControl.Name = "plateSetupControl";
            this.plateSetupControl.RowHeaderWidth = 20;
            this.plateSetupControl.Rows = 8;
            this.plateSetupControl.SelectionWidth = 4;
            this.plateSetupControl.Size = new System.Drawing.Size(898, 446);
            this.plateSetupControl.TabIndex = 1;
            this.plateSetupControl.ViewableColumns = 12;
            this.plateSetupControl.ViewableRows = 8;
            this.plateSetupControl.ZoomViewStartColumn = 0;
            this.plateSetupControl.ZoomViewStartRow = 0;
            this.plateSetupControl.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.PlateSetupControl_OnSelectedCellChanged);
            this.cpGPyrogramSplitPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.cpGPyrogramSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpGPyrogramSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.cpGPyrogramSplitPanel.Name = "cpGPyrogramSplitPanel";
            this.cpGPyrogramSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cpGPyrogramSplitPanel.Panel1.Controls.Add(this.cpgPyrogramView1);
            this.cpGPyrogramSplitPanel.Panel2.Controls.Add(this.pyroPlotViewDecorator1);
            this.cpGPyrogramSplitPanel.Panel2Collapsed = true;
            this.cpGPyrogramSplitPanel.Size = new System.Drawing.Size(902, 0x16c);
            this.cpGPyrogramSplitPanel.SplitterDistance = 0xd4;
            this.cpGPyrogramSplitPanel.TabIndex = 0;
            this.cpgPyrogramView1.AutoSize = true;
            this.cpgPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.cpgPyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cpgPyrogramView1.Linked = false;
            this.cpgPyrogramView1.LinkVisibleAndEnabled = true;
            this.cpgPyrogramView1.Location = new System.Drawing.Point(0, 0);
            this.cpgPyrogramView1.Name = "cpgPyrogramView1";
            this.cpgPyrogramView1.S2A = "";
            this.cpgPyrogramView1.Size = new System.Drawing.Size(0x382, 360);
            this.cpgPyrogramView1.TabIndex = 0;
            this.cpgPyrogramView1.Well = "";
            this.cpgPyrogramView1.ZoomOutMenuItemEnable = false;
            this.cpgPyrogramView1.OnAnalysisQualityChanged += new BasePyrogramView.analysisQualityChangedDelegate(this.CpgPyrogramView_OnAnalysisQualityChanged);
            this.pyroPlotViewDecorator1.BackColor = System.Drawing.SystemColors.Window;
            this.pyroPlotViewDecorator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pyroPlotViewDecorator1.Location = new System.Drawing.Point(0, 0);
            this.pyroPlotViewDecorator1.Name = "pyroPlotViewDecorator1";
            this.pyroPlotViewDecorator1.Size = new System.Drawing.Size(0x92, 0x2a);
            this.pyroPlotViewDecorator1.TabIndex = 1;
            this.pyroPlotViewDecorator1.TabStop = false;
            this.pyroPlotViewDecorator1.ViewComponent = null;
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "splitContainer1";
            this.mainSplitContainer.Panel1.Controls.Add(this.cpGPlatePyrogramSplitContainer);
            this.mainSplitContainer.Panel2.Controls.Add(this.splitContainer1);
            this.mainSplitContainer.Size = new System.Drawing.Size(0x482, 818);
            this.mainSplitContainer.SplitterDistance = 0x386;
            this.mainSplitContainer.TabIndex = 2;
            this.updateFrameBrowserTimer.Interval = 500;
            this.updateFrameBrowserTimer.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
            this.FrameBrowserImages.ImageStream = (System.Windows.Forms.ImageListStreamer) resources.GetObject("FrameBrowserImages.ImageStream");
            this.FrameBrowserImages.TransparentColor = System.Drawing.Color.Transparent;
            this.FrameBrowserImages.Images.SetKeyName(0, "dot_blank.gif");
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.mainSplitContainer);
            this.helpProvider1.SetHelpKeyword(this, "help/PyroMarkClusterHelpPreliminary.chm::/Result_Overview_Window.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this, "PyroMark Plate Overview: This window visualises different types of results for all" +
                    " wells in a plate in various plate layouts.");
            base.Name = "CpGGUI";
            this.selected_cells = (List<int>) resources.GetObject("$this.selected_cells");
            this.helpProvider1.SetShowHelp(this, true);
            base.Size = new System.Drawing.Size(0x482, 818);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.analysisGroupBox.ResumeLayout(false);
            this.cpGPlatePresentationSplitContainer.Panel1.ResumeLayout(false);
            this.cpGPlatePresentationSplitContainer.Panel2.ResumeLayout(false);
            this.cpGPlatePresentationSplitContainer.ResumeLayout(false);
            this.cpGPlatePyrogramSplitContainer.Panel1.ResumeLayout(false);
            this.cpGPlatePyrogramSplitContainer.Panel2.ResumeLayout(false);
            this.cpGPlatePyrogramSplitContainer.ResumeLayout(false);
            this.cpGPyrogramSplitPanel.Panel1.ResumeLayout(false);
            this.cpGPyrogramSplitPanel.Panel1.PerformLayout();
            this.cpGPyrogramSplitPanel.Panel2.ResumeLayout(false);
            this.cpGPyrogramSplitPanel.ResumeLayout(false);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Parameterless delegate used to run the lower plot's repaint through Control.Invoke.
        /// </summary>
        delegate void refresh();
    }
}
