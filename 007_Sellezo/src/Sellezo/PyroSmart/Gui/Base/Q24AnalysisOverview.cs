/*
 * Shows an analysis overview made of a plate navigator of AnalyzedWell cells, a well-options
 * panel, an upper pyrogram for the active cell and a lower view chosen by the list container mode.
 * The three well-option dropdowns write their choice into every analyzed cell and repaint the
 * plate. SetController binds the analysis controller, fills the info pane and, when nothing is
 * selected, selects a first usable well. Zoom and scroll changes are copied from the upper
 * pyrogram to a lower pyrogram and back, only while the upper view is Linked, with the receiving
 * handler detached during each copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

using Sellezo.PyroSmart.CpGGeneral.Contexts;
using Sellezo.PyroSmart.Data;

using Sellezo.PyroSmart.Exceptions;

using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.WellOptions;
using Sellezo.PyroSmart.Gui.BaseUtils;

namespace Sellezo.PyroSmart.Gui.Base
{
    public partial class Q24AnalysisOverview : Q24BaseAnalysisOverview
    {
        public Q24AnalysisOverview()
        {
            // InitializeComponent must run first, because the lines below attach handlers to
            // baseWellOptions1 and basePyrogramView1, which it creates.
            InitializeComponent();

            baseWellOptions1.wellDropDownListCell1.WellOptionChanged += wellDropDownListCell1_WellOptionChanged;
            baseWellOptions1.wellDropDownListCell2.WellOptionChanged += wellDropDownListCell2_WellOptionChanged;
            baseWellOptions1.wellDropDownListCell3.WellOptionChanged += wellDropDownListCell3_WellOptionChanged;

            // Starts with a plain lower plot, so nothing can be linked yet.
            SetPyroViewListContainer(PyroViewListContainerMode.Empty);

            // Every plate cell is an AnalyzedWell, which the well-option handlers depend on when
            // they cast cells.
            _plate_setup_control.SetCellType(new AnalyzedWell());
            PlateNavigator = _plate_setup_control;

            UpdateFrameBrowser.Start();

            basePyrogramView1.Pyrogram.ZoomChanged += _pyrogram_view_ZoomChanged;
            basePyrogramView1.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;

            basePyrogramView1.LinkEnabled = false;
        }

        #region Register Event Handlers for Well Option events

        /// <summary>
        /// Writes the chosen option into the first option slot of every AnalyzedWell. The next two
        /// handlers do the same for the second and third slots.
        /// </summary>
        void wellDropDownListCell1_WellOptionChanged( WellParamters wellOption )
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;
                foreach ( Cell cell in cells )
                {
                    if ( cell is AnalyzedWell )
                    {
                        var analysedWell = ( AnalyzedWell )cell;
                        analysedWell.OptionFirstCell = wellOption;
                    }
                }
                // The repaint makes the new option visible on each cell.
                _plate_setup_control.Refresh();
            }
            catch ( Exception ex )
            {
                // Errors are shown to the user here, so they do not escape from the dropdown's
                // event.
                HandledExceptionManager.HandleException( String.Empty, ApplicationInfo.ProductName,
                    ex, MessageBoxIcon.Error );
            }
        }

        void wellDropDownListCell2_WellOptionChanged( WellParamters wellOption )
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;
                    foreach ( Cell cell in cells )
                    {
                        if ( cell is AnalyzedWell )
                        {
                            var analysedWell = ( AnalyzedWell )cell;
                                analysedWell.OptionSecondCell = wellOption;
                        }
                    }
                _plate_setup_control.Refresh();

            }
            catch ( Exception ex )
            {
                HandledExceptionManager.HandleException( String.Empty, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error );

            }
        }

        void wellDropDownListCell3_WellOptionChanged( WellParamters wellOption )
        {
            try
            {
                List<Cell> cells = _plate_setup_control.Cells;
                    foreach ( Cell cell in cells )
                    {
                        if ( cell is AnalyzedWell )
                        {
                            var analysedWell = ( AnalyzedWell )cell;
                                    analysedWell.OptionThirdCell = wellOption;
                        }
                    }
                _plate_setup_control.Refresh();

            }
            catch ( Exception ex )
            {
                HandledExceptionManager.HandleException( String.Empty, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error );

            }
        }
        #endregion

        public override void SetController( AnalysisPolymorphismController controller )
        {
            analysisController = controller;
            _plate_setup_control.SetController( controller );

            InitializePlateController();


            // Fills the info pane for the active cell before any default selection is made below.
            wellInfo1.DocumentText = analysisController.GenerateOverviewInfo( active_cell, false );

            List<Cell> selectedCells = _plate_setup_control.GetSelectedCells();

            // With no selection, the first cell in Cells order that is enabled and listed in
            // GetUsedWells is chosen. If no cell qualifies, nothing is selected.
            if ( selectedCells.Count == 0 )
            {
                // select the first used cell.
                List<Cell> list = _plate_setup_control.Cells;
                foreach ( Cell cell in list )
                {
                    int[] cells = analysisController.GetUsedWells();
                    if ( cell.Enabled && ArrayFunctions.IsMemberOfArray( cells, cell.CellNumber ) )
                    {
                        // The selection change is handled first, then the plate marks the same
                        // cell as selected and active.
                        HandleOnSelectedCellChanged( cell.CellNumber );
                        _plate_setup_control.SelectCell( cell );
                        _plate_setup_control.SetActiveCell( cell.CellNumber );
                        break;
                    }
                }
            }
        }

        protected override void DrawPyrogram( int cell_number )
        {
            // A negative number means no cell, so the current trace stays on screen.
            if ( cell_number < 0 ) return;

            // Clears the old trace before binding the new cell and redrawing.
            basePyrogramView1.Pyrogram.Clear();

            basePyrogramView1.SetController( cell_number, _controller );

            basePyrogramView1.Redraw();
        }

        /// <summary>
        /// Copies the lower pyrogram's zoom onto the upper one. It does nothing unless linking is
        /// on and the lower view is a BasePyrogramView, because a plain BasePyroPlotView casts to
        /// null.
        /// </summary>
        protected void SetUpperZoomLevel( BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram )
        {
            BasePyrogramView lowerPyrogram = lowerPlot as BasePyrogramView;

            if ( linkPyrogram && upperPyrogram != null && lowerPyrogram != null )
            {
                // The upper scroll handler is detached during the copy so the sync and redraw
                // cannot call SetLowerZoomLevel and bounce between the two views. It is reattached
                // afterwards.
                upperPyrogram.Pyrogram.ScrollChanged -= _pyrogram_view_ScrollChanged;

                PyrogramHistogramHelper.SyncPyrogramZoomLevels( lowerPyrogram, upperPyrogram );

                upperPyrogram.Redraw();
                
                upperPyrogram.Pyrogram.ScrollChanged += _pyrogram_view_ScrollChanged;
            }

        }

        protected void SetLowerZoomLevel( BasePyrogramView upperPyrogram, BasePyroPlotView lowerPlot, bool linkPyrogram, bool linkHistogram )
        {
            BasePyrogramView lowerPyrogram = lowerPlot as BasePyrogramView;

            if ( linkPyrogram && upperPyrogram != null && lowerPyrogram != null )
            {
                // Same guard as in SetUpperZoomLevel, here applied to the lower pyrogram's scroll
                // handler.
                lowerPyrogram.Pyrogram.ScrollChanged -= _listPyrogram_view_ScrollChanged;

                PyrogramHistogramHelper.SyncPyrogramZoomLevels( upperPyrogram, lowerPyrogram );

                // Redraws whatever the list container currently shows.
                RedrawLowerPlot();

                lowerPyrogram.Pyrogram.ScrollChanged += _listPyrogram_view_ScrollChanged;
            }
        }

        /// <summary>
        /// Zoom or scroll on the upper pyrogram is pushed down to the lower view; Linked on the
        /// upper view decides whether anything happens.
        /// </summary>
        protected virtual void _pyrogram_view_ZoomChanged( Object obj, StretchF visibleStretch )
        {
            BasePyroPlotView plot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel( basePyrogramView1, plot, basePyrogramView1.Linked, true );
        }

        protected virtual void _pyrogram_view_ScrollChanged( Object obj, StretchF visibleStretch )
        {
            BasePyroPlotView plot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetLowerZoomLevel( basePyrogramView1, plot, basePyrogramView1.Linked, true );
        }

        /// <summary>
        /// Scroll or zoom on the lower pyrogram is pushed back up to the upper view, under the same
        /// Linked condition.
        /// </summary>
        protected virtual void _listPyrogram_view_ScrollChanged( Object obj, StretchF visibleStretch )
        {
            BasePyroPlotView plot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel( basePyrogramView1, plot, basePyrogramView1.Linked, true );
        }

        protected virtual void _listPyrogram_view_ZoomChanged( Object obj, StretchF visibleStretch )
        {
            BasePyroPlotView plot = pyroViewListContainer1.ViewComponent as BasePyroPlotView;
            SetUpperZoomLevel( basePyrogramView1, plot, basePyrogramView1.Linked, true );
        }

        protected override void SetPyroViewListContainer( PyroViewListContainerMode pyroViewListContainerMode )
        {
            switch ( pyroViewListContainerMode )
            {
                case PyroViewListContainerMode.Pyrogram:
                    // Each new list pyrogram gets handlers that sync changes into the upper view.
                    BasePyrogramView pyrogramView = new BasePyrogramView();
                    pyrogramView.Pyrogram.ZoomChanged += _listPyrogram_view_ZoomChanged;
                    pyrogramView.Pyrogram.ScrollChanged += _listPyrogram_view_ScrollChanged;
                    pyrogramView.LinkEnabled = false;
                    SetPyroView( pyrogramView );
                    break;
                default:
                    // Any other mode shows a plain plot, which cannot be linked, so linking on the
                    // upper pyrogram is switched off.
                    SetPyroView( new BasePyroPlotView() );
                    // The null check covers a call made before InitializeComponent has created the
                    // upper pyrogram.
                    if ( basePyrogramView1 != null )
                    {
                        basePyrogramView1.LinkEnabled = false;
                    }
                    break;
            }
        }

        protected override void contextMenuStripPlateNavigator_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // The open-selection item is shown only while at least one plate cell is selected.
            if ( _plate_setup_control.GetSelectedCells().Count > 0 )
            {
                openSelectionToolStripMenuItem.Visible = true;
            }
            else
            {
                openSelectionToolStripMenuItem.Visible = false;
            }
        }

    }
}
