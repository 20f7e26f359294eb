using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Exceptions;
using System.ComponentModel;
using PririRa.Interfaces;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.CustomGUIEventArgs;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.UserControls;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Utils;
using System.Collections.Generic;
using System.Linq;
using PririRa.GlobalResources;
using System.Media;

namespace PririRa.Gui.Base
{

    /// <summary>
    /// Overrides the well-selection, plate-navigator and controller members of
    /// BaseAnalysisSetupViewInterface and implements IAnalysisView; UpdateView registers this
    /// instance as the controller's View, so the controller can reach the grid accessors further
    /// down.
    /// </summary>
    public class AnalysisSetupView : BaseAnalysisSetupViewInterface, IAnalysisView
    {

        #region private

        /// <summary>
        /// Set only by SetController and nulled in Dispose; it supplies per-well entry controllers,
        /// latest results, quality and overview text, so members that read it must not run before
        /// SetController or after disposal.
        /// </summary>
        protected AnalysisPolymorphismController _controller;
        /// <summary>
        /// The embedded editor for one well's setup; UpdateView swaps its controller for the active
        /// cell, and Dispose disposes it, so this view owns it.
        /// </summary>
        private BaseEntryViewInterface _entryView;
        /// <summary>
        /// Last well passed to SetActiveWell, or -1 before any selection; the cell-changed handler
        /// compares against it to skip a repeated selection, and the timer tick refreshes the
        /// overview text only once it is 0 or more.
        /// </summary>
        private int _previous_selected_well = -1;

        private System.ComponentModel.IContainer components;

        protected SplitContainer splitContainer1;
        protected SplitContainer splitContainer2;
        protected SplitContainer splitContainer3;

        #region entry view elements

        protected Panel _panelPlateNavigator;

        protected PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl _plate_setup_control;
        protected Button btApply;
        protected Button btSaveAssaySetup;
        protected HelpProvider helpProvider1;
        protected Button btRevertToDefault;
        protected Label lblPlateIdValue;
        protected Label lblPlateId;
        /// <summary>
        /// Single-shot refresh timer: InitializeComponent sets a 500 ms interval and the tick
        /// handler stops it after one overview refresh, so each Start gives exactly one tick.
        /// </summary>
        private Timer UpdateFrameBrowser;
        protected WellInfo wellInfo1;

        /// <summary>
        /// A Label showing an info icon from imageList1; SetActiveWell shows it only when the
        /// selected well's entry controller reports Locked.
        /// </summary>
        private Label _invalid_sequence_found_picturebox;
        private ImageList imageList1;
        private ToolTip toolTip1;

        #endregion

        #endregion

        /// <summary>
        /// Builds the control tree only; _controller and _entryView remain null until SetController
        /// and the EntryView setter are called.
        /// </summary>
        public AnalysisSetupView()
        {
            InitializeComponent();
        }

        #region common methods

        /// <summary>
        /// Warns with an OK-only box when the entry controller has unapplied edits, but changes
        /// nothing and cannot stop the caller; a null controller means no well is loaded, and then
        /// no warning appears.
        /// </summary>
        protected void CheckIfSetupParametersChanged()
        {
            IEntryController controller = _entryView.GetController();
            if (controller != null)
            {
                if (controller.Dirty)
                {
                    PyroSmartMessageBox.Show(LocalizedUserMessages.UnAppliedSetupChangesWillBeLost, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }
        
        /// <summary>
        /// Checks if current setup contains error.
        /// </summary>
        /// <returns>True if current setup contains errors otherwise false.</returns>
        public override bool SetupContainsErrors()
        {
            // Any entry controller that is not a BaseEntryController, or a null one, counts as
            // error-free; otherwise the SequenceErrors count decides, e.g. 0 gives false and 2
            // gives true. HandleApplyChanges relies on this to refuse applying.
            BaseEntryController entrycontroller = _entryView.GetController() as BaseEntryController;
            if (entrycontroller != null)
            {
                int errors = entrycontroller.InvalidSequenceException.SequenceErrors.Count;
                if (errors == 0)
                {
                    return false;
                }
                else return true;
            }
            return false;
        }

        //EVENT - ENTRY VIEW INVALID SEQUENCE EVENT
        protected void entryView_InvalidSequenceEvent(object sender, InvalidSequenceEventArgs e)
        {
            // Apply and Save are flipped as a pair and only on a change of state: zero errors
            // re-enable them when Apply is disabled, and one or more errors disable them when
            // Apply is enabled, so a repeated event with the same error state writes nothing.
            if (e.SequenceErrors.Count == 0 && btApply.Enabled == false)
            {
                btApply.Enabled = true;
                btSaveAssaySetup.Enabled = true;
            }
            else if (e.SequenceErrors.Count > 0 && btApply.Enabled == true)
            {
                btApply.Enabled = false;
                btSaveAssaySetup.Enabled = false;
            }
        }
        /// <summary>
        /// Called by the save button before the file is written; it offers Yes/No without Cancel,
        /// so this prompt cannot abort the save. Its result args are discarded, and an
        /// InvalidSequenceException from HandleApplyChanges propagates to btSaveAssaySetup_Click's
        /// catch blocks.
        /// </summary>
        public virtual void ApplyWellChangesWhenSaving()
        {
            ApplyChangesEventArg resultargs = new ApplyChangesEventArg();
            MessageBoxButtons btn = MessageBoxButtons.YesNo;
            HandleApplyChanges(resultargs, btn);
        }
        /// <summary>
        /// Hook returning the pyrogram view of the current well; this base throws, and
        /// HandleApplyChanges and btApply_Click both call it, so a derived class must override it.
        /// </summary>
        protected virtual BasePyrogramView GetPyrogramView()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Variant of the apply prompt that offers Cancel. When the setup has sequence errors, it
        /// asks whether to discard: OK maps to Result No and Cancel to Result Cancel, and
        /// ChangesMade is set true in both cases.
        /// </summary>
        private void CheckIfApplyChanges(object sender, ApplyChangesEventArg e)
        {
            try
            {
                MessageBoxButtons btn = MessageBoxButtons.YesNoCancel;
                HandleApplyChanges(e, btn);
            }
            catch (InvalidSequenceException)
            {
                DialogResult result = PyroSmartMessageBox.Show(e.Owner, PublicExceptionMessages.InvalidSequenceWhenApplyingAnalysisChangesDiscardChanges,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                if (result == DialogResult.OK)
                {
                    e.Result = DialogResult.No;
                    e.ChangesMade = true;
                }
                else
                {
                    e.Result = DialogResult.Cancel;
                    e.ChangesMade = true;
                }
            }
        }

        /// <summary>
        /// Throws InvalidSequenceException before any prompt if the setup has errors. With an entry
        /// controller present, it prompts only when the entry or pyrogram controller is dirty and
        /// stores the answer in e.Result. With nothing dirty, it sets ChangesMade false and leaves
        /// Result as it was. With no entry controller, it sets neither.
        /// </summary>
        public void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageboxBtn)
        {
            if (SetupContainsErrors() == false)
            {
                if (_entryView.GetController() != null)
                {
                    if (_entryView.GetController().Dirty || GetPyrogramView().Controller.Dirty)
                    {
                        e.ChangesMade = true;
                        e.Result = PyroSmartMessageBox.Show(e.Owner, LocalizedUserMessages.ApplyChanges, messageboxBtn, MessageBoxIcon.Warning);
                        if (e.Result == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Each side is applied only if it is dirty, so answering Yes with only
                            // pyrogram edits skips Apply and its own prompts. Entry changes are
                            // written before the pyrogram reanalysis starts.
                            if (_entryView.GetController().Dirty) Apply();
                            if (GetPyrogramView().Controller.Dirty) GetPyrogramView().Controller.ApplyAnalysisSetupAndReanalyze();
                        }
                    }
                    else
                        e.ChangesMade = false;
                }
            }
            else throw new InvalidSequenceException();
        }

        #region IAnalysisView Members

        /// <summary>
        /// Public IAnalysisView entry point; a control that is not a PlateSetupControl is ignored.
        /// The cast gives the argument the static type PlateSetupControl, so overload resolution
        /// picks the private overload below and not this method again.
        /// </summary>
        public void SetPlateNavigator(UserControl ctrl)
        {
            if (ctrl is PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl)
                SetPlateNavigator(ctrl as PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl);
        }

        /// <summary>
        /// Replaces the hosted grid. The old grid is unsubscribed, removed from the panel and
        /// disposed before the new one is added and subscribed, so the disposed grid no longer
        /// calls back into this view. Null input keeps the current grid. The method ends with
        /// UpdateView to recolour wells and load the active cell's setup.
        /// </summary>
        private void SetPlateNavigator(PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl ctrl)
        {
            if (ctrl == null)
                return;

            if (_plate_setup_control != null)
            {
                _plate_setup_control.OnSelectedCellChanged -= new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
                _panelPlateNavigator.Controls.Remove(_plate_setup_control);
                _plate_setup_control.Dispose();
                _plate_setup_control = null;
            }
            _panelPlateNavigator.Controls.Add(ctrl);
            _plate_setup_control = ctrl;
            _plate_setup_control.OnSelectedCellChanged += new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
            UpdateView();
        }

        /// <summary>
        /// Eventhandler for PlateNavigator CellChanged event
        /// </summary>
        /// <param name="cell_number"></param>
        private void _plateNavigator_OnSelectedCellChanged(int cell_number)
        {
            // Skips a repeated selection of the same well, which avoids reloading the entry view
            // and repeating the Locked lookup for duplicate events.
            if (cell_number == _previous_selected_well) return;
            SetActiveWell(cell_number);
        }
        /// <summary>
        /// Change To Assay Setup of Well with index
        /// </summary>
        /// <param name="cell_number">index of assay setup to change to</param>
        public override void SetActiveWell(int cell_number)
        {
            // Stored before any lookup, so it changes even if the controller lookup or the
            // subclass hook below throws.
            _previous_selected_well = cell_number;

            // The info icon follows the well's Locked flag: it is shown for a locked setup and
            // hidden otherwise.
            IEntryController c = _controller.GetWellSetupController(cell_number);
            _invalid_sequence_found_picturebox.Visible = c.Locked;

            UpdateViewTheSelectedWellHasChanged(cell_number);
        }
        /// <summary>
        /// Hook called by SetActiveWell and by the empty-S2A path of Apply to reload the panes for
        /// one well; the base throws, so any view that lets the user select wells must override it.
        /// </summary>
        protected virtual void UpdateViewTheSelectedWellHasChanged(int cell_number)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Hook for whether the setup of wellNr has changed; the base throws
        /// NotImplementedException, so it must be overridden before anything calls it.
        /// </summary>
        protected virtual bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Returns an empty string unless the well's latest result is an
        /// IPolymorphismWellAnalysisResult. A null result also gives the empty string, because a
        /// type pattern never matches null. On a match, the polymorphism positions in the
        /// dispensation and the result itself go to the controller, which builds the text.
        /// </summary>
        protected virtual string GetInfomessage(int wellNr)
        {
            string infomessage = "";
            if (_controller.GetLatestAnalysisResult(wellNr) is IPolymorphismWellAnalysisResult result)
            {
                int[] probes = result.GetIndexesForPolymorphismsInDispensation();
                infomessage = _controller.GetInfoMessages(probes, result);
            }
            return infomessage;
        }
        /// <summary>
        /// Clears both texts and disables the warning button, then rebuilds them from the latest
        /// result. The button is enabled only when that result has at least one warning of Warning
        /// severity or higher. With no result, everything stays empty and setupChanged is ignored.
        /// InfoMessageText is not set again after the reset.
        /// </summary>
        protected virtual void UpdateWarningPanel(int wellNr, bool setupChanged)
        {
            wellInfo1.WarningInfoText = "";
            wellInfo1.InfoMessageText = "";

            // Update warning and info message
            IWellAnalysisResult poRes = _controller.GetLatestAnalysisResult(wellNr);
            ColorWell cell = _plate_setup_control.GetCell(wellNr) as ColorWell;
            wellInfo1.EnableBtnWarningInfo(false);

            if (poRes != null)
            {
                // Is there any warnings needed to present to the users
                wellInfo1.EnableBtnWarningInfo(poRes.NrWarningsEqualOrHigher(WarningSeverity.Warning) > 0);

                StringBuilder warningBuilder = new StringBuilder();
                // Bullet lines are built in a fixed order: an edited result with setupChanged true
                // gives the QualityChanged bullet, a newline, then the AssayParametersEdited
                // bullet.
                if (poRes.IsEdited())
                {
                    warningBuilder.Append("• " + Resources.QualityChanged);
                }

                if (setupChanged)
                {
                    // The newline goes only between entries, so a lone setup-changed bullet has no
                    // leading blank line.
                    if (warningBuilder.Length > 0)
                        warningBuilder.Append(Environment.NewLine);
                    warningBuilder.Append("• " + Resources.AssayParametersEdited);
                }

                wellInfo1.WarningInfoText = warningBuilder.ToString();
            }

            // Repaints only when there is text to show.
            if (wellInfo1.WarningInfoText.Length > 0 || wellInfo1.InfoMessageText.Length > 0)
            {
                wellInfo1.Refresh();
            }
        }

        /// <summary>
        /// Searches only the panel's direct children (searchAllChildren false) for a control whose
        /// Name is "_plate_setup_control", not for the field itself; a replacement grid passed to
        /// SetPlateNavigator counts only if it carries that Name.
        /// </summary>
        public override bool HasPlateNavigator()
        {
            Control[] controlsFound = _panelPlateNavigator.Controls.Find("_plate_setup_control", false);
            if (controlsFound.Length > 0)
                return true;
            return false;
        }
        /// <summary>
        /// Uses the same name lookup as HasPlateNavigator. Before returning, it detaches this
        /// view's cell-changed handler from the grid held in the field, so selections on that grid
        /// stop reaching SetActiveWell, while the field and the panel still hold it. Returns null
        /// when no matching child is a PlateSetupControl.
        /// </summary>
        public override PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl GetPlateNavigator()
        {
            Control[] controlsFound = _panelPlateNavigator.Controls.Find("_plate_setup_control", false);
            if (controlsFound.Length > 0 && controlsFound[0] is PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl)
            {
                _plate_setup_control.OnSelectedCellChanged -= new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl.selectedCellChangedDelegate(_plateNavigator_OnSelectedCellChanged);
                return (PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl)controlsFound[0];
            }
            return null;
        }
        /// <summary>
        /// Marks the controller dirty and then repaints through UpdateView.
        /// </summary>
        protected void UpdateControllerAndView()
        {
            _controller.Dirty = true;
            UpdateView();
        }

        public virtual void UpdateView()
        {
            // Registers this view with the controller on every call, and throws
            // NullReferenceException if SetController has not run yet. The plate id label below is
            // set even when no grid is hosted.
            this._controller.View = this;

            if (_plate_setup_control != null)
            {
                // Update plate navigator with the well info
                UpdatePlateNavigator();

                // ActiveCell chooses which well's setup is loaded here and which overview is
                // shown, while Apply and save act on CurrentCell.
                int c = _plate_setup_control.ActiveCell;
                IEntryController entry_controller = _controller.GetWellSetupController(c);
                _entryView.SetController(entry_controller);
                _entryView.Refresh();

                wellInfo1.DocumentText = _controller.GenerateOverviewInfo(c);
            }
            lblPlateIdValue.Text = _controller.GetPlateId();
        }

        /// <summary>
        /// Is the viewmodel for this view
        /// </summary>
        /// <param name="controller"></param>
        public override void SetController(IAnalysisController controller)
        {
            // Accepts only an AnalysisPolymorphismController; anything else throws
            // PyroSmartException, and so does null, because "is" is false for null. The controller
            // is also passed to the hosted grid, so a grid added later through SetPlateNavigator
            // does not receive it from this method.
            if (!(controller is AnalysisPolymorphismController))
            {
                throw new PyroSmartException("In Polymorphism analysis - Controller must be of AnalysisPolymorphismController type!");
            }
            _controller = controller as AnalysisPolymorphismController;

            _plate_setup_control.SetController(_controller);
        }

        #region eventhandler buttons
        /// <summary>
        /// The Eventhandler for the save action on save button
        /// - Saves the current setup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btApply_Click(object sender, EventArgs e)
        {
            // Pending pyrogram edits only trigger a warning; Apply runs regardless. This needs
            // GetPyrogramView to be overridden.
            BasePyrogramView view = GetPyrogramView();
            if (view.Controller.Dirty)
            {
                PyroSmartMessageBox.Show(LocalizedUserMessages.UnAppliedPyrogramChangesWillBeLost, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            Apply();
        }

        /// <summary>
        /// With a non-empty S2A, it asks the controller to analyse the edited setup and apply it to
        /// CurrentCell, and logs S2A changes to the audit trail. An empty S2A shows RemoveS2a and
        /// reloads the well if it still has a setup, otherwise NoValidAssaySetup. Any exception is
        /// reported and swallowed, so HandleApplyChanges goes on to its pyrogram step afterwards.
        /// </summary>
        protected virtual void Apply()
        {
            try
            {
                IEntryController activeSetup = _entryView.GetController();

                // Pending entry-view input (empty numeric fields, peak-height edits) is pushed
                // into the controller before the setup and S2A are read below.
                _entryView.UpdatesNumericUpDownIfEmpty();

                this._entryView.HandleEditPeakHeightIfNeeded();

                activeSetup.GetSetup();

                if (activeSetup != null)
                {
                    if (String.IsNullOrEmpty(activeSetup.S2A) == false)
                    {
                        IWellSetup pa = (IWellSetup)activeSetup.Document;

                        // Only a true return from the controller leads to audit logging; false
                        // leaves the document's change log untouched.
                        if (_controller.AnalyzeAndApplyChangeWithQuery(_plate_setup_control.CurrentCell, pa))
                        {
                            BaseEntryController baseEntryController = activeSetup as BaseEntryController;

                            // Logs only when a loaded setup exists and its S2A differs from the
                            // edited one, so a first setup (LoadedAnalysisSetup null) or an
                            // unchanged S2A writes nothing.
                            if (baseEntryController != null && baseEntryController.LoadedAnalysisSetup != null &&
                                baseEntryController.PolyWellAnalysisSetup.GetS2A() != baseEntryController.LoadedAnalysisSetup.GetS2A())
                            {
                                // Plate size is taken from the grid's cell count. With 24 cells,
                                // CurrentCell is named through Well24 with the region-changed
                                // wording; with 96 cells, through Well96 with the region-summary
                                // wording; any other count writes no entry.
                                if (_plate_setup_control.Cells.Count == 24)
                                {
                                    _controller.Document.AddChangeLogItem(AuditTrailLocalizer.MethodChanged, _controller.Type + AuditTrailLocalizer.MethodRegionChanged, baseEntryController.LoadedAnalysisSetup.GetS2A(), baseEntryController.PolyWellAnalysisSetup.GetS2A(),
                                        PlateFormat.WellName(PlateFormats.Well24, _plate_setup_control.CurrentCell), AssayTypeConversion.ConvertToAssayType(_controller.Type));
                                }
                                else if (_plate_setup_control.Cells.Count == 96)
                                {
                                    _controller.Document.AddChangeLogItem(AuditTrailLocalizer.MethodChanged, _controller.Type + AuditTrailLocalizer.MethodRegionSummaryChanged, baseEntryController.LoadedAnalysisSetup.GetS2A(), baseEntryController.PolyWellAnalysisSetup.GetS2A(),
                                        PlateFormat.WellName(PlateFormats.Well96, _plate_setup_control.CurrentCell), AssayTypeConversion.ConvertToAssayType(_controller.Type));
                                }
                            }
                        }
                    }
                    else
                    {
                        // The setup is looked up again for CurrentCell from the analysis
                        // controller to decide between the RemoveS2a and NoValidAssaySetup
                        // messages.
                        IPolymorphismWellAnalysisSetup setup = null;

                        // Get the display selected
                        IEntryController controller = _controller.GetWellSetupController(_plate_setup_control.CurrentCell);
                        if (controller != null)
                        {
                            setup = controller.GetSetup();
                        }

                        if (setup != null)
                        {

                            PyroSmartMessageBox.Show(LocalizedUserMessages.RemoveS2a);
                            UpdateViewTheSelectedWellHasChanged(_plate_setup_control.CurrentCell);
                        }
                        else
                        {
                            PyroSmartMessageBox.Show(LocalizedUserMessages.NoValidAssaySetup);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(PublicExceptionMessages.UnableToApplySettings, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works in two passes. First every used well is reset to the default colour and enabled.
        /// Then each active well with an analysis setup is recoloured by quality through the
        /// per-well overload, so a used well without a setup keeps the default colour. The grid is
        /// repainted once at the end.
        /// </summary>
        protected virtual void UpdatePlateNavigator()
        {
            // Update all used wells in drop down menu
            foreach (int i in _controller.GetUsedWells())
            {
                ICell cell = this._plate_setup_control.GetCell(i);
                cell.BackColor = Colors.DefaultWellColor;
                cell.Enabled = true;
            }

            // Update all cells with a pyrogram. To get green, greenish, red or gray
            IList<int> well_nrs = _controller.GetActiveWellsWithAnalysisSetup();
            foreach (int i in well_nrs)
            {
                this.UpdatePlateNavigator(i);
            }
            _plate_setup_control.Refresh();
        }

        /// <summary>
        /// Indexes at or beyond the run's NrWells are skipped; e.g. with NrWells 24, index 24 and
        /// above return at once. Quality comes from the latest result cast to a polymorphism
        /// result, which is null if there is none or it is another type. Wells with a result get
        /// its Edited flag and a gradient background. Wells without one get Edited false and keep
        /// their previous gradient setting.
        /// </summary>
        protected virtual void UpdatePlateNavigator(int idx)
        {
            if (idx >= this._controller.RunDocument.NrWells)
                return;

            this._plate_setup_control.EnableCell(idx, true);

            IWellAnalysisResult an_res = _controller.GetLatestAnalysisResult(idx);
            Quality quality = _controller.GetAnalysisQuality(an_res as PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult);

            ICell cell = this._plate_setup_control.GetCell(idx);
            if (cell is ColorWell)
            {
                ColorWell w = (ColorWell)cell;
                w.SetQuality(quality);
                if (an_res != null)
                {
                    w.Edited = an_res.IsEdited();
                    w.GradientBackground = true;
                }
                else
                {
                    w.Edited = false;
                }
            }
        }

        /// <summary>
        /// Hook for analysing every well; this base throws NotImplementedException with the same
        /// message as HandleAnalyzeSelected.
        /// </summary>
        protected virtual void HandleAnalyzeAll()
        {
            throw new NotImplementedException("In Polymorphism analysisview - show referencepeak items not implemented!");
        }

        /// <summary>
        /// Hook for analysing only the selected wells; this base throws NotImplementedException.
        /// </summary>
        protected virtual void HandleAnalyzeSelected()
        {
            throw new NotImplementedException("In Polymorphism analysisview - show referencepeak items not implemented!");
        }

        /// <summary>
        /// Maps the grid's selected cells to their CellNumber values and sorts them in ascending
        /// order, so selection order is lost: selecting 5 then 2 returns [2, 5]. Duplicates, if
        /// any, are kept.
        /// </summary>
        public List<int> GetSelectedCells()
        {
            List<ICell> cells = _plate_setup_control.GetSelectedCells();
            List<int> cell_numbers = new List<int>();
            foreach (ICell cell in cells)
            {
                cell_numbers.Add(cell.CellNumber);
            }
            cell_numbers.Sort();
            return cell_numbers;
        }

        #region IQualityPlate Members

        /// <summary>
        /// Updates only the quality colour of one well. Unlike UpdatePlateNavigator(int), it does
        /// not enable the cell, check the well range or touch Edited and the gradient. Cells that
        /// are not ColorWell are left unchanged.
        /// </summary>
        public void UpdateCellStatus(int idx)
        {
            IPolymorphismWellAnalysisResult registerverificationResult = _controller.GetLatestAnalysisResult(idx) as IPolymorphismWellAnalysisResult;
            Quality quality = _controller.GetAnalysisQuality(registerverificationResult);

            ICell cell = _plate_setup_control.GetCell(idx);
            if (cell is ColorWell)
            {
                ColorWell w = (ColorWell)cell;
                w.SetQuality(quality);
            }            
        }

        /// <summary>
        /// Resets one well's quality colour to Quality.Default; cells that are not ColorWell are
        /// ignored.
        /// </summary>
        public void ClearCellStatus(int cell)
        {
            ICell well = _plate_setup_control.GetCell(cell);
            if (well is ColorWell)
            {
                ColorWell w = (ColorWell)well;
                w.SetQuality(Quality.Default);
            }
        }
        /// <summary>
        /// Returns CurrentCell, the well that Apply and save act on, as opposed to the ActiveCell
        /// returned by GetActiveCellFromPlateNavigator.
        /// </summary>
        public int GetCurrentCellFromPlateNavigator()
        {
            return this.PlateNavigator.CurrentCell;
        }

        public UserControl GetPlateNavigatorControl()
        {
            return _plate_setup_control;
        }

        /// <summary>
        /// Returns the field, which may still hold a grid that GetPlateNavigator has detached from
        /// this view's events.
        /// </summary>
        public override PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl PlateNavigator
        {
            get { return _plate_setup_control; }
        }

        protected virtual void UpdateMethylationColor(int idx)
        {
            this._plate_setup_control.EnableCell(idx, true);
            ICell cell = this._plate_setup_control.GetCell(idx);
            if (cell is ColorWell)
            {
                ColorWell w = (ColorWell)cell;
            }
        }

        /// <summary>
        /// Builds three index-aligned lists from the CurrentCell result: for each distinct warning
        /// of Warning severity or higher, its message, description and solution text. Warnings are
        /// sorted by their Message first. With no result, the dialog still opens with empty lists,
        /// and ShowDialog blocks until it closes.
        /// </summary>
        protected void WellInfo1_WarningInfo_Click(object sender, EventArgs e)
        {
            List<string> warnings = new List<string>();
            List<string> descriptions = new List<string>();
            List<string> solutions = new List<string>();

            IWellAnalysisResult analysisresult = _controller.GetLatestAnalysisResult(_plate_setup_control.CurrentCell);
            if (analysisresult != null)
            {
                IRegionWarning[] allWarnings = analysisresult.GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity.Warning);
                List<IRegionWarning> warningsList = allWarnings.ToList();
                warningsList.Sort(CompareWarningMessageIds);

                foreach (IRegionWarning warning in warningsList)
                {
                    warnings.Add(WarningMessageServices.GetMessageFromId(warning.MessageId));
                    descriptions.Add(WarningMessageServices.GetDescriptionFromId(warning.MessageId));
                    solutions.Add(WarningMessageServices.GetSolutionFromId(warning.MessageId));

                }
            }
            HtmlWarningsForm warningsForm = new HtmlWarningsForm(warnings, descriptions, solutions);
            warningsForm.ShowDialog();   
        }

        /// <summary>
        /// Orders two warnings by calling CompareTo on their Message values, returning negative,
        /// zero or positive for List.Sort.
        /// </summary>
        private int CompareWarningMessageIds(IRegionWarning x, IRegionWarning y)
        {
            return x.Message.CompareTo(y.Message);
        }

        /// <summary>
        /// Save flow for CurrentCell; nothing happens when no cell is current (-1). It offers to
        /// apply pending edits, may show an information prompt where Cancel aborts, and refuses a
        /// well with no dispensation order. It then copies the type, dispensation order and
        /// analysis setup into the well's assay entry and asks for a file path. If nothing throws
        /// first, the assay is disposed whether or not the user saves.
        /// </summary>
        private void btSaveAssaySetup_Click(object sender, EventArgs e)
        {
            try
            {
                if (_plate_setup_control.CurrentCell != -1)
                {
                    // Apply entry changes made if user has entered entry view changed but not applied
                    ApplyWellChangesWhenSaving();

                    // A direct cast: a well controller that is not a BaseEntryController throws
                    // InvalidCastException, which ends in the general catch below.
                    BaseEntryController activeController = (BaseEntryController)_controller.GetWellSetupController(_plate_setup_control.CurrentCell);

                    string informationMessageOnSave = activeController.GetInformationMessageOnSave();
                    if (String.IsNullOrEmpty(informationMessageOnSave) == false)
                    {
                        DialogResult result = PyroSmartMessageBox.Show(this, informationMessageOnSave, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }

                    IWellAnalysisSetup analysisSetup = activeController.WellAnalysisSetup;
                    if (String.IsNullOrEmpty(activeController.DispensationOrder))
                    {
                        PyroSmartMessageBox.Show(LocalizedUserMessages.WellNotUsed);
                        return;
                    }

                    // Current assay
                    IWellSetup assay = _controller.GetAssayEntry(_plate_setup_control.CurrentCell);
                    if (assay == null)
                        return;

                    // Unlocks the entry and logs the change before overwriting it.
                    // RemoveAllWellAnalysisSetups followed by AddOrReplace leaves at most one
                    // setup, and none when analysisSetup is null.
                    assay.Locked = false;
                    assay.AssayType = activeController.GetAssayType();
                    LogAssaySetupChanges(assay, analysisSetup);

                    assay.DispensationOrder = activeController.DispensationOrder;
                    assay.RemoveAllWellAnalysisSetups();
                    if (analysisSetup != null)
                        assay.AddOrReplaceWellAnalysisSetup(analysisSetup);

                    // The filter is chosen by assay type. FilterIndex 1 picks the first filter,
                    // since file dialog filter indexes start at 1, and the proposed file name is
                    // the assay's Name.
                    string filter = FileExtensionStorageContainer.Instance.AssaySetupFileFilters[assay.AssayType];

                    string assayName = ((IPyroSmart)assay).Name;

                    PyroSmartSaveFileDialog saveAssayDialog = new PyroSmartSaveFileDialog()
                    {
                        Filter = filter,
                        FilterIndex = 1,
                        FileName = assayName,
                        Title = AssaySetupStorageUserMessages.SetupLabel
                    };

                    if (saveAssayDialog.ShowDialog() == DialogResult.OK)
                    {
                        PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();

                        // Only when a file was written is the controller told about the new path
                        // and the assay closed.
                        factory.Save((IPyroSmartBO)assay, saveAssayDialog.FileName);

                        _controller.NewFileEvent(saveAssayDialog.FileName);

                        ((IPyroSmartBO)assay).Close();
                    }
                    ((IDisposable)assay).Dispose();
                }
            }
            catch (FileOperationException ex)
            {
                // File and IO errors show their own message text. NotSupportedException shows the
                // UnableToSaveFile text for the controller's Name. Any other exception goes to
                // HandledExceptionManager.
                PyroSmartMessageBox.Show(this, ex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (NotSupportedException)
            {
                PyroSmartMessageBox.Show(this, FormattedMessages.UnableToSaveFile(_controller.Name), ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(AppExceptionMessages.UnableToSaveAssaySetup, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Adds one generic AssayParametersChanged entry to the setup's change log when it is an
        /// IPyroSmartBO; the analysisSetup argument is not read in this base version.
        /// </summary>
        protected virtual void LogAssaySetupChanges(IWellSetup setup, IWellAnalysisSetup analysisSetup)
        {
            IPyroSmartBO pyroSmartBO = setup as IPyroSmartBO;
            if (pyroSmartBO != null)
            {
                pyroSmartBO.AddChangeLogItem(AuditTrailLocalizer.AssayParametersChanged);
            }
        }      

        /// <summary>
        /// Eventhandler for Show Reference Peaks elements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void showReferencePeaksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only repaints the view. Plot-control failures are reported as a warning with an OK
            // button, and any other exception as an error.
            try
            {
                Refresh();
            }
            catch (PririRa.Exceptions.PyroPlotControlException plot_ex)
            {
                HandledExceptionManager.HandleException(PublicExceptionMessages.UnableToLoadReferencePeaks, ApplicationInfo.ProductName, plot_ex, MessageBoxIcon.Warning, ErrorDialogButtons.Ok);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(AppExceptionMessages.UnableToShowReferencePeaks, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion

        #region Eventhandler revert to default value
        /// <summary>
        /// Delegates to the entry view and does nothing when no entry view is set.
        /// </summary>
        private void btRevertToDefault_Click(object sender, EventArgs e)
        {
            if (_entryView != null)
            {
                _entryView.RevertToDefaultValue();
            }
        }

        /// <summary>
        /// Regenerates the overview only when the grid has cells and a well has been selected, then
        /// stops the timer in every case, so each Start gives a single refresh about 500 ms later.
        /// </summary>
        private void UpdateFrameBrowser_Tick(object sender, EventArgs e)
        {
            if (_plate_setup_control.Cells.Count > 0 && _previous_selected_well >= 0)
            {
                wellInfo1.DocumentText = _controller.GenerateOverviewInfo(_previous_selected_well);
            }
            UpdateFrameBrowser.Stop();

        }
 
        #endregion

        /// <summary>
        /// The protected setter only stores the reference; no event handler is attached here, and
        /// Dispose later disposes whatever it holds.
        /// </summary>
        public BaseEntryViewInterface EntryView
        {
            get { return _entryView; }
            protected set
            {
                _entryView = value;
            }
        }

        /// <summary>
        /// The well number comes from the pyrogram's own controller. The menu update gets true when
        /// that well has a latest analysis result and false otherwise.
        /// </summary>
        protected void UpdateToolStripMenuOfPyrogram(BasePyrogramView pyrogram)
        {
            int wellNr = pyrogram.Controller.WellNr;

            IWellAnalysisResult pres = _controller.GetLatestAnalysisResult(wellNr);
            if (pres != null)
            {
                pyrogram.UpdateToolStripMenuAfterAnalysis(true);
            }
            else
            {
                pyrogram.UpdateToolStripMenuAfterAnalysis(false);
            }
        }

        public List<ICell> GetCellsFromPlateNavigator()
        {
            return this.PlateNavigator.Cells;
        }
        public List<ICell> GetSelectedCellsFromPlateNavigator()
        {
            return this.PlateNavigator.GetSelectedCells();
        }

        public int GetActiveCellFromPlateNavigator()
        {
            return _plate_setup_control.ActiveCell;
        }

        /// <summary>
        /// Lets worker threads check whether grid calls must be marshalled; InvokePlateNavigator
        /// does that with Control.Invoke, which blocks until the UI thread has run the delegate.
        /// </summary>
        public bool PlateNavigatorInvokeRequired
        {
            get { return this.PlateNavigator.InvokeRequired; }
        }

        public void RefreshPlateNavigator()
        {
            this.PlateNavigator.Refresh();
        }
        public void InvokePlateNavigator(Delegate method, params object[] args)
        {
            this.PlateNavigator.Invoke(method, args);
        }

        #endregion

        #endregion

        #region Clean Up

        /// <summary>
        /// On disposing, the timer is stopped, unhooked and disposed, and the owned entry view is
        /// disposed. _controller is only dropped, not disposed. The base Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (UpdateFrameBrowser != null)
                {
                    UpdateFrameBrowser.Stop();
                    UpdateFrameBrowser.Tick -= new EventHandler(UpdateFrameBrowser_Tick);
                    UpdateFrameBrowser.Dispose();
                    UpdateFrameBrowser = null;
                }

                if (_entryView != null)
                {
                    _entryView.Dispose();
                    _entryView = null;
                }

                _controller = null;

                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Empty virtual hook; the base does nothing.
        /// </summary>
        public virtual void ZoomOutToStart()
        {

        }
        /// <summary>
        /// Nests three split containers: the first panel of splitContainer1 holds splitContainer2.
        /// The first panel of splitContainer2 holds splitContainer3, with the grid panel and plate
        /// id labels beside the well overview. The second panel of splitContainer2 holds the Apply,
        /// Save and Revert buttons and the info label. The grid starts at 8 columns by 3 rows, all
        /// viewable, with multi-selection on. Layout stays suspended while children are added and
        /// resumes at the end.
        /// </summary>
        protected void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisSetupView));
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            lblPlateIdValue = new System.Windows.Forms.Label();
            lblPlateId = new System.Windows.Forms.Label();
            _panelPlateNavigator = new System.Windows.Forms.Panel();
            _plate_setup_control = new PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl();
            wellInfo1 = new PririRa.Gui.UserControls.WellInfo();
            _invalid_sequence_found_picturebox = new System.Windows.Forms.Label();
            imageList1 = new System.Windows.Forms.ImageList(components);
            btRevertToDefault = new System.Windows.Forms.Button();
            btSaveAssaySetup = new System.Windows.Forms.Button();
            btApply = new System.Windows.Forms.Button();
            helpProvider1 = new System.Windows.Forms.HelpProvider();
            UpdateFrameBrowser = new System.Windows.Forms.Timer(components);
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            _panelPlateNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            helpProvider1.SetHelpKeyword(splitContainer1, resources.GetString("splitContainer1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer1, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer1, resources.GetString("splitContainer1.HelpString"));
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            helpProvider1.SetHelpKeyword(splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer1.Panel1, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel1.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.HelpString"));
            helpProvider1.SetShowHelp(splitContainer1.Panel1, ((bool)(resources.GetObject("splitContainer1.Panel1.ShowHelp"))));
            helpProvider1.SetHelpKeyword(splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer1.Panel2, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer1.Panel2.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.HelpString"));
            helpProvider1.SetShowHelp(splitContainer1.Panel2, ((bool)(resources.GetObject("splitContainer1.Panel2.ShowHelp"))));
            helpProvider1.SetShowHelp(splitContainer1, ((bool)(resources.GetObject("splitContainer1.ShowHelp"))));
            splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(splitContainer2, "splitContainer2");
            splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            helpProvider1.SetHelpKeyword(splitContainer2, resources.GetString("splitContainer2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer2, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer2, resources.GetString("splitContainer2.HelpString"));
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(splitContainer3);
            helpProvider1.SetHelpKeyword(splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer2.Panel1, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.Panel1.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer2.Panel1, resources.GetString("splitContainer2.Panel1.HelpString"));
            helpProvider1.SetShowHelp(splitContainer2.Panel1, ((bool)(resources.GetObject("splitContainer2.Panel1.ShowHelp"))));
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(_invalid_sequence_found_picturebox);
            splitContainer2.Panel2.Controls.Add(btRevertToDefault);
            splitContainer2.Panel2.Controls.Add(btSaveAssaySetup);
            splitContainer2.Panel2.Controls.Add(btApply);
            helpProvider1.SetHelpKeyword(splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer2.Panel2, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer2.Panel2.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer2.Panel2, resources.GetString("splitContainer2.Panel2.HelpString"));
            helpProvider1.SetShowHelp(splitContainer2.Panel2, ((bool)(resources.GetObject("splitContainer2.Panel2.ShowHelp"))));
            helpProvider1.SetShowHelp(splitContainer2, ((bool)(resources.GetObject("splitContainer2.ShowHelp"))));
            splitContainer2.TabStop = false;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(splitContainer3, "splitContainer3");
            splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            helpProvider1.SetHelpKeyword(splitContainer3, resources.GetString("splitContainer3.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer3, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer3.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer3, resources.GetString("splitContainer3.HelpString"));
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(lblPlateIdValue);
            splitContainer3.Panel1.Controls.Add(lblPlateId);
            splitContainer3.Panel1.Controls.Add(_panelPlateNavigator);
            splitContainer3.Panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            helpProvider1.SetHelpKeyword(splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer3.Panel1, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer3.Panel1.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer3.Panel1, resources.GetString("splitContainer3.Panel1.HelpString"));
            helpProvider1.SetShowHelp(splitContainer3.Panel1, ((bool)(resources.GetObject("splitContainer3.Panel1.ShowHelp"))));
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(wellInfo1);
            helpProvider1.SetHelpKeyword(splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpKeyword"));
            helpProvider1.SetHelpNavigator(splitContainer3.Panel2, (System.Windows.Forms.HelpNavigator)(resources.GetObject("splitContainer3.Panel2.HelpNavigator")));
            helpProvider1.SetHelpString(splitContainer3.Panel2, resources.GetString("splitContainer3.Panel2.HelpString"));
            helpProvider1.SetShowHelp(splitContainer3.Panel2, ((bool)(resources.GetObject("splitContainer3.Panel2.ShowHelp"))));
            helpProvider1.SetShowHelp(splitContainer3, ((bool)(resources.GetObject("splitContainer3.ShowHelp"))));
            splitContainer3.TabStop = false;
            // 
            // lblPlateIdValue
            // 
            resources.ApplyResources(lblPlateIdValue, "lblPlateIdValue");
            helpProvider1.SetHelpKeyword(lblPlateIdValue, resources.GetString("lblPlateIdValue.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblPlateIdValue, (System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlateIdValue.HelpNavigator")));
            helpProvider1.SetHelpString(lblPlateIdValue, resources.GetString("lblPlateIdValue.HelpString"));
            lblPlateIdValue.Name = "lblPlateIdValue";
            helpProvider1.SetShowHelp(lblPlateIdValue, ((bool)(resources.GetObject("lblPlateIdValue.ShowHelp"))));
            lblPlateIdValue.UseMnemonic = false;
            // 
            // lblPlateId
            // 
            resources.ApplyResources(lblPlateId, "lblPlateId");
            helpProvider1.SetHelpKeyword(lblPlateId, resources.GetString("lblPlateId.HelpKeyword"));
            helpProvider1.SetHelpNavigator(lblPlateId, (System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlateId.HelpNavigator")));
            helpProvider1.SetHelpString(lblPlateId, resources.GetString("lblPlateId.HelpString"));
            lblPlateId.Name = "lblPlateId";
            helpProvider1.SetShowHelp(lblPlateId, ((bool)(resources.GetObject("lblPlateId.ShowHelp"))));
            // 
            // _panelPlateNavigator
            // 
            resources.ApplyResources(_panelPlateNavigator, "_panelPlateNavigator");
            _panelPlateNavigator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _panelPlateNavigator.Controls.Add(_plate_setup_control);
            helpProvider1.SetHelpKeyword(_panelPlateNavigator, resources.GetString("_panelPlateNavigator.HelpKeyword"));
            helpProvider1.SetHelpNavigator(_panelPlateNavigator, (System.Windows.Forms.HelpNavigator)(resources.GetObject("_panelPlateNavigator.HelpNavigator")));
            helpProvider1.SetHelpString(_panelPlateNavigator, resources.GetString("_panelPlateNavigator.HelpString"));
            _panelPlateNavigator.Name = "_panelPlateNavigator";
            helpProvider1.SetShowHelp(_panelPlateNavigator, ((bool)(resources.GetObject("_panelPlateNavigator.ShowHelp"))));
            // 
            // _plate_setup_control
            // 
            _plate_setup_control.BackColor = System.Drawing.SystemColors.Control;
            _plate_setup_control.CellSpacing = 2;
            _plate_setup_control.ColumnHeaderHeight = 15;
            _plate_setup_control.Columns = 8;
            resources.ApplyResources(_plate_setup_control, "_plate_setup_control");
            _plate_setup_control.DragSelectionMode = false;
            helpProvider1.SetHelpKeyword(_plate_setup_control, resources.GetString("_plate_setup_control.HelpKeyword"));
            helpProvider1.SetHelpNavigator(_plate_setup_control, (System.Windows.Forms.HelpNavigator)(resources.GetObject("_plate_setup_control.HelpNavigator")));
            helpProvider1.SetHelpString(_plate_setup_control, resources.GetString("_plate_setup_control.HelpString"));
            _plate_setup_control.MultiSelection = true;
            _plate_setup_control.Name = "_plate_setup_control";
            _plate_setup_control.RowHeaderWidth = 15;
            _plate_setup_control.Rows = 3;
            _plate_setup_control.SelectionWidth = 2;
            helpProvider1.SetShowHelp(_plate_setup_control, ((bool)(resources.GetObject("_plate_setup_control.ShowHelp"))));
            _plate_setup_control.ViewableColumns = 8;
            _plate_setup_control.ViewableRows = 3;
            _plate_setup_control.ZoomViewStartColumn = 0;
            _plate_setup_control.ZoomViewStartRow = 0;
            // 
            // wellInfo1
            // 
            resources.ApplyResources(wellInfo1, "wellInfo1");
            wellInfo1.DocumentText = "";
            helpProvider1.SetHelpKeyword(wellInfo1, resources.GetString("wellInfo1.HelpKeyword"));
            helpProvider1.SetHelpNavigator(wellInfo1, (System.Windows.Forms.HelpNavigator)(resources.GetObject("wellInfo1.HelpNavigator")));
            helpProvider1.SetHelpString(wellInfo1, resources.GetString("wellInfo1.HelpString"));
            wellInfo1.InfoMessageText = "";
            wellInfo1.Name = "wellInfo1";
            helpProvider1.SetShowHelp(wellInfo1, ((bool)(resources.GetObject("wellInfo1.ShowHelp"))));
            wellInfo1.TabStop = false;
            wellInfo1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wellInfo1.TitleText = "";
            wellInfo1.WarningInfoText = "";
            // 
            // _invalid_sequence_found_picturebox
            // 
            resources.ApplyResources(_invalid_sequence_found_picturebox, "_invalid_sequence_found_picturebox");
            helpProvider1.SetHelpKeyword(_invalid_sequence_found_picturebox, resources.GetString("_invalid_sequence_found_picturebox.HelpKeyword"));
            helpProvider1.SetHelpNavigator(_invalid_sequence_found_picturebox, (System.Windows.Forms.HelpNavigator)(resources.GetObject("_invalid_sequence_found_picturebox.HelpNavigator")));
            helpProvider1.SetHelpString(_invalid_sequence_found_picturebox, resources.GetString("_invalid_sequence_found_picturebox.HelpString"));
            _invalid_sequence_found_picturebox.ImageList = imageList1;
            _invalid_sequence_found_picturebox.Name = "_invalid_sequence_found_picturebox";
            helpProvider1.SetShowHelp(_invalid_sequence_found_picturebox, ((bool)(resources.GetObject("_invalid_sequence_found_picturebox.ShowHelp"))));
            toolTip1.SetToolTip(_invalid_sequence_found_picturebox, resources.GetString("_invalid_sequence_found_picturebox.ToolTip"));
            // 
            // imageList1
            // 
            imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            imageList1.TransparentColor = System.Drawing.Color.Magenta;
            imageList1.Images.SetKeyName(0, "imgInfo16.ico");
            // 
            // btRevertToDefault
            // 
            resources.ApplyResources(btRevertToDefault, "btRevertToDefault");
            helpProvider1.SetHelpKeyword(btRevertToDefault, resources.GetString("btRevertToDefault.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btRevertToDefault, (System.Windows.Forms.HelpNavigator)(resources.GetObject("btRevertToDefault.HelpNavigator")));
            helpProvider1.SetHelpString(btRevertToDefault, resources.GetString("btRevertToDefault.HelpString"));
            btRevertToDefault.Name = "btRevertToDefault";
            helpProvider1.SetShowHelp(btRevertToDefault, ((bool)(resources.GetObject("btRevertToDefault.ShowHelp"))));
            btRevertToDefault.UseVisualStyleBackColor = true;
            btRevertToDefault.Click += new System.EventHandler(btRevertToDefault_Click);
            // 
            // btSaveAssaySetup
            // 
            resources.ApplyResources(btSaveAssaySetup, "btSaveAssaySetup");
            helpProvider1.SetHelpKeyword(btSaveAssaySetup, resources.GetString("btSaveAssaySetup.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btSaveAssaySetup, (System.Windows.Forms.HelpNavigator)(resources.GetObject("btSaveAssaySetup.HelpNavigator")));
            helpProvider1.SetHelpString(btSaveAssaySetup, resources.GetString("btSaveAssaySetup.HelpString"));
            btSaveAssaySetup.Name = "btSaveAssaySetup";
            helpProvider1.SetShowHelp(btSaveAssaySetup, ((bool)(resources.GetObject("btSaveAssaySetup.ShowHelp"))));
            btSaveAssaySetup.UseVisualStyleBackColor = true;
            btSaveAssaySetup.Click += new System.EventHandler(btSaveAssaySetup_Click);
            // 
            // btApply
            // 
            resources.ApplyResources(btApply, "btApply");
            helpProvider1.SetHelpKeyword(btApply, resources.GetString("btApply.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btApply, (System.Windows.Forms.HelpNavigator)(resources.GetObject("btApply.HelpNavigator")));
            helpProvider1.SetHelpString(btApply, resources.GetString("btApply.HelpString"));
            btApply.Name = "btApply";
            helpProvider1.SetShowHelp(btApply, ((bool)(resources.GetObject("btApply.ShowHelp"))));
            btApply.Click += new System.EventHandler(btApply_Click);
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // UpdateFrameBrowser
            // 
            UpdateFrameBrowser.Interval = 500;
            UpdateFrameBrowser.Tick += new EventHandler(UpdateFrameBrowser_Tick);
            // 
            // AnalysisSetupView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(splitContainer1);
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator")));
            helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "AnalysisSetupView";
            helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel1.PerformLayout();
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).EndInit();
            splitContainer3.ResumeLayout(false);
            _panelPlateNavigator.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
