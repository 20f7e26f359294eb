/*
 * Serves the shortcut tree view and its context menus. Helpers flatten the tree, find a node by
 * the Source path in its TreeNodeInfo tag, and rebuild the tree under a placeholder root. Menu
 * handlers read the selected node's TreeNodeInfo.Source to open a file, show run information or
 * convert a file. Public members expose menu items and let plug-ins attach click handlers and add
 * icons keyed by type to fileImageList. A nested wrapper fills a Shell32 SHFileOperation structure
 * through setters and folds boolean flags into a ushort just before the call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using PririRa.Gui;
using PririRa.Gui.Properties;
using PririRa.Gui.Utils;
// using PyroMark; (no type of it stands anywhere; nothing here uses it)
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.PlugInInterfaces;
using PririRa.Exceptions;
using PririRa.Utils;

namespace PririRa.Gui
{
    public partial class ShortcutBrowserControl : UserControl, IShortcutBrowser  
    {
        /// <summary>
        /// Walks the tree depth-first in preorder, so each node comes before its descendants: roots
        /// A (with child A1) and B give A, A1, B. A null or empty collection gives an empty list,
        /// never null.
        /// </summary>
        private List<TreeNode> treeNodeTreeAsList(TreeNodeCollection Nodes)
        {
            List<TreeNode> treeNodeList;

            treeNodeList = new List<TreeNode>();

            if (Nodes != null && Nodes.Count > 0)
            {
                foreach (TreeNode tn in Nodes)
                {
                    treeNodeList.Add(tn);
                    treeNodeList.AddRange(treeNodeTreeAsList(tn.Nodes));
                }
            }
            return treeNodeList;
        }

        /// <summary>
        /// Returns the first node in Nodes whose Tag has the same runtime type as templateNode's
        /// Tag and, when that type is TreeNodeInfo, the same Source string. Returns null if none
        /// matches. Nodes with null tags or tags of another type never match. A flat list such as
        /// the one treeNodeTreeAsList returns lets this search every level of the tree.
        /// </summary>
        private TreeNode findCorrespondingNode(TreeNode templateNode, List<TreeNode> Nodes)
        {
            TreeNode result;
            result = null;

            foreach (TreeNode n in Nodes)
            {
                if (templateNode.Tag != null && n.Tag != null)
                    if (templateNode.Tag.GetType().Equals(n.Tag.GetType()))
                        if (templateNode.Tag is TreeNodeInfo)
                        {
                            TreeNodeInfo val1, val2;

                            val1 = templateNode.Tag as TreeNodeInfo;
                            val2 = n.Tag as TreeNodeInfo;

                            if (val1.Source.Equals(val2.Source))
                            {
                                result = n;
                                break;
                            }
                        }
            }

            return result;
        }

        // reload treeview
        private void reloadTreeView()
        {
            // Clearing first drops every old node, so the placeholder added next starts the new
            // tree before loadTreeView runs.
            this.shortcutTree.Nodes.Clear();

            TreeNodeInfo placeHolderInfo;
            TreeNode placeHolderNode;
            // The placeholder is a PyroSmartDirectory entry with an empty Source and image index 3
            // in both its normal and selected states.
            placeHolderInfo = new TreeNodeInfo(TreeNodeInfo.TreeNodeInfoType.PyroSmartDirectory, "", LocalizedUserMessages.SCB_ShortcutsPlaceHolder, 3, LocalizedUserMessages.SCB_ShortcutsIntro);
            placeHolderNode = new TreeNode(LocalizedUserMessages.SCB_ShortcutsPlaceHolder);
            placeHolderNode.Tag = placeHolderInfo;
            placeHolderNode.SelectedImageIndex = 3;
            placeHolderNode.ImageIndex = 3;

            this.shortcutTree.Nodes.Add(placeHolderNode);

            this.loadTreeView();
            // Selects a node after the reload and stores the same node in the context menu's Tag.
            shortcutTree.SelectedNode = shortcutTree.TopNode;
            treeContextMenu.Tag = shortcutTree.TopNode;
       }

        /// <summary>
        /// Opens only when the selected node's Source names an existing file; directories and
        /// missing paths are ignored without a message. A node must be selected, since SelectedNode
        /// is dereferenced without a check.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode;
            selectedNode = this.shortcutTree.SelectedNode;

            TreeNodeInfo info;
            info = (TreeNodeInfo)selectedNode.Tag;

            if (info != null)
            {
                string filePath;
                filePath = info.Source;

                if (File.Exists(filePath))
                {
                    HandleOpenFile(filePath);
                }
            }
        }

        /// <summary>
        /// Root nodes (no Parent), such as the placeholder, are skipped. For other nodes,
        /// CopyRunBOFrom builds a RunBO from Source, and the dialog opens only if that result is
        /// non-null.
        /// </summary>
        private void runInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunBO run;

            TreeNode selectedNode;
            selectedNode = this.shortcutTree.SelectedNode;

            if (selectedNode != null && selectedNode.Parent != null && selectedNode.Tag != null)
            {
                TreeNodeInfo info;
                info = (TreeNodeInfo)selectedNode.Tag;

                run = CopyRunBOFrom(info.Source);

                if (run != null)
                {
                    dlg_runInfo(run);
                }
            }
        }

      private void BlockEventTimer_Tick(object sender, EventArgs e)
      {
        // Stopping on the first tick makes the timer fire once for each Start.
        blockEventTimer.Stop();
      }

      /// <summary>
      /// An existing file goes to HandleConvertQCpGToQ96. Any exception is passed to
      /// HandledExceptionManager rather than leaving the event handler.
      /// </summary>
      private void convertQCpGToQ96ToolStripMenuItem_Click(object sender, EventArgs e)
      {
        try
        {
          TreeNode selectedNode;
          selectedNode = this.shortcutTree.SelectedNode;

          if (selectedNode == null)
          {
            return;
          }

          TreeNodeInfo info;
          info = (TreeNodeInfo)selectedNode.Tag;

          if (info != null)
          {
            string filePath;
            filePath = info.Source;

            if (File.Exists(filePath))
            {
              HandleConvertQCpGToQ96(filePath);
            }
            else if (!Directory.Exists(filePath) && selectedNode.Parent != null)
            {
              selectedNode.ImageIndex = MissingFileImageIndex;
              selectedNode.SelectedImageIndex = MissingFileImageIndex;
              selectedNode.ToolTipText = LocalizedUserMessages.SCB_CouldNotFindFile;
              PyroSmartMessageBox.Show(this, FormattedMessages.SCB_CouldNotFindFile(filePath), ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        }
        catch (Exception ex)
        {
          HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenConvertingToPyret, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
        }
      }

        public void RefreshTreeView()
        {
            // This skips the request when a refresh or assay creation is already running.
            // isTreeLocked is set under refreshLock, but the check is made outside it, so two
            // callers can both pass it.
            if (!isTreeLocked)
            { 
                lock (refreshLock)
                {
                    isTreeLocked = true;
                }
                isExternalChange = true;
                
                // HandleRefresh runs outside the lock, so the lock only guards the write to
                // isTreeLocked.
                HandleRefresh(); 

            }
        }
    
        /// <summary>
        /// Lets the host read or replace the assay setup menu item held by the control.
        /// </summary>
        public ToolStripMenuItem AssaySetupMenu
        {
            get
            {
                return this.assaySetupMenuItem;
            }
            set
            {
                this.assaySetupMenuItem = value;
            }
        }

        /// <summary>
        /// RunMenu reads and writes the helpItem field, so setting RunMenu replaces helpItem.
        /// </summary>
        public ToolStripMenuItem RunMenu
        {
            get
            {
                return this.helpItem;
            }
            set
            {
                this.helpItem = value;
            }
        }

        public ToolStripMenuItem AnalysisMenu
        {
            get
            {
                return this.analysisMenuItem;
            }
            set
            {
                this.analysisMenuItem = value;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. Otherwise it casts Tag to TreeNodeInfo, so any
        /// selected node must carry one; for the placeholder the result is an empty string.
        /// </summary>
        public string SelectedFilePath
        {
            get
            {
                TreeNode node = this.shortcutTree.SelectedNode;
                if (node == null)
                {
                    return null;
                }
                else
                {
                    return ((TreeNodeInfo)node.Tag).Source;
                }
            }
        }

        // This adds a event handler for a plugin menu item
        public void AddAssayShortcutBrowserMenuEventHandler(ToolStripMenuItem plugInAssayToolStripItem)
        {
            // Each call adds another subscription, so registering the same item twice runs
            // PlugInAssayToolStripItem_Click twice per click.
            plugInAssayToolStripItem.Click += new EventHandler(PlugInAssayToolStripItem_Click);
        }


        // this is for the PlugIn Icon - it gets the icon and it adds it
        //to the list of icons
        public void AddAssayTreeNodeIconForPlugIn(string assayType, System.Drawing.Image plugInTreeNodeIcon)
        {
            if (plugInTreeNodeIcon != null)
            {
                // The assay type string becomes the image key in fileImageList. A null icon is
                // skipped, so nothing is registered under that key.
                fileImageList.Images.Add(assayType, plugInTreeNodeIcon);
            }
        }

        public void AddRunShortcutBrowserMenuEventHandler(ToolStripMenuItem plugInRunToolStripItem)
        {
            // As with the assay version, repeated calls for the same item add repeated Click
            // subscriptions.
            plugInRunToolStripItem.Click += new EventHandler(PlugInRunToolStripItem_Click);
        }

        public void AddRunTreeNodeIconForPlugIn(string runType, System.Drawing.Image plugInTreeNodeIcon)
        {
            if (plugInTreeNodeIcon != null)
            {
                // The run type string becomes the image key; null icons are skipped.
                fileImageList.Images.Add(runType, plugInTreeNodeIcon);
            }
        }

        /// <summary>
        /// Looks up the suffix registered for mode in the shared FileExtensionStorageContainer. An
        /// unknown mode gives String.Empty rather than an exception.
        /// </summary>
        static string GetModeFileExtension(string mode)
        {
            string val;

            if (FileExtensionStorageContainer.Instance.AllPyroFileSuffixes.TryGetValue(mode, out val))
            {
                return val;
            }
            else
                return String.Empty;
        }
        /// <summary>
        /// Usage order: create the object, set the write-only properties that fill the private
        /// structure, set booleans on fFlags, then call Execute.
        /// </summary>
        public class InteropSHFileOperation
        {
            // The CharSet must match the CharSet of the corresponding PInvoke signature
            [DllImport("Shell32.dll", SetLastError = false, CharSet = CharSet.Unicode)]
            static extern int SHFileOperation([In] ref SHFILEOPSTRUCT lpFileOp);
            
            /// <summary>
            /// Sequential layout marshals fields in declaration order, so reordering them would
            /// misalign the native structure the shell reads.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            struct SHFILEOPSTRUCT
            {
                public IntPtr hwndOwner;
                public FO_Func operation;
                [MarshalAs(UnmanagedType.LPWStr)] public string sourceFiles;
                [MarshalAs(UnmanagedType.LPWStr)] public string targetFiles;
                public ushort flags;
                [MarshalAs(UnmanagedType.Bool)] public bool anyOperationsAborted;
                public IntPtr nameMappings;
                [MarshalAs(UnmanagedType.LPWStr)] public string progressTitle;
            }

            /// <summary>
            /// Each member is a single bit, so values can be ORed together into the structure's
            /// ushort flags field.
            /// </summary>
            enum FILEOP_FLAGS_ENUM : ushort
            {
                FOF_MULTIDESTFILES = 0x0001, //The to parameter specifies multiple destination files (one for each source file) rather than one directory where all source files are to be deposited.
                FOF_CONFIRMMOUSE = 0x0002, //Not currently used.
                FOF_SILENT = 0x0004,  // Do not display a progress dialog box.
                FOF_RENAMEONCOLLISION = 0x0008,  //Give the file being operated on a new name in a move, copy, or rename operation if a file with the target name already exists.
                FOF_NOCONFIRMATION = 0x0010,  // Respond with "Yes to All" for any dialog box that is displayed.
                FOF_WANTMAPPINGHANDLE = 0x0020, // If FOF_RENAMEONCOLLISION is specified, any name mappings that occur are recorded in hNameMappings.
                FOF_ALLOWUNDO = 0x0040,  //Preserve undo information, if possible.
                FOF_FILESONLY = 0x0080,  //Perform the operation on files only if a wildcard file name (*.*) is specified.
                FOF_SIMPLEPROGRESS = 0x0100,  //Display a progress dialog box but do not show the file names.
                FOF_NOCONFIRMMKDIR = 0x0200,  //Do not confirm the creation of a new directory if the operation requires one to be created.
                FOF_NOERRORUI = 0x0400,  //Do not display a user interface if an error occurs.
                FOF_NOCOPYSECURITYATTRIBS = 0x0800,  //Do not copy the security attributes of the file.
                FOF_NORECURSION = 0x1000,  //Only operate in the local directory. Don't operate recursively into subdirectories.
                FOF_NO_CONNECTED_ELEMENTS = 0x2000,  //Do not move connected files as a group. Only move the specified files.
                FOF_WANTNUKEWARNING = 0x4000, //Send a warning if a file is being destroyed during a delete operation rather than recycled. This flag partially overrides FOF_NOCONFIRMATION.
                FOF_NORECURSEREPARSE = 0x8000, //Deprecated; the operations engine always does the right thing on FolderLink objects.
            }

            /// <summary>
            /// Each boolean maps to one bit of FILEOP_FLAGS_ENUM. Flag ORs together the bits that
            /// are set: FOF_SILENT and FOF_NOCONFIRMATION give 0x0004 | 0x0010 = 0x0014, and no
            /// booleans set gives 0.
            /// </summary>
            public class FILEOP_FLAGS
            {
              public bool FOF_MULTIDESTFILES;
              public bool FOF_CONFIRMMOUSE;
              public bool FOF_SILENT;
              public bool FOF_RENAMEONCOLLISION;
              public bool FOF_NOCONFIRMATION;
              public bool FOF_WANTMAPPINGHANDLE;
              public bool FOF_ALLOWUNDO;
              public bool FOF_FILESONLY;
              public bool FOF_SIMPLEPROGRESS;
              public bool FOF_NOCONFIRMMKDIR;
              public bool FOF_NOERRORUI;
              public bool FOF_NOCOPYSECURITYATTRIBS;
              public bool FOF_NORECURSION;
              public bool FOF_NO_CONNECTED_ELEMENTS;
              public bool FOF_WANTNUKEWARNING;
              public bool FOF_NORECURSEREPARSE;

              public ushort Flag
              {
                get
                {
                  ushort r;

                  r = 0;

                  if (FOF_MULTIDESTFILES)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_MULTIDESTFILES;
                  if (FOF_CONFIRMMOUSE)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_CONFIRMMOUSE;
                  if (FOF_SILENT)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_SILENT;
                  if (FOF_RENAMEONCOLLISION)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_RENAMEONCOLLISION;
                  if (FOF_NOCONFIRMATION)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOCONFIRMATION;
                  if (FOF_WANTMAPPINGHANDLE)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_WANTMAPPINGHANDLE;
                  if (FOF_ALLOWUNDO)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_ALLOWUNDO;
                  if (FOF_FILESONLY)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_FILESONLY;
                  if (FOF_SIMPLEPROGRESS)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_SIMPLEPROGRESS;
                  if (FOF_NOCONFIRMMKDIR)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOCONFIRMMKDIR;
                  if (FOF_NOERRORUI)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOERRORUI;
                  if (FOF_NOCOPYSECURITYATTRIBS)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_NOCOPYSECURITYATTRIBS;
                  if (FOF_NORECURSION)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_NORECURSION;
                  if (FOF_NO_CONNECTED_ELEMENTS)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_NO_CONNECTED_ELEMENTS;
                  if (FOF_WANTNUKEWARNING)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_WANTNUKEWARNING;
                  if (FOF_NORECURSEREPARSE)
                    r |= (ushort)FILEOP_FLAGS_ENUM.FOF_NORECURSEREPARSE;

                  return r;
                }
              }
            }
             
                     
        /// <summary>
        /// Backed by uint to match the width of the structure's operation field.
        /// </summary>
        public enum FO_Func : uint
            {
                FO_MOVE = 0x0001,
                FO_COPY = 0x0002,
                FO_DELETE = 0x0003,
                FO_RENAME = 0x0004
            }

            public IntPtr hwnd { set { fileOperation.hwndOwner = value; } }
            public FO_Func wFunc { set { fileOperation.operation = value; } }
            /// <summary>
            /// The shell reads these fields as lists of null-terminated names ended by an extra
            /// null, so two '\0' are appended. Several files can be passed by joining their names
            /// with '\0' before setting the property.
            /// </summary>
            public string pFrom { set { fileOperation.sourceFiles = value + '\0' + '\0'; } }
            public string pTo { set { fileOperation.targetFiles = value + '\0' + '\0'; } }
            public bool fAnyOperationsAborted { set { fileOperation.anyOperationsAborted = value; } }
            public IntPtr hNameMappings { set { fileOperation.nameMappings = value; } }
            /// <summary>
            /// The title is a single string, so it gets only one terminator.
            /// </summary>
            public string lpszProgressTitle { set { fileOperation.progressTitle = value + '\0'; } }

            /// <summary>
            /// Reads Form.ActiveForm.Handle as the owner window, so an active form must exist when
            /// the object is constructed. Defaults are FO_COPY, empty paths and no name mappings.
            /// </summary>
            public InteropSHFileOperation()
            {
                fileOperation = new SHFILEOPSTRUCT();
                fileOperation.hwndOwner = System.Windows.Forms.Form.ActiveForm.Handle;
                fileOperation.operation = FO_Func.FO_COPY;
                fileOperation.sourceFiles = "";
                fileOperation.targetFiles = "";
                fileOperation.anyOperationsAborted = false;
                fileOperation.nameMappings = IntPtr.Zero;
                fileOperation.progressTitle = "";
            }

            /// <summary>
            /// Flags are computed from fFlags at call time, so changes made to fFlags after
            /// construction take effect. Returns true only when SHFileOperation returns 0.
            /// </summary>
            public bool Execute()
            {
                fileOperation.flags = fFlags.Flag;
                int r = SHFileOperation(ref fileOperation);
                if (r == 0)
                    return true;
                else
                    return false;
            }

            SHFILEOPSTRUCT fileOperation;

            /// <summary>
            /// Public and created with the object, so callers can set its booleans directly before
            /// Execute.
            /// </summary>
            public FILEOP_FLAGS fFlags = new FILEOP_FLAGS();

        }

        //the SHELLEXECUTEINFO class is incomplete/mislabeled but it'll work for our purposes
        [StructLayout(LayoutKind.Sequential)]
        public class SHELLEXECUTEINFO
        {
            /// <summary>
            /// Sequential layout keeps these fields in declaration order when the object is
            /// marshalled. The zero and null defaults leave unset members empty.
            /// </summary>
            public int cbSize = 0;
            public int fMask = 0;
            public int hwnd = 0;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpVerb = null;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpFile = null;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpParameters = null;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpDirectory = null;
            public int nShow = 0;
            public int hInstApp = 0;
            public int lpIDList = 0;
            public string lpClass = null;
            public int hkeyClass = 0;
            public int dwHotKey = 0;
            public int hIcon = 0;
            public int hProcess = 0;
        }
    }
}
