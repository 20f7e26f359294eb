/*
 * A partial WinForms user control that shows shortcut folders and files in a tree and passes user
 * actions on through events. Each tree node carries a Utils.TreeNodeInfo in its Tag, and every
 * method here reads that object to decide whether a node is a folder, file, run file or empty
 * placeholder. Expanding a node goes through ExpandFolder, which rebuilds folder contents from
 * disk. AddFile checks each file, picks its icon with GetImageIndex, tags it and registers a file
 * system observer. A double-click re-checks the file on disk and either opens it or marks the node
 * as missing. SetRunMenus and GetRunSetupCount base the menu layout and run setup count on the
 * configured instrument type plus the number of run plug-ins.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Resources = PririRa.Gui.Properties.Resources;
using LocalizedUserMessages = PririRa.Gui.Properties.LocalizedUserMessages;
using ExceptionMessages = PririRa.Gui.Properties.ExceptionMessages;
using FormattedMessages = PririRa.Gui.Properties.FormattedMessages;

namespace PririRa.Gui
{
    /// <summary>
    /// Inherits UserControl.
    /// Implements interface IShortcutBrowser.
    /// </summary>


    public partial class ShortcutBrowserControl : UserControl, PlugInInterfaces.IShortcutBrowser
    {
        #region Event handlers

        /// <summary>
        /// Each event below only adds or removes handlers on a delegate field of the same name in
        /// camel case, so any code that raises the event must invoke that field.
        /// </summary>
        public event fileOpenSelectedTypeHandler FileOpenSelected
        {
            add { fileOpenSelected += value; }
            remove { fileOpenSelected -= value; }
        }

        public event fileOpenSelectedHandler OnCopyAndReRun
        {
            add { copyAndReRun += value; }
            remove { copyAndReRun -= value; }
        }

        public event fileOpenSelectedTypeHandler OnNewAssaySetup
        {
            add { newAssaySetup += value; }
            remove { newAssaySetup -= value; }
        }

        public event plugInFileOpenSelectedHandler OnNewRunSetup
        {
            add { newRunSetup += value; }
            remove { newRunSetup -= value; }
        }

        public event fileOpenSelectedHandler OnConvertFromQCpGtoPyret
        {
            add { convertFromQCpGtoPyret += value; }
            remove { convertFromQCpGtoPyret -= value; }
        }

        public event fileOpenSelectedHandler OnConvertFromQCpGtoQ96
        {
            add { convertFromQCpGtoQ96 += value; }
            remove { convertFromQCpGtoQ96 -= value; }
        }

        #endregion
        /// <summary>
        /// Shows or hides the help and refresh menu items, and puts about and settings items into
        /// the help drop-down at fixed positions, based on the configured system type.
        /// </summary>
        void SetRunMenus()
        {
            if (PririRa.Utils.SystemSettings.Value.SystemType == PririRa.Utils.Instrument.SystemType.PSQ_HS)
            {
                this.helpItem.DropDownItems.Insert(0, this.aboutItem);
                this.helpItem.DropDownItems.Insert(1, this.settingsItem);
                
                this.helpItem.Visible = true;
                this.refreshItem.Visible = false;
            }
            else if (PririRa.Utils.SystemSettings.Value.SystemType == PririRa.Utils.Instrument.SystemType.Q_48)
            {
                this.helpItem.DropDownItems.Insert(0, this.settingsItem);
                this.helpItem.Visible = false;
                this.refreshItem.Visible = true;
                // These last two assignments override the two before them, so a Q_48 system ends
                // with help shown and refresh hidden.
                this.helpItem.Visible = true;
                this.refreshItem.Visible = false;
            }
            else if (PririRa.Utils.SystemSettings.Value.SystemType == PririRa.Utils.Instrument.SystemType.PSQ_HQ)
            { 
                this.helpItem.DropDownItems.Insert(0, this.aboutItem);
                this.helpItem.Visible = false;
                this.refreshItem.Visible = true;
            }
            // This check runs after the type branches and overrides them. For example, a PSQ_HQ
            // system with one run plug-in ends with help visible and refresh hidden.
            if (PlugIns.PlugInManager.Instance.GetNrRunPlugIns() > 0)
            {
                this.helpItem.Visible = true;
                this.refreshItem.Visible = false;
            }
        }

        /// <summary>
        /// Counts the built-in run setups for the system type and adds the registered run plug-ins.
        /// For example, PSQ_HS with three run plug-ins gives 2 + 3 = 5, and an unlisted system type
        /// with no plug-ins gives 0.
        /// </summary>
        private static int GetRunSetupCount()
        {
            int count = 0;
            if (PririRa.Utils.SystemSettings.Value.SystemType == PririRa.Utils.Instrument.SystemType.PSQ_HS)
            {
                count = 2;
            }
            else if (PririRa.Utils.SystemSettings.Value.SystemType == PririRa.Utils.Instrument.SystemType.Q_48
                || PririRa.Utils.SystemSettings.Value.SystemType == PririRa.Utils.Instrument.SystemType.PSQ_HQ)
                count = 1;
            count += PlugIns.PlugInManager.Instance.GetNrRunPlugIns();
            return count;
        }
        #region Public

        [Category("Browser filter")]
        [Description("Only display files with these patterns")]
        public string[] FilePatterns
        {
            // The FilePatterns property reads and writes the filePatterns field and
            // DisplayFiles reads and writes displayFiles, so any change to either field affects both.
            get { return filePatterns; }
            // Stores the given array reference as is, with no copy or check, so null is accepted
            // and later changes to the caller's array show here.
            set { filePatterns = value; }
        }

        [Category("Browser filter")]
        [Description("No files are displayed in the control if true")]
        public bool DisplayFiles
        {
            get { return displayFiles; }
            set { displayFiles = value; }
        }
        #endregion // Public

        #region TreeView events




        /// <summary>
        /// The node's children are rebuilt just before it opens, so a folder lists what is on disk
        /// at expansion time, not when the tree was first built.
        /// </summary>
        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            ExpandFolder(e.Node);
        }
        private void treeView1_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
           
            // Set closed or open folder icon
            int iconIndex = GetFolderImageIndex(e.Node.Text, true);

            e.Node.ImageIndex = iconIndex;
            e.Node.SelectedImageIndex = iconIndex;

        }
        #endregion // TreeView event handlers

        #region Link events


        private void lnkLblAddFolder_LinkClicked(Object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleAddFolderShortcut();
        }

        private void lnkLblAddFile_LinkClicked(Object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleAddFileShortcut();
        }

        /// <summary>
        /// Only file-like nodes open on double-click. Folder nodes, Empty placeholder nodes and
        /// nodes without a Tag are ignored.
        /// </summary>
        private void treeViewShortcuts_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null)
            {
                return;
            }
                       
            // A null Tag casts to null and is caught by the check below. A Tag of any other type
            // throws here, before the try block.
            Utils.TreeNodeInfo info = (Utils.TreeNodeInfo)e.Node.Tag;

            // Do nothing if this is a folder node or an empty node
            if ((info == null)
                || (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.Folder)
                || (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.Empty))
            {
                return;
            }

            string file = info.Source;

            try
            {
                // The file is checked again at click time because it may have been deleted or
                // restored since the node was built.
                if (File.Exists(file))
                {
                    // A node marked missing earlier whose file exists again gets its real icon
                    // back before the file opens.
                    if (e.Node.ImageIndex == MissingFileImageIndex)
                    {
                        UpdateFileIcon(e.Node);
                    }

                    HandleOpenFile(file);
                }
                else
                {
                    // When the file is missing, nothing opens and no message box appears. The node
                    // only shows the missing icon and a tooltip naming the path.
                    e.Node.ImageIndex = MissingFileImageIndex;
                    e.Node.SelectedImageIndex = MissingFileImageIndex;
                    e.Node.ToolTipText = FormattedMessages.SCB_CouldNotFindFile(file);
                }
            }
            catch (PririRa.Exceptions.FileOperationException )
            {
                // A FileOperationException from opening gets a localized error dialog. Any other
                // exception goes to the general handled-exception manager below.
                string message = string.Format(LocalizedUserMessages.FailedToOpenFilePathMessage, file);
                Utils.PyroSmartMessageBox.Show(message, Resources.FileMenuOpenMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            catch (Exception ex)
            {
                Exceptions.HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledException,
                                    PririRa.Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        #endregion // Link event handlers

        #region Private methods

        #region TreeView management


        /// <summary>
        /// Returns true only for a Folder node whose path exists. File nodes give false even when
        /// their path exists.
        /// </summary>
        private static bool CheckIfFolderExist(Utils.TreeNodeInfo info)
        {
            string folderPathName = info.Source;
            if ((info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.Folder) &&
                Directory.Exists(folderPathName))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns a built-in run method name into its icon index. Any other value, including null or
        /// a plug-in type, falls through to ImageIndexAssaySetupFile.
        /// </summary>
        private static int GetIconFileIndex(string type)
        {
            int result = ImageIndexAssaySetupFile;

            switch (type)
            {
                case PlugInInterfaces.RunMethods.AQ:
                    {
                        result = ImageIndexAqaAssay;
                        break;
                    }
                case PlugInInterfaces.RunMethods.GT:
                    {
                        result = ImageIndexGtAssay;
                        break;
                    }
                case PlugInInterfaces.RunMethods.CpG:
                    {
                        result = ImageIndexCpgAssay;
                        break;
                    }
                case PlugInInterfaces.RunMethods.SQA:
                    {
                        result = ImageIndexSqaAssay;
                        break;
                    }
                default:
                    {
                        break;
                    }

            }

            return result;
        }

        /// <summary>
        /// ImageList's IndexOfKey returns -1 when no image has the key, so a plug-in type whose
        /// icon was not added to fileImageList gives -1.
        /// </summary>
        private int GetPlugInIconFileIndex(string typeNameKey)
        {
            return this.fileImageList.Images.IndexOfKey(typeNameKey);
                      
        }

        /// <summary>
        /// Recomputes the icon for File and RunFile nodes from what is on disk now. Other node
        /// types only have their tooltip reset. Any exception while reading the node or the file
        /// marks the node as missing.
        /// </summary>
        private void UpdateFileIcon(TreeNode node)
        {
            Utils.TreeNodeInfo info = (Utils.TreeNodeInfo)node.Tag;
            try
            {
                if (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.File)
                {
                    if (CheckIfFileExist(info))
                    {
                        // The icon comes from the built-in mapping only, so a plug-in assay type
                        // gets ImageIndexAssaySetupFile here, even where GetImageIndex had used
                        // the plug-in's own icon.
                        node.SelectedImageIndex = GetIconFileIndex(info.ApplicationType);
                        node.ImageIndex = GetIconFileIndex(info.ApplicationType);
                    }
                    else
                    {
                        SetFileMissingInfo(node);
                    }
                }
                else if (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.RunFile)
                {
                    if (CheckIfFileExist(info))
                    {
                        // The run file is read to learn its run state. A finished run shows
                        // FoundNodeImageIndex, and any other state shows ImageIndexAnalysisResult.
                        PririRa.Utils.PyroSmartFileInfo file = PririRa.Utils.PyroSmartFileInfo.FileTypeAndRunStatus(info.Source);

                        PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo psri = file as PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo;

                        if (psri.State == PririRa.Utils.RunState.Finished)
                        {

                            node.SelectedImageIndex = FoundNodeImageIndex;
                            node.ImageIndex = FoundNodeImageIndex;


                        }
                        else
                        {
                            node.SelectedImageIndex = ImageIndexAnalysisResult;
                            node.ImageIndex = ImageIndexAnalysisResult;
                        }

                    }
                    else
                    {
                        SetFileMissingInfo(node);
                    }
                }
                node.ToolTipText = node.Text;
            }
            catch (System.Exception )
            {
                SetFileMissingInfo(node);
            }
        }

        /// <summary>
        /// Reads the path from the node's Tag, so the Tag must already hold a TreeNodeInfo.
        /// </summary>
        private static void SetFileMissingInfo(TreeNode node)
        {
            Utils.TreeNodeInfo info = (Utils.TreeNodeInfo)node.Tag;
            node.ImageIndex = MissingFileImageIndex;
            node.SelectedImageIndex = MissingFileImageIndex;
            node.ToolTipText = FormattedMessages.SCB_CouldNotFindFile(info.Source);
        }

        /// <summary>
        /// Only File, RunFile and PlugInSetupFile nodes can count as existing files. Folder and
        /// Empty nodes always give false.
        /// </summary>
        private static bool CheckIfFileExist(Utils.TreeNodeInfo info)
        {
            string file = info.Source;
            if (((info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.File)
                || (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.RunFile)
                || (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.PlugInSetupFile))
                && File.Exists(file))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills a node as it opens. Folder nodes are cleared and refilled from disk, subfolders
        /// first and then files. For Empty nodes, existing children are re-checked and folders with
        /// content get a dummy child. Finally the open-folder icon is set.
        /// </summary>
        private void ExpandFolder(TreeNode node)
        {
            try
            {
                // Set wait cursor for this scope
                Cursor.Current = Cursors.WaitCursor;

                // Handle expansion of files content
                if (node.Tag != null)
                {

                    Utils.TreeNodeInfo info = (Utils.TreeNodeInfo)node.Tag;

                    // Handle Folders a little differently
                    if (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.Folder)
                    {
                        // Clear payload in this folder
                        node.Nodes.Clear();
                        // Clearing first means children are rebuilt on every expansion, so nodes
                        // added earlier are never duplicated.
                        string rootPath = info.Source;
                        if (CheckIfFolderExist(info))
                        {
                            // First add subfolders
                            AddSubFolders(node.Nodes, rootPath);

                            // then add files
                            AddFiles(node, rootPath);
                        }
                        else
                        {
                            // For a missing folder, the early return skips the open-folder icon
                            // below, so the missing icon stays. The finally block still resets the
                            // cursor.
                            node.SelectedImageIndex = MissingFileImageIndex;
                            node.ImageIndex = MissingFileImageIndex;
                            node.ToolTipText = LocalizedUserMessages.FileBrowserFolderOrFileNotExisting;
                            return;
                        }
                    }

                    // Expand this node.
                    if (info.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.Empty)
                    {
                        // Add payload for this folder
                        // We're only checking for dummys here because we also need
                        // to check if the folders exist before adding the dummy
                        foreach (TreeNode sub in node.Nodes)
                        {
                            // Child nodes without a Tag are skipped, since the checks below need
                            // their TreeNodeInfo.
                            if (sub.Tag != null)
                            {
                                Utils.TreeNodeInfo subinfo
                                    = (Utils.TreeNodeInfo)sub.Tag;
                                // A child marked missing whose folder or file now exists gets its
                                // icon reset and its tooltip cleared.
                                if (sub.ImageIndex == MissingFileImageIndex)
                                {
                                    if (CheckIfFolderExist(subinfo) || CheckIfFileExist(subinfo))
                                    {
                                        sub.ImageIndex = 3;
                                        sub.SelectedImageIndex = 3;
                                        sub.ToolTipText = "";
                                    }
                                }

                                // A dummy child is added only to an existing, still-unfilled
                                // folder that has content on disk, so the folder shows an expand
                                // glyph without its contents being loaded. HasNodeChildren only
                                // runs once the folder is known to exist.
                                if ((subinfo.NodeType == Utils.TreeNodeInfo.TreeNodeInfoType.Folder)
                                    && (sub.Nodes.Count == 0)
                                    && CheckIfFolderExist(subinfo)
                                    && HasNodeChildren(subinfo.Source))
                                {
                                    AddDummy(sub);
                                }
                            }
                        }
                    }

                    // Set open or closed folder icon
                    int iconIndex = GetFolderImageIndex(node.Text, false);
                    node.ImageIndex = iconIndex;
                    node.SelectedImageIndex = iconIndex;
                }
            }
            catch (Exception ex)
            {
                Exceptions.HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenExpandingFolder,
                                    PririRa.Utils.ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                // Restores the cursor whether expansion succeeds, throws or returns early.
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Picks an icon from the parsed file info. For runs: finished with the supported namespace
        /// gives FoundNodeImageIndex, or the plug-in icon for plug-in runs. Finished with another
        /// namespace gives ImageIndexLegacyRunFile. Unfinished with the supported namespace gives
        /// ImageIndexAnalysisResult or the plug-in icon. Unfinished with another namespace gives
        /// ImageIndexLegacyRunFileAlt. Any unrecognised info type gives 0.
        /// </summary>
        private int GetImageIndex(PririRa.Utils.PyroSmartFileInfo obj_info)
        {
            if (obj_info is PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo)
            {
                PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo run = obj_info as
                    PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo;

                #region Run setup
                // A finished run gets the image RunFinished gives it (FoundNodeImageIndex); any other
                // state, such as a run setup not yet run, gets ImageIndexAnalysisResult.
                if (run.State == PririRa.Utils.RunState.Finished)
                {
                    if (run.NameSpaceVersion == PririRa.Gui.Properties.Resources.SupportedFileNamespace)
                    {
                        if (run.Type.Equals(PririRa.Utils.ComponentInfo.ComponentType.PlugIn.ToString()))
                        {
                            //gor through the registered plugins do find the one with the correct icon
                            return GetPlugInIconFileIndex(run.RunType);
                        }
                        else
                            return FoundNodeImageIndex;

                    }
                    return ImageIndexLegacyRunFile;
                }

                else if (run.NameSpaceVersion == PririRa.Gui.Properties.Resources.SupportedFileNamespace)
                {


                    if (run.Type.Equals(PririRa.Utils.ComponentInfo.ComponentType.PlugIn.ToString()))
                    {
                        //go through the registered plugins do find the one with the correct icon
                        return GetPlugInIconFileIndex(run.RunType);
                    }
                    else
                        return ImageIndexAnalysisResult;
                    #endregion
                }
                return ImageIndexLegacyRunFileAlt;
            }
            else if (obj_info is PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo)
            {
                PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo well =
                    obj_info as PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo;
                // A plug-in well setup looks up its icon by the AssayType key. Other well setups
                // use the built-in run method mapping.
                if (well.Type.Equals(PririRa.Utils.ComponentInfo.ComponentType.PlugIn.ToString()))
                {
                    //gor through the registered plugins do find the one with the correct icon
                    return GetPlugInIconFileIndex(well.AssayType);
                }
                return GetIconFileIndex(well.AssayType);

            }
            else if (obj_info is PririRa.Utils.PyroSmartFileInfo.PyroSmartInstrumentSetupInfo)
            {
                return 7;
            }

            return 0;
        }

        /// <summary>
        /// Builds a multi-line tooltip from the file name. For example, a run named A with plate ID
        /// P1 and an empty note gives "A\nPlate ID: P1". Well setups can add only a Note line, and
        /// other types show just the name.
        /// </summary>
        private string GetNodeTooltip(PririRa.Utils.PyroSmartFileInfo info)
        {
            string tooltip = info.Name;

            if (info is PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo)
            {
                PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo run = info as
                    PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo;
                if (!string.IsNullOrEmpty(run.PlateID))
                {
                    tooltip += "\nPlate ID: ";
                    tooltip += run.PlateID;
                }
                if (!info.Note.Equals(string.Empty))
                {
                    tooltip += "\nNote: ";
                    tooltip += info.Note;
                }
            }
            else if ((info is PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo)
                && !info.Note.Equals(string.Empty))
            {
                tooltip += "\nNote: ";
                tooltip += info.Note;
            }

            return tooltip;
        }

        /// <summary>
        /// Adds one node for a valid file. Returns true only when a run or well setup node was
        /// added and is being observed. Invalid files add nothing. Files of other valid types, such
        /// as instrument setups, add nothing and return false.
        /// </summary>
        private bool AddFile(System.Windows.Forms.TreeNode root, string filePathName)
        {
            TreeNode mySub;
            int iImageIndex = 0;

            PririRa.Utils.PyroSmartFileInfo run;
            if (PririRa.Utils.FileOperations.IsFileValid(filePathName, out run) == false)
            {
                return false;
            }

            string name = Path.GetFileNameWithoutExtension(filePathName);


            Utils.TreeNodeInfo myInfo;


            mySub = new TreeNode(name);

            // An overly long path still gets a node, shown as missing with a path-too-long
            // tooltip. The method returns false and registers no observer for it.
            if (filePathName.Length > MaxPathLength)
            {
                myInfo = new Utils.TreeNodeInfo(Utils.TreeNodeInfo.TreeNodeInfoType.RunFile,
                  filePathName, name, 5, Util.RunType.UNKNOWN.ToString());
                mySub.Tag = myInfo;
                mySub.ImageIndex = MissingFileImageIndex;
                mySub.SelectedImageIndex = MissingFileImageIndex;
                mySub.ToolTipText = LocalizedUserMessages.FilePathLengthTooLongCouldNotOpen;

                root.Nodes.Add(mySub);

                return false;
            }
            mySub.ToolTipText = string.Empty;

            iImageIndex = GetImageIndex(run);

            if (run is PririRa.Utils.PyroSmartFileInfo.PyroSmartRunInfo)
            {
                // The Tag records ImageIndexAnalysisResult and an unknown run type whatever the
                // file holds. The icon actually shown comes from GetImageIndex.
                Utils.TreeNodeInfo undefinedInfo = new Utils.TreeNodeInfo(Utils.TreeNodeInfo.TreeNodeInfoType.RunFile,
                    filePathName, name, ImageIndexAnalysisResult, Util.RunType.UNKNOWN.ToString());
                mySub.Tag = undefinedInfo;

                mySub.ImageIndex = iImageIndex;
                mySub.SelectedImageIndex = iImageIndex;
                root.Nodes.Add(mySub);

                // The observer is registered only after the node is in the tree.
                AddFileSysObserver(filePathName, false);
                return true;
            }

            if (run is PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo)
            {
                PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo well_info = run as PririRa.Utils.PyroSmartFileInfo.PyroSmartWellSetupInfo;
                // Unlike run nodes, the well setup Tag keeps the computed icon, the assay type and
                // the component type read from the file.
                Utils.TreeNodeInfo assayInfo = new Utils.TreeNodeInfo(Utils.TreeNodeInfo.TreeNodeInfoType.File,
                            filePathName, name, iImageIndex, well_info.AssayType, well_info.Type);
                mySub.Tag = assayInfo;
                mySub.ImageIndex = iImageIndex;
                mySub.SelectedImageIndex = iImageIndex;
                root.Nodes.Add(mySub);

                AddFileSysObserver(filePathName, false);
                return true;
            }

            return false;
        }


        #endregion // TreeView management

        #endregion // Private methods
    }
}
