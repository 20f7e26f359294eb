using System.Collections.Generic;
using System.Windows.Forms;

namespace PririRa.PlugIns
{
    /// <summary>
    /// Finds, collects and shows or hides menu items, for the plug-in menus and the shortcut browser.
    /// </summary>
    public static class ToolStripItemHelper
    {
        /// <summary>
        /// The sub menu of a menu item whose name or text is the given one; null when there is none.
        /// </summary>
        public static ToolStripMenuItem TryGetToolStripMenuItem(this ToolStripMenuItem parent, string name)
        {
            return Find(parent.DropDownItems, name);
        }

        public static ToolStripMenuItem TryGetToolStripSplitButton(this ToolStripSplitButton parent, string name)
        {
            return Find(parent.DropDownItems, name);
        }

        public static ToolStripMenuItem TryGetToolStripMenuItem(this MenuStrip parent, string name)
        {
            return Find(parent.Items, name);
        }

        private static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripMenuItem && (item.Name == name || item.Text == name))
                    return (ToolStripMenuItem)item;
            }
            return null;
        }

        /// <summary>
        /// Sets Visible (and Available) of the items, and of all their sub items when recursive.
        /// </summary>
        public static void ToggleToolStripItemVisibility(ToolStripItemCollection items, bool visible, bool recursive)
        {
            foreach (ToolStripItem item in items)
            {
                item.Visible = visible;
                item.Available = visible;
                if (recursive && item is ToolStripDropDownItem)
                    ToggleToolStripItemVisibility(((ToolStripDropDownItem)item).DropDownItems, visible, true);
            }
        }

        /// <summary>
        /// Adds the items without sub items below (or equal to) the given item to the list.
        /// </summary>
        public static void GetAllLeaveToolStripItems(ToolStripItem item, List<ToolStripItem> leaves)
        {
            ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
            if (dropDown == null || dropDown.DropDownItems.Count == 0)
            {
                leaves.Add(item);
                return;
            }
            foreach (ToolStripItem child in dropDown.DropDownItems)
                GetAllLeaveToolStripItems(child, leaves);
        }

        /// <summary>
        /// A menu item with sub items is shown only while one of its sub items is; returns whether it is.
        /// </summary>
        public static bool SetToolStripItemVisibilityAccordingToChildVisibility(ToolStripMenuItem item)
        {
            if (item == null)
                return false;
            if (item.DropDownItems.Count == 0)
                return item.Available;
            bool anyVisible = false;
            foreach (ToolStripItem child in item.DropDownItems)
            {
                if (child is ToolStripMenuItem)
                    anyVisible |= SetToolStripItemVisibilityAccordingToChildVisibility((ToolStripMenuItem)child);
                else
                    anyVisible |= child.Available;
            }
            item.Visible = anyVisible;
            item.Available = anyVisible;
            return anyVisible;
        }
    }

    /// <summary>
    /// Names in the main window that application plug-ins attach to.
    /// </summary>
    public static class ApplicationFactory
    {
        /// <summary>
        /// The main menu that takes the application plug-ins' entries (MainForm's analysis menu).
        /// </summary>
        public const string MainMenuToolsName = "analysisToolStripMenuItem";
    }
}
