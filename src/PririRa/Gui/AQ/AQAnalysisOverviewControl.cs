/*
 * Shows AQ analysis results for a plate: a grid of wells, an upper pyrogram for the active well,
 * and a lower container. The lower container holds either a histogram or a list of pyrograms for
 * the selected wells. Picking a well redraws the upper view, while analysis runs and quality edits
 * update each cell's icons and quality bars through UpdateCellStatus. The two plots keep zoom and
 * scroll in step: a histogram always, a lower pyrogram only while the upper view's link is
 * checked. When linked they also share one Y-axis maximum. Each sync detaches the receiving plot's
 * handlers so the change is not echoed back, and handler wiring must be redone whenever the lower
 * view is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.Exceptions;
using PririRa.Gui.AQ.Histogram;
using PririRa.Gui.AQ.Properties;
using PririRa.Gui.AQ.Pyrogram;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Utils.CustomGUIEventArgs;
using PririRa.Interfaces;
using PririRa.Utils;
using static PririRa.Utils.WellOptions;
using Colors = PririRa.Utils.Colors;
using Resources = PririRa.Gui.Base.Properties.Resources;

namespace PririRa.Gui.AQ
{
    using Analysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;

    public partial class AQAnalysisOverviewControl : BaseAnalysisOverView
    {
        /// <summary>
        /// Upper pyrogram for the active well. The constructor also stores it in the base class's
        /// _pyrogramView, and its Linked flag decides whether the lower plot shares its Y-axis and
        /// zoom.
        /// </summary>
        private AQPyrogramView aqPyrogramView1;
        /// <summary>
        /// Button panel holding the three well-option drop-downs and the analyze-selected button,
        /// all wired up in the constructor.
        /// </summary>
        private AQAnalysisButtons aqAnalysisButtons1;

        /// <summary>
        /// InitializeComponent must run first, because the handler wiring below reaches into the
        /// child controls it creates.
        /// </summary>
        public AQAnalysisOverviewControl()
            : base()
        {
            InitializeComponent();

            // Each of the three drop-downs sets its own option slot (first, second, third) on
            // every analyzed well.
            aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell1.WellOptionChanged += wellDropDownListCell1_WellOptionChanged;
            aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell2.WellOptionChanged += wellDropDownListCell2_WellOptionChanged;
            aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell3.WellOptionChanged += wellDropDownListCell3_WellOptionChanged;
            // The button triggers analysis of the selected wells, with a wait cursor and error
            // reporting.
            aqAnalysisButtons1.btAnalyzeSelected.Click += btAnalyzeSelected_Click;

            // The base class works through _pyrogramView, so it points at the upper view.
            _pyrogramView = aqPyrogramView1;
            // Cells are created as AnalyzedPolyWell, which is what InitializePlateController and
            // UpdateCellStatus test for and cast to.
            _plate_setup_control.SetCellType(new AnalyzedPolyWell());
            // Lets the plate control ask whether pending setup changes should be applied before it
            // goes on.
            _plate_setup_control.CheckIfApplyChangesEvent += CheckIfApplyChanges;
            // Attaches the upper view's Y-axis, link, context-menu, zoom and scroll handlers. If
            // the lower view is already a pyrogram, its Y-axis handlers are attached too.
            ReSubscribeYScalingEventHandlers();
            // The designer turns linking on, but the link control stays disabled until a selection
            // is opened in the lower view.
            aqPyrogramView1.LinkEnabled = false;
        }

        #region Events

        #region AQPyrogram

        /// <summary>
        /// Replacement for the YAxisValueReset-Event to set the YAxis correctly
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        private void upperPyrogram_YAxisValueResetEvent(object sender)
        {
            // When linked, a reset cannot simply return the upper plot to its own automatic scale.
            // Instead the larger optimal maximum of the two plots is applied to both.
            if (aqPyrogramView1.Linked)
            {
                ScaleOptMaxYValue();
            }
            else
            {
                // When not linked, turning off manual scaling lets the upper plot fall back to its
                // own optimal range.
                aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
                aqPyrogramView1.Refresh();
            }
        }

        /// <summary>
        /// Replacement for the YAxisValueSetEvent. Needed for the link checkbox to have the correct YAxis.
        /// </summary>
        /// <example>Frame1 is linked to Frame2. Without this Event solution the Y-Axis of Frame2 is not adapted correctly
        /// when the Y-axis of Frame1 is changed manually.</example>
        /// <param name="sender">Sender of the Event</param>
        private void upperPyrogram_YAxisValueSetEvent(object sender)
        {
            // A manual Y-axis change on the upper plot is copied only while linked. Unlinked plots
            // keep independent scales.
            if (aqPyrogramView1.Linked)
            {
                BasePyrogramView view = sender as BasePyrogramView;
                // The sender is only checked for being a BasePyrogramView. The value copied always
                // comes from the upper plot, not from the sender.
                if (view != null)
                {
                    // Only the maximum is copied; the lower plot's minimum is left as it was.
                    pyroViewListContainer1.PyroPlot.YAxis.MaxValue = aqPyrogramView1.Pyrogram.YAxis.MaxValue;
                    pyroViewListContainer1.Refresh();
                }
            }
        }

        /// <summary>
        /// Replacement for the YAxisValueResetEvent to set the YAxis correctly (in this case the Y-Axis of the Frame, that has to be linked)
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        private void lowerPyrogram_YAxisValueResetEvent(object sender)
        {
            // This mirrors the upper reset handler. When linked, both plots get the shared optimal
            // maximum; otherwise only the lower plot returns to automatic scaling.
            if (aqPyrogramView1.Linked)
            {
                ScaleOptMaxYValue();
            }
            else
            {
                pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
                ((Control)pyroViewListContainer1.PyroPlot).Refresh();
            }
        }

        /// <summary>
        /// Replacement for the YAxisValueSetEvent. Needed for the link check box to have the correct YAxis.
        /// (In this case the Y-Axis of the not linkable Frame has to be adapted.)
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        private void lowerPyrogram_YAxisValueSetEvent(object sender)
        {
            // This is the reverse direction of the upper set handler: the lower plot's manual
            // maximum is pushed to the upper plot while linked.
            if (aqPyrogramView1.Linked)
            {
                BasePyrogramView view = sender as BasePyrogramView;
                if (view != null)
                {
                    aqPyrogramView1.Pyrogram.YAxis.MaxValue = pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                    aqPyrogramView1.Refresh();
                }
            }
        }

        /// <summary>
        /// Has to be un- and resubscribed by the child Control to make sure that the context menu doesn't look different
        /// in the Detail View (1st tab).
        /// </summary>
        /// <param name="sender">Sender of the Event</param>
        /// <param name="e">EventArgs for the CancelEvent</param>
        private void PyrogramContextMenuOpening(object sender, CancelEventArgs e)
        {
            // The sender is cast to AQPyrogramView without a check, so the handler must only be
            // attached to AQ pyrogram views.
            UpdateToolStripMenuOfPyrogram((AQPyrogramView) sender);
        }

        /// <summary>
        /// Makes sure that the pyrograms (in the second tab) share the same Y-Axis when they are linked.
        /// </summary>
        private void AdaptYAxisScaleOfPyrograms()
        {
            // Both plots are switched to manual scaling first, so the values written below are not
            // replaced by automatic scaling.
            pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            aqPyrogramView1.Pyrogram.YAxisScaleManually = true;
            // The plot with the larger maximum wins, and both of its bounds are copied. For
            // example, lower 0..200 and upper 0..150 gives both plots 0..200. On a tie the lower
            // plot's values are used.
            if (pyroViewListContainer1.PyroPlot.YAxis.MaxValue >= aqPyrogramView1.Pyrogram.YAxis.MaxValue)
            {
                aqPyrogramView1.Pyrogram.YAxis.MaxValue = pyroViewListContainer1.PyroPlot.YAxis.MaxValue;
                aqPyrogramView1.Pyrogram.YAxis.MinValue = pyroViewListContainer1.PyroPlot.YAxis.MinValue;
            }
            else
            {
                pyroViewListContainer1.PyroPlot.YAxis.MaxValue = aqPyrogramView1.Pyrogram.YAxis.MaxValue;
                pyroViewListContainer1.PyroPlot.YAxis.MinValue = aqPyrogramView1.Pyrogram.YAxis.MinValue;
            }
        }

        #endregion

        private void CheckIfApplyChanges(object sender, Interfaces.ApplyChangesEventArg e)
        {
            // Yes/No/Cancel lets the user apply the changes, discard them, or abort the action
            // that raised the check.
            MessageBoxButtons buttons = MessageBoxButtons.YesNoCancel;
            HandleApplyChanges(e, buttons);
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Checks if the currently displayed analysis has changed.
        /// i.e. if the parameters (Dispensation order, CpG-Flags etc.) are not the same
        /// as in the stored Analysiswansfer Object.
        /// </summary>
        /// <param name="wellNr">The current Well Number which is compared against the Analysiswansfer.</param>
        public override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            // Compares the run document's stored analysis setup for this well with the current
            // parameters, always passing false as the third argument.
            return Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }

        protected override void openSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The link control becomes visible and usable before the lower view is filled with the
            // selected wells' pyrograms.
            aqPyrogramView1.LinkVisibleAndEnabled = true;
            HandleOpenSelection();
        }

        #endregion

        #region Methods

        public override void SetController(IAnalysisController controller)
        {
            // The base call runs first, and then the info panel is filled with the overview text
            // for the active cell.
            base.SetController(controller);
            wellInfo1.DocumentText = analysisController.GenerateOverviewInfo(active_cell, false);
        }

        #region PlateSetupControl

        protected override void plateSetupControl1_OnSelectedCellChanged(int cell_number)
        {
            // Reselecting the cell that is already active does nothing.
            if (active_cell != cell_number)
            {
                // With no visible, checked link, the new well has nothing to share a Y-axis with.
                // Any manual scaling on the upper plot is therefore dropped so the new data gets
                // its own optimal range.
                if (!aqPyrogramView1.Linked || !aqPyrogramView1.LinkVisible)
                {
                    //No pyrogram will be linked very soon -> will be no compareable y-axis anymore
                    //-> hence rescale to optimal scale
                    if (aqPyrogramView1.Pyrogram.YAxisScaleManually)
                    {
                        aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
                    }
                }

                // Refreshes the views for the newly chosen cell.
                UpdateControls(cell_number);
            }
        }

        #endregion

        #region WellOptions

        /// <summary>
        /// Writes the chosen option into the third slot of every AnalyzedWell on the plate. Other
        /// cell types are skipped, and one Refresh repaints the grid afterwards.
        /// </summary>
        private void wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
        {
            // Any exception while updating the cells is reported through HandledExceptionManager
            // and not passed on to the drop-down.
            try
            {
                List<ICell> cells = _plate_setup_control.Cells;
                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell) cell;
                        well.OptionThirdCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName,
                                                        ex,
                                                        MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same as the third-slot handler, but writes the second option slot of every AnalyzedWell.
        /// </summary>
        private void wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cells = _plate_setup_control.Cells;
                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell) cell;
                        well.OptionSecondCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName,
                                                        ex,
                                                        MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same as the other option handlers, but writes the first option slot of every
        /// AnalyzedWell.
        /// </summary>
        private void wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<ICell> cells = _plate_setup_control.Cells;

                foreach (ICell cell in cells)
                {
                    if (cell is AnalyzedWell)
                    {
                        AnalyzedWell well = (AnalyzedWell) cell;
                        well.OptionFirstCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName,
                                                        ex,
                                                        MessageBoxIcon.Hand);
            }
        }

        #endregion

        /// <summary>
        /// Initialize the components from this gui.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(AQAnalysisOverviewControl));
            this.aqAnalysisButtons1 = new PririRa.Gui.AQ.AQAnalysisButtons();
            this.aqPyrogramView1 = new PririRa.Gui.AQ.Pyrogram.AQPyrogramView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            this.helpProvider1.SetHelpKeyword(this.pyroViewListContainer1, resources.GetString("pyroViewListContainer1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pyroViewListContainer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pyroViewListContainer1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pyroViewListContainer1, resources.GetString("pyroViewListContainer1.HelpString"));
            this.helpProvider1.SetShowHelp(this.pyroViewListContainer1, ((bool)(resources.GetObject("pyroViewListContainer1.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer1, resources.GetString("splitContainer1.HelpString"));
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer1.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.splitContainer2, resources.GetString("splitContainer2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer2, resources.GetString("splitContainer2.HelpString"));
            this.splitContainer2.Panel1.Controls.Add(this.aqAnalysisButtons1);
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.Panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer2.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.Panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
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
            this.helpProvider1.SetHelpKeyword(this.splitContainer4, resources.GetString("splitContainer4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer4.HelpNavigator"))));
            this.splitContainer4.Panel1.Controls.Add(this.aqPyrogramView1);
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel1, resources.GetString("splitContainer4.Panel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer4.Panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer4.Panel1, resources.GetString("splitContainer4.Panel1.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, ((bool)(resources.GetObject("splitContainer4.Panel1.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.splitContainer4.Panel2, resources.GetString("splitContainer4.Panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.splitContainer4.Panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer4.Panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitContainer4.Panel2, resources.GetString("splitContainer4.Panel2.HelpString"));
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, ((bool)(resources.GetObject("splitContainer4.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer4, ((bool)(resources.GetObject("splitContainer4.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.wellInfo1, resources.GetString("wellInfo1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.wellInfo1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("wellInfo1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.wellInfo1, resources.GetString("wellInfo1.HelpString"));
            this.helpProvider1.SetShowHelp(this.wellInfo1, ((bool)(resources.GetObject("wellInfo1.ShowHelp"))));
            resources.ApplyResources(this.wellInfo1, "wellInfo1");
            this.helpProvider1.SetHelpKeyword(this._plate_setup_control, resources.GetString("_plate_setup_control.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this._plate_setup_control, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("_plate_setup_control.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this._plate_setup_control, resources.GetString("_plate_setup_control.HelpString"));
            this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.Images.SetKeyName(0, "");
            this.imageListViewOptions.Images.SetKeyName(1, "filterIcon_v4.ico");
            this.imageListViewOptions.Images.SetKeyName(2, "");
            this.imageListViewOptions.Images.SetKeyName(3, "");
            this.imageListViewOptions.Images.SetKeyName(4, "");
            this.imageListViewOptions.Images.SetKeyName(5, "");
            this.imageListViewOptions.Images.SetKeyName(6, "");
            this.imageListViewOptions.Images.SetKeyName(7, "");
            this.imageListViewOptions.Images.SetKeyName(8, "");
            this.imageListViewOptions.Images.SetKeyName(9, "");
            this.imageListViewOptions.Images.SetKeyName(10, "");
            this.imageListViewOptions.Images.SetKeyName(11, "");
            this.imageListViewOptions.Images.SetKeyName(12, "open16.bmp");
            this.imageListViewOptions.Images.SetKeyName(13, "saveHS.bmp");
            this.imageListViewOptions.Images.SetKeyName(14, "");
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.Images.SetKeyName(0, "Frame1.ico");
            this.ButtonImageList.Images.SetKeyName(1, "FrameSlash.ico");
            // 
            // aqAnalysisButtons1
            // 
            resources.ApplyResources(this.aqAnalysisButtons1, "GOLOBOLPPGOFECHKAMAKIBNDLFALNGCDBOKG");
            this.helpProvider1.SetHelpKeyword(this.aqAnalysisButtons1, resources.GetString("GOLOBOLPPGOFECHKAMAKIBNDLFALNGCDBOKG.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.aqAnalysisButtons1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("GOLOBOLPPGOFECHKAMAKIBNDLFALNGCDBOKG.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.aqAnalysisButtons1, resources.GetString("GOLOBOLPPGOFECHKAMAKIBNDLFALNGCDBOKG.HelpString"));
            this.aqAnalysisButtons1.Name = "GOLOBOLPPGOFECHKAMAKIBNDLFALNGCDBOKG";
            this.helpProvider1.SetShowHelp(this.aqAnalysisButtons1, ((bool)(resources.GetObject("GOLOBOLPPGOFECHKAMAKIBNDLFALNGCDBOKG.ShowHelp"))));
            // 
            // aqPyrogramView1
            // 
            resources.ApplyResources(this.aqPyrogramView1, "BJPMMAKFFELBPANKPHFCILMOAEDMBDNJCMDL");
            this.aqPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.helpProvider1.SetHelpKeyword(this.aqPyrogramView1, resources.GetString("BJPMMAKFFELBPANKPHFCILMOAEDMBDNJCMDL.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.aqPyrogramView1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("BJPMMAKFFELBPANKPHFCILMOAEDMBDNJCMDL.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.aqPyrogramView1, resources.GetString("BJPMMAKFFELBPANKPHFCILMOAEDMBDNJCMDL.HelpString"));
            this.aqPyrogramView1.Linked = true;
            this.aqPyrogramView1.LinkEnabled = true;
            this.aqPyrogramView1.LinkVisible = true;
            this.aqPyrogramView1.LinkVisibleAndEnabled = true;
            this.aqPyrogramView1.Name = "BJPMMAKFFELBPANKPHFCILMOAEDMBDNJCMDL";
            this.aqPyrogramView1.S2A = "";
            this.helpProvider1.SetShowHelp(this.aqPyrogramView1, ((bool)(resources.GetObject("BJPMMAKFFELBPANKPHFCILMOAEDMBDNJCMDL.ShowHelp"))));
            this.aqPyrogramView1.TabStop = false;
            this.aqPyrogramView1.Well = "";
            this.aqPyrogramView1.YAxisScalingVisibleAndEnabled = false;
            this.aqPyrogramView1.ZoomOutMenuItemEnable = true;
            this.aqPyrogramView1.OnAnalysisQualityChanged += _aqPyrogram_view__OnAnalysisQualityChanged;
            // 
            // AQAnalysisOverviewControl
            // 
            resources.ApplyResources(this, "$this");
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "AQAnalysisOverviewControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Performs the analysis on the currently selected well.
        /// </summary>
        private void btAnalyzeSelected_Click(object sender, EventArgs e)
        {
            // The wait cursor is set inside the try so that the finally block always restores the
            // default cursor, even when analysis throws.
            try
            {
                Cursor = Cursors.WaitCursor;
                // Runs the analysis and updates the context menus.
                HandleAnalyzeSelected();
            }
            catch (Exception ex)
            {
                // Analysis failures are shown as a message and not thrown to the button's caller.
                HandledExceptionManager.HandleException(ExceptionMessages.ErrorWhenAnalyzingWell,
                                                        ApplicationInfo.ProductName, ex,
                                                        MessageBoxIcon.Hand);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Analyzes the selected wells as AQ, then refreshes the context menus of the upper
        /// pyrogram and of the lower view. The lower view's menu is refreshed only when it is a
        /// pyrogram, because analysis can change which menu entries apply.
        /// </summary>
        protected override bool HandleAnalyzeSelected()
        {
            bool result = _controller.AnalyzeSelected(AssayTypeFlag.AQ);

            // The upper view is reached through the base class's _pyrogramView, which the
            // constructor points at aqPyrogramView1.
            UpdateToolStripMenuOfPyrogram(_pyrogramView);

            //Former drilldown tab control
            BasePyrogramView basePyrogramView = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyrogramView;
            // The lower view may be a histogram, in which case it has no pyrogram menu to update.
            if (basePyrogramView != null)
            {
                UpdateToolStripMenuOfPyrogram(basePyrogramView);
            }

            return result;
        }

        protected override void DrawPyrogram(int cell_number)
        {
            // A negative cell number means no cell is active, so nothing is drawn.
            if (cell_number < 0) return;

            // Old data is cleared before the view is bound to the well, so nothing from the
            // previous well remains on screen.
            aqPyrogramView1.AQPyrogram.Clear();
            // Binding the view to the controller for this cell number loads that well's data
            // before the redraw.
            aqPyrogramView1.SetController(cell_number, _controller);
            aqPyrogramView1.Redraw();
        }

        /// <summary>
        /// Copies the lower plot's zoom and scroll onto the upper pyrogram. The lower plot may be a
        /// pyrogram, synced only when linkPyrogram is set, or a histogram, synced when
        /// linkHistogram is set; any other lower view is ignored.
        /// </summary>
        protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot,
                                        bool linkPyrogram, bool linkHistogram)
        {
            //Link plots only if upperPyrogram is a Pyrogram and lowerPlot is an AQPyrogramView
            AQPyrogramView lowerPyrogram = lowerPlot as AQPyrogramView;
            // The as-cast yields null for a histogram or a plain plot view, so this branch runs
            // only for a lower AQ pyrogram.
            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {
                // The upper ScrollChanged handler would call SetLowerZoomLevel and push the change
                // straight back. It is detached during the sync and reattached afterwards.
                upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;

                // The argument order is the reverse of the call in SetLowerZoomLevel; here the
                // upper pyrogram is the one adjusted.
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(lowerPyrogram, upperPyrogram);
                upperPyrogram.Redraw();

                upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
            }
            //Link plots only if upperPyrogram is a Pyrogram and lowerPlot is an AQHistogramView
            AQHistogramView lowerHistogram = lowerPlot as AQHistogramView;
            // Callers always pass linkHistogram as true, so a lower histogram follows the upper
            // plot whether or not the link is checked.
            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                // Both upper zoom and scroll handlers are detached here, because syncing with a
                // histogram can change either one.
                upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
                upperPyrogram.Pyrogram.ZoomChanged -= _pyrogram_view_ZoomChanged;

                // false picks the histogram-to-pyrogram direction; SetLowerZoomLevel passes true
                // for the other direction.
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, false,
                                                                        pyroViewListContainer1);

                upperPyrogram.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
                upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
            }
        }

        /// <summary>
        /// Copies the upper pyrogram's zoom and scroll onto the lower plot, whether that is a
        /// pyrogram or a histogram. It is the counterpart of SetUpperZoomLevel and is called from
        /// the upper plot's zoom and scroll handlers and when the lower view changes.
        /// </summary>
        protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot,
                                         bool linkPyrogram, bool linkHistogram)
        {
            //Link plots only if upperPyrogram is a Pyrogram and lowerPlot is an AQPyrogramView
            AQPyrogramView lowerPyrogram = lowerPlot as AQPyrogramView;
            // A lower pyrogram follows the upper one only while linkPyrogram is true, which
            // callers take from the link checkbox.
            if (linkPyrogram && upperPyrogram != null && lowerPyrogram != null)
            {
                // The lower pyrogram's scroll handler would call SetUpperZoomLevel, so it is
                // detached until the sync and redraw are done.
                lowerPyrogram.Pyrogram.ScrollChanged -= _aqPyrogram_view_ScrollChanged;

                PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, lowerPyrogram);

                // The redraw runs while the handler is still detached, so scroll changes made
                // during the redraw are not sent back up either.
                RedrawLowerPlot();
                lowerPyrogram.Pyrogram.ScrollChanged += _aqPyrogram_view_ScrollChanged;
            }

            // A null result here means the lower view is not a histogram, and the branch is
            // skipped.
            AQHistogramView lowerHistogram = lowerPlot as AQHistogramView;
            if (linkHistogram && upperPyrogram != null && lowerHistogram != null)
            {
                // The histogram's own handlers, given in SetPyroViewListContainer, are detached
                // during this sync so its changes do not feed back into the upper plot.
                lowerHistogram.Histogram.ScrollChanged -= _aqHistogram_view_ScrollChanged;
                lowerHistogram.Histogram.ZoomChanged -= _aqHistogram_view_ZoomChanged;

                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, lowerHistogram, true,
                                                                        pyroViewListContainer1);

                RedrawLowerPlot();
                lowerHistogram.Histogram.ZoomChanged += _aqHistogram_view_ZoomChanged;
                lowerHistogram.Histogram.ScrollChanged += _aqHistogram_view_ScrollChanged;
            }
        }

        /// <summary>
        /// Initializes the plate controller(y)
        /// </summary>
        protected override void InitializePlateController()
        {
            //Initialize all cells as forbidden
            foreach (ICell cell in _plate_setup_control.Cells)
            {
                // Only AnalyzedPolyWell cells are greyed out and stripped of entry, note, sample
                // and quality bar. The passes below then re-enable the wells this analysis uses.
                if (cell is AnalyzedPolyWell)
                {
                    cell.BackColor = System.Drawing.SystemColors.Control;
                    AnalyzedPolyWell well = (AnalyzedPolyWell) cell;
                    well.ShowEntry = false;
                    well.ShowNote = false;
                    well.ShowSample = false;
                    well.ShowQualityBar = false;
                }
            }

            //Then get the wells used in this analysis and initialize them
            int[] used_wells = _controller.GetUsedWells();
            // First pass covers wells used in the run: entry text shown, default well colour, cell
            // enabled.
            foreach (int cc in used_wells)
            {
                ICell cell = _plate_setup_control.GetCell(cc);
                if (cell is AnalyzedPolyWell)
                {
                    AnalyzedPolyWell well = (AnalyzedPolyWell) cell;
                    well.ShowEntry = true;
                    well.ShowNote = false;
                    well.ShowSample = false;
                    well.ShowQualityBar = false;
                    well.BackColor = Colors.DefaultWellColor;
                }
                string entry = _controller.GetEntryID(cc);
                string sample = _controller.GetSampleID(cc);
                string note = _controller.GetWellNote(cc);
                // The contents are filled from the controller's entry ID, sample ID and note for
                // the well, with 0 as the last argument.
                SetWellContents(cc, entry, sample, note, 0);
                cell.Enabled = true;
            }

            //Use wells that have been analyzed
            used_wells = _controller.GetActiveWellsWithAnalysisSetup();
            // Second pass covers wells that have an analysis setup. It sets the same display flags
            // as the first pass but leaves the background colour unchanged.
            foreach (int cc in used_wells)
            {
                ICell cell = _plate_setup_control.GetCell(cc);
                if (cell is AnalyzedPolyWell)
                {
                    AnalyzedPolyWell well = (AnalyzedPolyWell) cell;
                    well.ShowEntry = true;
                    well.ShowNote = false;
                    well.ShowSample = false;
                    well.ShowQualityBar = false;
                }
                string entry = _controller.GetEntryID(cc);
                string sample = _controller.GetSampleID(cc);
                string note = _controller.GetWellNote(cc);
                SetWellContents(cc, entry, sample, note, 0);
                // A well listed in several passes is set up again each time, so its final look
                // comes from the last pass that lists it.
                cell.Enabled = true;
            }

            //Active_wells wells that don't have setup data just analysis data
            used_wells = _controller.GetActiveWellsWithAnalysisResult();
            // Third pass covers wells with analysis results. They also get a quality bar, and
            // UpdateCellStatus adds quality colours and status icons.
            foreach (int cc in used_wells)
            {
                ICell cell = _plate_setup_control.GetCell(cc);

                if (cell is AnalyzedPolyWell)
                {
                    AnalyzedPolyWell well = (AnalyzedPolyWell) cell;
                    well.ShowEntry = true;
                    well.ShowNote = false;
                    well.ShowSample = false;
                    well.ShowQualityBar = true;
                }
                string entry = _controller.GetEntryID(cc);
                string sample = _controller.GetSampleID(cc);
                string note = _controller.GetWellNote(cc);
                SetWellContents(cc, entry, sample, note, 0);
                cell.Enabled = true;
                // UpdateCellStatus runs after the cell is enabled and filled, so its icons are
                // added on top of the contents set here.
                UpdateCellStatus(cc);
            }
            //set min Value
            wellDropDownListCell3_WellOptionChanged(aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell3.CurrentOption);
            wellDropDownListCell2_WellOptionChanged(aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell2.CurrentOption);
            wellDropDownListCell1_WellOptionChanged(aqAnalysisButtons1.aqWellOptions1.wellDropDownListCell1.CurrentOption);
        }

        public override void UpdateCellStatus(int well_nr)
        {
            // Well numbers at or above the run's well count are ignored.
            if (well_nr >= _controller.RunDocument.NrWells)
            {
                return;
            }

            // The cast assumes the latest result is an AQ result. It may be null for a well that
            // has not been analyzed; the quality is still set, but the AQ icons and bars are
            // skipped.
            IAQWellAnalysisResult result = (IAQWellAnalysisResult) _controller.GetLatestAnalysisResult(well_nr);

            //workaround: als event von Layer kommen würde analog, wenn Blank/CPC dispensiert wurde
            int maxNrPolymorphisms = _controller.MaxNrPolymorphisms();

            // The overall quality is shown on the well whether or not a result exists.
            Quality overall_quality = _controller.GetAnalysisQuality(result);

            //display quality of overall result
            SetWellQuality(well_nr, overall_quality);

            //Set icons concering warnings and errors
            Well well = _plate_setup_control.GetCell(well_nr) as Well;
            // Cells that are not of type Well get no icons.
            if (well == null)
            {
                return;
            }
            // Icons are rebuilt from scratch on every call, so repeated calls do not pile up
            // duplicates.
            well.ClearImages();

            // A locked well setup gets the lock icon, with its description as the tooltip text.
            if (_controller.GetWellSetupController(well_nr).Locked)
            {
                well.AddImage(Resources.Locked, Resources.Locked_Description);
            }

            // The information icon, the warning icons and the quality bars need an analysis
            // result.
            if (well is AnalyzedWell && result != null)
            {
                AnalyzedPolyWell awell = (AnalyzedPolyWell) well;

                int[] active_polymorphism_indexes =
                    result.GetIndexesForPolymorphismsInDispensation();
                // Info messages are gathered only for the polymorphisms present in the
                // dispensation. An empty or null string adds no icon.
                string infos_of_well = _controller.GetInfoMessages(active_polymorphism_indexes, result);
                if (!string.IsNullOrEmpty(infos_of_well))
                {
                    awell.AddImage(Resources.Information12x12, infos_of_well);
                }

                // The three branches are exclusive. An edited result with a changed setup gets one
                // warning whose text joins both messages over two lines; otherwise only the
                // message that applies is shown.
                if (result.IsEdited() &&
                    Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, well_nr, false))
                {
                    awell.AddImage(Resources.Warning12x12,
                                   Resources.AssayParametersEdited + Environment.NewLine +
                                   Resources.QualityChanged);
                }
                else if (result.IsEdited())
                {
                    awell.AddImage(Resources.Warning12x12, Resources.QualityChanged);
                }
                else if (Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, well_nr, false))
                {
                    awell.AddImage(Resources.Warning12x12, Resources.AssayParametersEdited);
                }

                // One quality colour per dispensed polymorphism fills the bar, and the field count
                // comes from maxNrPolymorphisms.
                awell.QualityColors = result.GetQualityiesForAllDispensatedPolymorphisms();
                awell.GradientBackground = true;
                awell.BackColor = Colors.AnalyzedColor;
                awell.SetMaxNrBarFields(maxNrPolymorphisms);
            }
        }


        /// <summary>
        /// Refreshes the display of the pyrrogram and input fields.
        /// </summary>
        public override void UpdateView()
        {
            // Manual Y scaling is reset on both plots so the refresh starts from optimal ranges.
            // Linked plots share a maximum again at the end.
            aqPyrogramView1.Pyrogram.YAxisScaleManually = false;

            BasePyrogramView view = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as BasePyrogramView;
            if (view != null)
            {
                view.Pyrogram.YAxisScaleManually = false;
            }
            // Registers this control as the analysis controller's view before the colours and
            // controls are updated.
            analysisController.View = this;

            // Update dispensation order and quality colors
            UpdateAnalysisColorsAndMethylation();

            // An active cell of -1 means none is selected, so the per-cell controls are left
            // alone.
            if (_plate_setup_control.ActiveCell != -1)
            {
                UpdateControls(_plate_setup_control.ActiveCell);
            }

            pyroViewListContainer1.UpdateView();

            // The shared maximum is restored only when the link is both shown and checked,
            // matching the unlinked reset done at the start.
            if (aqPyrogramView1.LinkVisibleAndEnabled && aqPyrogramView1.Linked)
            {
                ScaleOptMaxYValue();
            }
        }

        #region AdvancedTabControl

        protected override void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            // Builds a new lower view for the requested mode and wires its zoom and scroll to the
            // upper pyrogram. The Y-axis and link handlers are not attached here; callers handle
            // those through YScalingEvents or ReSubscribeYScalingEventHandlers.
            switch (pyroViewListContainerMode)
            {
                case PyroViewListContainerMode.Histogram:
                {
                    // The histogram is display-only with selection and zoom: reference peaks are
                    // off and editing is disabled.
                    AQHistogramView histogram = new AQHistogramView
                                                  {
                                                          ReferencePeaksEnabled = false
                                                  };

                    histogram.Histogram.EnableModifyHistogram = false;
                    histogram.Histogram.EnableSelection = true;
                    histogram.Histogram.EnableZoom = true;

                    // Zooming or scrolling the histogram pushes its range to the upper pyrogram
                    // through SetUpperZoomLevel.
                    histogram.Histogram.ZoomChanged +=
                            _aqHistogram_view_ZoomChanged;
                    histogram.Histogram.ScrollChanged +=
                            _aqHistogram_view_ScrollChanged;

                    SetPyroView(histogram);
                    break;
                }
                case PyroViewListContainerMode.Pyrogram:
                {
                    // A lower pyrogram reports quality edits the same way the upper one does, and
                    // its zoom and scroll feed SetUpperZoomLevel.
                    AQPyrogramView pyrogram = new AQPyrogramView();
                    pyrogram.OnAnalysisQualityChanged += _aqPyrogram_view__OnAnalysisQualityChanged;
                    pyrogram.AQPyrogram.ZoomChanged +=
                            _aqPyrogram_view_ZoomChanged;
                    pyrogram.AQPyrogram.ScrollChanged +=
                            _aqPyrogram_view_ScrollChanged;
                    pyrogram.ContextMenuOpening += PyrogramContextMenuOpening;
                    // Link and Y-scaling controls stay on the upper view only; the lower pyrogram
                    // follows whatever the upper one decides.
                    pyrogram.LinkVisibleAndEnabled = false;
                    pyrogram.YAxisScalingVisibleAndEnabled = false;
                    SetPyroView(pyrogram);
                    break;
                }
                default:
                    // Any other mode shows an empty plain plot view.
                    SetPyroView(new BasePyroPlotView());
                    break;
            }
        }

        /// <summary>
        /// Returns the lower area to a histogram of the active cell. All Y-axis handlers are
        /// removed while the pyrogram is torn down and then reattached at the end.
        /// </summary>
        protected override void HandleCloseLowerView()
        {
            // Detaches the handlers from both plots without reattaching, so nothing fires while
            // the lower view is swapped.
            YScalingEvents(false);
            if (pyroViewListContainer1.PyroPlot != null)
            {
                // With no lower pyrogram left, the link control on the upper view is hidden.
                aqPyrogramView1.LinkVisibleAndEnabled = false;
            }

            aqPyrogramView1.YAxisScalingVisibleAndEnabled = false;
            // The upper plot goes back to its own automatic scale, since there is no longer a plot
            // to share with.
            aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
            aqPyrogramView1.Refresh();
            SetPyroViewListContainer(PyroViewListContainerMode.Histogram);
            // UpdateLowerHistogram fills the histogram and then syncs its zoom to the upper
            // pyrogram.
            UpdateLowerHistogram(active_cell);
            // Reattaches the upper handlers that were removed above.
            ReSubscribeYScalingEventHandlers();
        }

        /// <summary>
        /// Opens the Selection
        /// </summary>
        protected override void HandleOpenSelection()
        {
            // Replaces the lower view with a new pyrogram list before the cells are collected.
            SetPyroViewListContainer(PyroViewListContainerMode.Pyrogram);

            List<ICell> cells = _plate_setup_control.GetSelectedCells();
            List<ICell> selectedEnabledCells = new List<ICell>();
            foreach (ICell cell in cells)
            {
                // Disabled cells, such as wells this analysis does not use, are left out of the
                // list.
                if (cell.Enabled)
                {
                    selectedEnabledCells.Add(cell);
                }
            }
            if (selectedEnabledCells.Count > 0)
            {
                // Sorting gives a stable plate order no matter in which order the cells were
                // selected.
                selectedEnabledCells.Sort(new PririRa.Gui.UserControls.PlateSetupControl.CellOrderComparer());
                // The last argument, 0, makes the first well of the sorted list the one shown
                // first.
                pyroViewListContainer1.ShowPyroView(analysisController, selectedEnabledCells, 0);
                
                //resubscribe eventhandlers, so the first pyrogram also reacts on eventhandlers (eg. YAxisScaling sets the third tab checkboxes 'configurable'
                YScalingEvents(true);
            }

            //if both pyrograms are still linked, it still has to have the same yaxis
            if (aqPyrogramView1.Linked)
            {
                //Pyrograms are linked -> hence make Ycaling of the lower pyrogram selectable.
                if (!aqPyrogramView1.YAxisScalingVisibleAndEnabled)
                {
                    // When linked, the upper view gets its Y-scaling control and manual scaling,
                    // so the shared scale set just below is kept.
                    aqPyrogramView1.YAxisScalingVisibleAndEnabled = true;
                    aqPyrogramView1.Pyrogram.YAxisScaleManually = true;
                }
                // Both plots then take the larger of their two Y ranges.
                AdaptYAxisScaleOfPyrograms();
                aqPyrogramView1.Refresh();
                pyroViewListContainer1.Refresh();
            }
            pyroPlotViewDecorator1.Refresh();
        }

        #endregion

        #region Events

        #region ZoomEvents

        /// <summary>
        /// The upper pyrogram changed its zoom, so the lower plot is brought into line. The
        /// histogram is always synced; a pyrogram only while linked.
        /// </summary>
        protected virtual void _pyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;

            SetLowerZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// The same as the zoom handler, but triggered by scrolling the upper pyrogram.
        /// </summary>
        protected virtual void _pyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;

            SetLowerZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// The lower pyrogram scrolled, so the upper pyrogram follows while linked.
        /// </summary>
        protected virtual void _aqPyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;

            SetUpperZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// The lower pyrogram zoomed, so the upper pyrogram follows while linked.
        /// </summary>
        protected virtual void _aqPyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;

            SetUpperZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
        }
        
        /// <summary>
        /// The lower histogram scrolled, so the upper pyrogram follows it whatever the link state.
        /// </summary>
        protected virtual void _aqHistogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;

            SetUpperZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
        }

        /// <summary>
        /// The lower histogram zoomed, so the upper pyrogram follows it whatever the link state.
        /// </summary>
        protected virtual void _aqHistogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;

            SetUpperZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
        }

        #endregion

        #region YAxisValueEvents

        /// <summary>
        /// Needed for the Y-Axis to scale correct if both pyograms are linked and the scaling is set to max. optimal.
        /// </summary>
        private void ScaleOptMaxYValue()
        {
            // Value2 of each pair is the value later written to the axis maximum; Value1 is not
            // used here.
            ValuePair<float, float> upperMinMax = aqPyrogramView1.Pyrogram.GetOptimalMinMaxYValues();
            ValuePair<float, float> lowerMinMax = pyroViewListContainer1.PyroPlot.GetOptimalMinMaxYValues();

            // Manual mode keeps the plots from replacing the shared maximum with their own
            // automatic one.
            aqPyrogramView1.Pyrogram.YAxisScaleManually = true;
            pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;

            // The larger optimum wins so that neither plot clips its data. For example, upper 120
            // and lower 90 sets both maximums to 120; on a tie the lower value is used.
            if (upperMinMax.Value2 > lowerMinMax.Value2)
            {
                aqPyrogramView1.Pyrogram.YAxis.MaxValue = upperMinMax.Value2;
                pyroViewListContainer1.PyroPlot.YAxis.MaxValue = upperMinMax.Value2;
            }
            else
            {
                aqPyrogramView1.Pyrogram.YAxis.MaxValue = lowerMinMax.Value2;
                pyroViewListContainer1.PyroPlot.YAxis.MaxValue = lowerMinMax.Value2;
            }

            ((Control)aqPyrogramView1.Pyrogram).Refresh();
            ((Control)pyroViewListContainer1.PyroPlot).Refresh();
        }

        /// <summary>
        /// Needed for the YAxis-Setting (set the ticks on the YAxis to new positions) if the scaling is set to max. optimal.
        /// Necessary for the FFC.
        /// </summary>
        private void YScalingEvents(bool enabled)
        {
            // Every handler is removed before any is added. Removing a handler that is not
            // attached does nothing, so calling this again never stacks up duplicates.
            aqPyrogramView1.YAxisValueSetEvent -= upperPyrogram_YAxisValueSetEvent;
            aqPyrogramView1.YAxisValueResetEvent -= upperPyrogram_YAxisValueResetEvent;
            aqPyrogramView1.YAxisScaleChangedEvent -= aqPyrogramView1_ScaleOfYAxisChangedEvent;
            aqPyrogramView1.ContextMenuOpening -= PyrogramContextMenuOpening;
            aqPyrogramView1.LinkButtonCheckChangedEvent -= aqPyrogramView1_linkButtonCheckChangedEvent;
            aqPyrogramView1.ButtonUpDownButtonScaleOptMaxPressedEvent -= aqPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent;
            aqPyrogramView1.CheckIfParamertersChangedEvent -= CheckIfSetupParametersChanged;
            aqPyrogramView1.OnAnalysisQualityChanged -= _aqPyrogram_view__OnAnalysisQualityChanged;
            aqPyrogramView1.AQPyrogram.ZoomChanged -= _pyrogram_view_ZoomChanged;
            aqPyrogramView1.AQPyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;

            // The lower view is looked up at call time, so the handlers removed are those of
            // whatever pyrogram is shown now.
            BasePyrogramView pyrogram = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyrogramView;

            if (pyrogram != null)
            {
                pyrogram.YAxisValueSetEvent -= lowerPyrogram_YAxisValueSetEvent;
                pyrogram.YAxisValueResetEvent -= lowerPyrogram_YAxisValueResetEvent;
                pyrogram.ContextMenuOpening -= PyrogramContextMenuOpening;
            }
            // With false, the handlers stay off; HandleCloseLowerView uses this while it swaps the
            // lower view.
            if (enabled)
            {
                ReSubscribeYScalingEventHandlers();
            }
        }

        /// <summary>
        /// Has to be called, if the p-Graph was initialized again. Otherwise the eventhandlers get lost and
        /// the pyrogram doesn't behave the way it is supposed to.
        /// </summary>
        private void ReSubscribeYScalingEventHandlers()
        {
            // Adds without removing first, so a second call without YScalingEvents in between
            // would attach every handler twice.
            aqPyrogramView1.YAxisValueSetEvent += upperPyrogram_YAxisValueSetEvent;
            aqPyrogramView1.YAxisValueResetEvent += upperPyrogram_YAxisValueResetEvent;
            aqPyrogramView1.YAxisScaleChangedEvent += aqPyrogramView1_ScaleOfYAxisChangedEvent;
            aqPyrogramView1.ContextMenuOpening += PyrogramContextMenuOpening;
            aqPyrogramView1.LinkButtonCheckChangedEvent += aqPyrogramView1_linkButtonCheckChangedEvent;
            aqPyrogramView1.ButtonUpDownButtonScaleOptMaxPressedEvent += aqPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent;
            aqPyrogramView1.CheckIfParamertersChangedEvent += CheckIfSetupParametersChanged;
            aqPyrogramView1.OnAnalysisQualityChanged += _aqPyrogram_view__OnAnalysisQualityChanged;
            aqPyrogramView1.AQPyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
            aqPyrogramView1.AQPyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;

            // Only a lower pyrogram gets Y-axis handlers; histograms and plain plots are skipped.
            BasePyrogramView pyrogram = ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent as
                                        BasePyrogramView;

            if (pyrogram != null)
            {
                pyrogram.YAxisValueSetEvent += lowerPyrogram_YAxisValueSetEvent;
                pyrogram.YAxisValueResetEvent += lowerPyrogram_YAxisValueResetEvent;
                pyrogram.ContextMenuOpening += PyrogramContextMenuOpening;
            }
        }

        /// <summary>
        /// The optimal-maximum button gives both plots the larger optimal maximum.
        /// </summary>
        private void aqPyrogramView1_buttonUpDownButtonScaleOptMaxPressedEvent(object sender)
        {
            ScaleOptMaxYValue();
        }

        /// <summary>
        /// Checking the link merges the two Y ranges; unchecking it sends both plots back to
        /// automatic scaling.
        /// </summary>
        private void aqPyrogramView1_linkButtonCheckChangedEvent(object sender)
        {
            if (aqPyrogramView1.Linked)
            {
                AdaptYAxisScaleOfPyrograms();
            }
            else
            {
                aqPyrogramView1.Pyrogram.YAxisScaleManually = false;
                pyroViewListContainer1.PyroPlot.YAxisScaleManually = false;
            }
            // Both plots are repainted whichever way the link changed.
            aqPyrogramView1.Refresh();
            ((Control)pyroViewListContainer1.PyroPlot).Refresh();
        }

        /// <summary>
        /// Copies the upper plot's new Y range from the event arguments onto the lower plot, which
        /// must be in manual scaling to keep it.
        /// </summary>
        private void aqPyrogramView1_ScaleOfYAxisChangedEvent(object sender, YAxisEventArgs e)
        {
            pyroViewListContainer1.PyroPlot.YAxisScaleManually = true;
            pyroViewListContainer1.PyroPlot.YAxis.MaxValue = e.YAxisMaxValue;
            pyroViewListContainer1.PyroPlot.YAxis.MinValue = e.YAxisMinValue;

            // Invoke runs the repaint on the thread that owns this control's handle and waits for
            // it to finish.
            Invoke(new refresh(() =>
                                   {
                                       ((Control)pyroViewListContainer1.PyroPlot).Refresh();
                                   }));
        }

        #endregion

        /// <summary>
        /// Runs after a pyrogram reports a changed analysis quality. It marks the run as changed
        /// and rebuilds the info text, warning panel, upper pyrogram and cell status for the
        /// current cell, in that order.
        /// </summary>
        void _aqPyrogram_view__OnAnalysisQualityChanged()
        {
            int number = _plate_setup_control.CurrentCell;
            // -1 means no current cell, so there is nothing to refresh.
            if (number == -1) return;
            // Setting Dirty records that the run has unsaved changes.
            _controller.Dirty = true;
            wellInfo1.DocumentText = _controller.GenerateOverviewInfo(number);
            UpdateWarningPanel(number, HasTheWellAnalysisSetupChanged(number));

            //reload anaylsis results into the pyrogram view (used e.g. for peakheighttable in the sequence view)
            aqPyrogramView1.SetController(number, _controller);
            aqPyrogramView1.Redraw();

            // Redraws the cell's quality colours and warning icons from the updated result.
            UpdateCellStatus(_plate_setup_control.CurrentCell);

            AQPyrogramView advPGraph = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as AQPyrogramView;
            if (advPGraph != null)
            {
                // The lower pyrogram reloads only when it shows the well being edited. Other wells
                // in the list keep their data.
                if (advPGraph.Controller.WellNr == _currentWellNr)
                {
                    advPGraph.Controller.ReloadAnalysisResults(advPGraph.Pyrogram);
                    GetLowerPlot().ReDraw();
                }
            }
            // The grid is repainted last so all the cell changes above appear together.
            _plate_setup_control.Refresh();
        }

        protected override void UpdateLowerPyrogram(int cell_number)
        {
            // Runs only when the lower view is a pyrogram.
            if (pyroViewListContainer1 != null &&
                ((PyroPlotViewDecorator)pyroViewListContainer1).ViewComponent is BasePyrogramView)
            {
                // The lower pyrogram always starts fully zoomed out for the new cell.
                pyroViewListContainer1.PyroPlot.ZoomOutToStart();
                if (aqPyrogramView1.Linked)
                {
                    // Only the maximum is copied from the upper plot while linked.
                    pyroViewListContainer1.PyroPlot.YAxis.MaxValue = aqPyrogramView1.Pyrogram.YAxis.MaxValue;
                }
            }
        }

        protected override void UpdateLowerHistogram(int cell_number)
        {
            // The base fills the histogram first; the zoom sync then needs its data in place.
            base.UpdateLowerHistogram(cell_number);
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;

            // Passing true syncs the new histogram with the upper pyrogram's current zoom.
            SetLowerZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
        }

        protected override void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
            BasePyroPlotView pyroView = ((PyroPlotViewDecorator) pyroViewListContainer1).ViewComponent as
                                        BasePyroPlotView;
            // Before the list switches wells, the lower plot is brought into line with the upper
            // pyrogram's zoom.
            SetLowerZoomLevel(aqPyrogramView1, pyroView, aqPyrogramView1.Linked, true);
            // The lock state is read from the new well's setup controller and applied to both the
            // view and its plot.
            aqPyrogramView1.Locked = _controller.GetWellSetupController(cell_number).Locked;
            aqPyrogramView1.PyroPlot.Locked = _controller.GetWellSetupController(cell_number).Locked;
        }

        #endregion
        #endregion
    }
}
