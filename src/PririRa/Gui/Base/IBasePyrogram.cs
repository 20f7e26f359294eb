/*
 * Contracts for pyrogram controllers and plot views, plus the modes a view container can take. A
 * controller is tied to one well number and an analysis controller, loads well data and transfers
 * it into plot or pyrogram controls.
 */
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;

namespace PririRa.Gui.Base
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

    public interface IBasePyroPlotView
    {
        void Redraw();
        /// <summary>
        /// The view gets its controller from a well number and an analysis controller.
        /// </summary>
        void SetController(int wellNr, AnalysisPolymorphismController analysisController);
        PyroPlotControl PyroPlot { get; }
    }

    /// <summary>
    /// Declares only members that IBasePyrogramController also has, but does not inherit from it.
    /// </summary>
    internal interface IBasePyroPlotController
    {
        bool Dirty { get; }
        bool Edited { get; }
        void TransferWellDataToPlot(PyroPlotControl pyroPlot);
        int WellNr { get; }
    }

    

    public enum PyroViewListContainerMode
    {
        Empty,
        Histogram,
        Pyrogram,
        // Further modes the Meth and SQA overviews use.
        FrameList, OpenHistogram, OpenPyrogram, List
    }
}
