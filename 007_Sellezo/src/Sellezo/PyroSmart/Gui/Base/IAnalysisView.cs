/*
 * Contract for a view that shows analysis results next to a plate navigator. It exposes the cell
 * selection and per-cell status updates, and applies or saves well changes under a chosen set of
 * message-box buttons.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;

namespace Sellezo.PyroSmart.Gui.Base
{
    public interface IAnalysisView
    {
        PlateSetupControl GetPlateNavigator();
        bool HasPlateNavigator();
        void SetPlateNavigator(PlateSetupControl ctrl);
        PlateSetupControl PlateNavigator { get; }
        void UpdateView();
        void SaveApplyWellChanges();
        void HandleApplyChanges(ApplyChangesEventArg e, MessageBoxButtons messageBoxButton);
        void SetController(AnalysisPolymorphismController controler);
        List<int> GetSelectedCells();
        void ClearCellStatus(int cell);
        void UpdateCellStatus(int cell);
    }
}
