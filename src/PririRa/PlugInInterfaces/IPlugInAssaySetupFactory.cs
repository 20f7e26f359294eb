/*
 * Assay setup plug-in factory that creates child forms and supplies its menu and shortcut browser
 * entries, its file extension and description, a browser image, and header and run setup colors.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.PlugInInterfaces {

    public interface IPlugInAssaySetupFactory : IChildFormProvider {

        ToolStripMenuItem GetMainMenuEntry();

        ToolStripMenuItem GetToolStripEntry();

        ToolStripMenuItem GetShortcutBrowserContextMenuEntry();

        string GetMenuPath();

        string GetFileExtensionDescription();

        string GetFileExtensionSuffix();

        Image ShortcutBrowserImage { get; }

        Color HeaderColor { get; }

        Color[] RunSetupColor { get; }
    }
}
