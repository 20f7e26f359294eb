/*
 * Declares what an analysis plug-in must provide on top of the factory and plug-in contracts. It
 * supplies a WinForms button and menu entries with a menu path, a header color, and a run's
 * per-cell analysis setup or default-setup analysis.
 */
using System.Windows.Forms;
using System.Drawing;
using PririRa.Interfaces;

namespace PririRa.PlugInInterfaces
{
    public interface IPlugInAnalysisFactory : IPlugInFactory, IPlugIn
    {
        IPlugInManager PlugInManager { get; set; }
        Button CreateChooseAnalysisButton();
        ToolStripMenuItem GetToolStripEntry();
        ToolStripMenuItem GetShortcutBrowserContextMenuEntry();
        string GetMenuPath();
        IPolymorphismWellAnalysisSetup GetWellAnalysisSetup(IRun runDoc, int cellNumber);
        bool AnalyzeWellWithDefaultSetup(IRun runDoc, int cellNumber);
        
        Color HeaderColor { get; }

        bool DispensationOrderMatches { get; set; }

        /// <summary>The setup the plug-in analyses; its InstrumentType tells which runs it serves.</summary>
        IInstrumentSetup GetAssaySetup(object parameter);
    }
 }
