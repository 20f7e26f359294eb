/*
 * Sets up methylation analysis for a 96-well plate. A pyrogram view fills the upper right panel, a
 * scrollable entry view sits in the lower right, and the plate navigator is a 12 by 8 grid.
 * Selecting a well fetches that well's entry controller from the analysis controller and binds it
 * to both views. The controller's lock state is pushed to the plots and the edit buttons, and the
 * view shows whether the setup changed since the run. The entry view's scroll height is recomputed
 * from the polymorphism count, and two handlers copy peak selections between the pyrogram and the
 * histogram or entry view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Interfaces;
using PririRa.Gui.Base;
using PririRa.Gui.Meth.Pyrogram;
using PririRa.Gui.Meth.UserControls.PyroPlot;
using PririRa.Utils;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Meth.EntryGui;

namespace PririRa.Gui.Meth
{
    public class MethAnalysisSetupView96 : AnalysisSetupView   
    {
        /// <summary>
        /// Pyrogram of the selected well; GetPyrogramView also hands this view to the base class.
        /// </summary>
        private MethPyrogramView m_MathAnalysisView;
        /// <summary>
        /// Entry controller of the selected well, replaced on each selection; ctrl_UpdateScrollBar
        /// reads its setup to count polymorphisms.
        /// </summary>
        private BaseEntryController m_EntryController;
        /// <summary>
        /// Percentage applied to the computed scroll height: a minimum of 400 with a value of 50
        /// gives 400 * 50 / 100 = 200.
        /// </summary>
        private int m_oldSplitterDistance;

        /// <summary>
        /// Builds the view; the entry view is created here rather than by the designer and placed
        /// in the lower right panel.
        /// </summary>
        public MethAnalysisSetupView96()
        {
            // The pyrogram of the selected well fills the upper right panel.
            m_MathAnalysisView = new MethPyrogramView();
            m_MathAnalysisView.Dock = DockStyle.Fill;
            splitContainer1.Panel2.Controls.Add(m_MathAnalysisView);
            EntryView = new MethEntryView();
            splitContainer2.Panel2.Controls.Add((Control)EntryView);
            ((Control)EntryView).Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ((ScrollableControl)EntryView).AutoScroll = true;
            ((ScrollableControl)EntryView).AutoScrollMinSize = new Size(0, 900);
            EntryView.EnableSelectableDispensations = true;
            ((Control)EntryView).Location = new Point(0, 7);
            ((Control)EntryView).Name = "entryView";
            ((Control)EntryView).Size = new Size(409, 380);
            // Keeps the splitter at two thirds of the container height whenever the container is
            // resized.
            splitContainer1.SizeChanged += new EventHandler(splitContainer1_SizeChanged);
            // 12 columns by 8 rows gives the 96 wells, and all of them are visible at once.
            _plate_setup_control.Columns = 12;
            _plate_setup_control.Rows = 8;
            _plate_setup_control.ViewableColumns = 12;
            _plate_setup_control.ViewableRows = 8;
        }

        /// <summary>
        /// Read only instance to controller as meth controller.
        /// </summary>
        private MethAnalysisController GetCtrl
        {
            get
            {
                // The `as` cast yields null when the controller is of another type;
                // UpdateMethylationColor checks for that null.
                return _controller as MethAnalysisController;
            }
        }

        private void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // For a height of 600 this gives 400. Setting SplitterDistance throws when the
                // value conflicts with the panels' minimum sizes, and the empty catch then keeps
                // the previous distance.
                splitContainer1.SplitterDistance = Convert.ToInt32(splitContainer1.Size.Height * 0.666666667);
            }
            catch {}
        }

        protected override void UpdateViewTheSelectedWellHasChanged(int cell_number) {
            // Both casts throw InvalidCastException if the controller is not a decorator or if the
            // well controller is not a MethEntryController.
            m_EntryController = (MethEntryController)((AnalysisControllerDecorator)_controller).GetWellSetupController(cell_number);
            m_EntryController.AnalysisController = _controller;
            m_EntryController.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);

            EntryView.Enabled = true;
            EntryView.SetController(m_EntryController);

            // Tells the entry view whether the well's setup differs from the one used in the run.
            if (PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.HasTheWellAnalysisSetupChanged(((AnalysisControllerDecorator)_controller).RunDocument, cell_number, false))
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(true);
            }
            else
            {
                EntryView.ThisSetupHasBeenEditedSinceRunning(false);
            }

            m_MathAnalysisView.Pyrogram.YAxisScaleManually = false;
            m_MathAnalysisView.SetController(cell_number, this._controller);

            // The entry controller's lock applies to the pyrogram and its plot, so a locked well
            // cannot be edited there either.
            m_MathAnalysisView.Locked = EntryView.GetController().Locked; 
            m_MathAnalysisView.PyroPlot.Locked = EntryView.GetController().Locked;
            m_MathAnalysisView.Redraw();


            // Reverting and applying are offered only for unlocked wells.
            btRevertToDefault.Enabled = !EntryView.GetController().Locked;
            btApply.Enabled = !EntryView.GetController().Locked;
            UpdateWarningPanel(cell_number, HasTheWellAnalysisSetupChanged(cell_number));

            wellInfo1.DocumentText = this._controller.GenerateOverviewInfo(cell_number);
            lblPlateIdValue.Text = ((AnalysisControllerDecorator)_controller).GetPlateId();
            // The new controller may have a different number of polymorphisms, so the scroll area
            // is resized after binding.
            ctrl_UpdateScrollBar();
            EntryView.Refresh();
        }

        public override void UpdateView()
        {
            ((AnalysisControllerDecorator)this._controller).View = this;

            if (null != _plate_setup_control)
            {
                UpdatePlateNavigator();
            }

            // Without a plate navigator the cell is -1, which ends the update early.
            int cell = _plate_setup_control != null ? _plate_setup_control.CurrentCell : -1;
            
            // A value of -1 means no well is selected (or there is no plate navigator), and the
            // view is left unchanged.
            if(-1 == cell)
                return;

            this.SetActiveWell(cell);
        }

        private void ctrl_UpdateScrollBar()
        {
            // Only a MethEntryView has the CpN checkbox that decides the extra height.
            if (EntryView as MethEntryView != null)
            {
                MethEntryView entryView96 = EntryView as MethEntryView;
                if (entryView96.CheckBoxEnableCpN.Checked == true)
                {
                    // Width stays at 620. With CpN checked, 50 is added before scaling: a minimum
                    // of 300 with a scale of 100 gives 350.
                    EntryView.AutoScrollMinSize = new Size(620, (EntryView.GetMinScrollSize(m_EntryController.GetTotalNrPolymorphisms(m_EntryController.GetSetup())) + 50) * m_oldSplitterDistance / 100);
                }
                else
                {
                    EntryView.AutoScrollMinSize = new Size(620, EntryView.GetMinScrollSize(m_EntryController.GetTotalNrPolymorphisms(m_EntryController.GetSetup())) * m_oldSplitterDistance / 100);
                }
            }
            
        }

        private void PyrogramContextMenuOpening(object sender, CancelEventArgs e)
        {
            // Refreshes the menu items for the pyrogram whose menu is opening; the sender must be
            // a MethPyrogramView.
            UpdateToolStripMenuOfPyrogram((MethPyrogramView)sender);
        }

        private void EntryView_ControllerChanged(object sender, EventArgs e)
        {
            // Rebinds this view to whichever controller the entry view now holds, so scroll
            // updates and the analysis controller follow the change.
            m_EntryController = EntryView.GetController() as BaseEntryController;
            m_EntryController.UpdateScrollBar += new BaseEntryController.UpdateScrollBarEventHandler(ctrl_UpdateScrollBar);
            m_EntryController.AnalysisController = _controller;
        }

        private void CheckBoxEnableCpN_CheckedChanged(object sender, EventArgs e) {
            ctrl_UpdateScrollBar();
        }

        protected override void UpdateMethylationColor(int idx) {
            // The cell is enabled before colouring. Only ColorWell cells under a meth controller
            // are coloured, and a well with no result keeps its current colour.
            _plate_setup_control.EnableCell(idx, true);
            ICell iCell = _plate_setup_control.GetCell(idx);
            if (iCell is ColorWell && GetCtrl != null) {
                ColorWell well = (ColorWell)iCell;
                IMethylationWellAnalysisResult result = (IMethylationWellAnalysisResult)GetCtrl.GetLatestAnalysisResult(idx);
                if (result != null) {
                    PririRa.Utils.MetyhlationLevelFlag level = GetCtrl.GetMethylationType(result);
                    well.SetMethylation(level);
                    well.Edited = result.IsEdited();
                }
            }
        }

        protected override void HandleAnalyzeAll() {
            // Analysis is limited to the methylation assay type.
            _controller.AnalyzeAll(PririRa.Utils.AssayTypeFlag.AssayType_Meth);
        }

        protected override void HandleAnalyzeSelected() {
            _controller.AnalyzeSelected(PririRa.Utils.AssayTypeFlag.AssayType_Meth);
        }

        protected override BasePyrogramView GetPyrogramView()
        {
            return m_MathAnalysisView;
        }

        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            // Same check as the one in UpdateViewTheSelectedWellHasChanged, exposed to the base
            // class for the warning panel.
            return PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.HasTheWellAnalysisSetupChanged(((AnalysisControllerDecorator)_controller).RunDocument, wellNr, false);
        }

        private void OnPyrogramChanged ( object sender, bool[] refPeaks, bool[] bisulfPeaks)
        {
            // Copies the pyrogram's reference and bisulfite control peak flags into the entry
            // view's histogram plot, then repaints it.
            if (sender is MethPyrogramControl && EntryView is MethEntryView)
            {
                (EntryView as MethEntryView).MethHistogramView.PyroPlot.SetReferencePeaks(refPeaks);
                (EntryView as MethEntryView).MethHistogramView.MethHistogram.SetIndividualBisulfiteTreatmentControls(bisulfPeaks);
                (EntryView as MethEntryView).MethHistogramView.PyroPlot.Refresh();
            }
        }


        private void OnHistogramOrEntryViewChanged(object sender, bool[] refPeaks, bool[] bisulfPeaks, bool[] bisulfPeakPositions)
        {

            // Reverse direction: histogram or entry view changes are copied into the pyrogram,
            // including which positions may serve as bisulfite controls.
            if (sender is MethHistogramControl || sender is MethEntryView)
            {
                m_MathAnalysisView.MethPyrogram.SetReferencePeaks(refPeaks);
                m_MathAnalysisView.MethPyrogram.SetIndividualBisulfiteTreatmentControls(bisulfPeaks);
                m_MathAnalysisView.MethPyrogram.SetAllowedIndividualBisulfiteTreatmentControls(bisulfPeakPositions);
                m_MathAnalysisView.MethPyrogram.Refresh();
            }

        }
    }
}
