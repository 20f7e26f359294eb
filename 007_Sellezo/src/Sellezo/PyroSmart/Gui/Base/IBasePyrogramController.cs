/*
 * Contract for a per-well pyrogram controller. LoadWellData refreshes the cached WellData, and the
 * LoadPyrogram methods fill a pyrogram control with or without highlighted regions. Commit and
 * ApplyAnalysisSetupAndReanalyze push edits back, and Dirty and Edited report whether anything
 * changed.
 */
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Interfaces;

namespace Sellezo.PyroSmart.Gui.Base
{
    public interface IBasePyrogramController
    {
        AnalysisPolymorphismController AnalysisController { get; }
        void Commit();

        bool Dirty { get; }
        bool Edited { get; }
        void LoadWellData();
        void TransferWellDataToPlot(PyroPlotControl pyroPlot);
        IWellData WellData { get; }

        void LoadPyrogram(PyrogramControl pyrogram, bool includeWellName);

        void LoadPyrogramWihthoutHighLightRegion(PyrogramControl pyrogram, bool includeWellName);

        void ApplyAnalysisSetupAndReanalyze();

        int WellNr { get; }
    }
}
