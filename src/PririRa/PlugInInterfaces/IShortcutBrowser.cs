/*
 * Shortcut browser the host exposes to plug-ins. It holds the assay setup, run and analysis menus
 * and reports the selected file path. For assay and run plug-ins it also takes tree node icons
 * keyed by type and handlers for their menu items.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.PlugInInterfaces {
    public interface IShortcutBrowser {

        ToolStripMenuItem AssaySetupMenu { get; set; }

        ToolStripMenuItem RunMenu { get; set; }

        ToolStripMenuItem AnalysisMenu { get; set; }

        string SelectedFilePath { get; }

        void AddAssayTreeNodeIconForPlugIn(string assayType, Image plugInTreeNodeIcon);

        void AddAssayShortcutBrowserMenuEventHandler(ToolStripMenuItem plugInAssayToolStripItem);

        void AddRunTreeNodeIconForPlugIn(string runType, Image plugInTreeNodeIcon);

        void AddRunShortcutBrowserMenuEventHandler(ToolStripMenuItem plugInRunToolStripItem);
    }
}
