/*
 * Application plug-in factory that supplies child forms plus its main menu, tool strip and
 * shortcut browser entries and its menu path.
 */
using System.Windows.Forms;

namespace PririRa.PlugInInterfaces {
    public interface IPlugInApplicationFactory : IChildFormProvider {

        ToolStripMenuItem GetMainMenuEntry();

        ToolStripMenuItem GetToolStripEntry();

        ToolStripMenuItem GetShortcutBrowserContextMenuEntry();

        string GetMenuPath();
    }
}
