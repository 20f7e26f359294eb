/*
 * Lets plug-ins hook into the host main window. They can merge their menus and tool strips into
 * the host's, attach handlers to their assay, run, analysis and application menu items, and show a
 * form as the active MDI child.
 */
using System.Windows.Forms;

namespace PririRa.PlugInInterfaces {

    public interface IMainForm {

        void MergeMainMenuItem(MenuStrip menuStrip);

        void MergeMainToolStripItem(ToolStrip plugInToolStrip);

        void MergeSubToolStrip(ToolStrip plugInToolStrip);

        void AddAssayMenuEventHandler(ToolStripMenuItem plugInAssayToolStripItem);

        void AddRunMenuEventHandler(ToolStripMenuItem plugInRunToolStripItem);

        void AddAnalysisMenuEventHandler(ToolStripMenuItem plugInAnalysisToolStripItem);

        void AddApplicationMenuEventHandler(ToolStripMenuItem plugInApplicationToolStripItem);

        void SetAndActivateMdiChild(Form frm);
    }
}
