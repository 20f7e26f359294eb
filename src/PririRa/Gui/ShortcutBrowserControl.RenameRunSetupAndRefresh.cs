/*
 * Handles the tree-view side of creating, renaming, opening and locating run and assay shortcut
 * files, and keeps the tree in step with the disk. CreateRunSetup adds an unsaved run node and
 * opens its label for editing. treeViewShortcuts_AfterLabelEdit then validates the typed name,
 * updates the node and raises the run, assay and file-open events. The shared isTreeLocked flag
 * guards the tree: while it is set, the manual refresh and file-watcher handlers only set
 * isRefreshPending, and the rename handler replays that refresh once the edit is done.
 * HandleRefresh rebuilds the tree on the control's thread and restores expansion, selection,
 * editing and missing-item markers from a snapshot of the old nodes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PririRa.Exceptions;
using PririRa.Gui.Properties;
using PririRa.Gui.Utils;
using PririRa.PlugInInterfaces;
using PririRa.Utils;

namespace PririRa.Gui
{
    public partial class ShortcutBrowserControl : UserControl, IShortcutBrowser
    {
        /// <summary>
        /// Returns true when the folder in info.Source is to be treated as not writable: it does
        /// not exist, it has the ReadOnly attribute, the probe path would be too long, or the probe
        /// throws. Only a folder that exists, lacks ReadOnly and accepts a new probe file gives
        /// false. The local flag has the opposite sense to the method name and is negated on
        /// return.
        /// </summary>
        private bool IsWriteProtected(TreeNodeInfo info)
        {
            bool isWriteProtected = false;
            try
            {
                DirectoryInfo folder = new DirectoryInfo(info.Source);
                if (folder.Exists == true)
                {
                    // True here means the ReadOnly bit is clear, so the folder is worth probing
                    // with a real write.
                    isWriteProtected = (folder.Attributes & FileAttributes.ReadOnly) == 0;

                    if (isWriteProtected == true)
                    {
                        // A fresh GUID name makes a clash with an existing file unlikely;
                        // FileMode.CreateNew would throw on one, which lands in the catch.
                        string guid = Guid.NewGuid().ToString();

                        string path = info.Source + guid;
                        if (path.Length > MaxPathLength)
                        {
                            PyroSmartMessageBox.Show(LocalizedUserMessages.FolderPathLengthTooLong,
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Stop);

                            return true; // acts as write protected
                        }

                        // Creating and closing a real file shows that a write actually succeeds,
                        // which the attribute alone does not show.
                        FileStream fs = new FileStream(info.Source + "\\" + guid, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Read);
                        fs.Close();

                        // The probe file is removed at once so the folder is left as it was; a
                        // failure here also goes to the catch.
                        File.Delete(info.Source + "\\" + guid);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a denied create or delete of the probe, shows a warning
                // naming the path and then counts as write protected.
                PyroSmartMessageBox.Show(
                    this,
                    LocalizedUserMessages.SCB_UnableToCheckPathType + info.Source,
                    LocalizedUserMessages.SCB_UnableToCheckPath,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                isWriteProtected = false;
            }

            return !isWriteProtected;
        }

        /// <summary>
        /// Forwards to newAssaySetup subscribers if there are any, passing an empty string as the
        /// third argument and the type last; with no subscribers nothing happens.
        /// </summary>
        private void RaiseNewAssaySetupEvent(string file_name, string assaytype, string type)
        {
            if (newAssaySetup != null)
            {
                newAssaySetup(file_name, assaytype, string.Empty, type);
            }
        }

        /// <summary>
        /// Commits an in-place rename of a run or assay node. Every exit either cancels the edit or
        /// restarts it with BeginEdit. The finally block always clears isTreeLocked and restarts
        /// blockEventTimer, so edits arriving while that timer runs are sent back into edit mode.
        /// </summary>
        private void treeViewShortcuts_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            // Losing focus mid-edit abandons the edit and removes the node from the tree,
            // whichever node it is, so an unsaved node from CreateRunSetup is discarded rather
            // than kept with its default name. This return comes before the try, so isTreeLocked
            // and blockEventTimer are not touched.
            if (shortcutTree.Focused == false)
            {
                e.CancelEdit = true;
                shortcutTree.LabelEdit = false;

                // EndEdit(true) discards the typed text before the node is detached.
                e.Node.EndEdit(true);
                shortcutTree.Nodes.Remove(e.Node);

                return;
            }

            try
            {
                // While this flag is set, the watcher and refresh handlers only set isRefreshPending
                // instead of rebuilding the tree under the open edit.
                isTreeLocked = true;
                if (e.Node == null || e.Node.Tag == null)
                {
                    e.CancelEdit = true;
                    shortcutTree.LabelEdit = false;
                    return;
                }

                string name = e.Label;
                TreeNodeInfo info = (TreeNodeInfo)e.Node.Tag;

                if (string.IsNullOrEmpty(info.Source))
                {
                    // something weird seems to be happening... protect against it
                    e.CancelEdit = true;
                    shortcutTree.LabelEdit = false;
                    return;
                }

                // The new path is always built in the folder of the current source, so a rename
                // never moves the item to another directory.
                string folder = Path.GetDirectoryName(info.Source);
                // While blockEventTimer is running, a commit is refused and the node goes back
                // into edit mode; the finally of each earlier pass through the try starts that
                // timer.
                if (blockEventTimer.Enabled == true)
                {
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }

                // e.Label is null when the user ends the edit without changing the text, so the
                // node's current text is validated instead; e.Label is tested again later to tell
                // the two cases apart.
                if (string.IsNullOrEmpty(name))
                {
                    name = e.Node.Text; // user hasn't changed the label. Use the old one.
                }

                // The checks run in a fixed order (reserved device names, invalid characters,
                // blanks only, path length, name clash), and each failure shows a message and
                // reopens the edit so the user can correct the name.
                if (PririRa.Utils.FileOperations.ContainsReservedDeviceNames(name))
                {
                    PyroSmartMessageBox.Show(
                        LocalizedUserMessages.NameContainsReservedKeyWords,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);

                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }

                if (PririRa.Utils.FileOperations.ContainsInvalidCharacters(name))
                {
                    string message = LocalizedUserMessages.SCB_ANameCannotContainCertainCharacters;
                    PyroSmartMessageBox.Show(this, message, LocalizedUserMessages.SCB_Rename,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }

                if (String.IsNullOrWhiteSpace(name) == true)
                {
                    string message = LocalizedUserMessages.SCB_ANameCannotContainOnlyBlanks;
                    PyroSmartMessageBox.Show(this, message, LocalizedUserMessages.SCB_Rename,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;

                }

                string fullName = string.Empty;

                // Assay (File) nodes get their path from BuildAssaySetupFullFileName; run nodes,
                // and any other node type, get the folder joined with the name plus the extension
                // GetModeFileExtension returns for the application type.
                if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.File)
                {
                    fullName = BuildAssaySetupFullFileName(info.ApplicationType, name, folder);
                }
                else
                {
                    fullName += Path.Combine(folder, name) + GetModeFileExtension(info.ApplicationType);
                }

                // The limit is reached at equality here: a full name exactly MaxPathLength
                // characters long is refused.
                if (fullName.Length >= MaxPathLength)
                {
                    PyroSmartMessageBox.Show(LocalizedUserMessages.SCB_FilePathTooLong,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Stop);

                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }

                // A clash is reported only when the user typed a label. With an unchanged label,
                // fullName is rebuilt from the node's current text, so if that names an existing
                // file no message appears and the edit simply reopens; a new node from
                // CreateRunSetup has no file yet and passes.
                if (File.Exists(fullName) == true)
                {
                    if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.File && string.IsNullOrEmpty(e.Label) == false)
                    {
                        PyroSmartMessageBox.Show(
                            this,
                            FormattedMessages.SCB_CannotRenameAssayNameAlreadyInUse(fullName),
                            LocalizedUserMessages.SCB_ErrorRenamingAssay,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                    }
                    else if (string.IsNullOrEmpty(e.Label) == false)
                    {
                        PyroSmartMessageBox.Show(
                            this,
                            FormattedMessages.SCB_CannotRenameRunNameAlreadyInUse(fullName),
                            LocalizedUserMessages.SCB_ErrorRenamingRun,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                    }

                    // The second test catches a file that vanished after the first one; in that
                    // case the edit ends and the tree is rebuilt with the lock released only for
                    // the duration of the call.
                    if (File.Exists(fullName) == true)
                    {
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                    else
                    {
                        e.CancelEdit = true;
                        shortcutTree.LabelEdit = false;
                        bool tempCancelEnumerations = isTreeLocked;
                        isTreeLocked = false;
                        // renaming may have casued refresh trigger, but was canceled because
                        // filename is taken (and a cancel event on renaming does not cause
                        // the filewatcher to detect a change)
                        RefreshTreeView();
                        isTreeLocked = tempCancelEnumerations;
                        return;
                    }
                }

                // No file is renamed or created in this method; subscribers receive the new full
                // name, and for runs the arguments go as info.Type then info.ApplicationType.
                if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.Run)
                {
                    RaiseNewRunSetupEvent(fullName, info.Type, info.ApplicationType);
                }
                else
                {
                    RaiseNewAssaySetupEvent(fullName, info.ApplicationType, info.Type);
                }

                // The node's info is updated only after the event, so info.Source still holds the
                // old path while subscribers run.
                info.Source = fullName;
                info.Name = name;

                e.Node.Text = name;
                e.Node.Tag = info;

                if (fileOpenSelected != null)
                {
                    if (info.PlugIn == null)
                    {
                        // we only need to send the request if it is not a
                        // generic plugin; if it is generic then the subscribers will
                        // know the path and filename directly from the plug-ins (using IRun)
                        fileOpenSelected(fullName, info.ApplicationType, string.Empty, info.Type);
                    }
                }

                // isRefreshPending is set when a watcher or refresh event was deferred during the edit.
                // The skipped refresh is replayed now.
                if (isRefreshPending == true)
                {
                    // The lock is released so the deferred refresh can run, then restored for the
                    // rest of the method.
                    bool tempCancelEnumerations = isTreeLocked;
                    isTreeLocked = false;
                    // the folder may have changed but the enumerations would have skipped the
                    // update since isTreeLocked was true...
                    RefreshTreeView();
                    isTreeLocked = tempCancelEnumerations;
                }

                // CancelEdit is set even on success because e.Node.Text was already assigned;
                // cancelling keeps the tree from writing e.Label over it, which matters when
                // e.Label is null.
                e.CancelEdit = true;
                shortcutTree.LabelEdit = false;
            }
            finally
            {
                isTreeLocked = false;
                blockEventTimer.Start();
            }
        }

        /// <summary>
        /// Starts a standard run with the PyrosequencingMode resource as run type, which also picks
        /// the file extension, and the analysis-result image.
        /// </summary>
        private void newRunSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateRunSetup();
        }

        /// <summary>
        /// The factory comes from the menu item's Tag; items without one are ignored. IndexOfKey
        /// gives -1 when the image list holds no image keyed by PlugInRunType.
        /// </summary>
        private void PlugInRunToolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                if (item.Tag is IPlugInRunFactory)
                {
                    IPlugInRunFactory factory = item.Tag as IPlugInRunFactory;
                    int imageIndex = fileImageList.Images.IndexOfKey(factory.PlugInRunType);

                    CreateRunSetup(ComponentInfo.ComponentType.PlugInRun.ToString(), factory.PlugInRunType, imageIndex);
                }
            }
        }

        private void CreateRunSetup()
        { 
            CreateRunSetup(ComponentInfo.ComponentType.StandardRun.ToString(), Resources.PyrosequencingMode, ImageIndexAnalysisResult); 
        }

        // this function doesnt save anything yet. Need to wait until the user has given the name
        // using the edit in the tree. 
        // 'type' is passed to allow each module to create renamed initial nodes
        private void CreateRunSetup(string type, string runType, int picIndex)
        {
            if (this.DesignMode)
            {
                return;
            }

            // Set when the new node's label edit starts with the flag still set; AfterLabelEdit
            // then clears it.
            bool editStarted = false;
            try
            {
                // The lock keeps watcher and refresh events from rebuilding the tree while the new
                // node is being inserted.
                isTreeLocked = true;

                // The new run goes under the selected node, whose Source serves as its folder;
                // nothing happens when no node, or a node without info, is selected.
                TreeNode node = shortcutTree.SelectedNode;
                if (node != null && node.Tag != null)
                {
                    node.Expand();
                    TreeNodeInfo info = (TreeNodeInfo)node.Tag;
                    string name = LocalizedUserMessages.SCB_NameForNewRuns;
                    string fullname = Path.Combine(info.Source, name) + GetModeFileExtension(runType);
                    // Unique name search: the default run name is tried first; if that file
                    // exists, names are built from the assay-name parts with a counter starting at
                    // 2, so the second candidate carries 2, the third 3, and so on until no file
                    // matches.
                    int i = 2;
                    while (File.Exists(fullname) == true)
                    {
                        name = LocalizedUserMessages.SCB_NameForNewAssays + " " + i + " " + LocalizedUserMessages.SCB_NameForNewAssaysEnd;
                        ++i;
                        fullname = Path.Combine(info.Source, name) + GetModeFileExtension(runType);
                    }

                    // Each early return here leaves editStarted false, so the finally releases the
                    // lock.
                    if (fullname.Length > MaxPathLength)
                    {
                        PyroSmartMessageBox.Show(LocalizedUserMessages.FilePathLengthTooLong);
                        return;
                    }

                    // A missing folder is shown with the missing-file image and tooltip instead of
                    // receiving a child.
                    if (CheckIfFolderExist(info) == false)
                    {
                        node.SelectedImageIndex = MissingFileImageIndex;
                        node.ImageIndex = MissingFileImageIndex; // this might be on a removeable drive that has been removed
                        node.ToolTipText = LocalizedUserMessages.SCB_CouldNotFindFolder;
                        return;
                    }

                    // A read-only or failing folder stops here; IsWriteProtected shows messages
                    // only for its long-path and exception cases, so a read-only folder stops
                    // silently.
                    if (IsWriteProtected(info) == true)
                    {
                        return;
                    }

                    shortcutTree.LabelEdit = true;

                    TreeNode newNode = new TreeNode(name);
                    newNode.SelectedImageIndex = picIndex;
                    newNode.ImageIndex = picIndex;
                    // The node is typed Run so AfterLabelEdit raises the run event, and its Source
                    // is the candidate path that no file currently uses.
                    TreeNodeInfo newNodeData = new TreeNodeInfo(TreeNodeInfo.TreeNodeInfoType.Run, fullname, name, picIndex, runType, type);
                    newNode.Tag = newNodeData;

                    // A node with no children takes its own path: treeView1_BeforeExpand is
                    // detached around ExpandAll so it does not run for this expansion, and
                    // FirstNode, which is the new node as the only child, is put into edit mode.
                    if (node.Nodes.Count == 0)
                    {
                        // need to set up edit and before collapse/expand as these functions are recursive
                        node.Nodes.Add(newNode);

                        shortcutTree.BeforeExpand -= new TreeViewCancelEventHandler(treeView1_BeforeExpand);
                        shortcutTree.SelectedNode.ExpandAll();
                        shortcutTree.LabelEdit = true;
                        // The flag is cleared before BeginEdit here, unlike the other branch,
                        // where it stays set until the label edit ends.
                        isTreeLocked = false;
                        shortcutTree.SelectedNode.FirstNode.BeginEdit();
                        shortcutTree.BeforeExpand += new TreeViewCancelEventHandler(treeView1_BeforeExpand);
                    }
                    else
                    {
                        // Here the lock stays set after this method returns; AfterLabelEdit clears
                        // it in its finally once the edit is committed.
                        node.Nodes.Add(newNode);
                        newNode.BeginEdit();
                        editStarted = true;
                    }
                }
            }
            catch (FileOperationException ex)
            {
                // Only FileOperationException is caught; other exceptions still pass through the
                // finally before propagating.
                PyroSmartMessageBox.Show(
                    this,
                    ex.Message,
                    LocalizedUserMessages.SCB_UnableToCreateRun,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            finally
            {
                if (!editStarted)
                {
                    isTreeLocked = false;
                }
            }
        }

        /// <summary>
        /// Forwards to newRunSetup subscribers if there are any; with none the call does nothing.
        /// </summary>
        private void RaiseNewRunSetupEvent(string full_name, string type, string runType)
        {
            if (newRunSetup != null)
            {
                newRunSetup(full_name, type, runType);
            }
        }

        /// <summary>
        /// Depth-first search by exact, case-sensitive comparison of Source, reporting through the
        /// foundNode and _node_found fields rather than a return value. A match stops the scan of
        /// its own collection only; enclosing levels go on with their remaining siblings. Children
        /// of a node with a null Tag are not searched.
        /// </summary>
        internal void FindNode(TreeNodeCollection collection, string path)
        {
            TreeNodeInfo info;

            foreach (TreeNode tn in collection)
            {
                if (tn.Tag != null)
                {
                    info = (TreeNodeInfo)tn.Tag;
                    if (info.Source == path)
                    {
                        foundNode = tn;
                        _node_found = true;
                        return;
                    }
                    FindNode(tn.Nodes, path);
                }
            }
        }

        /// <summary>
        /// Marks the node whose Source equals file_name with FoundNodeImageIndex, on both the tree
        /// node and its info. The fields are reset first so a result from an earlier search is not
        /// reused; with no match nothing changes.
        /// </summary>
        internal void RunFinished(string file_name)
        {
            _node_found = false;
            TreeNodeCollection collection = shortcutTree.Nodes;
            foundNode = null;
            FindNode(collection, file_name);
            if (_node_found == true)
            {
                if (foundNode != null)
                {
                    if (foundNode.Tag != null)
                    {
                        TreeNodeInfo info = (TreeNodeInfo)foundNode.Tag;

                        if (info.Source == file_name)
                        {
                            foundNode.ImageIndex = FoundNodeImageIndex;
                            foundNode.SelectedImageIndex = FoundNodeImageIndex;
                            info.ImageIndex = FoundNodeImageIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the selected file through HandleConvertQCpGToQ24. A path that is neither a file
        /// nor a folder marks the node as missing and shows a message, except on top-level nodes; a
        /// folder does nothing. Any exception, such as a Tag of another type failing the cast, goes
        /// to HandledExceptionManager.
        /// </summary>
        private void convertQCpGToPyretToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                try
                {
                    TreeNode node = shortcutTree.SelectedNode;
                    if (node == null)
                    {
                        return;
                    }

                    TreeNodeInfo info = (TreeNodeInfo)node.Tag;

                    if (info != null)
                    {
                        string src = info.Source;

                        if (File.Exists(src) == true)
                        {
                            HandleConvertQCpGToQ24(src);
                        }
                        else
                        {
                            if (Directory.Exists(src) == false)
                            {
                                if (node.Parent != null)
                                {
                                    node.ImageIndex = MissingFileImageIndex;
                                    node.SelectedImageIndex = MissingFileImageIndex;
                                    node.ToolTipText = LocalizedUserMessages.SCB_CouldNotFindFile;

                                    PyroSmartMessageBox.Show(this, FormattedMessages.SCB_CouldNotFindFile(src), ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandledExceptionManager.HandleException(
                        ExceptionMessages.SCB_UnhandledExceptionWhenConvertingToPyret,
                        ApplicationInfo.ProductName,
                        ex,
                        MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// The four assay-type items open the selected file as a Standard component while forcing
        /// the given assay type.
        /// </summary>
        private void aQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openAnalysisForceType(ComponentInfo.ComponentType.Standard.ToString(), Resources.SCB_AssayTypeAQ);
        }

        private void cpGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openAnalysisForceType(ComponentInfo.ComponentType.Standard.ToString(), Resources.SCB_AssayTypecpG);
        }

        private void sNPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openAnalysisForceType(ComponentInfo.ComponentType.Standard.ToString(), Resources.SCB_AssayTypeSNP);
        }

        private void sQAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openAnalysisForceType(ComponentInfo.ComponentType.Standard.ToString(), Resources.SCB_AssayTypeSQA);
        }

        private void openAnalysisForceType(string type, string assayType)
        {
            // The description passed on is derived from the assay type by AssayTypeConversion.
            openAnalysisForceType(type, assayType, AssayTypeConversion.ConvertFromAssayType(assayType));
        }

        /// <summary>
        /// Same checks as the conversion handler: an existing file opens through HandleOpenFile, a
        /// vanished non-root entry is marked missing, and a folder is ignored.
        /// </summary>
        private void openAnalysisForceType(string type, string assayType, string assayDescription)
        {
            if (!DesignMode)
            {
                try
                {
                    TreeNode node = shortcutTree.SelectedNode;
                    if (node == null)
                    {
                        return;
                    }

                    TreeNodeInfo info = (TreeNodeInfo)node.Tag;

                    if (info != null)
                    {
                        string source = info.Source;
                        if (File.Exists(source) == true)
                        {
                            HandleOpenFile(source, assayType, assayDescription, type);
                        }
                        else
                        {
                            if (Directory.Exists(source) == false)
                            {
                                if (node.Parent != null)
                                {
                                    node.ImageIndex = MissingFileImageIndex;
                                    node.SelectedImageIndex = MissingFileImageIndex;
                                    node.ToolTipText = LocalizedUserMessages.SCB_CouldNotFindFile;

                                    PyroSmartMessageBox.Show(this, FormattedMessages.SCB_CouldNotFindFile(source), ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    HandledExceptionManager.HandleException(
                        ExceptionMessages.SCB_UnhandledException,
                        ApplicationInfo.ProductName,
                        ex,
                        MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Valid means only that Path.GetDirectoryName does not throw, as it does for characters
        /// the platform rejects in a path; the returned value is discarded.
        /// </summary>
        private bool IsValidPath(string path)
        {
            try
            {
                Path.GetDirectoryName(path);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Plain concatenation with no separator: a prefix "::{X}" and the path \\Mac\Mac give
        /// ::{X}\\Mac\Mac.
        /// </summary>
        private string CreateRootedPath(string clsid, string path)
        {
            return string.Format(@"{0}{1}", clsid, path);
        }

        private void exploreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                try
                {
                    TreeNode node = shortcutTree.SelectedNode;
                    if (node == null)
                    {
                        return;
                    }

                    if (node.Tag != null && node.Tag is TreeNodeInfo)
                    {
                        TreeNodeInfo info = (TreeNodeInfo)node.Tag;
                        string path = info.Source;

                        // Note: a UNC path \\Mac\Mac (where \\Mac is a UNC machine with nothing behind)
                        //       is considered to be a valid path, but the Windows explorer will fail to open it.
                        //       To workaround this, we need to explicitely set the root folder of our path
                        //       to be the network GIUD. That way we get explorer viw, opennig that there is
                        //       a folder called \\Mac\Mac, without Explorer complaining about a mal-formatted path.

                        const string clsqualified_unc = @"\\";
                        const string clsid_unc = @"::{208D2C60-3AEA-1069-A2D7-08002B30309D}";
                        const string clsid_my_docs = @"::{450D8FBA-AD25-11D0-98A8-0800361B1103}";

                        // A path that starts with two backslashes followed by anything but a third
                        // one counts as UNC and gets the clsid_unc prefix; \\Mac\Mac qualifies,
                        // while a path starting with three backslashes falls to the else branch.
                        // The length test makes sure path[2] exists.
                        if (path.StartsWith(clsqualified_unc) == true && path.Length >= 3 && path[2] != '\\')
                        {
                            path = CreateRootedPath(clsid_unc, path);
                        }
                        else
                        {
                            // Every other path that GetDirectoryName accepts gets the
                            // clsid_my_docs prefix; a path it rejects is passed to explorer
                            // unchanged.
                            if (IsValidPath(path) == true)
                            {
                                path = CreateRootedPath(clsid_my_docs, path);
                            }
                        }

                        // The /select switch opens the containing folder with the item selected; a
                        // failure to start explorer, like any other exception here, shows the
                        // generic message.
                        Process.Start("explorer", "/select," + path);
                    }
                }
                catch
                {
                    PyroSmartMessageBox.Show(LocalizedUserMessages.UnableToOpenFolder, LocalizedUserMessages.FileBrowser);
                }
            }
        }

        // menu item
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The manual refresh sets isExternalChange to false, so HandleRefresh will not re-add
            // vanished nodes as missing markers. Watcher events set it to true.
            if (isTreeLocked == false)
            {
                // The flag is set before HandleRefresh so that call skips its own locking;
                // HandleRefresh clears it again when the rebuild ends.
                lock (refreshLock)
                {
                    isTreeLocked = true;
                }
                isExternalChange = false; // assume UI refresh updated folder view
                HandleRefresh();
            }
            else
            {
                // The refresh is deferred: AfterLabelEdit replays it when isRefreshPending is set.
                isRefreshPending = true; // delay the update until we get unlocked again
            }
        }

        // watch folder event
        private void OnFileSystemChanged(Object source, FileSystemEventArgs e)
        {
            // Watcher events mark the change as external, which lets HandleRefresh keep vanished
            // items as missing markers; while the tree is locked, only isRefreshPending is set.
            if (isTreeLocked == false)
            {
                lock (refreshLock)
                {
                    isTreeLocked = true;
                }
                isExternalChange = true; // external modifiaction
                HandleRefresh();
            }
            else
            {
                isRefreshPending = true; // delay the update until we get unlocked again
            }
        }

        /// <summary>
        /// Renames take the same path as other watcher changes.
        /// </summary>
        private void OnFileSystemRenamed(Object source, RenamedEventArgs e)
        {
            if (isTreeLocked == false)
            {
                lock (refreshLock)
                {
                    isTreeLocked = true;
                }
                isExternalChange = true; // external modifiaction
                HandleRefresh();
            }
            else
            {
                isRefreshPending = true; // delay the update until we get unlocked again
            }
        }

        /// <summary>
        /// Rebuilds the tree from disk while keeping expansion, selection and editing.
        /// isTreeLocked is held true for the whole rebuild and cleared at the end, including
        /// when an exception is caught.
        /// </summary>
        private void HandleRefresh()
        {
            if (!this.DesignMode)
            {
                if (isTreeLocked == false)
                {
                    lock (refreshLock)
                    {
                        isTreeLocked = true;
                    }
                }

                // Calls from a thread other than the control's post the rebuild to its thread, and
                // the lock set above stays in place until the posted call finishes.
                if (this.InvokeRequired == true)
                {
                    // The posted call enters again with isTreeLocked already true, so it goes
                    // straight on to the rebuild.
                    this.BeginInvoke((MethodInvoker)delegate { HandleRefresh(); });
                    return;
                }
                // Clearing the pending flag here means every change deferred so far is covered by
                // this rebuild.
                isRefreshPending = false;

                // BeginUpdate suspends repainting during the rebuild; both the success path and
                // the catch call EndUpdate to balance it.
                shortcutTree.BeginUpdate();

                try
                {
                    List<TreeNode> newNodes = null;

                    // The old nodes are flattened into a list before reloadTreeView replaces the
                    // tree and serve as the template for restoring state; findCorrespondingNode
                    // maps each one to its new counterpart or to null.
                    List<TreeNode> oldNodes = treeNodeTreeAsList(shortcutTree.Nodes);

                    reloadTreeView(); // repopulate the tree

                    // Expand the tree to match what exists in the old tree
                    bool changedExpansionState;
                    // Each pass expands at most one node and then rebuilds newNodes, so children
                    // that appear after an expansion can be matched on the next pass. With A and
                    // A/B both expanded before: pass one expands A, pass two finds B and expands
                    // it, pass three changes nothing and the loop ends.
                    do
                    {  // need to repeat a couple of times because we only need to expand one row at a time to exercise the lazyload code...
                        changedExpansionState = false;

                        newNodes = treeNodeTreeAsList(shortcutTree.Nodes);

                        foreach (TreeNode oldNode in oldNodes)
                        {
                            TreeNode newNode = findCorrespondingNode(oldNode, newNodes);

                            // Missing nodes and nodes without children are never expanded, which
                            // keeps the loop from cycling on them.
                            if (newNode != null && oldNode.IsExpanded == true && newNode.IsExpanded == false
                                && newNode.Nodes.Count > 0 && newNode.ImageIndex != MissingFileImageIndex)
                            {
                                newNode.Expand();
                                changedExpansionState = true;
                                break;
                            }
                        }
                    } while (changedExpansionState == true);

                    // Update Selection and editing in new tree...
                    foreach (TreeNode oldNode in oldNodes)
                    {
                        TreeNode newNode = findCorrespondingNode(oldNode, newNodes);
                        if (newNode != null)
                        {
                            if (oldNode.IsEditing == true)
                            {
                                newNode.BeginEdit();
                            }

                            if (oldNode.IsSelected == true)
                            {
                                shortcutTree.SelectedNode = newNode;
                            }
                        }
                    }

                    // Mark nodes on old tree that were deleted by parent collpasing of if they have a broken folder...
                    if (newNodes.Count < oldNodes.Count)
                    {
                        // Missing markers are added only when the tree shrank, the change came
                        // from the watcher, the old node's parent was expanded, and that parent
                        // still exists and is not itself missing. The old node object is re-added
                        // under the new parent with the missing image and a tooltip naming its
                        // path.
                        foreach (TreeNode oldNode in oldNodes)
                        {
                            TreeNode newNode = findCorrespondingNode(oldNode, newNodes);

                            if (newNode == null && oldNode.Parent != null && oldNode.Parent.IsExpanded == true)
                            {
                                TreeNode parentNode = findCorrespondingNode(oldNode.Parent, newNodes);
                                if (parentNode != null && parentNode.ImageIndex != MissingFileImageIndex
                                    && isExternalChange == true)
                                {
                                    // build a temporary node
                                    TreeNodeInfo info = oldNode.Tag as TreeNodeInfo;
                                    if (info != null)
                                    {
                                        oldNode.ImageIndex = MissingFileImageIndex;
                                        oldNode.SelectedImageIndex = MissingFileImageIndex;
                                        if (info.NodeType == TreeNodeInfo.TreeNodeInfoType.Folder)
                                        {
                                            oldNode.ToolTipText = FormattedMessages.SCB_CouldNotFindFolder(info.Source);
                                        }
                                        else
                                        {
                                            oldNode.ToolTipText = FormattedMessages.SCB_CouldNotFindFile(info.Source);
                                        }
                                        parentNode.Nodes.Add(oldNode);
                                    }

                                    // The old parent is collapsed even when the Tag was not a
                                    // TreeNodeInfo and no marker was added.
                                    oldNode.Parent.Collapse();
                                }
                            }
                        }
                    }

                    shortcutTree.EndUpdate();

                    // Remove the lock on the lazy loading and refresh display...
                    shortcutTree.Invalidate();
                    shortcutTree.Update();
                }
                catch (Exception)
                {
                    // An exception during the rebuild is swallowed after the update is ended,
                    // leaving the tree in whatever state it reached.
                    shortcutTree.EndUpdate();
                }

                // This line is also reached after a swallowed exception, and the catch above
                // balances BeginUpdate before the flag is cleared.
                isTreeLocked = false;
            }
        }
    }
}
