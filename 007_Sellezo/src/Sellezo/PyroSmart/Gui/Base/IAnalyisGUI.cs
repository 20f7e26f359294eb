/*
 * Properties that an analysis window exposes: its plate navigator, the cells selected, the active
 * cell and its analysis controller.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;

namespace Sellezo.PyroSmart.Gui.Base
{
    public interface IAnalyisGUI
    {
        PlateSetupControl PlateNavigator { get; set; }
        List<int> selected_cells { get; set; }
        int active_cell { get; set; }
        AnalysisPolymorphismController analysisController { get; set; }
    }
}
