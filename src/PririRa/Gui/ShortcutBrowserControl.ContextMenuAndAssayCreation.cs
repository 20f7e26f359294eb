/*
 * Builds the tree's right-click menu and carries out the menu actions for the selected node:
 * deleting a file, copying and rerunning a run, showing file or folder properties, and creating a
 * new assay setup in a folder. UpdateContextMenu first hides every menu item, then switches items
 * back on according to the selected node's TreeNodeInfo tag, its image index and its place in the
 * tree. Several helpers test the node's kind by the same rules, and a node showing
 * MissingFileImageIndex is excluded from most actions. Each action re-checks that its file or
 * folder still exists, and marks the node with the missing icon if it does not. CreateAssay keeps
 * isTreeLocked set while it adds the new node, and clears it again unless a label edit on the new
 * node has begun.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PririRa.Gui.Utils;
using PririRa.Gui.Base;
using PririRa.Gui.Properties;
using PririRa.Gui.UserControls;
using PririRa.Interfaces;
// using PyroMark.ApplicationData; (no type of it stands anywhere; nothing here uses it)
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.BusinessLayer.BusinessObjects;
using System.IO;
// using PririRa.Gui.UserControls.SearchForm; (no type of it stands anywhere; nothing here uses it)
// using PyroMark.Algorithms; (no type of it stands anywhere; nothing here uses it)
using PririRa.Analysis;
using System.Xml.Linq;
using PririRa.PlugInInterfaces;
// using PririRa.Gui.Plugins; (no type of it stands anywhere; nothing here uses it)
using PririRa.PlugIns;


namespace PririRa.Gui
{
    /// <summary>
    /// A TreeView user control that makes it possible to browse folders in the file system.
    /// And also to add and remove and "star" shortcuts to selected folders
    /// </summary>
    public partial class ShortcutBrowserControl : UserControl, IShortcutBrowser
    {
        /// <summary>
        /// Missing file or folder
        /// </summary>
        private const int MissingFileImageIndex = 5;

        #region Context Menu
        private bool UpdateContextMenu()
        {
            // Every action in this file works on the tree's current SelectedNode rather than on
            // the node that raised the event.
            TreeNode nNode = shortcutTree.SelectedNode;

            //remove the merges so they don't show up in the wrong context menu
            // mono's RevertMerge throws when nothing is merged into the strip, where .NET returns false.
            try { ToolStripManager.RevertMerge(this.treeContextMenu); } catch (ArgumentNullException) { }
            // All items start hidden, so the checks below only have to turn on what applies to
            // this node; items left over from the last node never stay visible.
            ToolStripItemHelper.ToggleToolStripItemVisibility(this.treeContextMenu.Items, false, false);

            // With no node selected, the menu itself is hidden and callers get false.
            if (nNode == null)
            {
                this.treeContextMenu.Visible = false;
                return false;
            }

            // Any selected node is expected to carry a TreeNodeInfo in its Tag; this cast and the
            // checks below depend on it.
            TreeNodeInfo nInfo = (TreeNodeInfo)nNode.Tag;

            // Missing files get no context menu
            if ((nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.setup ||
                nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.file ||
                nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.run) &&
                nNode.ImageIndex == MissingFileImageIndex)
            {
                // A missing setup, file or run returns false with every item still hidden.
                return false;
            }

            // A top-level node (no parent) only gets the add-shortcut and move-down items.
            // Returning here means a root never also gets the folder or file items below.
            if (IsRoot(nNode))
            {
                this.addFolderShortcutMenuItem.Visible = true;
                this.addFileShortcutMenuItem.Visible = true;
                this.moveDownItem.Visible = true;
                return true;
            }

            // The checks from here on are not exclusive. For example, a shortcut that is also a
            // folder gets both the delete-shortcut items and the folder items.
            if (IsShortcut(nNode))
            {
                this.deleteShortcutMenuItem.Visible = true;
                this.moveDownItem.Visible = true;
            }

            // Folders that are not marked missing get the copy-and-rerun, assay setup, create-run
            // and move-down items; SetRunMenus then adjusts the run menus.
            if (IsFolder(nNode))
            {
                this.copyAndRerunMenuItem.Visible = true;
                this.assaySetupMenuItem.Visible = true;
                this.createRunMenuItem.Visible = true;
                this.moveDownItem.Visible = true;
                this.SetRunMenus();
            }

            if (IsFile(nNode))
            {
                this.copyAndRerunMenuItem.Visible = true;
            }

            // Built-in assay setups are recognised only by their image index, and plug-in setups
            // by IsPlugAssaySetup. Copy-and-rerun is added only when IsOldAssayFile says the setup
            // is unreadable or uses an unsupported namespace.
            if ((nNode.ImageIndex == ImageIndexAssaySetupFile)
                || (nNode.ImageIndex == ImageIndexCpgAssay)
                || (nNode.ImageIndex == ImageIndexAqaAssay)
                || (nNode.ImageIndex == ImageIndexSqaAssay)
                || (nNode.ImageIndex == ImageIndexGtAssay)
                || (IsPlugAssaySetup(nNode)))
            {
                this.assaySetupMenuItem2.Visible = true;
                if (IsOldAssayFile(nNode))
                {
                    this.copyAndRerunMenuItem.Visible = true;
                }
            }

            if (nNode.ImageIndex == ImageIndexAnalysisResult)
            {
                this.assaySetupMenuItem2.Visible = true;
            }

            // Nodes with the found-node image defer to UpdateFinishedRunContextMenu. If it returns
            // false, the whole menu is hidden and this method returns false.
            if (nNode.ImageIndex == FoundNodeImageIndex)
            {
                if (UpdateFinishedRunContextMenu(nInfo) == false)
                {
                    this.treeContextMenu.Visible = false;
                    return false;
                }
            }

            // Both legacy run image indices qualify, but copy-and-rerun appears only when
            // IsOldRunFile holds.
            if (nNode.ImageIndex == ImageIndexLegacyRunFile ||
                nNode.ImageIndex == ImageIndexLegacyRunFileAlt)
            {
                if (IsOldRunFile(nNode))
                {
                    this.copyAndRerunMenuItem.Visible = true;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the source reads as a well setup whose NameSpaceVersion equals
        /// Resources.SupportedFileNamespace. Any other type or namespace counts as old.
        /// </summary>
        private bool IsOldAssayFile(TreeNode node)
        {

            TreeNodeInfo info = (TreeNodeInfo)node.Tag;
            // FileTypeAndRunStatus is given the node's source path; its result is tested for the
            // concrete PyroSmartWellSetupInfo subtype below.
            PririRa.Utils.PyroSmartFileInfo pyroInfo = PririRa.Utils.PyroSmartFileInfo.FileTypeAndRunStatus(info.Source);

            PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo wellSetupInfo = pyroInfo as PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo;

            if (wellSetupInfo == null)
            {
                //can't open it
                return true;
            }

            //if we have a valid namespace, we're not going o say its invalid
            if (pyroInfo.NameSpaceVersion == Resources.SupportedFileNamespace)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same test as IsOldAssayFile, but the file must read as PyroSmartRunInfo instead of a
        /// well setup.
        /// </summary>
        private bool IsOldRunFile(TreeNode node)
        {

            TreeNodeInfo info = (TreeNodeInfo)node.Tag;
            PririRa.Utils.PyroSmartFileInfo pyroInfo = PririRa.Utils.PyroSmartFileInfo.FileTypeAndRunStatus(info.Source);

            PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo runInfo = pyroInfo as PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo;

            if (runInfo == null)
            {
                //can't open it
                return true;
            }

            //if we have a valid namespace, we're not going o say its invalid
            if (pyroInfo.NameSpaceVersion == Resources.SupportedFileNamespace)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A node counts as a file when its type is setup, file or run and it is not showing the
        /// missing image; IsFolder applies the same missing-image rule to folder nodes.
        /// </summary>
        private bool IsFile(TreeNode node)
        {
            TreeNodeInfo nInfo = (TreeNodeInfo)node.Tag;

            if ((node.ImageIndex != MissingFileImageIndex) &&
                ((nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.setup ||
                nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.file ||
                nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.run)))
            {
                return true;
            }

            return false;
        }

        private bool IsFolder(TreeNode node)
        {
            TreeNodeInfo nInfo = (TreeNodeInfo)node.Tag;
            if (nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.folder && (node.ImageIndex != MissingFileImageIndex))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A node with no parent is a top-level entry of the tree.
        /// </summary>
        private bool IsRoot(TreeNode node)
        {
            if (node.Parent == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses an "as" cast, so a node without a TreeNodeInfo tag returns false instead of
        /// throwing.
        /// </summary>
        private bool IsPlugAssaySetup(TreeNode node)
        {
            TreeNodeInfo nInfo = node.Tag as TreeNodeInfo;
            if (nInfo == null)
            {
                return false;
            }
            // IndexOfKey returns -1 when the image list has no image keyed by ApplicationType. In
            // that case the image test below passes only for a node whose ImageIndex is also -1.
            int nassaypic = fileImageList.Images.IndexOfKey(nInfo.ApplicationType);

            // All three must match: setup node type, the image keyed by the application type, and
            // a Type string equal to the PlugInAssaySetup enum name.
            return nInfo.NodeType == TreeNodeInfo.TreeNodeInfoType.setup &&
                (nassaypic == node.ImageIndex) && (nInfo.Type == ComponentInfo.ComponentType.PlugInAssaySetup.ToString());
        }
        #endregion


        /// <summary>
        /// Starts the folder search from each top-level node; AddFileIfFolderMatch then recurses
        /// through the matching subtrees.
        /// </summary>
        internal void NewFileEvent(string new_name)
        {
            foreach (TreeNode node in shortcutTree.Nodes)
            {
                AddFileIfFolderMatch(node, new_name);
            }
        }

        /// <summary>
        /// Searches depth-first for the folder node whose Source equals the directory of new_name,
        /// then refreshes that node and stops the search down that branch.
        /// </summary>
        private void AddFileIfFolderMatch(TreeNode node, string new_name)
        {
            string dirname = Path.GetDirectoryName(new_name);
            // The search only enters nodes whose image index passes this test. Any other node, and
            // everything beneath it, is skipped.
            if (node.ImageIndex == 4 || (node.ImageIndex == 3 && node.Nodes.Count == 0)) //unstarred and on-demand (3 if it has no children) folders will be 3 or 4)
            {
                if (node.Tag != null)
                {
                    TreeNodeInfo info = (TreeNodeInfo)node.Tag;
                    string source = info.Source;
                    // The comparison is an exact, case-sensitive string match against the result
                    // of Path.GetDirectoryName, so the two paths must be written the same way.
                    if (dirname == source)
                    {
                        // AddDummy is called only when HasNodeChildren reports that the folder has
                        // entries.
                        if (HasNodeChildren(dirname))
                        {
                            this.AddDummy(node);
                        }
                        // Collapsing and then expanding the node raises the expand events again,
                        // so the folder's contents are loaded afresh and the new file appears.
                        node.Collapse();
                        node.Expand();
                        return;
                    }
                }
                if (node.Nodes != null)
                {
                    foreach (TreeNode nd in node.Nodes)
                    {
                        AddFileIfFolderMatch(nd, new_name);
                    }
                }
            }
        }

        #region Private Event Handlers

        /// <summary>
        /// Any exception from the delete is reported through HandledExceptionManager and does not
        /// reach the menu.
        /// </summary>
        private void deleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleDeleteFile();
            }
            catch (Exception ex)
            {
                PririRa.Exceptions.HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenDeletingFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only setup, file and run nodes are deleted. Folders and nodes without a TreeNodeInfo tag
        /// return without doing anything.
        /// </summary>
        private void HandleDeleteFile()
        {
            TreeNode selectedNode = shortcutTree.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag == null || !(selectedNode.Tag is TreeNodeInfo))
            {
                return;
            }

            TreeNodeInfo info = (TreeNodeInfo)selectedNode.Tag;
            string path = info.Source;

            if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.setup || info.NodeType == TreeNodeInfo.TreeNodeInfoType.file || info.NodeType == TreeNodeInfo.TreeNodeInfoType.run)
            {
                // Do fast check for if file exist.
                if (!CheckIfFileExist(info))
                {
                    //file not found - show missing icon
                    selectedNode.SelectedImageIndex = MissingFileImageIndex;
                    // Nothing is deleted here. The node just switches to the missing icon and
                    // tooltip, which also takes away its context menu on the next right-click.
                    selectedNode.ImageIndex = MissingFileImageIndex;
                    selectedNode.ToolTipText = LocalizedUserMessages.SCB_CouldNotFindFile;
                    return;
                }

                // Deletes through the Windows shell file operation. FOF_ALLOWUNDO sends the file
                // to the Recycle Bin, and turning off FOF_NOCONFIRMATION lets the shell ask the
                // user to confirm.
                InteropSHFileOperation fileOp = new InteropSHFileOperation();
                fileOp.wFunc = InteropSHFileOperation.FO_Func.FO_DELETE;
                fileOp.fFlags.FOF_ALLOWUNDO = true;
                fileOp.fFlags.FOF_NOCONFIRMATION = false;
                fileOp.pFrom = path;

                // Note that shell API does not throw any exceptions if the return value is
                // non-zero.  Therefore, you should test the retVal upon return.
                bool retVal = fileOp.Execute();

                // The user can cancel the shell confirmation, so the node is removed only when the
                // call succeeded and the file is really gone.
                if (retVal && !File.Exists(path))
                {
                    // A shortcut entry for this path is dropped too, so the deleted file does not
                    // come back as a shortcut.
                    if (this.IsShortcut(selectedNode))
                    {
                        this.RemoveShortcut(path);
                    }

                    selectedNode.Parent.Nodes.Remove(selectedNode);
                }
            }
        }

        /// <summary>
        /// Errors from copy-and-rerun are caught and reported here, in the same way as delete.
        /// </summary>
        private void copyAndRerunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleCopyAndRerunfile();
            }
            catch (Exception ex)
            {
                PririRa.Exceptions.HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionOnCopyAndRerun, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only run nodes are acted on; other node types fall through without effect.
        /// </summary>
        private void HandleCopyAndRerunfile()
        {
            TreeNode selectedNode = shortcutTree.SelectedNode;

            if (selectedNode == null)
            {
                return;
            }

            if (selectedNode.Tag == null)
            {
                return;
            }

            if (selectedNode.Tag is TreeNodeInfo)
            {
                TreeNodeInfo info = (TreeNodeInfo)selectedNode.Tag;
                string path = info.Source;

                if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.run)
                {
                    if (!CheckIfFileExist(info))
                    {
                        //file not found - show missing icon
                        selectedNode.SelectedImageIndex = MissingFileImageIndex;
                        // The missing run gets the missing icon and tooltip instead of being
                        // passed on.
                        selectedNode.ImageIndex = MissingFileImageIndex;
                        selectedNode.ToolTipText = LocalizedUserMessages.SCB_CouldNotFindFile;
                        return;
                    }

                    // The path is handed to whatever is subscribed to copyAndReRun; with no
                    // subscriber nothing happens.
                    if (copyAndReRun != null)
                    {
                        copyAndReRun(path);
                    }
                }
            }
        }


        /// <summary>
        /// Returns a RunBO copied from the file at source, or null after showing a warning.
        /// </summary>
        private RunBO CopyRunBOFrom(string source)
        {
            PririRa.BusinessLayer.BusinessObjects.PyroSmartBOFactory factory = PririRa.BusinessLayer.BusinessObjects.PyroSmartBOFactory.Instance();

            IPyroSmartBO run_doc;
            Exception copyException = null;

            try
            {
                // Any exception from the factory is caught and kept, so its message can be added
                // to the failure text.
                run_doc = factory.Copy(source);
            }
            catch (Exception le)
            {
                run_doc = null;
                copyException = le;
            }

            if (run_doc == null)
            {
                string message = string.Format(LocalizedUserMessages.FailedToOpenFilePathMessage, source);
                // The warning is the localized open-failure text formatted with the path, plus the
                // exception message when there was one. A null result without an exception shows
                // only the localized text.
                if (copyException != null)
                {
                    message += " " + copyException.Message;
                }

                PyroSmartMessageBox.Show(this, message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            return (RunBO)run_doc;
        }


        /// <summary>
        /// Nothing happens unless copyAndReRun has a subscriber. Root nodes, which have no parent,
        /// get no properties dialog either.
        /// </summary>
        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (copyAndReRun != null)
            {
                TreeNode selectedNode = shortcutTree.SelectedNode;

                if (selectedNode != null && selectedNode.Parent != null && selectedNode.Tag != null)
                {
                    TreeNodeInfo info = (TreeNodeInfo)selectedNode.Tag;
                    if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.setup || info.NodeType == TreeNodeInfo.TreeNodeInfoType.file || info.NodeType == TreeNodeInfo.TreeNodeInfoType.run)
                    {
                        if (!CheckIfFileExist(info))
                        {
                            //file not found - show missing icon
                            selectedNode.SelectedImageIndex = MissingFileImageIndex;
                            // Unlike delete and rerun, this branch uses the
                            // folder-or-file-not-existing tooltip text.
                            selectedNode.ImageIndex = MissingFileImageIndex;
                            selectedNode.ToolTipText = LocalizedUserMessages.FileBrowserFolderOrFileNotExisting;
                            return;
                        }

                        // General details come from PyroSmartFileInfo, while the size comes from
                        // System.IO.FileInfo.Length in bytes.
                        PyroSmartFileInfo fileinfo = PyroSmartFileInfo.FileInfo(info.Source);

                        FilePropertyForm filePropertyForm = new FilePropertyForm(info.NodeType);
                        filePropertyForm.runInfo += new ShowRunInformationEventHandler(dlg_runInfo);
                        filePropertyForm.FileName = info.Name;
                        filePropertyForm.Location = Path.GetDirectoryName(info.Source);
                        FileInfo fileinfo2 = new FileInfo(info.Source);
                        filePropertyForm.FileSize = fileinfo2.Length;
                        filePropertyForm.CreatedBy = fileinfo.CreatedBy;
                        filePropertyForm.CreatedDate = fileinfo.CreatedDate.ToLongDateString();
                        filePropertyForm.Note = fileinfo.Note;

                        if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.run)
                        {
                            // The run is copied rather than opened in place; if the copy fails,
                            // the dialog is never shown.
                            RunBO run_doc = CopyRunBOFrom(info.Source);
                            if (run_doc == null)
                            {
                                return;
                            }

                            filePropertyForm.runDoc = run_doc;
                            filePropertyForm.Barcode = run_doc.Barcode;
                            IInstrumentSetup setup = run_doc.GetInstrumentSetup();
                            if (setup != null)
                            {
                                filePropertyForm.InstrumentParameters = setup.Name;
                            }
                            filePropertyForm.PlateID = run_doc.PlateID;
                            filePropertyForm.ReagentLotNumber = run_doc.ReagentLotNumber;

                            // Holds one array of analysed active wells for each analysis mode. It
                            // is in the same order as AllAnalysisModes, so modeIndex below can
                            // pair each mode with its array.
                            List<int[]> analyzedWells = FileExtensionStorageContainer.Instance.AllAnalysisModes
                                .Select(mode => run_doc.GetActiveWellsWithWellAnalysisMethodResult(mode))
                                .ToList();

                            // Translate the analysis mode names into their corresponding assay type
                            Dictionary<string, int> assayTypeToWellCounts = FileExtensionStorageContainer.Instance.AssaySetupFileFilters.Keys
                                .ToDictionary(key => AssayMode.FromString(key).AssayType, assayTypeName => 0);

                            // Example: modes A, B and C have analysed wells [1,2], [3] and []. If
                            // A and C share assay type T, then T ends at 2 + 0 = 2, and B's type
                            // gets 1. Modes whose assay type has no entry add nothing. A well
                            // analysed under two modes counts under both types.
                            int modeIndex = 0;
                            foreach (var mode in FileExtensionStorageContainer.Instance.AllAnalysisModes)
                            {
                                string modeAssayType = AssayMode.FromString(mode).AssayType;
                                if (assayTypeToWellCounts.ContainsKey(modeAssayType))
                                {
                                    assayTypeToWellCounts[modeAssayType] += analyzedWells[modeIndex].Length;
                                }
                                modeIndex++;
                            }

                            // A used well is unanalysed when it appears in none of the per-mode
                            // arrays. Example: active wells [1,2,3,4] with analysed [1,2] and
                            // [2,3] give one unanalysed well (4) and a used-well count of 4.
                            int[] usedWells = run_doc.GetActiveWells();
                            int wellsLeftUnanalyzed = 0;
                            foreach (int usedWell in usedWells)
                            {
                                bool isUnanalyzed = true;
                                foreach (int[] wells in analyzedWells)
                                {
                                    if (wells.Contains(usedWell))
                                    {
                                        isUnanalyzed = false;
                                        break;
                                    }
                                }

                                if (isUnanalyzed)
                                {
                                    wellsLeftUnanalyzed++;
                                }
                            }


                            // Only a run still marked running (it did not end) is shown as
                            // unfinished. Every other state is labelled as a run.
                            if (run_doc.State == RunState.Running)
                            {
                                filePropertyForm.RunFinished = false;
                                filePropertyForm.FileType = Resources.FileUnfinished;
                            }
                            else
                            {
                                filePropertyForm.FileType = Resources.Run;
                            }
                            // These totals come from GetActiveWells; the per-type counts above
                            // come from the per-mode results.
                            filePropertyForm.UnanalyzedWellCount = wellsLeftUnanalyzed;
                            filePropertyForm.UsedWellCount = usedWells.Length;

                            filePropertyForm.SetPlateInformationAssayTypeWellCounts(assayTypeToWellCounts);
                        }
                        else if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.setup)
                        {
                            // If the setup file does not read as a well setup, FileType is left
                            // unset.
                            PyroSmartFileInfo.PyroSmartWellSetupInfo wellinfo = fileinfo as PyroSmartFileInfo.PyroSmartWellSetupInfo;
                            if (wellinfo != null)
                            {
                                string assayType = wellinfo.AssayType;
                                filePropertyForm.FileType = assayType.ConvertAssayTypeForViews() + " " + Resources.FileAssaySetup;
                            }
                        }
                        // The dialog is modal. The runInfo handler attached above stays subscribed
                        // only while it is open and is removed right after; a new delegate to the
                        // same method compares equal, so the -= works.
                        filePropertyForm.ShowDialog(this);

                        filePropertyForm.runInfo -= new ShowRunInformationEventHandler(dlg_runInfo);
                    }
                    else //folder
                    {
                        // A folder that no longer exists simply shows nothing; it is not marked
                        // missing here.
                        if (Directory.Exists(info.Source))
                        {
                            PririRa.Gui.UserControls.DirPropertyForm filePropertyForm = new PririRa.Gui.UserControls.DirPropertyForm();
                            try
                            {
                                filePropertyForm.FileName = info.Name;
                                filePropertyForm.Location = info.Source;
                                filePropertyForm.ShowDialog(this);
                            }
                            catch (UnauthorizedAccessException)
                            {
                                // An access error raised while filling or showing the folder
                                // dialog is reported as a message box instead of propagating.
                                PyroSmartMessageBox.Show(LocalizedUserMessages.AccessDenied, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raised by the properties form. It wraps the run in a BaseAnalysisController, with a new
        /// MDIController built with null, and an AnalysisPolymorphismController, then asks
        /// BaseAnalysisControl for the run information report.
        /// </summary>
        private void dlg_runInfo(RunBO run_doc)
        {
            BaseAnalysisController ctrl = new BaseAnalysisController(run_doc, new MDIController(null));
            AnalysisPolymorphismController control = new AnalysisPolymorphismController(ctrl);
            BaseAnalysisControl.GetRunInformationReport(control);
        }

        /// <summary>
        /// Failures while adding a folder shortcut are reported here rather than propagating.
        /// </summary>
        private void addFolderShortcutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleAddFolderShortcut();
            }
            catch (Exception ex)
            {
                PririRa.Exceptions.HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenAddingFolderShortcut, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Failures while adding a file shortcut are reported here rather than propagating.
        /// </summary>
        private void addFileShortcutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.HandleAddFileShortcut();
            }
            catch (Exception ex)
            {
                PririRa.Exceptions.HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenAddingFileShortcut, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Event Handlers

        private void newAssaySetupToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each built-in assay item passes the BuiltInAssaySetup type name, its mode XML constant
        /// and its own image index to CreateAssay. The same three values are used for the other
        /// built-in types below.
        /// </summary>
        private void sQAAssayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateAssay(ComponentInfo.ComponentType.BuiltInAssaySetup.ToString(), AnalysisModules.SQA_MODE_XML, ImageIndexSqaAssay);
        }

        private void aQAssayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateAssay(ComponentInfo.ComponentType.BuiltInAssaySetup.ToString(), AnalysisModules.AQ_MODE_XML, ImageIndexAqaAssay);
        }

        private void gTAssayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateAssay(ComponentInfo.ComponentType.BuiltInAssaySetup.ToString(), AnalysisModules.GT_MODE_XML, ImageIndexGtAssay);
        }


        private void cpGAssayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateAssay(ComponentInfo.ComponentType.BuiltInAssaySetup.ToString(), AnalysisModules.CPG_MODE_XML, ImageIndexCpgAssay);
        }

        /// <summary>
        /// Handles the click event for the PlugIn assay setup menu items.
        /// NOTE: make sure the tag property on the item is set to the PlugIn's assay setup factory.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PlugInAssayToolStripItem_Click(object sender, EventArgs e)
        {
            // Items that are not menu items, or whose Tag is not a plug-in factory, are ignored.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                IPlugInAssaySetupFactory factory = item.Tag as IPlugInAssaySetupFactory;
                if (factory != null)
                {
                    // The image is looked up by the plug-in's assay type key, which gives -1 if
                    // the image list has no such key.
                    int picture = fileImageList.Images.IndexOfKey(factory.PlugInAssayType);
                    CreateAssay(ComponentInfo.ComponentType.PlugInAssaySetup.ToString(), factory.PlugInAssayType, picture);
                }
            }
        }

        /// <summary>
        /// handles the creation of a new assay setup of all types.
        /// </summary>
        /// <param name="type">The type of assay setup (built-in vs. PlugIn)</param>
        /// <param name="assayType">The specific type of assay setup</param>
        /// <param name="picIndex">The image index of the new node</param>
        private void CreateAssay(string type, string assayType, int picIndex)
        {
            // Set when the new node's label edit starts with the flag still set; AfterLabelEdit
            // then clears it.
            bool editStarted = false;
            try
            {
                // The tree is locked for the whole creation. The finally block unlocks it unless
                // editStarted is set.
                this.isTreeLocked = true;
                TreeNode selectedNode = shortcutTree.SelectedNode;

                if (selectedNode != null && selectedNode.Tag != null)
                {
                    TreeNodeInfo nodeInfo = (TreeNodeInfo)selectedNode.Tag;

                    // The folder is expanded first, so its existing children are loaded before the
                    // new node is added next to them.
                    selectedNode.Expand();

                    //find a unique name first
                    string local_name = LocalizedUserMessages.SCB_NameForNewAssays;
                    // Candidate names are the base name, then the base name with " 2)", " 3)" and
                    // so on appended, until no file with that full path and the mode's extension
                    // exists.
                    string full_name = BuildAssaySetupFullFileName(assayType, local_name, nodeInfo.Source);

                    int n = 2;
                    while (File.Exists(full_name))
                    {
                        local_name = LocalizedUserMessages.SCB_NameForNewAssays + " " + n + ")";
                        n++;
                        full_name = BuildAssaySetupFullFileName(assayType, local_name, nodeInfo.Source);
                    }

                    // The length check runs after the unique name is chosen, so a long numbered
                    // suffix can also push the path over MaxPathLength.
                    if (full_name.Length > MaxPathLength)
                    {
                        PyroSmartMessageBox.Show(LocalizedUserMessages.FilePathLengthTooLong, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // A missing folder gets the missing icon and the could-not-find-folder
                    // tooltip, and no node is added.
                    if (!CheckIfFolderExist(nodeInfo))
                    {
                        selectedNode.SelectedImageIndex = MissingFileImageIndex;
                        selectedNode.ImageIndex = MissingFileImageIndex;
                        selectedNode.ToolTipText = LocalizedUserMessages.SCB_CouldNotFindFolder;
                        return;
                    }

                    // A write-protected folder stops the creation silently here, without a message
                    // from this method.
                    if (IsWriteProtected(nodeInfo))
                    {
                        return;
                    }

                    shortcutTree.LabelEdit = true;

                    TreeNode newAssayNode = new TreeNode(local_name);
                    newAssayNode.SelectedImageIndex = picIndex;
                    newAssayNode.ImageIndex = picIndex;
                    // The new node is tagged as a setup with the full path, name, image index,
                    // assay type and the component type name; no file is written in this method.
                    TreeNodeInfo nnodeinfo = new TreeNodeInfo(TreeNodeInfo.TreeNodeInfoType.setup, full_name, local_name, picIndex, assayType, type);
                    newAssayNode.Tag = nnodeinfo;
                    shortcutTree.LabelEdit = true;
                    // When the folder had no children, ExpandAll runs with treeView1_BeforeExpand
                    // detached, so expanding does not invoke that handler for this node. The lock
                    // is cleared before the edit starts, and the handler is reattached after
                    // BeginEdit. FirstNode is the new node because it is the only child.
                    if (selectedNode.Nodes.Count == 0)
                    {
                        selectedNode.Nodes.Add(newAssayNode);
                        this.shortcutTree.BeforeExpand -= new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
                        shortcutTree.SelectedNode.ExpandAll();
                        shortcutTree.LabelEdit = true;
                        this.isTreeLocked = false;
                        this.shortcutTree.SelectedNode.FirstNode.BeginEdit();
                        this.shortcutTree.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
                    }
                    else
                    {
                        // Otherwise the new node becomes the selection and its label edit starts.
                        // editStarted keeps the finally block from unlocking the tree.
                        selectedNode.Nodes.Add(newAssayNode);
                        this.shortcutTree.SelectedNode = newAssayNode;
                        if (!this.shortcutTree.SelectedNode.IsEditing)
                        {
                            this.shortcutTree.SelectedNode.BeginEdit();
                        }
                        editStarted = true;
                    }
                }
            }
            catch (FileOperationException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, LocalizedUserMessages.SCB_UnableToCreateAssay, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                if (!editStarted)
                {
                    this.isTreeLocked = false;
                }
            }
        }

        /// <summary>
        /// Joins the folder and the name, then appends the extension that GetModeFileExtension
        /// returns for the mode. For example, folder "D:\Runs", name "New" and extension ".x" give
        /// "D:\Runs\New.x".
        /// </summary>
        private string BuildAssaySetupFullFileName(string mode, string fileName, string sourcePath)
        {
            return Path.Combine(sourcePath, fileName) + GetModeFileExtension(mode);
        }

        #endregion
    }
}
