/*
 * Shows a plate of CpG wells beside a pyrogram of the selected well, an optional lower view that
 * can be a second pyrogram or a histogram, and a panel with analyze buttons and three well-option
 * drop-downs. The constructor wires the drop-downs, buttons and zoom/scroll events.
 * InitializePlateController resets every cell, then enables wells in three passes, and
 * UpdateCellStatus fills in quality, methylation and icons for analysed wells. Zoom or scroll on
 * the upper pyrogram is copied to the lower view through SetLowerZoomLevel, and the other way
 * through SetUpperZoomLevel, with handlers detached during the copy. A quality edit in a pyrogram
 * marks the controller dirty and refreshes the plate and both views.
 */
namespace Sellezo.PyroSmart.Gui.CpG
{
    using Base;
    using BusinessLayer.BusinessObjects;
    using Exceptions;
    using Pyrogram;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using UserControls.PlateSetupControl;
    using UserControls.PyroPlot;
    using Utils;
    using PyroSmart.Utils;
    using PyroSmart.Utils.WellOptions;
    using PyroSmart.BusinessLayer.Analysis;
    using PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
    using Histogram;
    using AnalysisGui.PlateControl;

    /// <summary>
    /// Plate overview of the CpG analysis results with the pyrogram of the selected well.
    /// </summary>
    public class CpGAnalysisOverviewControl : BaseAnalysisOverView
    {
        #region Private fields
        /// <summary>
        /// Upper pyrogram showing the selected well; the constructor also stores it in
        /// _pyrogramView so the base class's pyrogram handling works on this view.
        /// </summary>
        private CpGPyrogramView cpGPyrogramView1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel holding the Analyze All and Analyze Selected buttons and cpGWellOptions1 with its
        /// three well-option drop-downs.
        /// </summary>
        private CpGAnalysisButtons cpGAnalysisButtons1;
        #endregion

        #region Constructors

        /// <summary>
        /// The base _controller cast to the CpG controller; it is null when _controller is of
        /// another type, and UpdateCellStatus checks for that before using it.
        /// </summary>
        private CpGAnalysisController CpGAnalysisController
        {
            get { return _controller as CpGAnalysisController; }
        }

        /// <summary>
        /// InitializeComponent must run first, because all the wiring below subscribes to child
        /// controls that it creates.
        /// </summary>
        public CpGAnalysisOverviewControl()
        {
            InitializeComponent();

            // Events
            cpGAnalysisButtons1.cpGWellOptions1.wellDropDownListCell1.WellOptionChanged += wellDropDownListCell1_WellOptionChanged;
            cpGAnalysisButtons1.cpGWellOptions1.wellDropDownListCell2.WellOptionChanged += wellDropDownListCell2_WellOptionChanged;
            cpGAnalysisButtons1.cpGWellOptions1.wellDropDownListCell3.WellOptionChanged += wellDropDownListCell3_WellOptionChanged;

            // Buttons
            cpGAnalysisButtons1.btAnalyzeAll.Click += btAnalyze_Click;
            cpGAnalysisButtons1.btAnalyzeSelected.Click += btAnalyzeSelected_Click;

            // Pyrograms
            cpGPyrogramView1.CpGPyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
            cpGPyrogramView1.CpGPyrogram.ScrollChanged += _pyrogram_view_ScrollChanged; 
            // Overrides the true set in InitializeComponent; linking stays off until
            // HandleOpenSelection turns it on, and HandleCloseLowerView turns it off again.
            cpGPyrogramView1.LinkEnabled = false;

            // Pyrogram setup
            _pyrogramView = cpGPyrogramView1; // bad abstracation, temp hack
            _plate_setup_control.CheckIfApplyChangesEvent += CheckIfApplyChanges;
            // Makes every plate cell an AnalyzedCpGWell; InitializePlateController casts every
            // cell to that type without checking, so it relies on this call.
            _plate_setup_control.SetCellType(new AnalysisGui.PlateControl.AnalyzedCpGWell());

            // Ask whether changed setup parameters should be applied
            ((BasePyrogramView)_pyrogramView).CheckIfParamertersChangedEvent += CheckIfSetupParametersChanged;

            // Runs after InitializeComponent, so it replaces the ShowHelp value read from
            // resources for the control itself.
            helpProvider1.SetShowHelp(this, false);
        }

        /// <summary>
        /// Forwards the plate control's apply-changes question to the base handler and offers Yes,
        /// No and Cancel.
        /// </summary>
        private void CheckIfApplyChanges(object sender, UserControls.PlateSetupControl.ApplyChangesEventArg e)
        {
            MessageBoxButtons mbb = MessageBoxButtons.YesNoCancel;
            HandleApplyChanges(e, mbb);
        }

        #endregion

        #region WellDropDownListCells events

        /// <summary>
        /// Copies the third drop-down's option to OptionThirdCell of each AnalyzedWell on the plate
        /// and skips other cell types. It then repaints the plate, and any exception is shown
        /// through HandledExceptionManager rather than rethrown.
        /// </summary>
        private void wellDropDownListCell3_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<Cell> cs = _plate_setup_control.Cells;                
                foreach (Cell c in cs)
                {
                    if (c is AnalyzedWell)
                    {
                        AnalyzedWell w = (AnalyzedWell)c;

                        w.OptionThirdCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();
            }
            catch(Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the third-cell handler, but sets OptionSecondCell from the second drop-down.
        /// </summary>
        private void wellDropDownListCell2_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<Cell> cs = _plate_setup_control.Cells;
                foreach (Cell c in cs)
                {
                    if (c is AnalyzedWell)
                    {
                        AnalyzedWell w = (AnalyzedWell)c;

                        w.OptionSecondCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same as the third-cell handler, but sets OptionFirstCell from the first drop-down.
        /// </summary>
        private void wellDropDownListCell1_WellOptionChanged(WellParamters wellOption)
        {
            try
            {
                List<Cell> cs = _plate_setup_control.Cells;
                foreach (Cell c in cs)
                {
                    if (c is AnalyzedWell)
                    {
                        AnalyzedWell w = (AnalyzedWell)c;

                        w.OptionFirstCell = wellOption;
                    }
                }
                _plate_setup_control.Refresh();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenHidingNote, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        #endregion
        
        #region Component Designer generated code
        
        /// <summary>
        /// Creates the buttons panel and upper pyrogram view and puts them into
        /// splitContainer2.Panel1 and splitContainer4.Panel1. It applies resources and help
        /// settings and hooks the upper view's analysis-quality event. Layout is suspended during
        /// setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CpGAnalysisOverviewControl));
            this.cpGAnalysisButtons1 = new Sellezo.PyroSmart.Gui.CpG.CpGAnalysisButtons();
            this.cpGPyrogramView1 = new Sellezo.PyroSmart.Gui.CpG.Pyrogram.CpGPyrogramView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            // 
            // splitContainer1.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            // 
            // splitContainer1.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            // 
            // splitContainer2
            // 
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.cpGAnalysisButtons1);
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            // 
            // splitContainer3
            // 
            // 
            // splitContainer3.Panel1
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            // 
            // splitContainer4
            // 
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.cpGPyrogramView1);
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel1, ((bool)(resources.GetObject("splitContainer4.Panel1.ShowHelp"))));
            // 
            // splitContainer4.Panel2
            // 
            this.helpProvider1.SetShowHelp(this.splitContainer4.Panel2, ((bool)(resources.GetObject("splitContainer4.Panel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.splitContainer4, ((bool)(resources.GetObject("splitContainer4.ShowHelp"))));
            // 
            // _plate_setup_control
            // 
            this.helpProvider1.SetShowHelp(this._plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
            // 
            // imageListViewOptions
            // 
            this.imageListViewOptions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewOptions.ImageStream")));
            this.imageListViewOptions.Images.SetKeyName(0, "");
            this.imageListViewOptions.Images.SetKeyName(1, "");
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
            this.imageListViewOptions.Images.SetKeyName(12, "Analyze_All.bmp");
            this.imageListViewOptions.Images.SetKeyName(13, "Analyze_selected.bmp");
            // 
            // ButtonImageList
            // 
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.Images.SetKeyName(0, "Analyze.bmp");
            this.ButtonImageList.Images.SetKeyName(1, "Analyze2.bmp");
            // 
            // cpGAnalysisButtons1
            // 
            resources.ApplyResources(this.cpGAnalysisButtons1, "cpGAnalysisButtons1");
            this.cpGAnalysisButtons1.Name = "cpGAnalysisButtons1";
            this.helpProvider1.SetShowHelp(this.cpGAnalysisButtons1, ((bool)(resources.GetObject("cpGAnalysisButtons1.ShowHelp"))));
            // 
            // cpGPyrogramView1
            // 
            resources.ApplyResources(this.cpGPyrogramView1, "cpGPyrogramView1");
            this.cpGPyrogramView1.BackColor = System.Drawing.SystemColors.Window;
            this.cpGPyrogramView1.Linked = false;
            this.cpGPyrogramView1.LinkEnabled = true;
            this.cpGPyrogramView1.Name = "cpGPyrogramView1";
            this.cpGPyrogramView1.S2A = "";
            this.helpProvider1.SetShowHelp(this.cpGPyrogramView1, ((bool)(resources.GetObject("cpGPyrogramView1.ShowHelp"))));
            this.cpGPyrogramView1.TabStop = false;
            this.cpGPyrogramView1.Well = "";
            this.cpGPyrogramView1.ZoomOutMenuItemEnable = true;
            this.cpGPyrogramView1.OnAnalysisQualityChanged += new Sellezo.PyroSmart.Gui.Base.BasePyrogramView.analysisQualityChangedDelegate(this._cpgPyrogram_view__OnAnalysisQualityChanged);
            // 
            // CpGAnalysisOverviewControl
            // 
            resources.ApplyResources(this, "$this");
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "CpGAnalysisOverviewControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion        

        #region Event handlers
        
        /// <summary>
        /// Rebuilds the plate display in passes: reset all cells, then used wells, then wells with
        /// an analysis setup, then wells with a result. A well in several lists is handled again by
        /// each later pass, so the last pass that lists it decides its flags. For example, a well
        /// with a result ends with ShowQualityBar true and its full status from UpdateCellStatus.
        /// </summary>
        protected override void InitializePlateController()
        {
            foreach (Cell c in _plate_setup_control.Cells)
            {
                // First pass: every cell gets the control colour and all display flags off; the
                // enabled state is not changed here.
                c.BackColor = SystemColors.Control;
                AnalysisGui.PlateControl.AnalyzedCpGWell aw2 = (AnalysisGui.PlateControl.AnalyzedCpGWell)c;
                aw2.ShowEntry = false;
                aw2.ShowNote = false;
                aw2.ShowSample = false;
                aw2.ShowMethylation = false;
                aw2.ShowMetylationBar = false;
                aw2.ShowQualityBar = false;
            }

            Cell cell;
            // Used wells show their entry, get the default well colour and are enabled; contents
            // are set even when the cell is not an AnalyzedWell.
            int[] indexes = _controller.GetUsedWells();
            foreach (int i in indexes)
            {
                cell = _plate_setup_control.GetCell(i);

                if (cell is AnalyzedWell)
                {
                    AnalyzedCpGWell w = (AnalyzedCpGWell)cell;
                    w.ShowEntry = true;
                    w.ShowNote = false;
                    w.ShowSample = false;
                    w.ShowMethylation = false;
                    w.ShowMetylationBar = false;
                    w.ShowQualityBar = false;
                    w.BackColor = Colors.DefaultWellColor;
                }

                string entryId = _controller.GetEntryID(i);
                string sampleId = _controller.GetSampleID(i);
                string wellNote = _controller.GetWellNote(i);
                SetWellContents(i, entryId, sampleId, wellNote, 0, null, null);
                cell.Enabled = true;
            }

            // Wells with an analysis setup get the same flags as used wells but keep their current
            // background colour.
            indexes = _controller.GetActiveWellsWithAnalysisSetup();
            foreach (int i in indexes)
            {
                Cell c = _plate_setup_control.GetCell(i);

                if (c is AnalyzedWell)
                {
                    AnalyzedCpGWell w = (AnalyzedCpGWell)c;
                    
                    w.ShowEntry = true;
                    w.ShowNote = false;
                    w.ShowSample = false;
                    w.ShowMethylation = false;
                    w.ShowMetylationBar = false;
                    w.ShowQualityBar = false;
                }

                string entryId = _controller.GetEntryID(i);
                string sampleId = _controller.GetSampleID(i);
                string wellNote = _controller.GetWellNote(i);
                SetWellContents(i, entryId, sampleId, wellNote, 0, null, null);
                c.Enabled = true;
            }

            // Only wells with a result get a quality bar, plus the methylation, colours and icons
            // that UpdateCellStatus adds.
            indexes = _controller.GetActiveWellsWithAnalysisResult();
            foreach (int i in indexes)
            {
                Cell c = _plate_setup_control.GetCell(i);

                if (c is AnalyzedWell)
                {
                    AnalyzedCpGWell w = (AnalyzedCpGWell)c;

                    w.ShowEntry = true;
                    w.ShowNote = false;
                    w.ShowSample = false;
                    w.ShowMethylation = false;
                    w.ShowMetylationBar = false;
                    w.ShowQualityBar = true;
                }

                string entryId = _controller.GetEntryID(i);
                string sampleId = _controller.GetSampleID(i);
                string wellNote = _controller.GetWellNote(i);
                SetWellContents(i, entryId, sampleId, wellNote, 0, null, null);
                c.Enabled = true;

                this.UpdateCellStatus(i);
            }

            // Replays the current drop-down options so the freshly reset cells carry them; each
            // call repaints the plate.
            wellDropDownListCell3_WellOptionChanged(cpGAnalysisButtons1.cpGWellOptions1.wellDropDownListCell3.CurrentOption);
            wellDropDownListCell2_WellOptionChanged(cpGAnalysisButtons1.cpGWellOptions1.wellDropDownListCell2.CurrentOption);
            wellDropDownListCell1_WellOptionChanged(cpGAnalysisButtons1.cpGWellOptions1.wellDropDownListCell1.CurrentOption);
        }

        /// <summary>
        /// Refreshes one well's quality, methylation text, bar colours and icons from its latest
        /// analysis result. Well numbers at or above the run's well count are ignored, and nothing
        /// happens unless the controller is a CpGAnalysisController.
        /// </summary>
        public override void UpdateCellStatus(int well_nr)
        {
            if (well_nr < _controller.RunDocument.NrWells && CpGAnalysisController != null)
            {
                // This may be null for a well without a result; quality is still set, and the cell
                // then only gets its images cleared and the lock icon when the setup is locked.
                ICpGWellAnalysisResult wellanalysisResult = (ICpGWellAnalysisResult)_controller.GetLatestAnalysisResult(well_nr);

                // Get dispensation max 
                int maxNrPolymorphisms = _controller.MaxNrPolymorphisms();

                // Quality
                Quality wellQuality = CpGAnalysisController.GetAnalysisQuality(wellanalysisResult);
                SetWellQuality(well_nr, wellQuality);

                // Information messages
                Cell c = _plate_setup_control.GetCell(well_nr);
                if (c is AnalyzedWell)
                {
                    AnalysisGui.PlateControl.AnalyzedCpGWell cpgWell = (AnalysisGui.PlateControl.AnalyzedCpGWell)c;
                    // Clears the old text and icons first so repeated calls do not stack icons on
                    // a cell.
                    cpgWell.Methylation = "";
                    cpgWell.ClearImages();

                    if(_controller.GetWellSetupController(well_nr).Locked)
                        cpgWell.AddImage(Base.Properties.Resources.Locked, "Assay is locked");

                    if (wellanalysisResult != null)
                    {
                        // Polymorphism indexes feed the info message, and an empty message adds no
                        // information icon.
                        int[] polymorphis = wellanalysisResult.GetIndexesForCpGpolymorphismsInDispensation();
                        string infoMsg = _controller.GetInfoMessages(polymorphis, wellanalysisResult);
                        if (!String.IsNullOrEmpty(infoMsg))
                        {
                            cpgWell.AddImage(Base.Properties.Resources.Information12x12, infoMsg);
                        }

                        // An edited result and a changed setup share one warning icon with both
                        // texts on separate lines; otherwise each case alone adds its own warning.
                        if (wellanalysisResult.IsEdited() && Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, well_nr, false))
                        {
                            cpgWell.AddImage(Base.Properties.Resources.Warning12x12, Base.Properties.Resources.QualityChanged + Environment.NewLine + Base.Properties.Resources.AssayParametersEdited);
                        }
                        else if (wellanalysisResult.IsEdited())
                        {
                            cpgWell.AddImage(Base.Properties.Resources.Warning12x12, Base.Properties.Resources.QualityChanged);
                        }
                        else if (Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, well_nr, false))
                        {
                            cpgWell.AddImage(Base.Properties.Resources.Warning12x12, Base.Properties.Resources.AssayParametersEdited);
                        }

                        // Methylation text and colour arrays are set only when a result exists;
                        // without one the text stays empty after the reset above.
                        cpgWell.Methylation = CpGAnalysisController.GetMeanValue(wellanalysisResult, true);

                        cpgWell.QualityColors = wellanalysisResult.GetQualityiesForAllDispensatedPolymorphisms();
                        cpgWell.MetylationColors = wellanalysisResult.GetMethylationLevels();

                        // This fetches the same cell again as cpgWell, here checked against the
                        // CpG well type before setting edit state and bars.
                        Cell w = _plate_setup_control.GetCell(well_nr);

                        if (w is AnalyzedCpGWell)
                        {
                            AnalyzedCpGWell sw = (AnalyzedCpGWell)w;

                            sw.Edited = wellanalysisResult.IsEdited();

                            sw.GradientBackground = true;
                            sw.SetMaxNrBarFields(maxNrPolymorphisms);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same check and the same false argument as UpdateCellStatus, so the warning
        /// panel and the cell icons agree.
        /// </summary>
        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }

        /// <summary>
        /// Shows the wait cursor during analysis of the selected wells; the finally block restores
        /// it even when an error is reported.
        /// </summary>
        void btAnalyzeSelected_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                HandleAnalyzeSelected();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenAnalyzingWell, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A false result from HandleAnalyzeAll shows the no-analysis message. An AnalysisException
        /// appears as a warning with only an OK button, and any other exception as an error.
        /// </summary>
        void btAnalyze_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;                                
                if (!HandleAnalyzeAll())
                {
                    PyroSmartMessageBox.Show(Base.Properties.LocalizedUserMessages.NoAnalysisCanBeMade_VarPos);
                }
            }
            catch (AnalysisException ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenAnalyzingWell, ApplicationInfo.ProductName, ex, MessageBoxIcon.Warning, ErrorDialogButtons.OK);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenAnalyzingWell, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs CpG analysis on all wells and refreshes the tool strip menus of the upper pyrogram
        /// and of the lower view when that is a pyrogram. It then redraws the current well if one
        /// is set and returns the controller's result.
        /// </summary>
        protected override bool HandleAnalyzeAll()
        {
            bool result = _controller.AnalyzeAll(AssayTypeFlag.CpG);
            UpdateToolStripMenuOfPyrogram((BasePyrogramView)_pyrogramView);

            BasePyrogramView pyr = pyroViewListContainer1.ViewComponent as BasePyrogramView;
            if (pyr != null)
            {
                UpdateToolStripMenuOfPyrogram(pyr);
            }
            
            // redraw the pyrogram of the current well
            if (_currentWellNr >= 0)
                DrawPyrogram(_currentWellNr);

            return result;
        }

        /// <summary>
        /// Same steps as HandleAnalyzeAll, but only the selected wells are analysed.
        /// </summary>
        protected override bool HandleAnalyzeSelected()
        {
            bool result = _controller.AnalyzeSelected(AssayTypeFlag.CpG);
            UpdateToolStripMenuOfPyrogram((BasePyrogramView)_pyrogramView);

            BasePyrogramView pyr = pyroViewListContainer1.ViewComponent as BasePyrogramView;
            if (pyr != null)
            {
                UpdateToolStripMenuOfPyrogram(pyr);
            }
            
            // redraw the pyrogram of the current well
            if (_currentWellNr >= 0)
                DrawPyrogram(_currentWellNr);

            return result;
        }

        /// <summary>
        /// Negative well numbers, meaning nothing is selected, are ignored.
        /// </summary>
        protected override void DrawPyrogram(int cell_number)
        {
            if (cell_number >= 0)
            {
                // Clearing before binding the new well's controller keeps the previous well's plot
                // from remaining in the view.
                cpGPyrogramView1.CpGPyrogram.Clear();

                cpGPyrogramView1.SetController(cell_number, _controller);
                cpGPyrogramView1.Redraw();
            }
        }

        /// <summary>
        /// Copies the lower view's zoom and scroll to the upper pyrogram. A lower pyrogram is
        /// synced only when linkPyrogram is true, while a lower histogram is synced when
        /// linkHistogram is true. Upper handlers are detached during the copy, because the change
        /// would otherwise call back into SetLowerZoomLevel and repeat.
        /// </summary>
        protected void SetUpperZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            // pyrogram
            CpGPyrogramView pyroView = lowerPlot as CpGPyrogramView;
            if (linkPyrogram && upperPyrogram != null && pyroView != null)
            {
                // remove eventhandler until zoom is finished or eventhandler will cause a infinate loop
                upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;

                // Source is the lower pyrogram and target the upper one; SetLowerZoomLevel passes
                // them the other way round.
                PyrogramHistogramHelper.SyncPyrogramZoomLevels(pyroView, upperPyrogram);

                upperPyrogram.Redraw();

                upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
            }

            // histogram
            CpGHistogramView histView = lowerPlot as CpGHistogramView;
            if (linkHistogram && upperPyrogram != null && histView != null)
            {
                // remove eventhandler until zoom is finished or eventhandler will cause a infinate loop
                upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;
                upperPyrogram.Pyrogram.ZoomChanged -= _pyrogram_view_ZoomChanged;

                // The false flag marks this direction as histogram to upper pyrogram;
                // SetLowerZoomLevel passes true for the reverse.
                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, histView, false, pyroViewListContainer1);

                upperPyrogram.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
                upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
            }        
        }

        /// <summary>
        /// Copies the upper pyrogram's zoom and scroll to the lower view, and is the mirror of
        /// SetUpperZoomLevel. Lower handlers are detached during the copy so the change does not
        /// echo back to the upper view.
        /// </summary>
        protected void SetLowerZoomLevel(BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram)
        {
            // pyrogram
            CpGPyrogramView pyroView = lowerPlot as CpGPyrogramView;
            if (linkPyrogram && upperPyrogram != null && pyroView != null)
            {
                // remove eventhandler until zoom is finished or eventhandler will cause a infinate loop
                pyroView.Pyrogram.ScrollChanged -= _cpgPyrogram_view_ScrollChanged;

                PyrogramHistogramHelper.SyncPyrogramZoomLevels(upperPyrogram, pyroView);

                // Redraws through RedrawLowerPlot instead of the view's own Redraw.
                RedrawLowerPlot();
                
                pyroView.Pyrogram.ScrollChanged += _cpgPyrogram_view_ScrollChanged;
            }

            // histogram
            CpGHistogramView histView = lowerPlot as CpGHistogramView;
            if (linkHistogram && upperPyrogram != null && histView != null)
            {
                // remove eventhandler until zoom is finished or eventhandler will cause a infinate loop
                histView.Histogram.ScrollChanged -= _cpgPyrogram_view_ScrollChanged;
                // The histogram's zoom event is wired to the scroll handler, which calls
                // SetUpperZoomLevel just as the zoom handler does, so both events have the same
                // effect.
                histView.Histogram.ZoomChanged -= _cpgPyrogram_view_ScrollChanged;

                PyrogramHistogramHelper.SyncHistogramPyrogramZoomLevels(upperPyrogram, histView, true, pyroViewListContainer1);

                histView.Histogram.ZoomChanged += _cpgPyrogram_view_ScrollChanged;
                histView.Histogram.ScrollChanged += _cpgPyrogram_view_ScrollChanged;
            }
        }

        /// <summary>
        /// Builds the lower view for the chosen mode and hands it to SetPyroView. A histogram can
        /// be selected and zoomed but not modified, and has no reference peaks. A pyrogram gets
        /// quality, zoom and scroll handlers and linking off. Any other mode gets an empty base
        /// view.
        /// </summary>
        protected override void SetPyroViewListContainer(PyroViewListContainerMode pyroViewListContainerMode)
        {
            switch (pyroViewListContainerMode)
            {
                case PyroViewListContainerMode.Histogram:
                    CpGHistogramView hist = new CpGHistogramView();
                    hist.ReferencePeaksEnabled = false;
                    hist.Histogram.EnableModifyHistogram = false;
                    hist.Histogram.EnableSelection = true;
                    hist.Histogram.EnableZoom = true;

                    SetPyroView(hist);
                    break;
                case PyroViewListContainerMode.Pyrogram:
                    CpGPyrogramView plot = new CpGPyrogramView();
                    plot.OnAnalysisQualityChanged += _cpgPyrogram_view__OnAnalysisQualityChanged;
                    plot.CpGPyrogram.ZoomChanged += _cpgPyrogram_view_ZoomChanged;
                    plot.CpGPyrogram.ScrollChanged += _cpgPyrogram_view_ScrollChanged;
                    plot.LinkEnabled = false;

                    SetPyroView(plot);
                    break;
                default:
                    SetPyroView(new BasePyroPlotView());
                    break;
            }
        }

        /// <summary>
        /// Turns off linking and unlocks the lower pyrogram, if one is shown, before the base class
        /// closes it.
        /// </summary>
        protected override void HandleCloseLowerView()
        {
            cpGPyrogramView1.LinkEnabled = false;

            CpGPyrogramView view = pyroViewListContainer1.ViewComponent as CpGPyrogramView;
            if (view != null)
            {
                view.Locked = false;
                view.Pyrogram.Locked = false;
            }
            base.HandleCloseLowerView();
        }

        /// <summary>
        /// Turns linking on, runs the base step, then refreshes the menu of the lower pyrogram
        /// view, if one is shown, and locks it.
        /// </summary>
        protected override void HandleOpenSelection()
        {
            cpGPyrogramView1.LinkEnabled = true;

            base.HandleOpenSelection();

            CpGPyrogramView view = pyroViewListContainer1.ViewComponent as CpGPyrogramView;
            if (view != null)
            {
                UpdateToolStripMenuOfPyrogram(view);
                view.Locked = true;
                view.Pyrogram.Locked = true;
            }
        }

        /// <summary>
        /// Upper zoom changes reach the lower view. The histogram link is always passed as true,
        /// while the pyrogram link follows the upper view's Linked flag.
        /// </summary>
        protected virtual void _pyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            SetLowerZoomLevel(cpGPyrogramView1, lowerPlot, cpGPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Upper scroll changes take the same path as upper zoom changes.
        /// </summary>
        protected virtual void _pyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            SetLowerZoomLevel(cpGPyrogramView1, lowerPlot, cpGPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Lower view scroll changes go to the upper pyrogram with the same link rules.
        /// </summary>
        protected virtual void _cpgPyrogram_view_ScrollChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            SetUpperZoomLevel(cpGPyrogramView1, lowerPlot, cpGPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Lower pyrogram zoom changes go to the upper pyrogram.
        /// </summary>
        protected virtual void _cpgPyrogram_view_ZoomChanged(object obj, StretchF visibleStretch)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            SetUpperZoomLevel(cpGPyrogramView1, lowerPlot, cpGPyrogramView1.Linked, true);
        }

        private void Pyrogram_OnAnalysisQualityChanged()
        {
            UpdateView();
        }

        /// <summary>
        /// Reacts to a quality edit in a pyrogram. It returns at once when no plate cell is
        /// selected (-1); otherwise it marks the run dirty, refreshes the warning panel, rebinds
        /// and redraws the upper view, updates the cell and repaints the plate.
        /// </summary>
        private void _cpgPyrogram_view__OnAnalysisQualityChanged()
        {
            int wellNr = _plate_setup_control.CurrentCell;
            if (wellNr == -1) return;

            _controller.Dirty = true;

            UpdateWarningPanel(wellNr, HasTheWellAnalysisSetupChanged(wellNr));

            cpGPyrogramView1.SetController(_plate_setup_control.CurrentCell, _controller);
            cpGPyrogramView1.Redraw();

            // update the cell status in the plate analysis view
            this.UpdateCellStatus(_plate_setup_control.CurrentCell);

            // update the lower view            
            CpGPyrogramView plot2 = pyroViewListContainer1.ViewComponent as CpGPyrogramView;
            if (plot2 != null)
            {
                // The lower pyrogram reloads only when it shows _currentWellNr, so a lower view
                // showing a different well keeps its results.
                if(plot2.Controller.WellNr == _currentWellNr)
                {
                    plot2.Controller.ReloadAnalysisResults(plot2.Pyrogram);
                    GetLowerPlot().ReDraw();
                }
            }

            _plate_setup_control.Refresh();
        }

        /// <summary>
        /// After the base class fills the lower histogram, its zoom is synced to the upper
        /// pyrogram.
        /// </summary>
        protected override void UpdateLowerHistogram(int cell_number)
        {
            base.UpdateLowerHistogram(cell_number);
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;

            SetLowerZoomLevel(cpGPyrogramView1, lowerPlot, cpGPyrogramView1.Linked, true);
        }

        /// <summary>
        /// Syncs the lower view's zoom to the upper pyrogram, then locks the upper view and its
        /// plot when the given well's setup controller is locked.
        /// </summary>
        protected override void HandleOnSelectedCellChangingInPyroList(int cell_number)
        {
            BasePyroPlotView lowerPlot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel(cpGPyrogramView1, lowerPlot, cpGPyrogramView1.Linked, true);

            cpGPyrogramView1.Locked = _controller.GetWellSetupController(cell_number).Locked;
            cpGPyrogramView1.PyroPlot.Locked = _controller.GetWellSetupController(cell_number).Locked;
        }
        
        #endregion
    }
}
