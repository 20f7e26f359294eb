using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PririRa.Interfaces
{
    /// <summary>
    /// View side of the analysis window; the controller and provider reach the plate navigator and
    /// the message boxes only through it.
    /// </summary>
    public interface IAnalysisView
    {

        /// <summary>
        /// Check to see if plate navigator in view is set.
        /// </summary>
        /// <returns>
        /// True if set, false otherwise.
        /// </returns>
        bool HasPlateNavigator();

        /// <summary>
        /// Setter for the plate navigator in view.
        /// </summary>
        /// <param name="ctrl">The plate navigator.</param>
        void SetPlateNavigator(UserControl ctrl);
        /// <summary>
        /// May give null when HasPlateNavigator returns false.
        /// </summary>
        UserControl GetPlateNavigatorControl();

        /// <summary>
        /// Accessor for the cells that are chosen/used in the
        /// plate Navigator. The cells has been choosen via
        /// the plate navigator in the view. Sets of cells are accessable, the
        /// selected cells and the usedcells. The selected cells are a subset of
        /// the used cells and usually all of the used cells.
        /// </summary>
        /// <returns>
        /// A sequence of cells from the PlateNavigator
        /// </returns>
        List<ICell> GetCellsFromPlateNavigator();


        /// <summary>
        /// This method will get (delegate) all cells that are used.
        /// not the selected once.
        /// </summary>
        /// <returns></returns>
        List<ICell> GetSelectedCellsFromPlateNavigator();

        /// <summary>
        /// Accesor for the current cell in the PlateNavigator
        /// </summary>
        /// <returns>Current cell in platenavigator.</returns>
        int GetCurrentCellFromPlateNavigator();

        /// <summary>
        /// Accesor for the active cell in the PlateNavigator.
        /// </summary>
        /// <returns>Active cell in platenavigator.</returns>
        int GetActiveCellFromPlateNavigator();


        /// <summary>
        /// Accessor for the invoke of the PlateNavigator
        /// </summary>
        bool PlateNavigatorInvokeRequired
        {
            // Check this before touching the navigator from an analysis thread, and use
            // InvokePlateNavigator when it is true.
            get;
        }

        /// <summary>
        /// This method is used by AnalysisProvider whenever visual changes to plate navigator are to be
        /// refreshed
        /// </summary>
        void RefreshPlateNavigator();

        /// <summary>
        /// This method is used by AnalysisProvider whenever visual changes to plate navigator are to be
        /// invoked
        /// </summary>
        void InvokePlateNavigator(Delegate method, params Object[] args);


        /// <summary>
        /// This method is used by AnalysisProvider whenever invalidated is called on PyrogramView
        /// </summary>
        void UpdateView();


        /// <summary>
        /// Method is called by the AnalysisController, whenever a setup is made.
        /// </summary>
        void ApplyWellChangesWhenSaving();

        /// <summary>
        /// Member call to encapsulated the messagebox toward the view.
        /// </summary>
        /// <param name="e">EvntArgs to use in the messagebox.</param>
        /// <param name="messageBoxButton">Message to use for the messagebox.</param>
        void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton);


        /// <summary>
        /// Setter for the IAnalysisController (AnalysisForm) into the view.
        /// </summary>
        /// <param name="controler">The controler to send in view.</param>
        void SetController(IAnalysisController controler);
        /// <summary>
        /// Well numbers of the cells the user has selected.
        /// </summary>
        List<int> GetSelectedCells();

        /// <summary>
        /// Clears the status shown on one cell.
        /// </summary>
        void ClearCellStatus(int cell);
        /// <summary>
        /// Redraws the status of one cell, for example after that well has been analysed.
        /// </summary>
        void UpdateCellStatus(int cell);
    }
}
