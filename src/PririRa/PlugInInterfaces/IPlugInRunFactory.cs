/*
 * Run plug-in factory that creates child forms and supplies its menu, tool strip and shortcut
 * browser entries, its menu path, file extension details and a browser image.
 */
using System.Drawing;
using System.Windows.Forms;
using PririRa.Interfaces;

namespace PririRa.PlugInInterfaces {

    public interface IPlugInRunFactory : IChildFormProvider {

        ToolStripMenuItem GetMainMenuEntry();

        ToolStripMenuItem GetToolStripEntry();

        ToolStripMenuItem GetShortcutBrowserContextMenuEntry();

        string GetMenuPath();

        string GetFileExtensionDescription();

        string GetFileExtensionSuffix();

        Image ShortcutBrowserImage { get; }
    }
}
