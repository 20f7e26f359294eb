/*
 * Drives a 96-well plate analysis screen made of a plate grid, a base-called sequence strip, an
 * upper pyrogram, a swappable lower view (histogram, pyrogram list or plain plot) and an info and
 * notes pane. An analysis controller set through SetController supplies per-well results, setups
 * and notes. The class reads them to colour and label plate cells, and writes sequence and quality
 * edits back through ApplyChanges. Cell selection flows from the plate to UpdateControls, which
 * redraws the pyrogram, info text and lower view for active_cell. Zoom, scroll and Y-axis changes
 * are mirrored between the upper pyrogram and the lower view, with the echoing handlers detached
 * while each copy is made.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using PririRa.Gui.SQA;
using PririRa.Interfaces;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Utils;
using static PririRa.Utils.WellOptions;
using PririRa.Gui.SQA.Pyrogram;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.BusinessLayer.Analysis;
using PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC;
using System.Drawing.Printing;
using PririRa.Gui.Utils;
using PririRa.Gui.UserControls;
using PririRa.Gui.SQA.Analysis.PlateControl;
using PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel;
using PririRa.Gui.SQA.Histogram;
using PririRa.Gui.UserControls.PlateSetupControl;

namespace PririRa.Gui.SQA
{
    /// <summary>
    /// A GUI for an analysis overview.
    /// </summary>
    public class Q96SQAAnalysisOverview : AbstractAnalysisOverViewGUIDecorator
    {
        /// <summary>
        /// Holds the lower view. SetPyroView replaces it with a freshly built container whenever
        /// the lower view mode changes, so handlers must read this field anew rather than keep an
        /// earlier instance.
        /// </summary>
        protected PyroViewListContainer pyroViewListContainer1;

        /// <summary>
        /// Last horizontal scroll offset of the sequence strip as read from AutoScrollPosition.X,
        /// which WinForms reports as zero or negative. The paint, click and focus handlers pass its
        /// absolute value back to restore the offset: a strip scrolled 120 pixels stores -120 and
        /// is set back to 120. It is reset to 0 when another well is selected.
        /// </summary>
        int lastBaseCalledSequencePanelScrollPosition = 0;
        int defaultSplitterPlateNavigatorDistance = 0;
        /// <summary>
        /// Splitter distance of the plate/lower-area split that is restored on zoom-out. Zoom-in
        /// overwrites it with the current distance, so a zoom-out before any zoom-in restores 125.
        /// </summary>
        int defaultSplitterDistance = 125;
        
        /// <summary>
        /// Necessary for making manual updates to GUI.
        /// </summary>
        private delegate void refresh();

        /// <summary>
        /// Owns the components created with it in InitializeComponent (context menu, image list,
        /// tool tips and timer), so Dispose releases them together.
        /// </summary>
        private IContainer components;
        public ContextMenuStrip contextMenuStripPlateNavigator;
        protected ToolTip toolTip1;
        protected ToolTip toolTip2;
        protected HelpProvider helpProvider1;
        protected ToolStripMenuItem copyToolStripMenuItem;
        protected ToolStripMenuItem printToolStripMenuItem;
        /// <summary>
        /// The control docked in the lower panel of splitContainer1. SetPyroView removes and
        /// disposes the current one and docks the new decorator in its place.
        /// </summary>
        protected PyroPlotViewDecorator pyroPlotViewDecorator1;
        protected PlateSetupControl plateSetupControl;
        protected ImageList imageList1;
        /// <summary>
        /// Fires once: the tick handler refreshes the info text for the active well and then stops
        /// the timer that the constructor started.
        /// </summary>
        private System.Windows.Forms.Timer updateFrameBrowserTimer;
        private ToolStripMenuItem analyzeSelectedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem runInformationPlateToolStripMenuItem;
        private SplitContainer splitContainerInfo;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainerSequence;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer5;
        private Base.InformationDisplay informationDisplay;
        /// <summary>
        /// Shows the overview info text of a cell, together with separate warning and info message
        /// texts.
        /// </summary>
        private PririRa.Gui.UserControls.WellInfo infoMessageBrowser;
        private Button buttonAnalyzeSelected;
        private Button buttonAnalyzeAll;
        private GroupBox groupBox1;
        private ToolStripMenuItem openSelectionToolStripMenuItem;
        private SQAPyrogramView sqaPyrogramView1;
        /// <summary>
        /// Not created in InitializeComponent. It is assigned each time the lower view switches to
        /// histogram mode, first from the constructor, and is then linked to the sequence strip and
        /// the upper pyrogram.
        /// </summary>
        private SQAHistogramView sqaHistogramView1;
        private SQAWellOptions sqaWellOptions1;
        private ZoomControl zoomControl1;
        /// <summary>
        /// Besides showing the active well's sequence, UpdateCellStatus reuses this panel to
        /// compute each well's passed, checked and failed base ranges. After a loop over wells it
        /// therefore holds the last updated well, until ShowBaseCalledSequancePanel rebuilds it for
        /// the active cell.
        /// </summary>
        private BaseCalledSequencePanel baseCalledSequence;

        /// <summary>
        /// Allows to return the info message for a well.
        /// </summary>
        /// <param name="wellNr">the well number we want the info about</param>
        /// <returns>the info message for the well</returns>
        public override string GetInfomessage(int wellNr)
        {
            // Stays empty when the well has no result or its result isn't a polymorphism result,
            // since the as-cast below yields null in both cases.
            string infoMessage = "";

            IPolymorphismWellAnalysisResult result = this.analysisController.GetLatestAnalysisResult(wellNr)
                as IPolymorphismWellAnalysisResult;
            if (result != null)
            {
                // Only the dispensation positions that the result flags as polymorphisms are
                // handed to the controller, which builds the message text from them.
                int[] indexes =
                    result.GetIndexesForPolymorphismsInDispensation();

                infoMessage = this.analysisController.GetInfoMessages(indexes, result);
            }

            return infoMessage;
        }

        public override void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            // Both texts are cleared first, so a well without a result, or a non-analysed cell,
            // shows no leftover warning from the previously selected well.
            infoMessageBrowser.WarningInfoText = "";
            infoMessageBrowser.InfoMessageText = "";
            // A direct cast: a null result passes through, but a result of another type throws
            // InvalidCastException.
            PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.ISQAWellAnalysisResult result =
                (PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.ISQAWellAnalysisResult)
                analysisController.GetLatestAnalysisResult(wellNr);

            PririRa.Interfaces.ICell cell = plateSetupControl.GetCell(wellNr);

            if (cell is AnalyzedWell)
            {
                AnalyzedSQAWell analyzedWell = (AnalyzedSQAWell)cell;

                if (result != null)
                {

                    infoMessageBrowser.InfoMessageText = GetInfomessage(wellNr);
                    // Warnings are joined with a newline only between entries. For example, an
                    // edited result with a changed base-called sequence and an unchanged setup
                    // yields the quality-changed text, a newline, then the base-called-sequence
                    // text.
                    StringBuilder strSB = new StringBuilder();

                    if (result.IsEdited())
                    {
                        strSB.Append(Base.Properties.Resources.QualityChanged);
                    }
                    if (setupChanged == true)
                    {
                        if (strSB.Length > 0)
                        {
                            strSB.Append(Environment.NewLine);
                        }
                        strSB.Append(Base.Properties.Resources.AssayParametersEdited);
                    }
                    if (result.IsBaseCalledSeqChanged())
                    {
                        if (strSB.Length > 0)
                        {
                            strSB.Append(Environment.NewLine);
                        }
                        strSB.Append(Base.Properties.Resources.BaseCalledSequnceChanged);
                    }
                    infoMessageBrowser.WarningInfoText = strSB.ToString();
                }
                // The control is repainted only when at least one of the two texts has something
                // to show.
                if (infoMessageBrowser.WarningInfoText.Length > 0 ||
                        infoMessageBrowser.InfoMessageText.Length > 0)
                {
                    infoMessageBrowser.Refresh();
                }
            }
        }

        public override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            // Delegates to the analysis layer with the run document; the third argument is false
            // at every call in this class.
            return PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, wellNr, false);
        }

        public override System.Windows.Forms.UserControl GetPlateNavigatorControl()
        {
            // The plate grid doubles as the plate navigator handed out to the base class.
            return plateSetupControl;
        }

        /// <summary>
        /// Asks with Yes/No buttons, while the plate-change path in CheckIfApplyChanges also offers
        /// Cancel. The event argument is not kept, so the caller sees only the effect of any
        /// reanalysis.
        /// </summary>
        public override void ApplyWellChangesWhenSaving()
        {
            ApplyChangesEventArg aEA = new ApplyChangesEventArg();
            MessageBoxButtons mBB = MessageBoxButtons.YesNo;

            HandleApplyChanges(aEA, mBB);
        }

        /// <summary>
        /// Sets a controller for the overview.
        /// </summary>
        /// <param name="controller">the controller controling the overview</param>
        public override void SetController(IAnalysisController controller)
        {
            // Only an AnalysisPolymorphismController is accepted. Anything else throws a
            // PyroSmartException before any field is changed.
            if (controller is Base.AnalysisPolymorphismController)
            {
                this.analysisController = controller as Base.AnalysisPolymorphismController;
                // The plate and zoom control get the controller before InitializePlateController
                // fills the cells from it and before UpdateAnalysisColors colours them.
                plateSetupControl.SetController(this.analysisController as Base.IPlateControllerInterface);
                zoomControl1.SetController(this.analysisController as Base.IPlateControllerInterface);
                InitializePlateController();
                UpdateAnalysisColors();
                infoMessageBrowser.DocumentText =
                    this.analysisController.GenerateOverviewInfo(this.active_cell, false);

                // When nothing is selected yet, the first enabled cell whose number is among the
                // used wells becomes the selection. The selection handler runs before the plate
                // marks the cell, loading that well's pyrogram, info and sequence. If no such cell
                // exists, nothing is selected.
                List<ICell> cells = plateSetupControl.GetSelectedCells();
                if (cells.Count == 0)
                {
                    cells = plateSetupControl.Cells;
                    foreach (ICell cell in cells)
                    {
                        int[] UsedWells = this.analysisController.GetUsedWells();
                        if (cell.Enabled && ArrayFunctions.IsMemberOfArray(UsedWells, cell.CellNumber))
                        {
                            PlateSetupControl_OnSelectedCellChanged(cell.CellNumber);
                            plateSetupControl.SelectCell(cell);
                            plateSetupControl.SetActiveCell(cell.CellNumber);
                            break;
                        }
                    }
                }
            }
            else
            {
                throw new PyroSmartException("Essential Tried to set controller without Sqa-specific inheritance");
            }
        }

        /// <summary>
        /// Decorates the concrete overview with the 96-well SQA plate, pyrogram, histogram and
        /// base-called sequence; the plate cells are SQA wells.
        /// </summary>
        public Q96SQAAnalysisOverview(BaseAnalysisOverViewInterface concrete) : base(concrete)
        {
            // InitializeComponent must run first, because every control used below is created
            // there.
            InitializeComponent();
            informationDisplay.NoteChanged += new Base.InformationDisplay.noteChangedDelegete(InformationDisplay_NoteChanged);
            SetInfoSplitterDistance();

            // Each of the three drop-downs feeds one display slot of every analysed cell.
            sqaWellOptions1.wellDropDownListCell1.WellOptionChanged += new WellOptionEventHandler(SqaWellOptions1_wellDropDownListCell1_WellOptionChanged);
            sqaWellOptions1.wellDropDownListCell2.WellOptionChanged += new WellOptionEventHandler(sqaWellOptions1_wellDropDownListCell2_WellOptionChanged);
            sqaWellOptions1.wellDropDownListCell3.WellOptionChanged += new WellOptionEventHandler(sqaWellOptions1_wellDropDownListCell3_WellOptionChanged);

            // Builds the initial lower view as a histogram. On this first pass sqaHistogramView1
            // is still null, so only the linking of the marking events runs, not the unlinking.
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);

            // Every plate cell is created as an AnalyzedSQAWell, which the unconditional casts in
            // InitializePlateController rely on.
            plateSetupControl.SetCellType(new AnalyzedSQAWell());
            // PlateNavigator refers to the same control as plateSetupControl; the zoom handlers
            // move and resize the plate through this property.
            PlateNavigator = plateSetupControl;

            // Starts the one-shot info refresh, which fires after the 500 ms interval set in the
            // designer.
            updateFrameBrowserTimer.Start();

            zoomControl1.ZoomModeEvent += new ZoomControl.ZoomModeDelegate(ZoomControl1_ZoomModeEvent);
            zoomControl1.ScrollDownEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollDownEvent);
            zoomControl1.ScrollUpEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollUpEvent);
            zoomControl1.ScrollLeftEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollLeftEvent);
            zoomControl1.ScrollRightEvent += new ZoomControl.ScrollDelegate(ZoomControl1_ScrollRightEvent);
            zoomControl1.MoveEvent += new ZoomControl.MoveDelegate(ZoomControl1_MoveEvent);
        }

        public void SetSplitContainerForZoomedView(int activeCell)
        {
            // Direct cast to the concrete result type; null means the well hasn't been analysed.
            SQAWellAnalysisResult result = (SQAWellAnalysisResult)getSQAAnalysisController().GetLatestAnalysisResult(activeCell);

            SQAPyrogramView pyrogramView = this.pyroViewListContainer1.ViewComponent as SQAPyrogramView;
            // Collapses the lower panel only when there is nothing to show in it: no result and no
            // lower pyrogram. It opens the panel only in the zoomed 6-column view with a result.
            // All other cases leave the panel as it is.
            if (result == null && pyrogramView == null)
            {
                splitContainer1.Panel2Collapsed = true;
            }

            if (result != null && this.PlateNavigator.ViewableColumns == 6)
            {
                splitContainer1.Panel2Collapsed = false;
            }
        }

        public void SetWellContents(int well_nr, string entry_id, string sample_id, string note, decimal methylation, Quality[] qualities, MetyhlationLevelFlag[] metylations)
        {
            // Writes entry, sample and note onto the cell. A cell that isn't an AnalyzedWell
            // throws, whereas SetWellQuality silently skips such cells.
            ICell cell = plateSetupControl.GetCell(well_nr);
            if (cell is AnalyzedWell)
            {
                AnalyzedSQAWell sqaCell = (AnalyzedSQAWell)cell;
                sqaCell.Entry = entry_id;
                sqaCell.Sample = sample_id;
                sqaCell.Note = note;
            }
            else
            {
                throw new PyroSmartException("Essential Tried to set content to a well that should be an analyzed well");
            }
        }

        public void SetWellQuality(int well, Quality quality)
        {
           
            ICell cell = plateSetupControl.GetCell(well);
            if (cell is AnalyzedWell)
            {
                AnalyzedWell aCell = (AnalyzedWell)cell;
                aCell.SetQualityColor(quality);
            }
        }
        
        public void UpdateAnalysisColors()
        {
            // Recomputes status icons, quality and bars for every active well with a result. It
            // then shows the overview info for the plate's current cell, or for the first cell
            // when CurrentCell is negative.
            foreach (int well in analysisController.GetActiveWellsWithAnalysisResult())
            {
                UpdateCellStatus(well);
            }
            int displayedCellNumber = plateSetupControl.CurrentCell >= 0 ? plateSetupControl.CurrentCell : plateSetupControl.Cells[0].CellNumber;
            infoMessageBrowser.DocumentText = analysisController.GenerateOverviewInfo(displayedCellNumber);
            plateSetupControl.Refresh();
        }

        public override void UpdateCellStatus(int well_nr)
        {
            // Wells numbered at or above the run's well count are ignored, as are cells that
            // aren't Well instances.
            if (well_nr < analysisController.RunDocument.NrWells)
            {
                PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.ISQAWellAnalysisResult result = (PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.ISQAWellAnalysisResult)analysisController.GetLatestAnalysisResult(well_nr);
                Well well = plateSetupControl.GetCell(well_nr) as Well;
                if (well == null)
                {
                    return;
                }

                // Images are cleared before being re-added, so repeated calls don't stack icons on
                // the cell.
                well.ClearImages();
                if (analysisController.GetWellSetupController(well_nr).Locked)
                {
                    well.AddImage(PririRa.Gui.Base.Properties.Resources.Locked, "This well has been analysed with previous file format");
                }
                if (well is AnalyzedWell && result != null)
                {
                    // An analysed well with a result starts from Good quality; everything else
                    // falls to the else branch and is set to Faulty.
                    SetWellQuality(well_nr, Quality.Good);
                    AnalyzedSQAWell analyzedWell = ((AnalyzedSQAWell)well);
                    // An information icon is added only when the controller returns non-empty text
                    // for this result.
                    String information = getSQAAnalysisController().GetInformation(result);
                    if (!String.IsNullOrEmpty(information))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Information12x12, information);
                    }
                    // This chain adds one warning icon whose text names the set flags: result
                    // edited (quality changed), base-called sequence changed, setup changed. The
                    // branches run from all three, through each pair, to each single flag. For
                    // example, edited and setup changed with the sequence unchanged fails the
                    // first test and matches the second, giving the quality and assay-parameter
                    // texts. With no flag set, no warning icon is added.
                    if (result.IsEdited() && result.IsBaseCalledSeqChanged() &&
                        PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.QualityChanged + Environment.NewLine +
                            PririRa.Gui.Base.Properties.Resources.AssayParametersEdited + Environment.NewLine + PririRa.Gui.Base.Properties.Resources.BaseCalledSequnceChanged);
                    }
                    else if (result.IsEdited() && PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.QualityChanged + Environment.NewLine +
                            PririRa.Gui.Base.Properties.Resources.AssayParametersEdited);
                    }
                    else if (result.IsEdited() && result.IsBaseCalledSeqChanged())
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.QualityChanged + Environment.NewLine +
                            PririRa.Gui.Base.Properties.Resources.BaseCalledSequnceChanged);
                    }
                    else if (result.IsBaseCalledSeqChanged() &&
                        PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.AssayParametersEdited +
                            Environment.NewLine + PririRa.Gui.Base.Properties.Resources.BaseCalledSequnceChanged);
                    }
                    else if (result.IsEdited() == true)
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.QualityChanged);
                    }
                    else if (result.IsBaseCalledSeqChanged() == true)
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.BaseCalledSequnceChanged);
                    }
                    else if (PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(analysisController.RunDocument, well_nr, false))
                    {
                        analyzedWell.AddImage(PririRa.Gui.Base.Properties.Resources.Warning12x12, PririRa.Gui.Base.Properties.Resources.AssayParametersEdited);
                    }

                    analyzedWell.CurrentQualityOfBaseCalledSequence = result.GetCurrentQualityOfBaseCalledSequence();
                    analyzedWell.OriginalQualityOfBaseCalledSequence = result.GetOriginalQualityOfBaseCalledSequence();

                    // The shared sequence panel computes the passed, checked and failed base
                    // ranges from the current quality, and those ranges are copied onto the cell
                    // right after.
                    baseCalledSequence.CurrentQualityOfBaseCalledSequence = result.GetCurrentQualityOfBaseCalledSequence();
                    baseCalledSequence.CalculateLastPassedCheckedFailedBaseIndex();

                    analyzedWell.SetPassedQualityBases(baseCalledSequence.PassedBasesRange);
                    analyzedWell.SetCheckedQualityBases(baseCalledSequence.CheckedBasesRange);
                    analyzedWell.SetFailedQualityBases(baseCalledSequence.FailedBasesRange);

                    IWellData wellData = null;
                    if (getSQAAnalysisController() != null)
                    {
                        wellData = getSQAAnalysisController().RunDocument.GetWellData(well_nr);
                    }
                    // The panel is rebuilt from this well's dispensation order as returned by
                    // GetDispensationOrderWithoutES, plus the current and original sequences, the
                    // classifications and the current quality.
                    baseCalledSequence.CreateListOfNucleotides(wellData.GetDispensationOrderWithoutES(), result.GetCurrentBaseCalledSequence(), result.GetOriginalBaseCalledSequence(),
                result.GetCurrentClassification(), result.GetOriginalClassification(), result.GetCurrentQualityOfBaseCalledSequence());

                    // we have to display the length of the qualitycontrol window at the end of the seqeunce
                    // so save this length in the panel
                    SQAWellAnalysisSetup setup = (SQAWellAnalysisSetup)result.GetSetup();
                    baseCalledSequence.QualityWindow = setup.QualityControlWindow;

                    // save quality window size also in analyzed well for correct displaying of whole BCS quality
                    analyzedWell.SetQualityWindowSize(setup.QualityControlWindow);

                    // Marks the cell as edited or not, and gives it the gradient look and colour
                    // of an analysed well.
                    analyzedWell.Edited = result.IsEdited();
                    analyzedWell.GradientBackground = true;

                    well.BackColor = Colors.AnalyzedColor;
                    // Bars are sized against the longest base-called sequence on the plate rather
                    // than this well's own length.
                    analyzedWell.SetMaxNrBarFields(getSQAAnalysisController().GetPlateMaxBaseCalledSequenceLength());
                }
                else
                {
                    SetWellQuality(well_nr, Quality.Faulty);
                }
            }
        }

        public override void UpdateView()
        {
            // Manual Y scaling is switched off on both pyrograms, so each rescales automatically.
            // ScaleOptMaxYValue at the end reinstates a shared manual scale when the link is on.
            sqaPyrogramView1.Pyrogram.YAxisScaleManually = false;
            Base.BasePyrogramView pyrogramView = this.pyroViewListContainer1.ViewComponent as Base.BasePyrogramView;
            if (pyrogramView != null)
            {
                pyrogramView.Pyrogram.YAxisScaleManually = false;
            }

            // fill the cells with Quality control results
            analysisController.View = this;
            // Cells are recoloured before the active cell's controls are updated. UpdateCellStatus
            // overwrites the sequence strip for each well, so the strip is rebuilt for the active
            // cell afterwards.
            UpdateAnalysisColors();

            // -1 means there is no active cell; in that case only the lower view and histogram are
            // refreshed.
            if (plateSetupControl.ActiveCell != -1)
            {
                UpdateControls(plateSetupControl.ActiveCell);
                ShowBaseCalledSequancePanel(plateSetupControl.ActiveCell);
            }
            pyroViewListContainer1.UpdateView();

            UpdateLowerHistogram(plateSetupControl.ActiveCell);

            // With the link both shown and switched on, both pyrograms get the larger of their
            // optimal maxima.
            if (sqaPyrogramView1.LinkVisibleAndEnabled && sqaPyrogramView1.Linked == true)
            {
                ScaleOptMaxYValue();
            }
        }

        /// <summary>
        /// Well Options changed for the first well drop down list.
        /// </summary>
        /// <param name="wellOption">the selected way of displaying the well</param>
        private void SqaWellOptions1_wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                // Sets the first display slot on every analysed cell and repaints the plate. Any
                // exception is shown in an error dialog rather than escaping the event handler.
                List<ICell> cells = plateSetupControl.Cells;
                foreach (ICell cell in cells)
                {   
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionFirstCell = wellOption;
                    }
                }
                plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Well Options changed for the second well drop down list.
        /// </summary>
        /// <param name="wellOption">the selected way of displaying the well</param>
        private void sqaWellOptions1_wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                // Same as the first drop-down handler, for the second display slot.
                List<ICell> cells = plateSetupControl.Cells;
                foreach (ICell cell in cells)
                {

                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionSecondCell = wellOption;
                    }
                }
                plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Well Options changed for the third well drop down list.
        /// </summary>
        /// <param name="wellOption">the selected way of displaying the well</param>
        private void sqaWellOptions1_wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                // Same as the first drop-down handler, for the third display slot.
                List<ICell> cells = plateSetupControl.Cells;
                foreach (ICell cell in cells)
                {

                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell)cell;
                        well.OptionThirdCell = wellOption;
                    }
                }
                plateSetupControl.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the note in the analysis controller.
        /// </summary>
        /// <param name="note">the note to save</param>
        private void InformationDisplay_NoteChanged(String note)
        {
            // Grey text marks the placeholder prompt, so the prompt itself is never stored as the
            // analysis note. The note is read from the display, not from the argument.
            if (informationDisplay.TBNote.ForeColor != SystemColors.GrayText)
            {
                this.analysisController.AnalysisNote = informationDisplay.Note;
            }
        }

        /// <summary>
        /// Set the distance for the splitter
        /// </summary>
        private void SetInfoSplitterDistance()
        {
            try
            {
                // Leaves the info display its full height plus a 10-pixel margin at the bottom.
                // For example, a 654-pixel container with a 150-pixel display gives 494. If the
                // container is too small, the setter's exception is swallowed and the distance
                // keeps its previous value.
                this.splitContainerInfo.SplitterDistance =
                    this.splitContainerInfo.Height - this.informationDisplay.Height - 10;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Make sure that the y-axis of the pyrograms are valid
        /// </summary>
        private void AdaptYAxisScaleOfPyrograms()
        {
            // Both plots switch to manual scaling, and the one with the larger maximum dictates
            // both max and min for the other. For example, lower 800/-50 and upper 600/-20 leave
            // both at 800/-50. On a tie, the lower plot's values are copied up.
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = true;
            if (this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue >= this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue)
            {
                this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue = this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                this.sqaPyrogramView1.Pyrogram.YAxis.MinValue = this.pyroViewListContainer1.PyroPlot.YAxis.MinValue;
            }
            else
            {
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue;
                this.pyroViewListContainer1.PyroPlot.YAxis.MinValue = this.sqaPyrogramView1.Pyrogram.YAxis.MinValue;
            }
        }

        /// <summary>
        /// Handles the event when a base is changed in nucleotide sequence panel. Needs to be handled for updating the whole base called sequence.
        /// </summary>
        /// <param name="sender">object sent by Control.</param>
        /// <param name="e">the event arguments</param>
        private void BaseCalledSequencePanel1_BasesChangedEvent(object sender, EventArgs e)
        {
            // ApplyChanges runs first because it recalculates the sequence panel's ranges through
            // UpdateCellStatus; those fresh ranges are then copied onto the active cell.
            ApplyChanges();
            AnalyzedSQAWell analyzedSqaWell = plateSetupControl.GetCell(plateSetupControl.ActiveCell) as AnalyzedSQAWell;
            analyzedSqaWell.SetPassedQualityBases(this.baseCalledSequence.PassedBasesRange);
            analyzedSqaWell.SetCheckedQualityBases(this.baseCalledSequence.CheckedBasesRange);
            analyzedSqaWell.SetFailedQualityBases(this.baseCalledSequence.FailedBasesRange);
        }

        /// <summary>
        /// Apply changes to DispensationQuality.
        /// </summary>
        private void ApplyChanges()
        {
            // validate result and save AnalysisResult in result document.
            PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.SQAWellAnalysisResult result =
                (PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.SQAWellAnalysisResult)
                getSQAAnalysisController().GetLatestAnalysisResult(plateSetupControl.ActiveCell);

            // String inequality compares content, so re-entering an identical sequence doesn't
            // stamp a new edit date or replace the classification.
            if (this.baseCalledSequence.BaseCalledSequenceRaw != result.GetCurrentBaseCalledSequence())
            {
                result.SetCurrentBaseCalledSequenceEditedDateAndEditedBy();
                result.SetCurrentBaseCalledSequence(this.baseCalledSequence.BaseCalledSequenceRaw);
                result.SetCurrentClassification(this.baseCalledSequence.Classification);
            }
            // Quality is compared and written separately from the sequence, so either one can
            // change alone.
            if (this.baseCalledSequence.CurrentQualityOfBaseCalledSequence != result.GetCurrentQualityOfBaseCalledSequence())
            {
                result.SetCurrentQuality(this.baseCalledSequence.CurrentQualityOfBaseCalledSequence);
            }
            // The edited result is written back to the run document, and the controller is marked
            // dirty so the change is saved.
            analysisController.RunDocument.AddWellAnalysisResult(plateSetupControl.ActiveCell, result);
            analysisController.Dirty = true;

            // update well anyway, don't know quality has been changed
            this.UpdateCellStatus(plateSetupControl.ActiveCell);
            plateSetupControl.Refresh();
            
            // update warning panel if quality and setup has changed
            UpdateWarningPanel(plateSetupControl.ActiveCell, HasTheWellAnalysisSetupChanged(plateSetupControl.ActiveCell));
            // as the AnalysisResult in result doc has been changed, tell the appropriate views to update
            this.sqaHistogramView1.SetController(plateSetupControl.ActiveCell, this.analysisController);

            // set analysis status for pyrogram row again
            // This should never be false as the result is Edited
            this.sqaPyrogramView1.UpdateAnalysisStatus(!(result == null));

            // When the lower view is a pyrogram showing the active cell, it takes the upper
            // pyrogram's peak classification, so both plots show the same classification after an
            // edit.
            SQAPyrogramView pyrogramView = new SQAPyrogramView();
            pyrogramView = this.pyroViewListContainer1.ViewComponent as SQAPyrogramView;
            if (pyrogramView != null)
            {
                int cellNumber = pyroViewListContainer1.SelectedCellNumber;
                if (cellNumber == this.active_cell)
                {
                    pyrogramView.PyroPlot.BaseCalledSequencePlot.PeakClassification = this.sqaPyrogramView1.PyroPlot.BaseCalledSequencePlot.PeakClassification;
                    pyrogramView.Refresh();
                }
            }
        }

        /// <summary>
        /// Runs when the close button that wraps a lower pyrogram is pressed.
        /// </summary>
        private void closeDecoratedPyroPlotView_ClosedViewComponent()
        {
            HandleCloseLowerView();
        }

        protected void DrawPyrogram(int cell_number)
        {
            // A negative cell number, such as -1 for no active cell, leaves the upper pyrogram
            // untouched.
            if (cell_number < 0) 
            { 
                return; 
            }
            // Clears the old plot before binding the new cell, so no data from the previous well
            // is drawn.
            this.sqaPyrogramView1.Pyrogram.Clear();
            this.sqaPyrogramView1.SetController(cell_number, this.analysisController);
            this.sqaPyrogramView1.Redraw();
        }

        private String GetTooltipMessage(int wellNr, ISQAWellAnalysisResult result)
        {
            // Starts null, and stays null only when none of the three conditions holds. C#
            // concatenation treats a null string as empty, so later parts still append when the
            // first condition is false.
            String toolTipMessage = null;

            if (HasTheWellAnalysisSetupChanged(wellNr))
            {
                toolTipMessage = Base.Properties.Resources.AssayParametersEdited + Environment.NewLine;
            }
            if (result.IsQualityChanged())
            {
                toolTipMessage = toolTipMessage + Base.Properties.Resources.QualityChanged + Environment.NewLine;
            }
            if (result.IsBaseCalledSeqChanged())
            {
                toolTipMessage = toolTipMessage + Base.Properties.Resources.BaseCalledSequnceChanged + Environment.NewLine;
            }

            // Each part ends with a newline, and the last three characters are removed from any
            // message longer than two characters.
            if (toolTipMessage != null && toolTipMessage.Length > 2)
            {
                toolTipMessage = toolTipMessage.Remove(toolTipMessage.Length - 3);
            }

            return toolTipMessage;

        }

        protected void InitializePlateController()
        {
            // The first pass hides entry, note, sample and quality bar on every cell and gives
            // each the control colour. The cast assumes every cell is an AnalyzedSQAWell, as the
            // constructor arranges.
            foreach (ICell cell in plateSetupControl.Cells)
            {
                cell.BackColor = SystemColors.Control;
                cell.HighlightColor = Color.Transparent;
                AnalyzedSQAWell analyzedSqaWell = (AnalyzedSQAWell)cell;
                analyzedSqaWell.ShowEntry = false;
                analyzedSqaWell.ShowNote = false;
                analyzedSqaWell.ShowSample = false;
                analyzedSqaWell.ShowQualityBar = false;
            }
            // Three passes follow: over used wells, wells with a setup, and wells with a result. A
            // well in several sets is processed in each, and the last matching pass decides its
            // flags, so only wells with a result end with a quality bar. Every pass enables the
            // cell, fills in entry, sample and note, and updates its status.
            int[] wells = analysisController.GetUsedWells();
            foreach (int i in wells)
            {
                ICell cell = plateSetupControl.GetCell(i);
                if (cell is AnalyzedWell)
                {
                    AnalyzedSQAWell analyzedSqaWell = (AnalyzedSQAWell)cell;
                    analyzedSqaWell.ShowEntry = true;
                    analyzedSqaWell.ShowNote = false;
                    analyzedSqaWell.ShowSample = false;
                    analyzedSqaWell.ShowQualityBar = false;
                    
                    analyzedSqaWell.BackColor = Colors.DefaultWellColor;
                }

                string entry_id = analysisController.GetEntryID(i);
                string sample_id = analysisController.GetSampleID(i);
                string note = analysisController.GetWellNote(i);

                SetWellContents(i, entry_id, sample_id, note, 0, null, null);

                cell.Enabled = true;
                UpdateCellStatus(i);
            }

            wells = analysisController.GetActiveWellsWithAnalysisSetup();
            foreach (int i in wells)
            {
                ICell cell = plateSetupControl.GetCell(i);
                if (cell is AnalyzedWell)
                {
                    AnalyzedSQAWell analyzedSqaWell = (AnalyzedSQAWell)cell;
                    analyzedSqaWell.ShowEntry = true;
                    analyzedSqaWell.ShowNote = false;
                    analyzedSqaWell.ShowSample = false;
                    analyzedSqaWell.ShowQualityBar = false;
                }

                string entry_id = analysisController.GetEntryID(i);
                string sample_id = analysisController.GetSampleID(i);
                string note = analysisController.GetWellNote(i);

                SetWellContents(i, entry_id, sample_id, note, 0, null, null);

                cell.Enabled = true;
                UpdateCellStatus(i);
            }
            wells = analysisController.GetActiveWellsWithAnalysisResult();
            foreach (int i in wells)
            {
                ICell cell = plateSetupControl.GetCell(i);
                if (cell is AnalyzedWell)
                {
                    AnalyzedSQAWell analyzedSqaWell = (AnalyzedSQAWell)cell;
                    analyzedSqaWell.ShowEntry = true;
                    analyzedSqaWell.ShowNote = false;
                    analyzedSqaWell.ShowSample = false;
                    analyzedSqaWell.ShowQualityBar = true;
                }
                string entry_id = analysisController.GetEntryID(i);
                string sample_id = analysisController.GetSampleID(i);
                string note = analysisController.GetWellNote(i);

                SetWellContents(i, entry_id, sample_id, note, 0, null, null);

                cell.Enabled = true;
                UpdateCellStatus(i);
            }

            // update well option comboboxes with standard values
            sqaWellOptions1_wellDropDownListCell3_WellOptionChanged(this.sqaWellOptions1.wellDropDownListCell3.CurrentOption);
            sqaWellOptions1_wellDropDownListCell2_WellOptionChanged(this.sqaWellOptions1.wellDropDownListCell2.CurrentOption);
            SqaWellOptions1_wellDropDownListCell1_WellOptionChanged(this.sqaWellOptions1.wellDropDownListCell1.CurrentOption);

            plateSetupControl.Refresh();
        }

        private PyroViewListContainer InitializePyroViewListContainer()
        {
            // Each lower-view rebuild gets a fresh container whose selection-changing and
            // selection-changed events are routed to the HandleOnSelectedCell methods.
            PyroViewListContainer result = new PyroViewListContainer();
            result.OnSelectedCellChanged += new PyroViewListContainer.selectedCellChangedDelegate(PyroViewListContainer_OnSelectedCellChanged);
            result.OnSelectedCellChanging += new PyroViewListContainer.selectedCellChangedDelegate(PyroViewListContainer_OnSelectedCellChanging);
            return result;
        }

        private CloseDecoratedPyroPlotView InitializePyroViewListContainerWithCloseButton(ComponentInterface pyroViewListContainer)
        {
            // Wraps a lower pyrogram container so that its close button returns the lower view to
            // the histogram through HandleCloseLowerView.
            CloseDecoratedPyroPlotView result = new CloseDecoratedPyroPlotView();
            result.SetViewComponent(pyroViewListContainer);
            result.ClosedViewComponent += new CloseDecoratedPyroPlotView.onCloseViewComponentDelegate(closeDecoratedPyroPlotView_ClosedViewComponent);
            return result;
        }

        protected bool HandleAnalyzeAll()
        {

            // Returns the controller's result unchanged. The lower panel is opened only in the
            // zoomed 6-column view.
            bool result = analysisController.AnalyzeAll(AssayTypeFlag.sqa);
            if (this.PlateNavigator.ViewableColumns == 6)
            {
                splitContainer1.Panel2Collapsed = false;
            }

            return result;
        }

        protected bool HandleAnalyzeSelected()
        {
            // Same as HandleAnalyzeAll, but only for the wells currently selected.
            bool result = analysisController.AnalyzeSelected(AssayTypeFlag.sqa);
            if (this.PlateNavigator.ViewableColumns == 6)
            {
                splitContainer1.Panel2Collapsed = false;
            }
            return result;
        }

        protected virtual void HandleCloseLowerView()
        {
            // Y-axis events are unhooked before SetPyroViewListContainer replaces the container,
            // because YScalingEvents finds the lower pyrogram through the current container. Once
            // the container is replaced, the old pyrogram can no longer be reached to unhook.
            YScalingEvents(false);

            // The upper pyrogram loses its link and Y-axis controls and returns to automatic
            // scaling, since no lower pyrogram remains to link with.
            this.sqaPyrogramView1.LinkVisibleAndEnabled = false;
            this.sqaPyrogramView1.YAxisScalingVisibleAndEnabled = false;
            this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = false;
            this.sqaPyrogramView1.Refresh();          

            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);

            // The histogram is filled only for an analysed active cell; otherwise the lower panel
            // is collapsed.
            SQAWellAnalysisResult result = (SQAWellAnalysisResult)getSQAAnalysisController().GetLatestAnalysisResult(this.active_cell);
            if (result != null)
            {
                UpdateLowerHistogram(this.active_cell);
            }
            else
            {
                splitContainer1.Panel2Collapsed = true;
            }
        }

        protected virtual void HandleOpenSelection()
        {
            // create a pyrogram list viuer for rendering the pyrograms of the selected cells
            SetPyroViewListContainer(PyroViewListContainerMode.List);

            // the serie plot and histogram view can only be used with one pyrogram view
            // the pyrogram column is for comparing the selected pyrograms
            this.sqaPyrogramView1.LinkVisibleAndEnabled = true;

            // The enabled cells are sorted with CellOrderComparer before the list view shows them
            // starting at index 0. Y-axis events are hooked only when at least one enabled cell
            // was shown.
            List<ICell> selectedCells = this.plateSetupControl.GetSelectedCells();
            List<ICell> enabledSelectedCells = new List<ICell>();
            // filter not activated wells
            foreach (ICell cell in selectedCells)
            {
                if (cell.Enabled == true)
                {
                    enabledSelectedCells.Add(cell);
                }
            }
            
            if (enabledSelectedCells != null && enabledSelectedCells.Count > 0)
            {
                enabledSelectedCells.Sort(new CellOrderComparer());
                // the pyrograms of the selected cells will be displayed in this view
                pyroViewListContainer1.ShowPyroView(this.analysisController, enabledSelectedCells, 0);
                YScalingEvents(true);
            }

            // When the pyrograms are linked, the Y-axis controls are turned on if they were off,
            // and both pyrograms are set to the larger scale.
            if (sqaPyrogramView1.Linked == true)
            {
                if (this.sqaPyrogramView1.YAxisScalingVisibleAndEnabled == false)
                {
                    this.sqaPyrogramView1.YAxisScalingVisibleAndEnabled = true;
                    sqaPyrogramView1.Pyrogram.YAxisScaleManually = true;
                }
                AdaptYAxisScaleOfPyrograms();
                this.sqaPyrogramView1.Refresh();
                pyroViewListContainer1.Refresh();
            }

            // The lower panel is opened even when no enabled cells were selected.
            this.pyroPlotViewDecorator1.Refresh();
            // open the lower viewer
            splitContainer1.Panel2Collapsed = false;
        }

        protected virtual void HandleOnSelectedCellChangedInPyroList(int cell_number)
        {
        }

        protected virtual void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            // the view and controller in pyroList1 are the only ones that need to be changed
            SetLowerZoomLevel(this.sqaPyrogramView1, lowerPlot, this.sqaPyrogramView1.Linked, true);
            
            // her it is necessary to update the analysis status before "SelectedCellChanged-Eventj" is thrown, as observers can check it
            // check if cell is analyzed, otherwise change output
            SQAPyrogramView pyrogramView = new SQAPyrogramView();
            // The status goes to the lower pyrogram when one is shown; otherwise it goes to the
            // upper one.
            pyrogramView = this.pyroViewListContainer1.ViewComponent as SQAPyrogramView;
            if (pyrogramView != null)
            {
                pyrogramView.UpdateAnalysisStatus(IsWellAnalyzed(cell_number));
            }
            else
            {
                this.sqaPyrogramView1.UpdateAnalysisStatus(IsWellAnalyzed(cell_number));
            }
        }

        protected bool IsWellAnalyzed(int wellNr)
        {
            // True exactly when the controller holds a latest result for the well. The cast is
            // direct, so null passes and other result types throw.
            ISQAWellAnalysisResult result = (ISQAWellAnalysisResult)getSQAAnalysisController().GetLatestAnalysisResult(wellNr);
            if (result != null)
            {
                return true;
            }
            return false;
        }

        protected void RedrawLowerPlot()
        {
            // Does nothing while the container has no view component.
            if (this.pyroViewListContainer1.ViewComponent != null)
            {
                this.pyroViewListContainer1.ViewComponent.Redraw();
            }
        }

        protected virtual void SetPyroView(Base.BasePyroPlotView view)
        {
            // The container is rebuilt rather than reused, so its selection events are wired
            // afresh by InitializePyroViewListContainer.
            this.pyroViewListContainer1 = InitializePyroViewListContainer();
            this.pyroViewListContainer1.SetViewComponent(view);

            PyroPlotViewDecorator pyroViewDecorator = null;
            // Only pyrogram views get a close button. Histograms and the plain plot are docked
            // without one, so no close control is offered for them.
            if(view is Base.BasePyrogramView)
            {
                pyroViewDecorator = InitializePyroViewListContainerWithCloseButton(pyroViewListContainer1);
            }
            else
                pyroViewDecorator = pyroViewListContainer1;

            // The previous decorator is removed from the panel and disposed before the new one is
            // docked to fill it.
            if (pyroPlotViewDecorator1 != null)
            {
                this.splitContainer1.Panel2.Controls.Remove(pyroPlotViewDecorator1);
                pyroPlotViewDecorator1.Dispose();
            }

            if (pyroViewDecorator != null)
            {
                this.pyroPlotViewDecorator1 = pyroViewDecorator;
                this.splitContainer1.Panel2.Controls.Add(pyroPlotViewDecorator1);
                pyroPlotViewDecorator1.Dock = DockStyle.Fill;
                pyroPlotViewDecorator1.Refresh();
            }
        }

        protected virtual void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            // List mode shows a lower pyrogram that pushes its zoom and scroll to the upper one
            // and has no link or Y-axis controls of its own. Histogram mode builds an editable,
            // selectable, zoomable histogram and re-links base marking among strip, upper pyrogram
            // and histogram. Any other mode shows a plain plot. List mode and other modes also
            // expand the right side of splitContainer4.
            switch (pyroViewListContainerMode)
            {
                case PyroViewListContainerMode.List:
                    this.splitContainer4.Panel2Collapsed = false;
                    SQAPyrogramView pyrogramView = new SQAPyrogramView();
                    pyrogramView.Pyrogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(PyrogramView_Pyrogram_ZoomChanged);
                    pyrogramView.Pyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(PyrogramView_Pyrogram_ScrollChanged);
                    pyrogramView.ContextMenuOpening += new CancelEventHandler(PyrogramContextMenuOpening);
                    pyrogramView.LinkVisibleAndEnabled = false;
                    pyrogramView.YAxisScalingVisibleAndEnabled = false;
                    SetPyroView(pyrogramView);
                    break;
                case PyroViewListContainerMode.Histogram:
                    SQAHistogramView sqaHistogramView = new SQAHistogramView();
                    sqaHistogramView.ReferencePeaksEnabled = false;
                    sqaHistogramView.Histogram.EnableModifyHistogram = true;
                    sqaHistogramView.Histogram.EnableSelection = true;
                    sqaHistogramView.Histogram.EnableZoom = true;
                    sqaHistogramView.Histogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaHistogramView_Histogram_ZoomChanged);
                    sqaHistogramView.Histogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaHistogramView_Histogram_ScrollChanged);

                    // The replaced histogram's links are removed and the pyrogram and sequence links
                    // are not added twice, as each close of the lower view comes back here.
                    if (this.baseCalledSequence != null && this.sqaPyrogramView1 != null && this.sqaHistogramView1 != null)
                    {
                        this.baseCalledSequence.BaseMarkedInBaseCalledSeqEvent -= new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
                        this.baseCalledSequence.BaseMarkedInBaseCalledSeqEvent -= new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        this.sqaPyrogramView1.BaseMarkedInPyrogramEvent -= new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        this.sqaPyrogramView1.BaseMarkedInPyrogramEvent -= new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.baseCalledSequence.BaseMarkedInPyrogramOrHistogram);
                    }

                    this.sqaHistogramView1 = sqaHistogramView;

                    // These six links make a base marked in any of the three views get marked in
                    // the other two. The histogram's own two links are attached to the new
                    // instance only.
                    if (this.baseCalledSequence != null && this.sqaPyrogramView1 != null && this.sqaHistogramView1 != null)
                    {
                        this.baseCalledSequence.BaseMarkedInBaseCalledSeqEvent += new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
                        this.baseCalledSequence.BaseMarkedInBaseCalledSeqEvent += new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        this.sqaPyrogramView1.BaseMarkedInPyrogramEvent += new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.sqaHistogramView1.BaseMarkedInBaseSeqOrPyrogram);
                        this.sqaPyrogramView1.BaseMarkedInPyrogramEvent += new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.baseCalledSequence.BaseMarkedInPyrogramOrHistogram);
                        this.sqaHistogramView1.BaseMarkedInHistogramEvent += new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.baseCalledSequence.BaseMarkedInPyrogramOrHistogram);
                        this.sqaHistogramView1.BaseMarkedInHistogramEvent += new PririRa.Gui.SQA.UserControls.PyroPlot.markingEventHandler(this.sqaPyrogramView1.BaseMarkedInBaseSeqOrHistogram);
                    }

                    SetPyroView(sqaHistogramView);
                    break;
                default:
                    this.splitContainer4.Panel2Collapsed = false;
                    this.sqaPyrogramView1.LinkVisibleAndEnabled = false;
                    SetPyroView(new Base.BasePyroPlotView());
                    break;
            }
        }

        protected void SetLowerZoomLevel(Base.BasePyrogramView upperPyrogram, Base.BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            // Pyrogram case, applied only when the link is on.
            // SqaPyrogramView1_Pyrogram_ScrollChanged, which calls this method, is detached from
            // the lower pyrogram while the zoom is copied. Any scroll the copy raises there
            // therefore cannot re-enter this method. The handler is reattached afterwards.
            SQAPyrogramView lowerPyrogram = lowerPlot as SQAPyrogramView;
            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {
                ((SQAPyrogramView)lowerPyrogram).Pyrogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaPyrogramView1_Pyrogram_ScrollChanged);

                Base.PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, lowerPyrogram);
                RedrawLowerPlot();

                ((SQAPyrogramView)lowerPyrogram).Pyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaPyrogramView1_Pyrogram_ScrollChanged);
            }

            // Histogram case. The histogram's zoom and scroll handlers, which call
            // SetUpperZoomLevel, are detached during the sync, so changes the sync makes to the
            // histogram aren't pushed back into the upper pyrogram.
            SQAHistogramView lowerHistogram = lowerPlot as SQAHistogramView;
            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                ((SQAHistogramView)lowerHistogram).Histogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.SqaHistogramView_Histogram_ScrollChanged);
                ((SQAHistogramView)lowerHistogram).Histogram.ZoomChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.SqaHistogramView_Histogram_ZoomChanged);

                Base.PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, true, this.pyroViewListContainer1);

                ((SQAHistogramView)lowerHistogram).Histogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaHistogramView_Histogram_ZoomChanged);
                ((SQAHistogramView)lowerHistogram).Histogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaHistogramView_Histogram_ScrollChanged);
            }
        }

        protected void SetUpperZoomLevel(Base.BasePyrogramView upperPyrogram, Base.BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            // Mirror of SetLowerZoomLevel: the lower view's zoom is copied into the upper
            // pyrogram. The upper pyrogram's own handlers, which call SetLowerZoomLevel, are
            // detached during the copy so the change doesn't bounce back down.
            SQAPyrogramView lowerPyrogram = lowerPlot as SQAPyrogramView;
            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {
                upperPyrogram.Pyrogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaPyrogramView1_Pyrogram_ScrollChanged);
                Base.PyrogramHistogramHelper.SyncPyrogramZoomLevels(lowerPyrogram, upperPyrogram);
                upperPyrogram.Redraw();

                upperPyrogram.Pyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(SqaPyrogramView1_Pyrogram_ScrollChanged);
            }

            SQAHistogramView lowerHistogram = lowerPlot as SQAHistogramView;
            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                upperPyrogram.Pyrogram.ScrollChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.SqaPyrogramView1_Pyrogram_ScrollChanged);
                upperPyrogram.Pyrogram.ZoomChanged -= new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.SqaPyrogramView1_Pyrogram_ZoomChanged);

                Base.PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, false, this.pyroViewListContainer1);

                upperPyrogram.Pyrogram.ZoomChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.SqaPyrogramView1_Pyrogram_ZoomChanged);
                upperPyrogram.Pyrogram.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.SqaPyrogramView1_Pyrogram_ScrollChanged);
            }
        }

        private void ShowBaseCalledSequancePanel(int cell_number)
        {
            // The strip is shown only for a result with a non-empty current sequence. Otherwise
            // the marked bases are cleared on the upper pyrogram and the strip is collapsed.
            SQAWellAnalysisResult well_result = (SQAWellAnalysisResult)getSQAAnalysisController().GetLatestAnalysisResult(cell_number);
            if (well_result != null && well_result.GetCurrentBaseCalledSequence() != null && well_result.GetCurrentBaseCalledSequence().Length > 0)
            {
                this.splitContainerSequence.Panel1Collapsed = false;
                SQAWellAnalysisSetup setup = (SQAWellAnalysisSetup)well_result.GetSetup();

                IWellData wellData = null;
                if (getSQAAnalysisController() != null)
                {
                    wellData = getSQAAnalysisController().RunDocument.GetWellData(cell_number);
                }

                // Without well data, the strip is expanded but keeps its previous contents.
                if (wellData != null)
                {
                    this.baseCalledSequence.CreateListOfNucleotides(wellData.GetDispensationOrderWithoutES(), well_result.GetCurrentBaseCalledSequence(), well_result.GetOriginalBaseCalledSequence(),
                     well_result.GetCurrentClassification(), well_result.GetOriginalClassification(), well_result.GetCurrentQualityOfBaseCalledSequence());
                    this.baseCalledSequence.QualityWindow = setup.QualityControlWindow;
                    // Clears any selection left from the previous well. The panel height is then
                    // fitted to the new sequence width, and the right side of splitContainer2 is
                    // hidden.
                    this.baseCalledSequence.ClearSelection();
                    this.splitContainer2.Panel1.Refresh();

                    SetBaseCalledSeqPanelHeigt();
                    this.splitContainer2.Panel2Collapsed = true;

                    this.baseCalledSequence.Refresh();
                }
            }
            else
            {
                // hide the elements of the layout as no analysis setup
                this.sqaPyrogramView1.ClearMarkedBaseArr();
                this.splitContainerSequence.Panel1Collapsed = true;
            }
        }

        protected void UpdateControls(int cell_number)
        {
            if (analysisController != null)
            {
                // active_cell is set before anything else, since ApplyChanges and
                // HandleCloseLowerView read it.
                this.active_cell = cell_number;

                DrawPyrogram(cell_number);

                infoMessageBrowser.DocumentText = analysisController.GenerateOverviewInfo(cell_number);

                UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));
                // The run note is shown read-only. A null or whitespace analysis note is replaced
                // by the grey placeholder prompt, which InformationDisplay_NoteChanged refuses to
                // save.
                this.informationDisplay.ReadOnlyNote = analysisController.RunDocument.Note;
                if (analysisController.AnalysisNote != null)
                {
                    String trimmedNote = analysisController.AnalysisNote.Trim();
                    if (!trimmedNote.Equals(string.Empty))
                    {
                        this.informationDisplay.Note = analysisController.AnalysisNote;
                    }
                    else
                    {
                        this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                        informationDisplay.Note = Base.Properties.LocalizedUserMessages.EnterRunNotes;
                    }
                }
                else
                {
                    this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                    informationDisplay.Note = Base.Properties.LocalizedUserMessages.EnterRunNotes;
                }

                if (plateSetupControl.Columns == 12 && this.PlateNavigator.ViewableColumns == 6)
                {
                    UpdateLowerPyrogram(cell_number);
                }
                else
                {
                    UpdateLowerPyrogram(cell_number);
                }
                // The lower-pyrogram and histogram updates each act only when the lower view is of
                // their own kind, so calling both is harmless.
                UpdateLowerHistogram(cell_number);
            }

            // set the analysis status of the pyrogram column again
            this.sqaPyrogramView1.UpdateAnalysisStatus(IsWellAnalyzed(cell_number));
        }

        private void PyrogramContextMenuOpening(object sender, CancelEventArgs e)
        {
            // The sender is the lower pyrogram whose context menu is opening; it is cast directly.
            this.UpdateToolStripMenuOfPyrogram((SQAPyrogramView)sender);
        }

        private void UpdateToolStripMenuOfPyrogram(SQAPyrogramView pyrogram)
        {
            // An AnalyzedWell cell gets editable menu entries when it has a result and
            // non-editable ones otherwise. Any other kind of cell leaves the menu as it was.
            int wellNr = pyrogram.Controller.WellNr;
            ICell cell = plateSetupControl.GetCell(wellNr);
            if (cell is AnalyzedWell)
            {
                if (IsWellAnalyzed(wellNr))
                {
                    // set ToolStripMenu editable
                    pyrogram.UpdateToolStripMenuAfterAnalysis(true);
                }
                else
                {
                    pyrogram.UpdateToolStripMenuAfterAnalysis(false);
                }
            }
        }

        protected virtual void UpdateLowerPyrogram(int cell_number)
        {
            // Acts only when the lower view is a pyrogram. It zooms fully out and, if the
            // pyrograms are linked, copies the upper Y maximum so both share the top of the scale.
            if (this.pyroViewListContainer1 != null && this.pyroViewListContainer1.ViewComponent is Base.BasePyrogramView)
            {
                this.pyroViewListContainer1.PyroPlot.ZoomOutToStart();
                if (this.sqaPyrogramView1.Linked == true)
                {
                    this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue;
                }
            }
        }

        protected virtual void UpdateLowerHistogram(int cell_number)
        {
            // The histogram is re-bound to the cell only when it is the lower view. The zoom sync
            // below runs for any lower view, and SetLowerZoomLevel itself picks the matching case.
            if (this.pyroViewListContainer1 != null && this.pyroViewListContainer1.ViewComponent is Base.BaseHistogramView)
            {
                this.pyroViewListContainer1.ShowPyroView(this.analysisController, cell_number);
            }
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            // the view and controller in pyroList1 are the only ones that need to be changed
            SetLowerZoomLevel(this.sqaPyrogramView1, lowerPlot, sqaPyrogramView1.Linked, true);
        }

        private void ScaleOptMaxYValue()
        {
            // get the optimal y max values
            ValuePair<float, float> pyrogramViewOpt = this.sqaPyrogramView1.Pyrogram.GetOptimalMinMaxYValues();
            // Value2 of each pair is used as the optimal Y maximum, and the larger one goes to
            // both pyrograms: 1200 and 900 give both a maximum of 1200. Minimums are left as they
            // were.
            ValuePair<float, float> sqaPyrogramViewOpt = this.pyroViewListContainer1.PyroPlot.GetOptimalMinMaxYValues();
            // set true
            this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = true;
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            //choose the bigger one
            if (pyrogramViewOpt.Value2 > sqaPyrogramViewOpt.Value2)
            {
                this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue = pyrogramViewOpt.Value2;
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = pyrogramViewOpt.Value2;
            }
            else
            {
                this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue = sqaPyrogramViewOpt.Value2;
                this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = sqaPyrogramViewOpt.Value2;
            }
            this.sqaPyrogramView1.Pyrogram.Refresh();
            this.pyroViewListContainer1.PyroPlot.Refresh();
        }

        private void YScalingEvents(bool enabled)
        {
            // Hooks or unhooks the Y-axis set and reset handlers on the upper pyrogram, and also
            // on the lower view if it is currently a pyrogram. Each true call adds another
            // subscription, so calls must pair true with false around the same lower view.
            if (enabled == true)
            {
                sqaPyrogramView1.YAxisValueSetEvent += new Base.BasePyrogramView.YAxisValueSet(upperPyrogram_YAxisValueSetEvent);
                sqaPyrogramView1.YAxisValueResetEvent += new Base.BasePyrogramView.YAxisValueReset(upperPyrogram_YAxisValueResetEvent);

                Base.BasePyrogramView lowerPyrogram = this.pyroViewListContainer1.ViewComponent as Base.BasePyrogramView;
                if (lowerPyrogram != null)
                {
                    lowerPyrogram.YAxisValueSetEvent += new Base.BasePyrogramView.YAxisValueSet(lowerPyrogram_YAxisValueSetEvent);
                    lowerPyrogram.YAxisValueResetEvent += new Base.BasePyrogramView.YAxisValueReset(lowerPyrogram_YAxisValueResetEvent);
                }

            }
            else
            {
                sqaPyrogramView1.YAxisValueSetEvent -= new Base.BasePyrogramView.YAxisValueSet(upperPyrogram_YAxisValueSetEvent);
                sqaPyrogramView1.YAxisValueResetEvent -= new Base.BasePyrogramView.YAxisValueReset(upperPyrogram_YAxisValueResetEvent);

                Base.BasePyrogramView lowerPyrogram = this.pyroViewListContainer1.ViewComponent as Base.BasePyrogramView;
                if (lowerPyrogram != null)
                {
                    lowerPyrogram.YAxisValueSetEvent -= new Base.BasePyrogramView.YAxisValueSet(lowerPyrogram_YAxisValueSetEvent);
                    lowerPyrogram.YAxisValueResetEvent -= new Base.BasePyrogramView.YAxisValueReset(lowerPyrogram_YAxisValueResetEvent);
                }

            }
        }

        private void AnalyzeAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is restored in finally whatever happens. A false result shows a
                // message, an AnalysisException shows a warning with an OK button, and any other
                // exception shows an error dialog.
                this.Cursor = Cursors.WaitCursor;
                bool result = HandleAnalyzeAll();
                if (result == false)
                {
                    PyroSmartMessageBox.Show(Base.Properties.LocalizedUserMessages.NoAnalysisCanBeMade);
                }
            }
            catch (AnalysisException ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Exclamation, ErrorDialogButtons.OK);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void AnalyzeSelected_Click(object sender, EventArgs e)
        {
            try
            {
                // Same cursor and exception handling as AnalyzeAll_Click, without the message for
                // a false result.
                this.Cursor = Cursors.WaitCursor;
                HandleAnalyzeSelected();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void AnalyzeSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same analysis as the button, without the wait cursor or the exception
            // dialogs.
            HandleAnalyzeSelected();
        }

        private void CheckIfApplyChanges(object sender, ApplyChangesEventArg e)
        {
            // Offers Yes, No and Cancel; the answer is left in e.Result for whoever raised the
            // event.
            MessageBoxButtons mBB = MessageBoxButtons.YesNoCancel;
            HandleApplyChanges(e, mBB);
        }

        private void ContextMenuStripPlateNavigator_Opening(object sender, CancelEventArgs e)
        {

            // The Open Selection entry appears only when cells are selected and the plate is
            // zoomed in.
            if (plateSetupControl.GetSelectedCells().Count > 0)
            {
                if (plateSetupControl.ZoomActivated)
                {
                    openSelectionToolStripMenuItem.Visible = true;
                }
                else
                {
                    openSelectionToolStripMenuItem.Visible = false;
                }
            }
            else
            {
                openSelectionToolStripMenuItem.Visible = false;
            }
        }

        private void CopyToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            try
            {
                plateSetupControl.CopyToClipboard();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Base.Properties.LocalizedMessages.MF0082, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        public override void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton)
        {
            // reanalyze the well(s) whose analysis setup has been changed in the upper or lower pyrogram view
            Base.BasePyrogramView pyrogramView = this.pyroViewListContainer1.ViewComponent as Base.BasePyrogramView;
            // check records whether the lower pyrogram, if there is one, has unapplied setup
            // changes.
            bool check = false;
            if (pyrogramView != null)
            {
                check = pyrogramView.Controller.Dirty;
            }
            // One question covers both pyrograms. On Yes, each dirty controller reapplies its
            // setup and reanalyses, so if only the upper one is dirty, only it is reanalysed. No
            // or Cancel leaves both unapplied, with the answer in e.Result and ChangesMade still
            // true.
            if (sqaPyrogramView1.Controller.Dirty == true || check == true)
            {
                e.ChangesMade = true;
                e.Result = PyroSmartMessageBox.Show(e.Owner, Base.Properties.LocalizedUserMessages.ApplyChanges, messageBoxButton, System.Windows.Forms.MessageBoxIcon.Warning);

                if (e.Result == System.Windows.Forms.DialogResult.Yes)
                {
                    if (sqaPyrogramView1.Controller.Dirty == true)
                    {
                        this.sqaPyrogramView1.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                    if (check == true)
                    {
                        pyrogramView.Controller.ApplyAnalysisSetupAndReanalyze();
                    }
                }
            }
            else
            {
                e.ChangesMade = false;
            }
        }

        protected virtual void PlateSetupControl_OnSelectedCellChanged(int cell_number)
        {
            // Reselecting the active cell skips the reload, but the lower-panel visibility check
            // below still runs.
            if (this.active_cell != cell_number)
            {
                // The lock state of the new well's setup is passed to the sequence strip and to
                // both plot views.
                baseCalledSequence.Locked = analysisController.GetWellSetupController(cell_number).Locked;
                this.sqaPyrogramView1.Locked = analysisController.GetWellSetupController(cell_number).Locked;
                this.sqaHistogramView1.Locked = analysisController.GetWellSetupController(cell_number).Locked;

                // Manual Y scaling is dropped unless the pyrograms are linked and the link is
                // visible, so an unlinked upper pyrogram rescales to the new well.
                if (this.sqaPyrogramView1.Linked == false || this.sqaPyrogramView1.LinkVisible == false)
                {
                    if (this.sqaPyrogramView1.Pyrogram.YAxisScaleManually == true)
                    {
                        this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = false;
                    }
                }
                UpdateControls(cell_number);
                this.sqaPyrogramView1.Refresh();

                // set the analysis status of the the pyrogram view
                this.sqaPyrogramView1.UpdateAnalysisStatus(IsWellAnalyzed(cell_number));
                // Resetting the stored scroll position makes the strip start at its left edge for
                // the new well, because the paint handler restores this value.
                lastBaseCalledSequencePanelScrollPosition = 0;
                ShowBaseCalledSequancePanel(cell_number);
            }

            // The same visibility rule as SetSplitContainerForZoomedView: collapse only with no
            // result and no lower pyrogram, open only in the zoomed view with a result.
            SQAWellAnalysisResult result = (SQAWellAnalysisResult)getSQAAnalysisController().GetLatestAnalysisResult(cell_number);
            
            SQAPyrogramView pyrogramView = this.pyroViewListContainer1.ViewComponent as SQAPyrogramView ;
            if (result == null && pyrogramView == null)
            {
                splitContainer1.Panel2Collapsed = true;
            }

            if (result != null && this.PlateNavigator.ViewableColumns == 6)
            {
                splitContainer1.Panel2Collapsed = false;
            }
        }

        private void OnPrintPlateSetup(object sender, PrintPageEventArgs ev)
        {
            // Draws the plate into the page margins. HasMorePages stays false, so exactly one page
            // is printed.
            Graphics g = ev.Graphics;
            Rectangle r = ev.MarginBounds;
            plateSetupControl.Draw(g, r);
        }

        private void OpenSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.sqaPyrogramView1.LinkVisibleAndEnabled = true;
            HandleOpenSelection();
        }

        private void PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // An InvalidPrinterException from the preview is reported as a missing printer.
                // Any other failure, including during setup, goes to the generic handler.
                PrintDocumentWithPrinterSetup pd = new PrintDocumentWithPrinterSetup();

                pd.PrintPage += new PrintPageEventHandler(OnPrintPlateSetup);

                PrintPreviewDialog dlg = new PrintPreviewDialog
                {
                    Document = pd,
                    Icon = PririRa.Gui.Base.Properties.Resources.Q24Adv
                };

                try
                {
                    dlg.ShowDialog();
                }
                catch (System.Drawing.Printing.InvalidPrinterException)
                {
                    PyroSmartMessageBox.Show("No printer has been configured", "The program could not find any printer",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException("Could not print", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        protected virtual void PyrogramView_Pyrogram_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // A scroll in the lower list pyrogram is pushed into the upper pyrogram; the link flag
            // decides whether the pyrogram case applies.
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            this.SetUpperZoomLevel(this.sqaPyrogramView1, lowerPlot, this.sqaPyrogramView1.Linked, true);
        }

        protected virtual void PyrogramView_Pyrogram_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // A zoom in the lower list pyrogram is pushed into the upper pyrogram under the same
            // link rule as scrolling.
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            this.SetUpperZoomLevel(this.sqaPyrogramView1, lowerPlot, this.sqaPyrogramView1.Linked, true);
        }

        private void PyroViewListContainer_OnSelectedCellChanged(int cell_number)
        {
            HandleOnSelectedCellChangedInPyroList(cell_number);
        }

        private void PyroViewListContainer_OnSelectedCellChanging(int cell_number)
        {
            HandleOnSelectedCellChangingInPyroList(cell_number);
        }

        private void RunInformationPlateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BaseAnalysisControl.GetRunInformationReport(this.analysisController);
        }

        protected virtual void SqaHistogramView_Histogram_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Histogram scrolls always reach the upper pyrogram, since the histogram flag is
            // passed as true.
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            this.SetUpperZoomLevel(this.sqaPyrogramView1, lowerPlot, this.sqaPyrogramView1.Linked, true);
        }

        protected virtual void SqaHistogramView_Histogram_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            // Histogram zooms always reach the upper pyrogram, for the same reason.
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            this.SetUpperZoomLevel(this.sqaPyrogramView1, lowerPlot, this.sqaPyrogramView1.Linked, true);
        }

        protected virtual void SqaPyrogramView1_Pyrogram_ZoomChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            // Zoom changes in the upper pyrogram go down to the lower view.
            this.SetLowerZoomLevel(this.sqaPyrogramView1, lowerPlot, this.sqaPyrogramView1.Linked, true);
        }

        protected virtual void SqaPyrogramView1_Pyrogram_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
        {
            Base.BasePyroPlotView lowerPlot = this.pyroViewListContainer1.ViewComponent as Base.BasePyroPlotView;
            this.SetLowerZoomLevel(this.sqaPyrogramView1, lowerPlot, this.sqaPyrogramView1.Linked, true);
        }

        private void sqaPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent(object sender)
        {
            this.ScaleOptMaxYValue();
        }

        private void sqaPyrogramView1_linkButtonCheckChangedEvent(object sender)
        {
            // Switching the link on aligns both Y scales; switching it off returns both plots to
            // automatic scaling.
            if (this.sqaPyrogramView1.Linked)
            {
                AdaptYAxisScaleOfPyrograms();
            }
            else
            {
                this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = false;
                this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
            }
            this.sqaPyrogramView1.Refresh();
            this.pyroViewListContainer1.PyroPlot.Refresh();
        }

        private void sqaPyrogramView1_ScaleOfYAxisChangedEvent(object sender, PririRa.Gui.Utils.CustomGUIEventArgs.YAxisEventArgs e)
        {
            // The lower pyrogram takes the upper one's Y range in manual mode. The refresh goes
            // through Invoke, which runs it on the control's UI thread and waits for it to finish.
            this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = e.YAxisMaxValue;
            this.pyroViewListContainer1.PyroPlot.YAxis.MinValue = e.YAxisMinValue;
            this.Invoke((refresh)delegate
            {
                this.pyroViewListContainer1.PyroPlot.Refresh();
            });

        }

        private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            // Refreshes the info text only when cells exist and a cell is active. The timer stops
            // either way, so this runs once per Start.
            if (plateSetupControl.Cells.Count > 0 && this.active_cell >= 0)
            {
                infoMessageBrowser.DocumentText = analysisController.GenerateOverviewInfo(this.active_cell);
            }
            updateFrameBrowserTimer.Stop();
        }

        private void ZoomControl1_ScrollRightEvent()
        {
            // Each arrow handler moves the zoomed plate window one step and repaints it.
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

        private void ZoomControl1_MoveEvent(int square)
        {
            // Squares 0 to 3 jump to the top-left, top-right, bottom-left and bottom-right
            // quarters of the plate; any other value only repaints.
            switch (square)
            {
                case 0:
                    PlateNavigator.MovePlateTopLeft();
                    break;
                case 1:
                    PlateNavigator.MovePlateTopRight();
                    break;
                case 2:
                    PlateNavigator.MovePlateBottomLeft();
                    break;
                case 3:
                    PlateNavigator.MovePlateBottomRight();
                    break;
            }
            PlateNavigator.Refresh();
        }

        private void ZoomControl1_ZoomModeEvent(bool ZoomIn)
        {
            // The current column count decides the direction: 12 zooms into a 6×4 window, and any
            // other count returns to the full 12×8 plate.
            int activeCell = plateSetupControl.ActiveCell;
            if (PlateNavigator.ViewableColumns == 12)
            {
                PlateNavigator.ViewableColumns = 6;
                PlateNavigator.ViewableRows = 4;
                
                // The lower panel opens only for an analysed active cell.
                if (IsWellAnalyzed(activeCell))
                {
                    this.splitContainer1.Panel2Collapsed = false;
                }
                // Gives the lower panel half of the combined height. For example, 364 and 39
                // pixels give 403 / 2 = 201 in integer division.
                this.splitContainer1.SplitterDistance = (splitContainer3.Panel2.Height + splitContainer2.Panel1.Height) / 2;
                // The current plate splitter is saved for zoom-out, then set to a third of the
                // primary monitor height: 1080 pixels gives Convert.ToInt32(356.4) = 356.
                this.defaultSplitterDistance = splitContainer3.SplitterDistance;
                this.splitContainer3.SplitterDistance = Convert.ToInt32(SystemInformation.PrimaryMonitorSize.Height * 0.33);
                // If linking is enabled but hidden, it is shown and Y-axis events are hooked. A
                // link that is already switched on also gets its Y-axis controls and aligned
                // scales.
                if (this.sqaPyrogramView1.LinkEnabled && !(this.sqaPyrogramView1.LinkVisible))
                {
                    this.YScalingEvents(true);
                    this.sqaPyrogramView1.LinkVisible = true;
                    if (this.sqaPyrogramView1.Linked == true)
                    {
                        this.sqaPyrogramView1.YAxisScalingVisibleAndEnabled = true;
                        this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = true;
                        this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
                        this.AdaptYAxisScaleOfPyrograms();
                        this.sqaPyrogramView1.Refresh();
                        this.pyroViewListContainer1.Refresh();
                    }
                }
            }
            else
            {
                // Zoom-out collapses the lower panel and restores the saved plate splitter. If the
                // link was visible, it hides the link and unhooks the Y-axis events, and linked
                // pyrograms also lose their Y-axis controls and return to automatic scaling.
                PlateNavigator.ViewableColumns = 12;
                PlateNavigator.ViewableRows = 8;
                PlateNavigator.ResetZoom();

                this.splitContainer1.Panel2Collapsed = true;
                this.splitContainer3.SplitterDistance = defaultSplitterDistance;
                if (this.sqaPyrogramView1.LinkVisible)
                {
                    this.YScalingEvents(false);
                    this.sqaPyrogramView1.LinkVisible = false;
                    if (this.sqaPyrogramView1.Linked == true)
                    {
                        this.sqaPyrogramView1.YAxisScalingVisibleAndEnabled = false;
                        this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = false;
                        this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
                        this.sqaPyrogramView1.Refresh();
                    }
                }
            }
            PlateNavigator.Refresh();
        }

        private void informationDisplay_Enter(object sender, EventArgs e)
        {
            // Clears the grey placeholder on entry, so the user types into an empty box. A real
            // note that equals the prompt text stays, because it is shown in normal colour.
            if (informationDisplay.Note.Equals(Base.Properties.LocalizedUserMessages.EnterRunNotes) && this.informationDisplay.TBNote.ForeColor == SystemColors.GrayText)
            {
                this.informationDisplay.Note = "";
                this.informationDisplay.TBNote.ForeColor = SystemColors.WindowText;
            }
        }

        private void informationDisplay_Leave(object sender, EventArgs e)
        {
            // A blank note is saved as empty before the colour turns grey, so
            // InformationDisplay_NoteChanged still accepts it. The placeholder prompt then
            // returns.
            String trimmedText = informationDisplay.Note.Trim();
            if (trimmedText.Equals(string.Empty))
            {
                informationDisplay.Note = string.Empty;
                InformationDisplay_NoteChanged(string.Empty);
                this.informationDisplay.TBNote.ForeColor = SystemColors.GrayText;
                informationDisplay.Note = Base.Properties.LocalizedUserMessages.EnterRunNotes;
            }
        }

        private void upperPyrogram_YAxisValueSetEvent(object sender)
        {
            // When the pyrograms are linked, the lower pyrogram takes the upper maximum; the
            // sender must be a pyrogram view.
            if (this.sqaPyrogramView1.Linked == true)
            {
                Base.BasePyrogramView lowerPyrogram = sender as Base.BasePyrogramView;
                if (lowerPyrogram != null)
                {
                    // get the maxValue of the upper
                    this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue = this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue;
                    this.pyroViewListContainer1.Refresh();
                }
            }
        }

        private void upperPyrogram_YAxisValueResetEvent(object sender)
        {
            // With the link on, a reset recomputes the shared optimal maximum. Without the link,
            // only the upper pyrogram returns to automatic scaling.
            if (this.sqaPyrogramView1.Linked == true)
            {
                ScaleOptMaxYValue();
            }
            else
            {
                this.sqaPyrogramView1.Pyrogram.YAxisScaleManually = false;
                this.sqaPyrogramView1.Refresh();
            }
        }

        private void lowerPyrogram_YAxisValueSetEvent(object sender)
        {
            // When the pyrograms are linked, the upper pyrogram takes the lower maximum; the
            // sender must be a pyrogram view.
            if (this.sqaPyrogramView1.Linked == true)
            {
                PririRa.Gui.Base.BasePyrogramView lowerPyrogram = sender as PririRa.Gui.Base.BasePyrogramView;
                if (lowerPyrogram != null)
                {
                    // get the maxValue of the lower
                    this.sqaPyrogramView1.Pyrogram.YAxis.MaxValue = this.pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                    this.sqaPyrogramView1.Refresh();
                }
            }
        }

        private void lowerPyrogram_YAxisValueResetEvent(object sender)
        {
            // With the link on, a reset recomputes the shared optimal maximum. Without the link,
            // only the lower plot returns to automatic scaling.
            if (this.sqaPyrogramView1.Linked == true)
            {
                ScaleOptMaxYValue();
            }
            else
            {
                this.pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
                this.pyroViewListContainer1.PyroPlot.Refresh();
            }
        }

        private SQAAnalysisController getSQAAnalysisController()
        {
            // Returns null when the controller isn't an SQAAnalysisController.
            return analysisController as SQAAnalysisController;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit dispose, then lets the base
            // class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: splitContainer4 splits the plate side from a right-hand column. On
        /// the plate side, the 12×8 plate sits above splitContainer1, whose top holds the sequence
        /// strip over the upper pyrogram. The bottom of splitContainer1 starts collapsed and
        /// receives the lower view from SetPyroView. The right column holds the analysis buttons,
        /// zoom control and well options above the info browser and note editor. The designer
        /// handlers are wired here, and the info timer is set to 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Q96SQAAnalysisOverview));
            this.splitContainerInfo = new System.Windows.Forms.SplitContainer();
            this.infoMessageBrowser = new PririRa.Gui.UserControls.WellInfo();
            this.informationDisplay = new PririRa.Gui.Base.InformationDisplay();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.plateSetupControl = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            this.contextMenuStripPlateNavigator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.analyzeSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.runInformationPlateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pyroPlotViewDecorator1 = new PririRa.Gui.Base.PyroPlotViewDecorator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainerSequence = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.baseCalledSequence = new BaseCalledSequencePanel();
            this.sqaPyrogramView1 = new PririRa.Gui.SQA.Pyrogram.SQAPyrogramView();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonAnalyzeSelected = new System.Windows.Forms.Button();
            this.buttonAnalyzeAll = new System.Windows.Forms.Button();
            this.zoomControl1 = new PririRa.Gui.Base.Analysis_GUI.AnalysisButtonUC.ZoomControl();
            this.sqaWellOptions1 = new SQAWellOptions();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.updateFrameBrowserTimer = new System.Windows.Forms.Timer(this.components);
            this.splitContainerInfo.Panel1.SuspendLayout();
            this.splitContainerInfo.Panel2.SuspendLayout();
            this.splitContainerInfo.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.contextMenuStripPlateNavigator.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainerSequence.Panel1.SuspendLayout();
            this.splitContainerSequence.Panel2.SuspendLayout();
            this.splitContainerSequence.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerInfo
            // 
            this.splitContainerInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerInfo.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.helpProvider1.SetHelpKeyword(this.splitContainerInfo, "2.2.7 Overview of the run");
            this.helpProvider1.SetHelpNavigator(this.splitContainerInfo, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerInfo, resources.GetString("splitContainer1.HelpString"));
            this.splitContainerInfo.Location = new System.Drawing.Point(0, 0);
            this.splitContainerInfo.Name = "splitContainer1";
            this.splitContainerInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerInfo.Panel1
            // 
            this.splitContainerInfo.Panel1.Controls.Add(this.infoMessageBrowser);
            this.helpProvider1.SetHelpKeyword(this.splitContainerInfo.Panel1, "2.2.7 Overview of the run");
            this.helpProvider1.SetHelpNavigator(this.splitContainerInfo.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainerInfo.Panel1, true);
            this.splitContainerInfo.Panel1MinSize = 95;
            // 
            // splitContainerInfo.Panel2
            // 
            this.splitContainerInfo.Panel2.Controls.Add(this.informationDisplay);
            this.helpProvider1.SetHelpKeyword(this.splitContainerInfo.Panel2, "2.6.4.4 Run notes");
            this.helpProvider1.SetHelpNavigator(this.splitContainerInfo.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainerInfo.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainerInfo, true);
            this.splitContainerInfo.Size = new System.Drawing.Size(248, 654);
            this.splitContainerInfo.SplitterDistance = 495;
            this.splitContainerInfo.TabIndex = 15;
            // 
            // infoMessageBrowser
            // 
            this.infoMessageBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoMessageBrowser.DocumentText = "";
            this.helpProvider1.SetHelpKeyword(this.infoMessageBrowser, "2.2.7 Overview of the run");
            this.helpProvider1.SetHelpNavigator(this.infoMessageBrowser, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.infoMessageBrowser, resources.GetString("infoMessageBrowser.HelpString"));
            this.infoMessageBrowser.InfoMessageText = "";
            this.infoMessageBrowser.Location = new System.Drawing.Point(0, 0);
            this.infoMessageBrowser.Name = "infoMessageBrowser";
            this.helpProvider1.SetShowHelp(this.infoMessageBrowser, true);
            this.infoMessageBrowser.Size = new System.Drawing.Size(244, 491);
            this.infoMessageBrowser.TabIndex = 15;
            this.infoMessageBrowser.TitleFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.infoMessageBrowser.TitleText = "";
            this.infoMessageBrowser.WarningInfoText = "";
            // 
            // informationDisplay
            // 
            this.informationDisplay.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.informationDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.informationDisplay, "2.2.6 Analysis Notes ");
            this.helpProvider1.SetHelpNavigator(this.informationDisplay, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.informationDisplay, resources.GetString("informationDisplay.HelpString"));
            this.informationDisplay.Location = new System.Drawing.Point(0, 0);
            this.informationDisplay.MaximumSize = new System.Drawing.Size(10000000, 150);
            this.informationDisplay.Name = "informationDisplay";
            this.informationDisplay.Note = "";
            this.informationDisplay.ReadOnlyNote = "";
            this.helpProvider1.SetShowHelp(this.informationDisplay, true);
            this.informationDisplay.Size = new System.Drawing.Size(244, 150);
            this.informationDisplay.TabIndex = 16;
            this.informationDisplay.Enter += new System.EventHandler(this.informationDisplay_Enter);
            this.informationDisplay.Leave += new System.EventHandler(this.informationDisplay_Leave);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainer3, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.splitContainer3, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer3, resources.GetString("splitContainer3.HelpString"));
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.plateSetupControl);
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel1, "2.2.7 Overview of the run");
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, true);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer1);
            this.helpProvider1.SetHelpKeyword(this.splitContainer3.Panel2, "2.6.4 The five panels in the Analysis page");
            this.helpProvider1.SetHelpNavigator(this.splitContainer3.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer3, true);
            this.splitContainer3.Size = new System.Drawing.Size(902, 818);
            this.splitContainer3.SplitterDistance = 450;
            this.splitContainer3.TabIndex = 1;
            // 
            // plateSetupControl
            // 
            this.plateSetupControl.BackColor = System.Drawing.SystemColors.Control;
            this.plateSetupControl.CellSpacing = 2;
            this.plateSetupControl.ColumnHeaderHeight = 20;
            this.plateSetupControl.Columns = 12;
            this.plateSetupControl.ContextMenuStrip = this.contextMenuStripPlateNavigator;
            this.plateSetupControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plateSetupControl.DragSelectionMode = false;
            this.helpProvider1.SetHelpKeyword(this.plateSetupControl, "2.2.7 Overview of the run");
            this.helpProvider1.SetHelpNavigator(this.plateSetupControl, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.plateSetupControl, resources.GetString("plateSetupControl.HelpString"));
            this.plateSetupControl.Location = new System.Drawing.Point(0, 0);
            this.plateSetupControl.MinimumSize = new System.Drawing.Size(150, 75);
            this.plateSetupControl.MultiSelection = true;
            this.plateSetupControl.Name = "plateSetupControl";
            this.plateSetupControl.RowHeaderWidth = 20;
            this.plateSetupControl.Rows = 8;
            this.plateSetupControl.SelectionWidth = 4;
            this.helpProvider1.SetShowHelp(this.plateSetupControl, true);
            this.plateSetupControl.Size = new System.Drawing.Size(898, 446);
            this.plateSetupControl.TabIndex = 1;
            this.plateSetupControl.ViewableColumns = 12;
            this.plateSetupControl.ViewableRows = 8;
            this.plateSetupControl.ZoomViewStartColumn = 0;
            this.plateSetupControl.ZoomViewStartRow = 0;
            this.plateSetupControl.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(this.PlateSetupControl_OnSelectedCellChanged);
            // 
            // contextMenuStripPlateNavigator
            // 
            this.contextMenuStripPlateNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.analyzeSelectedToolStripMenuItem,
        this.openSelectionToolStripMenuItem,
        this.copyToolStripMenuItem,
        this.printToolStripMenuItem,
        this.toolStripSeparator1,
        this.runInformationPlateToolStripMenuItem});
            this.contextMenuStripPlateNavigator.Name = "contextMenuStripPlateNavigator";
            this.contextMenuStripPlateNavigator.Size = new System.Drawing.Size(179, 120);
            this.contextMenuStripPlateNavigator.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripPlateNavigator_Opening);
            // 
            // analyzeSelectedToolStripMenuItem
            // 
            this.analyzeSelectedToolStripMenuItem.Name = "analyzeSelectedToolStripMenuItem";
            this.analyzeSelectedToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.analyzeSelectedToolStripMenuItem.Text = "Analy&ze Selected";
            this.analyzeSelectedToolStripMenuItem.Click += new System.EventHandler(this.AnalyzeSelectedToolStripMenuItem_Click);
            // 
            // openSelectionToolStripMenuItem
            // 
            this.openSelectionToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openSelectionToolStripMenuItem.Image")));
            this.openSelectionToolStripMenuItem.Name = "openSelectionToolStripMenuItem";
            this.openSelectionToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.openSelectionToolStripMenuItem.Text = "&Open Selection";
            this.openSelectionToolStripMenuItem.Visible = false;
            this.openSelectionToolStripMenuItem.Click += new System.EventHandler(this.OpenSelectionToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.copyToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click_1);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem.Image")));
            this.printToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.printToolStripMenuItem.Text = "Print Plate Setup";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // runInformationPlateToolStripMenuItem
            // 
            this.runInformationPlateToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationPlateToolStripMenuItem.Image")));
            this.runInformationPlateToolStripMenuItem.Name = "runInformationPlateToolStripMenuItem";
            this.runInformationPlateToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.runInformationPlateToolStripMenuItem.Text = "Show Plate Setup Report";
            this.runInformationPlateToolStripMenuItem.Click += new System.EventHandler(this.RunInformationPlateToolStripMenuItem_Click);
            // 
            // pyroPlotViewDecorator1
            // 
            this.pyroPlotViewDecorator1.BackColor = System.Drawing.SystemColors.Window;
            this.pyroPlotViewDecorator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.pyroPlotViewDecorator1, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.pyroPlotViewDecorator1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.pyroPlotViewDecorator1, resources.GetString("pyroPlotViewDecorator1.HelpString"));
            this.pyroPlotViewDecorator1.Location = new System.Drawing.Point(0, 0);
            this.pyroPlotViewDecorator1.Name = "pyroPlotViewDecorator1";
            this.helpProvider1.SetShowHelp(this.pyroPlotViewDecorator1, true);
            this.pyroPlotViewDecorator1.Size = new System.Drawing.Size(146, 42);
            this.pyroPlotViewDecorator1.TabIndex = 1;
            this.pyroPlotViewDecorator1.TabStop = false;
            this.pyroPlotViewDecorator1.ViewComponent = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1, System.Windows.Forms.HelpNavigator.Topic);
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainerSequence);
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, true);
            // 
            // splitContainer1.Panel2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, true);
            this.splitContainer1.Panel2Collapsed = true;
            this.helpProvider1.SetShowHelp(this.splitContainer1, true);
            this.splitContainer1.Size = new System.Drawing.Size(902, 364);
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // splitContainerSequence
            // 
            this.splitContainerSequence.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainerSequence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSequence.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.helpProvider1.SetHelpKeyword(this.splitContainerSequence, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.splitContainerSequence, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerSequence, resources.GetString("splitContainer1.HelpString1"));
            this.splitContainerSequence.IsSplitterFixed = true;
            this.splitContainerSequence.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSequence.Name = "splitContainerSequence";
            this.splitContainerSequence.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSequence.Panel1
            // 
            this.splitContainerSequence.Panel1.AutoScroll = true;
            this.splitContainerSequence.Panel1.Controls.Add(this.splitContainer2);
            this.helpProvider1.SetHelpKeyword(this.splitContainerSequence.Panel1, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.splitContainerSequence.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerSequence.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainerSequence.Panel1, true);
            this.splitContainerSequence.Panel1MinSize = 10;
            // 
            // splitContainerSequence.Panel2
            // 
            this.splitContainerSequence.Panel2.Controls.Add(this.sqaPyrogramView1);
            this.helpProvider1.SetHelpKeyword(this.splitContainerSequence.Panel2, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.splitContainerSequence.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainerSequence.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainerSequence.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainerSequence, true);
            this.splitContainerSequence.Size = new System.Drawing.Size(902, 364);
            this.splitContainerSequence.SplitterDistance = 43;
            this.splitContainerSequence.TabIndex = 0;
            this.splitContainerSequence.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.splitContainer2, resources.GetString("splitContainer2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2, resources.GetString("splitContainer2.HelpString"));
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.Controls.Add(this.baseCalledSequence);
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, true);
            this.splitContainer2.Panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SplitContainer7_Panel1_Scroll);
            this.splitContainer2.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.SplitContainer7_Panel1_Paint);
            this.splitContainer2.Panel1.Enter += new System.EventHandler(this.SplitContainer7_Panel1_Enter);
            this.splitContainer2.Panel1MinSize = 100;
            // 
            // splitContainer2.Panel2
            // 
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, true);
            this.splitContainer2.Panel2MinSize = 15;
            this.helpProvider1.SetShowHelp(this.splitContainer2, true);
            this.splitContainer2.Size = new System.Drawing.Size(898, 39);
            this.splitContainer2.SplitterDistance = 838;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // baseCalledSequence
            // 
            this.baseCalledSequence.AutoScroll = true;
            this.baseCalledSequence.BackColor = System.Drawing.SystemColors.Control;
            this.baseCalledSequence.CurrentQualityWindow = 0;
            this.baseCalledSequence.DispOrder = null;
            this.baseCalledSequence.Font = new System.Drawing.Font("Courier New", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.baseCalledSequence, "2.2.8.2.2 The Sequence");
            this.helpProvider1.SetHelpNavigator(this.baseCalledSequence, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.baseCalledSequence, resources.GetString("baseCalledSequence.HelpString"));
            this.baseCalledSequence.Location = new System.Drawing.Point(0, 0);
            this.baseCalledSequence.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.baseCalledSequence.Name = "baseCalledSequence";
            this.baseCalledSequence.QualityWindow = 0;
            this.helpProvider1.SetShowHelp(this.baseCalledSequence, true);
            this.baseCalledSequence.Size = new System.Drawing.Size(525, 22);
            this.baseCalledSequence.StartMarkIndex = -1;
            this.baseCalledSequence.StopMarkIndex = -1;
            this.baseCalledSequence.TabIndex = 12;
            this.baseCalledSequence.TabPressedEvent += new System.Windows.Forms.KeyEventHandler(this.BaseCalledSequencePanel1_TabPressedEvent);
            this.baseCalledSequence.ShiftTabPressedEvent += new System.Windows.Forms.KeyEventHandler(this.BaseCalledSequencePanel1_ShiftTabPressedEvent);
            this.baseCalledSequence.Click += new System.EventHandler(this.BaseCalledSequencePanel1_Click);
            this.baseCalledSequence.GotFocus += new System.EventHandler(this.BaseCalledSequencePanel1_GotFocus);
            this.baseCalledSequence.Resize += new System.EventHandler(this.BaseCalledSequencePanel1_Resize);
            // 
            // sqaPyrogramView1
            // 
            this.sqaPyrogramView1.AutoSize = true;
            this.sqaPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.sqaPyrogramView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpKeyword(this.sqaPyrogramView1, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.sqaPyrogramView1, System.Windows.Forms.HelpNavigator.Topic);
            this.sqaPyrogramView1.Linked = false;
            this.sqaPyrogramView1.LinkVisibleAndEnabled = true;
            this.sqaPyrogramView1.Location = new System.Drawing.Point(0, 0);
            this.sqaPyrogramView1.Name = "sqaPyrogramView1";
            this.sqaPyrogramView1.S2A = "";
            this.helpProvider1.SetShowHelp(this.sqaPyrogramView1, true);
            this.sqaPyrogramView1.Size = new System.Drawing.Size(898, 313);
            this.sqaPyrogramView1.TabIndex = 0;
            this.sqaPyrogramView1.TabStop = false;
            this.sqaPyrogramView1.Well = "";
            this.sqaPyrogramView1.ZoomOutMenuItemEnable = false;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.helpProvider1.SetHelpKeyword(this.splitContainer4, "2.2.9 Histogram View");
            this.helpProvider1.SetHelpNavigator(this.splitContainer4, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer4, resources.GetString("splitContainer4.HelpString"));
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            if (defaultSplitterPlateNavigatorDistance == 125)
                this.splitContainer4.SplitterDistance = this.splitContainer4.SplitterDistance - 80;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer3);
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel1, "2.2.9 Histogram View");
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, true);
            this.splitContainer4.Panel1.Resize += new System.EventHandler(this.SplitContainer4_Panel1_Resize);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel2, "2.2.9 Histogram View");
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer4, true);
            this.splitContainer4.Size = new System.Drawing.Size(1154, 818);
            this.splitContainer4.SplitterDistance = 902;
            this.splitContainer4.TabIndex = 2;
            this.splitContainer4.Resize += new System.EventHandler(this.SplitContainer4_Resize);
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.helpProvider1.SetHelpKeyword(this.splitContainer5, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.splitContainer5, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer5, resources.GetString("splitContainer5.HelpString"));
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer5.Panel1.Controls.Add(this.zoomControl1);
            this.splitContainer5.Panel1.Controls.Add(this.sqaWellOptions1);
            this.helpProvider1.SetHelpKeyword(this.splitContainer5.Panel1, "2.2.1 The left mini-view (PlateNavigator)");
            this.helpProvider1.SetHelpNavigator(this.splitContainer5.Panel1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer5.Panel1, resources.GetString("splitContainer5.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel1, true);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainerInfo);
            this.helpProvider1.SetHelpKeyword(this.splitContainer5.Panel2, "2.2.8 Base Calling Page");
            this.helpProvider1.SetHelpNavigator(this.splitContainer5.Panel2, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.splitContainer5.Panel2, resources.GetString("splitContainer5.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer5.Panel2, true);
            this.helpProvider1.SetShowHelp(this.splitContainer5, true);
            this.splitContainer5.Size = new System.Drawing.Size(248, 818);
            this.splitContainer5.SplitterDistance = 160;
            this.splitContainer5.TabIndex = 0;
            this.splitContainer5.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonAnalyzeSelected);
            this.groupBox1.Controls.Add(this.buttonAnalyzeAll);
            this.helpProvider1.SetHelpKeyword(this.groupBox1, "2.2.17 The labelled buttons in the middle of the Analysis page");
            this.helpProvider1.SetHelpNavigator(this.groupBox1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.groupBox1, resources.GetString("groupBox1.HelpString"));
            this.groupBox1.Location = new System.Drawing.Point(6, 95);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(235, 59);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Analysis";
            // 
            // buttonAnalyzeSelected
            // 
            this.helpProvider1.SetHelpKeyword(this.buttonAnalyzeSelected, "2.2.17 The labelled buttons in the middle of the Analysis page");
            this.helpProvider1.SetHelpNavigator(this.buttonAnalyzeSelected, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.buttonAnalyzeSelected, resources.GetString("buttonAnalyzeSelected.HelpString"));
            this.buttonAnalyzeSelected.Image = global::PririRa.Gui.SQA.Properties.Resources.btAnalyzeSelected_Image;
            this.buttonAnalyzeSelected.Location = new System.Drawing.Point(6, 15);
            this.buttonAnalyzeSelected.Name = "buttonAnalyzeSelected";
            this.helpProvider1.SetShowHelp(this.buttonAnalyzeSelected, true);
            this.buttonAnalyzeSelected.Size = new System.Drawing.Size(110, 37);
            this.buttonAnalyzeSelected.Text = "Analyze Selected";
            this.buttonAnalyzeSelected.TabIndex = 13;
            this.toolTip1.SetToolTip(this.buttonAnalyzeSelected, "Analyze Selected Runs");
            this.buttonAnalyzeSelected.UseVisualStyleBackColor = true;
            this.buttonAnalyzeSelected.Click += new System.EventHandler(this.AnalyzeSelected_Click);
            // 
            // buttonAnalyzeAll
            // 
            this.helpProvider1.SetHelpKeyword(this.buttonAnalyzeAll, "2.2.17 The labelled buttons in the middle of the Analysis page");
            this.helpProvider1.SetHelpNavigator(this.buttonAnalyzeAll, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.buttonAnalyzeAll, resources.GetString("buttonAnalyzeAll.HelpString"));
            this.buttonAnalyzeAll.Image = global::PririRa.Gui.SQA.Properties.Resources.btAnalyzeAll_Image;
            this.buttonAnalyzeAll.Location = new System.Drawing.Point(118, 15);
            this.buttonAnalyzeAll.Name = "buttonAnalyzeAll";
            this.helpProvider1.SetShowHelp(this.buttonAnalyzeAll, true);
            this.buttonAnalyzeAll.Size = new System.Drawing.Size(110, 37);
            this.buttonAnalyzeAll.Text = "Analyze All";
            this.buttonAnalyzeAll.TabIndex = 14;
            this.toolTip1.SetToolTip(this.buttonAnalyzeAll, "Analyze All Runs");
            this.buttonAnalyzeAll.UseVisualStyleBackColor = true;
            this.buttonAnalyzeAll.Click += new System.EventHandler(this.AnalyzeAll_Click);
            // 
            // zoomControl1
            // 
            this.helpProvider1.SetHelpKeyword(this.zoomControl1, "2.1.4 Control panel for navigating in the PlateNavigator");
            this.helpProvider1.SetHelpNavigator(this.zoomControl1, System.Windows.Forms.HelpNavigator.Topic);
            this.helpProvider1.SetHelpString(this.zoomControl1, resources.GetString("zoomControl1.HelpString"));
            this.zoomControl1.Location = new System.Drawing.Point(12, 9);
            this.zoomControl1.Name = "zoomControl1";
            this.helpProvider1.SetShowHelp(this.zoomControl1, true);
            this.zoomControl1.Size = new System.Drawing.Size(105, 79);
            this.zoomControl1.TabIndex = 0;
            this.zoomControl1.TabStop = false;
            // 
            // sqaWellOptions1
            // 
            this.sqaWellOptions1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sqaWellOptions1.BackgroundImage")));
            this.sqaWellOptions1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.helpProvider1.SetHelpKeyword(this.sqaWellOptions1, "2.2.2 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this.sqaWellOptions1, System.Windows.Forms.HelpNavigator.Topic);
            this.sqaWellOptions1.Location = new System.Drawing.Point(123, 3);
            this.sqaWellOptions1.MaximumSize = new System.Drawing.Size(118, 91);
            this.sqaWellOptions1.Name = "sqaWellOptions1";
            this.helpProvider1.SetShowHelp(this.sqaWellOptions1, true);
            this.sqaWellOptions1.Size = new System.Drawing.Size(118, 91);
            this.sqaWellOptions1.TabIndex = 0;
            this.sqaWellOptions1.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "metro_LookupIcon_small.png");
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "Application_SQA_Help_Index.html";
            // 
            // updateFrameBrowserTimer
            // 
            this.updateFrameBrowserTimer.Interval = 500;
            this.updateFrameBrowserTimer.Tick += new System.EventHandler(this.UpdateFrameBrowser_Tick);
            // 
            // Q96SQAAnalysisOverview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer4);
            this.helpProvider1.SetHelpKeyword(this, "2.2.5 Splitting of the Overview screen");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "Q96SQAAnalysisOverview";
            this.selected_cells = ((System.Collections.Generic.List<int>)(resources.GetObject("this.selected_cells")));
            this.helpProvider1.SetShowHelp(this, true);
            this.Size = new System.Drawing.Size(1154, 818);
            this.splitContainerInfo.Panel1.ResumeLayout(false);
            this.splitContainerInfo.Panel2.ResumeLayout(false);
            this.splitContainerInfo.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.contextMenuStripPlateNavigator.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainerSequence.Panel1.ResumeLayout(false);
            this.splitContainerSequence.Panel2.ResumeLayout(false);
            this.splitContainerSequence.Panel2.PerformLayout();
            this.splitContainerSequence.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void SetBaseCalledSeqPanelHeigt()
        {
            // The strip area is 59 pixels tall when the auto-scrolling panel is narrower than the
            // sequence plus 2 pixels, and 43 otherwise. For example, an 838-pixel panel with a
            // 900-pixel sequence gives 59.
            Size size = this.splitContainer2.Panel1.Size;
            if (size.Width < 2 + this.baseCalledSequence.Size.Width)
            {
                splitContainerSequence.SplitterDistance = 59;
            }
            else
            {
                splitContainerSequence.SplitterDistance = 43;
            }
        }

        /// <summary>
        /// Scrolling the strip, and entering it, record the current offset, which
        /// AutoScrollPosition reports as negative.
        /// </summary>
        private void SplitContainer7_Panel1_Scroll(object sender, ScrollEventArgs e)
        {
            // scroll distance in panel
            this.lastBaseCalledSequencePanelScrollPosition = this.splitContainer2.Panel1.AutoScrollPosition.X;
        }

        private void SplitContainer7_Panel1_Enter(object sender, EventArgs e)
        {
            this.lastBaseCalledSequencePanelScrollPosition = this.splitContainer2.Panel1.AutoScrollPosition.X;
        }

        private void SplitContainer7_Panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Each repaint reapplies the stored offset as a positive value, the form the
            // AutoScrollPosition setter expects, so the strip keeps its place when redrawn.
            this.splitContainer2.Panel1.AutoScrollPosition = new Point(Math.Abs(this.lastBaseCalledSequencePanelScrollPosition), 0);
        }

        private void BaseCalledSequencePanel1_Resize(object sender, EventArgs e)
        {
            SetBaseCalledSeqPanelHeigt();
        }

        /// <summary>
        /// Tab moves focus on to the Analyze Selected button, and Shift+Tab moves it back to the
        /// plate.
        /// </summary>
        private void BaseCalledSequencePanel1_TabPressedEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.buttonAnalyzeSelected.Focus();
        }
        private void BaseCalledSequencePanel1_ShiftTabPressedEvent(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.plateSetupControl.Focus();
        }

        private void BaseCalledSequencePanel1_Click(object sender, EventArgs e)
        {
            // Records the offset and reapplies it at once, so the position after the click matches
            // the recorded one.
            this.lastBaseCalledSequencePanelScrollPosition = this.splitContainer2.Panel1.AutoScrollPosition.X;
            this.splitContainer2.Panel1.AutoScrollPosition = new Point(Math.Abs(this.lastBaseCalledSequencePanelScrollPosition), 0);
        }

        private void BaseCalledSequencePanel1_GotFocus(object sender, EventArgs e)
        {
            // Gaining focus restores the last recorded offset.
            this.splitContainer2.Panel1.AutoScrollPosition = new Point(Math.Abs(this.lastBaseCalledSequencePanelScrollPosition), 0);
        }

        private void SplitContainer4_Resize(object sender, EventArgs e)
        {
            // Resizing splitContainer4 or its left panel can change the strip width, so both
            // recompute the strip height.
            SetBaseCalledSeqPanelHeigt();
        }

        private void SplitContainer4_Panel1_Resize(object sender, EventArgs e)
        {
            SetBaseCalledSeqPanelHeigt();
        }
    }
}
