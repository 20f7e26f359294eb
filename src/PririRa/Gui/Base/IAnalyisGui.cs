/*
 * Interface for an analysis view holding a plate navigator, its cell selection and an analysis
 * controller.
 */
using System.Collections.Generic;
using PririRa.Gui.UserControls.PlateSetupControl;

namespace PririRa.Gui.Base
{
    public interface IAnalyisGUI
    {
        PlateSetupControl PlateNavigator { get; set; }
        List<int> selected_cells { get; set; }
        int active_cell { get; set; }
        AnalysisPolymorphismController analysisController { get; set; }
    }
}
