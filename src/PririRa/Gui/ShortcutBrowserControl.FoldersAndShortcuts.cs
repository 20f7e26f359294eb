using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Exceptions;
using PririRa.Gui.Utils.FileDialogs;

// using XmlUtility = PririRa.BusinessLayer.Analysis.Utility.XmlUtility; (nothing here uses it)
using PririRa.Gui.UserControls.Preferences;
using System.Linq;
using PririRa.Gui.Properties;
using PririRa.Utils;
// using PririRa.BusinessLayer.Analysis.Utility; (nothing here uses it)
using PririRa.Gui.Utils;
using PririRa.PlugInInterfaces;
using PririRa.PlugIns;
using PririRa.Utils.Instrument;
// using PririRa.Gui.Utils.Extensions; (no type of it stands anywhere; nothing here uses it)
using PririRa.Interfaces;

namespace PririRa.Gui
{
    /// <summary>
    /// Control that presents the user with multiple options to select a file from disk
    /// </summary>
    public partial class ShortcutBrowserControl : UserControl, IShortcutBrowser
    {
    	#region Methods

        /// <summary>
        /// Add files assigned with the patterns inherant in the FileTypeTemplates enum.
        /// If files are not found and subsequent search presents even more files, the method
        /// continues to loop untill as many files found is found over two subsequent searches.
        /// There is a file system wach that will then start to search for more files,
        /// but this is useful when an set number of files to appear, i.e. when opening the browse dialog
        /// </summary>
        /// <param name="root">Node where the files are to bee inserted</param>
        /// <param name="path">Path of the current directory</param>
        private void AddFiles(TreeNode root, string path)
        {
            // The loop below rescans until two scans in a row find the same number of files, so
            // files that are still being written into the folder get picked up. It starts from an
            // empty set, so a folder with files is always scanned at least twice. For example,
            // scans that find 3, then 5, then 5 files stop after the third scan. An empty folder
            // stops after one scan, because 0 equals 0.
            SortedDictionary<string, bool> fileList = new SortedDictionary<string, bool>();

            int oldCount;
            do
            {
                oldCount = fileList.Count;
                fileList = GetTheNameOfTheFilesInThePathThatmatchThePattern(path);
                // Every pass blocks the calling thread for 50 ms. A folder whose file count keeps
                // changing keeps this loop running.
                System.Threading.Thread.Sleep(50);
            }
            while (oldCount != fileList.Count); 

            // The keys come back sorted and without duplicates, so files are added in name order
            // and each file only once.
            foreach (string newFile in fileList.Keys)
            {
                AddFile(root, newFile);
            }
        }

        /// <summary>
        /// Add a folder to the application shortcut list.
        /// </summary>
        /// <param name="path">The destination path of the shortcut</param>
        private void AddFolder(string path)
        {
            // GetFileName returns an empty string for a drive root such as "C:\", so the full path
            // is used as the label instead.
            string display_name = Path.GetFileName(path);
            if (display_name.Length == 0)
            {
                display_name = path;
            }

            TreeNode new_node = new TreeNode(display_name);
            new_node.Tag = new TreeNodeInfo(
                TreeNodeInfo.TreeNodeInfoType.Folder,
                path, display_name, (int)FileReader.BitsUI.FileTypeImage.Folder,
                "Double-click to remove shortcut");

            // A shortcut whose target is gone is still added to Favorites, with the
            // missing-shortcut image, so the user can see it and delete it.
            if (Directory.Exists(path))
            {
                //
                // Get the index of the image to use
                //
                int image_index = GetFolderImageIndex(path, true);
                new_node.ImageIndex = image_index;
                new_node.SelectedImageIndex = image_index;

                //
                // Check if the folder has any sub folders so we can draw the tree navigator button correctly
                //
                if (HasNodeChildren(path))
                {   
                    // Add a dummy node so we know we should draw the node navigator button
                    AddDummy(new_node);
                }

                // Create a file system watcher for this folder
                AddFileSysObserver(path, true);
                // The watcher is only created for folders that exist now. A missing folder gets no
                // watcher.
                new_node.ToolTipText = path + "\r\n(Folder exists)";
            }
            else
            {
                //
                // The folder does not exist
                //
                new_node.ImageIndex = (int)FileReader.BitsUI.FileTypeImage.ShortcutMissing;
                new_node.SelectedImageIndex = (int)FileReader.BitsUI.FileTypeImage.ShortcutMissing;

                // Whether the missing target was a file or a folder can't be checked any more, so
                // a dot in the name is taken to mean a file.
                if (display_name.Contains("."))
                {
                    new_node.ToolTipText = Properties.FormattedMessages.SCB_CouldNotFindFile(path);
                }
                else
                {
                    new_node.ToolTipText = Properties.FormattedMessages.SCB_CouldNotFindFolder(path);
                }
            }

            // Add the shortcut to the Favorites folder
            shortcutTree.Nodes[0].Nodes.Add(new_node);

            // Open the Favorites folder
            shortcutTree.Nodes[0].Expand();
        }

        /// <summary>
        /// Add a folder to the application shortcut list.
        /// </summary>
        private void HandleAddFolderShortcut()
        {
            PyroSmartFolderBrowserDialog folder_dialog =
                new PyroSmartFolderBrowserDialog();
            if (folder_dialog.ShowDialog() == DialogResult.OK)
            {
                AddFolderShortcut(folder_dialog.SelectedPath);
            }
        }

        /// <summary>
        /// Add folder to Favorites
        /// </summary>
        /// <param name="selected_path">
        /// Path to folder to be added, should be tested using IsFolderShortcutCandidate before being submitted
        /// </param>
        private void AddFolderShortcut(string selected_path)
        {
            // Any failure to list the folder counts as no access, so the folder is not added and
            // the user sees the failure message.
            if (HasAccessToFolder(selected_path))
            {
                ApplicationAppearanceSettings settings = ApplicationAppearanceSettings.Value;

                // Folder and file shortcuts share the FolderShortcuts setting. When loading,
                // loadTreeView tells them apart with File.Exists.
                string[] folder_shortcuts = settings.FolderShortcuts;
                List<string> list_of_folders = new List<string>();

                if (folder_shortcuts != null)
                {
                    foreach (String folder in folder_shortcuts)
                    {
                        list_of_folders.Add(folder);
                    }
                }

                // Make sure folder is not added to favorites twice
                if (list_of_folders.Contains(selected_path) == false)
                {
                    // Add shortcut to favorites
                    AddFolder(selected_path);
                    
                    // The tree node is added before the setting is saved, so a failing Save leaves
                    // a node that will be gone after a restart.
                    list_of_folders.Add(selected_path);
                    settings.FolderShortcuts = list_of_folders.ToArray();
                    settings.Save();
                }
                else
                {
                    PyroSmartMessageBox.Show(
                       FormattedMessages.SCB_FolderShortCutAlreadyExist(selected_path),
                        ApplicationInfo.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                PyroSmartMessageBox.Show(
                    FormattedMessages.SCB_FailedToAddFolder(selected_path),
                    ApplicationInfo.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Add a file to the application shortcut list.
        /// </summary>
        private void HandleAddFileShortcut()
        {
            PyroSmartOpenFileDialog open_file_dialog = new PyroSmartOpenFileDialog();
            open_file_dialog.Filter = FileExtensionStorageContainer.Instance.AllPyroFilesFilter;

            if (open_file_dialog.ShowDialog() == DialogResult.OK)
            {
                ApplicationAppearanceSettings settings =
                    ApplicationAppearanceSettings.Value;

                // File shortcuts are stored in the same FolderShortcuts array as folder shortcuts.
                String[] files = settings.FolderShortcuts;
                List<String> list_of_files = new List<string>();

                if (files != null)
                {
                    foreach (String file in files)
                    {
                        list_of_files.Add(file);
                    }
                }

                // Duplicate detection is an exact string match against the saved entries.
                if (list_of_files.Contains(open_file_dialog.FileName) == false)
                {
                    // Add the selected file as a child of the Favorites Folder
                    bool result = AddFile(shortcutTree.Nodes[0], open_file_dialog.FileName);

                    // Save the shortcut to file, so that a the shortcut can be maintained
                    // between applicaiton restarts
                    if (result == true)
                    {
                        list_of_files.Add(open_file_dialog.FileName);
                        settings.FolderShortcuts = list_of_files.ToArray();
                        settings.Save();
                    }
                    else
                    {
                        PyroSmartMessageBox.Show(
                            FormattedMessages.SCB_FailedToAddFile(open_file_dialog.FileName),
                            ApplicationInfo.ProductName,
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    PyroSmartMessageBox.Show(
                        FormattedMessages.SCB_FileShortCutAlreadyExist(open_file_dialog.FileName),
                        ApplicationInfo.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Add the folders that exist within the specified path
        /// </summary>
        /// <param name="root">TreeNode Collection that sub folders should reside in</param>
        /// <param name="path">Path of the folder whose folders should be added</param>
        private void AddSubFolders(TreeNodeCollection root, string path)
        {
            try
            {
                // If this call throws, the catch below adds no sub folders at all. If it throws
                // partway through the loop, the folders already added stay in the tree.
                string[] directories = Directory.GetDirectories(path);

                // We can not use DirectoryInfo[] directories = directoryInfo.GetDirectories() since
                // we might not have access to some directories in this list, and when we access one
                // of the sub folders in our list we will get unauthorized access exception.
                // Therefor we must first use Directory.GetDirectories and then create DirectoryInfo
                // objects of those that do not throw exceptions.
                foreach (string directory in directories)
                {
                    DirectoryInfo sub_directory_info = new DirectoryInfo(directory);

                    // Hidden folders are not shown.
                    if ((sub_directory_info.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                    {
                        int separator = directory.LastIndexOf("\\");
                        string displayname = Path.GetFileName(directory);
                        if (displayname.Length == 0)
                        {
                            displayname = directory;
                        }

                        TreeNode parent = new TreeNode(displayname);

                        TreeNodeInfo info = new TreeNodeInfo(
                            TreeNodeInfo.TreeNodeInfoType.Folder,
                            directory, displayname, (int)FileReader.BitsUI.FileTypeImage.Folder,
                            "Double-click to open");

                        //
                        // Get the index of the image to use
                        //
                        int image_index = GetFolderImageIndex(displayname, true);
                        parent.ImageIndex = image_index;
                        parent.SelectedImageIndex = image_index;
                        parent.ToolTipText = directory + "\r\n(Folder exists)";

                        parent.Tag = info;

                        //
                        // Check if the folder has any sub folders so we can draw the tree navigator button correctly
                        //
                        if (HasNodeChildren(directory))
                        {
                            // Add a dummy node so we know we should draw the node navigator button
                            AddDummy(parent);
                        }

                        // Add the sub folder as a child of the specified node
                        root.Add(parent);
                    }
                }
            }
            catch
            {
                // silently consume exceptions from sub folders, since we do not want to stop the ui update of files that we could
                // have access to due to sub folders we can not access.
            }
        }

        /// <summary>
        /// Get the specified folder image index. The icon index depends on weather the folder contain sub folders and
        /// weather the path is ie with network- or system drive.
        /// </summary>
        /// <param name="path">An path to a folder to fetch the icon for</param>
        /// <param name="expanded">Boolean value that specify wether or not we want an expanded icon</param>
        /// <returns>Icon index for specified path</returns>
        private int GetFolderImageIndex(string path, bool expanded)
        {
            try
            {
                // A null or empty path gets the plain folder image rather than an exception.
                if (String.IsNullOrEmpty(path))
                {
                    return (int)FileReader.BitsUI.FileTypeImage.Folder;
                }

                // GetDirectoryName returns null only for a root such as "C:\". Only roots get a
                // DriveInfo, and any failure to create one falls back to the folder images.
                string dir = Path.GetDirectoryName(path);
                DriveInfo drive = null;
                if (dir == null)
                {
                    try
                    {
                        drive = new DriveInfo(path);
                    }
                    catch
                    {
                        drive = null;
                    }
                }

                // Hard drives
                if (drive != null)
                {
                    // Drive roots are drawn with the logo image instead of a folder.
                    return (int)FileReader.BitsUI.FileTypeImage.PyroMarkLogo;
                }
                else // normal folders
                {
                    if (expanded)
                    {
                        return (int)FileReader.BitsUI.FileTypeImage.Folder;
                    }
                    else
                    {
                        return (int)FileReader.BitsUI.FileTypeImage.FolderClosed;
                    }
                }
            }
            catch (PathTooLongException)
            {
                // The new exception replaces the original one, so the caller loses the original
                // message and stack.
                throw new PathTooLongException();
            } 
        }

        /// <summary>
        /// This method always add a dummy to the node, to signify that it has one or more child nodes
        /// </summary>
        /// <param name="node">The node that gets the dummy child</param>
        private void AddDummy(TreeNode node)
        {
            // The placeholder has empty text and no Tag. Code that reads a node's Tag has to allow
            // for null on these nodes.
            TreeNode dummy = new TreeNode("");
            node.Nodes.Add(dummy);
        }

        /// <summary>
        /// Check wether hte specified directory contains any files that match the filter
        /// </summary>
        /// <param name="path">directory that should be inspected for files</param>
        /// <returns>True if the dirctory has files</returns>
        private bool DoesTheDirectoryHaveFilesThatMatchTheFilter(String path)
        {
            string[] files;

            // When files are hidden, or no patterns are set, the answer is always false without
            // touching the disk.
            if (FilePatterns != null && DisplayFiles == true)
            {
                try
                {
                    //// check agains all file patterns
                    foreach (String pattern in FilePatterns)
                    {
                        // The loop stops at the first pattern that finds anything, so at most one
                        // directory scan per pattern is made.
                        files = Directory.GetFiles(path, pattern);

                        if (files != null && files.Length > 0)
                        {
                            return true;
                        }
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // Do nothing, just return false
                }
            }
            return false;
        }

        /// <summary>
        /// Get the names of the files in the directory that match any of the file patterns
        /// </summary>
        /// <param name="path">directory that should be inspected for files</param>
        /// <returns>The unique names of the matching files</returns>
        private SortedDictionary<string, bool> GetTheNameOfTheFilesInThePathThatmatchThePattern(string path)
        {
            SortedDictionary<string, bool> sameItems = new SortedDictionary<string, bool>();

            // Returns an empty set when file display is off or there are no patterns.
            if (FilePatterns != null && DisplayFiles == true)
            {
                string[] files;

                foreach (String pattern in FilePatterns)
                {
                    // Each pattern has its own try, so a pattern that throws does not stop the
                    // others from being searched.
                    try
                    {
                        files = Directory.GetFiles(path, pattern);
                        if (files != null && files.Length > 0)
                        {
                            foreach (String f in files)
                            {
                                // Add only unique values to avoid creating two file system watchers for the same file!
                                if (!sameItems.ContainsKey(f))
                                {
                                    sameItems.Add(f, true);
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Do nothing.
                    }
                }
            }
            return sameItems;
        }

        /// <summary>
        /// This methid checks if the specified node has any child nodes by checking if there are any sub directories that the
        /// node points at. If there are no sub directories the method calls the method to check if there are files
        /// that should be navigatable.
        /// </summary>
        /// <param name="path">String pointing out the directory the node points at</param>
        /// <returns>bool value that signifies if the node have any child nodes or not</returns>
        private bool HasNodeChildren(String path)
        {
            try
            {
                // Sub folders are checked first because that is cheaper than matching every file
                // pattern. Files are only checked when there are no sub folders.
                String[] directories = Directory.GetDirectories(path);
                if (directories != null && directories.Length > 0)
                {
                    return true;
                }
                else if (DoesTheDirectoryHaveFilesThatMatchTheFilter(path))
                {
                    return true;
                }
            }
            catch (UnauthorizedAccessException)
            {
                // ignore
            }
            return false;
        }

        /// <summary>
        /// Check if this process/user has access to the specified folder
        /// </summary>
        /// <param name="path">The path to the folder for which to verify access</param>
        /// <returns>True if the process/user has read access to the folder</returns>
        private bool HasAccessToFolder(String path)
        {
            try
            {
                // The result is not used. The call only serves to see whether listing the folder
                // throws.
                Directory.GetDirectories(path);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception )
            {
                return false;
            }

            return true;
        }

        #region Event Handlers

        /// <summary>
        /// Initialize the control
        /// </summary>
        private void ShortcutBrowserControl_Load(object sender, EventArgs e)
        {
            // The watcher dictionary is created on the first Load. A second Load throws instead of
            // replacing watchers that are already running.
            if (fileWatchers == null)
            {
                fileWatchers = new Dictionary<String, FileSystemWatcher>();
            }
            else
            {
                throw new InvalidOperationException(ExceptionMessages.RB_WatcherDictionaryCollectionAlreadyExists);
            }

            reloadTreeView();
        }

        /// <summary>
        /// Initialize the navigation bar with shortcuts
        /// </summary>
        private void loadTreeView()
        {
            ApplicationAppearanceSettings settings = ApplicationAppearanceSettings.Value;

            String[] folder_shortcuts = settings.FolderShortcuts;
            if (folder_shortcuts != null)
            {
                string tmpPath;

                foreach (String folder in folder_shortcuts)
                {
                    // Saved entries can be relative paths. They are resolved against the
                    // application's startup folder before any check.
                    tmpPath = Fullpath(folder);

                    // Check to see if a specific file or a folder should be shortcutted
                    if (File.Exists(tmpPath))
                    {
                        AddFile(shortcutTree.Nodes[0], tmpPath);
                    }
                    else
                    {
                        // Anything that is not an existing file is treated as a folder, including
                        // a file that has been deleted. AddFolder then shows it as missing.
                        AddFolder(tmpPath);
                    }
                }
            }

            // Open the Favorites folder
            shortcutTree.Nodes[0].Expand();
        }

        /// <summary>
        /// Add file system observer for this path
        /// </summary>
        /// <param name="fileOrFolderName">name of file or folder to be observed</param>
        /// <param name="bIsFolder">true if parameter is a folder</param>
        private void AddFileSysObserver(String fileOrFolderName, bool bIsFolder)
        {
            string path;
            if (bIsFolder)
            {
                path = fileOrFolderName;
            }
            else
            {
                // For a file, the watcher key is the folder that contains it. All files in one
                // folder therefore share one watcher.
                path = Path.GetDirectoryName(fileOrFolderName);                
            }

            try
            {
                // If there is no file system watcher for this folder, add a file system watcher for the path...
                if (!fileWatchers.ContainsKey(path))
                {
                    FileSystemWatcher watcher = new FileSystemWatcher();

                    if (bIsFolder)
                    {
                        //note: the goal here was to subscribe to a "parent" folder
                        if (Path.GetPathRoot(path).Equals(path))
                        {
                            watcher.Path = path;
                        }
                        else
                        {
                            watcher.Path = Directory.GetParent(path).FullName;
                        }

                        watcher.IncludeSubdirectories = true;

                        // When the root itself is watched, only directory-name changes are
                        // reported, which keeps the event volume down on a whole drive.
                        if (Path.GetPathRoot(watcher.Path).Equals(watcher.Path))
                        {
                            watcher.NotifyFilter = NotifyFilters.DirectoryName;
                        }
                        else
                        {
                            watcher.NotifyFilter = NotifyFilters.FileName |
                                                   NotifyFilters.DirectoryName |
                                                   NotifyFilters.LastWrite |
                                                   NotifyFilters.LastAccess;
                        }
                    }
                    else
                    {
                        watcher.Path = path;
                        watcher.IncludeSubdirectories = false;
                        watcher.NotifyFilter = NotifyFilters.FileName |
                                               NotifyFilters.DirectoryName |
                                               NotifyFilters.LastWrite |
                                               NotifyFilters.LastAccess;
                    }

                    watcher.Created += new FileSystemEventHandler(OnFileSystemChanged);
                    watcher.Deleted += new FileSystemEventHandler(OnFileSystemChanged);
                    watcher.Renamed += new RenamedEventHandler(OnFileSystemRenamed);

                    // The watcher is stored only after it has started without throwing. A failed
                    // setup leaves no entry, so a later call tries again.
                    watcher.EnableRaisingEvents = true; // set it on and watch its LifeCycle
                    fileWatchers.Add(path, watcher);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If the path is not absolute compinr it with the current work directory
        /// </summary>
        /// <param name="path">Relitive or absolute path that should be confirmed</param>
        /// <returns>Absolute path if the path was relative else the path value</returns>
        private string Fullpath(string path)
        {
            if (Path.IsPathRooted(path) == false)
            {
                // Relative paths are resolved against Application.StartupPath, not the current
                // working directory.
                return Path.Combine(Application.StartupPath, path);
            }
            else
            {
                return path;
            }
        }

        /// <summary>
        /// Method to wrap accesses to the OpenFile event
        /// </summary>
        /// <param name="file">File or folder path of the item that has been selected</param>
        private void HandleOpenFile(String file)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (fileOpenSelected != null)
                {
                    fileOpenSelected(file, string.Empty, string.Empty, ComponentInfo.ComponentType.NotSet.ToString());
                }
            }
            catch (Exception)
            {
                // Unlike the overload below, this one does not report the error. It replaces it
                // with a FileOperationException, which drops the original exception.
                throw new FileOperationException();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method to wrap accesses to the OpenFile event
        /// </summary>
        /// <param name="file">File or folder path of the item that has been selected</param>
        private void HandleOpenFile(String file, String assayType, string assayDescription, string type)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (fileOpenSelected != null)
                {
                    fileOpenSelected(file, assayType, assayDescription, type);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported to the user here and not rethrown. The finally block still
                // restores the cursor.
                HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenOpeningFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void HandleConvertQCpGToQ24(String file)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (convertFromQCpGtoPyret != null)
                {
                    convertFromQCpGtoPyret(file);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenConvertingFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void HandleConvertQCpGToQ96(String file)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (convertFromQCpGtoQ96 != null)
                {
                    convertFromQCpGtoQ96(file);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenConvertingFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handle the tree view mouse leave event
        /// </summary>
        private void treeViewShortcuts_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the tree ends any drag that was pending, so coming back with the button held
            // does not start a drag.
            isDragging = false;
            lastTooltipText = string.Empty;
            toolTip.Hide(shortcutTree);
        }

        /// <summary>
        /// Collect information about the current tree view node 
        /// </summary>
        private void treeViewShortcuts_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A drag only starts after the mouse has moved more than 3 pixels from where it
                // was pressed, so a plain click never starts one.
                if (Math.Abs(e.X - lastMouseLocation.X) > 3 || Math.Abs(e.Y - lastMouseLocation.Y) > 3)
                {
                    TreeView associated_tree_view = sender as TreeView;
                    TreeNode selected_node = associated_tree_view.SelectedNode;

                    if (selected_node != null && selected_node.Tag != null)
                    {
                        TreeNodeInfo info = ((TreeNodeInfo)selected_node.Tag);
                        // Only existing files can be dragged out. Folders and missing targets are
                        // ignored.
                        if (isDragging && File.Exists(info.Source))
                        {
                            associated_tree_view.DoDragDrop(info.Source, DragDropEffects.Copy);
                        }
                    }
                }
            }
            else
            {
                TreeNode node = shortcutTree.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    // Placeholder nodes have no Tag, so inf can be null here.
                    TreeNodeInfo inf = ((TreeNodeInfo)node.Tag);
                    if (inf == null || 
                        inf.NodeType == TreeNodeInfo.TreeNodeInfoType.File ||
                        inf.NodeType == TreeNodeInfo.TreeNodeInfoType.Shortcut)
                    {
                        if (lastTooltipText != node.ToolTipText)
                        {
                            lastTooltipText = node.ToolTipText;
                            toolTip.Show(lastTooltipText, shortcutTree, e.X + 5, e.Y + 15);
                        }
                    }
                    else
                    {
                        // The file details are read once, the first time the node is hovered, and
                        // then kept in ToolTipText.
                        if (string.IsNullOrEmpty(node.ToolTipText))
                        {
                            PyroSmartFileInfo info = PyroSmartFileInfo.Info(inf.Source, true, false);
                            node.ToolTipText = inf.Source + "\r\n" + GetNodeTooltip(info);                        
                        }

                        // The tooltip is only shown again when the text changes. Calling Show on
                        // every mouse move would make it flicker.
                        if (lastTooltipText != node.ToolTipText)
                        {
                            lastTooltipText = node.ToolTipText;
                            toolTip.Show(lastTooltipText, shortcutTree, e.X + 5, e.Y + 15);
                        }
                    }
                }
                else
                {
                    lastTooltipText = string.Empty;
                    toolTip.Hide(shortcutTree);
                }
            }
        }

        /// <summary>
        /// Method to remember where the user clicked with the mouse
        /// </summary>
        private void treeViewShortcuts_MouseDown(object sender, MouseEventArgs e)
        {
            lastMouseLocation = new System.Drawing.Point(e.X, e.Y);
            TreeView associated_tree_view = sender as TreeView;
            TreeNode node = associated_tree_view.GetNodeAt(lastMouseLocation);
            if (node != null)
            {
                // select the node again to prettify the icons
                associated_tree_view.SelectedNode = node;
                // The context menu reads the node it applies to from this Tag.
                treeContextMenu.Tag = node;
                isDragging = true;
            }
        }

        /// <summary>
        /// Remove the selected shortcut from the Favorites
        /// </summary>
        private void deleteShortcutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode node = shortcutTree.SelectedNode;
                if (node == null)
                {
                    return;
                }

                // Make sure that the user can not delete other folders other than _DesktopFavoritesFolder:s direct children
                if (IsShortcut(node) == true)
                {
                    TreeNodeInfo info = ((TreeNodeInfo)node.Tag);
                    string tmpPath = info.Source;

                    // The node is removed before the setting is saved. If saving throws, the node
                    // is gone from the tree but the entry is still saved.
                    node.Parent.Nodes.Remove(node);

                    RemoveShortcut(tmpPath);
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledExceptionWhenDeletingShortcut, ApplicationInfo.ProductName, ex, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Helper method to determine of a node should be deletable for the user, i.e. it is inserted as an Favorite Shortcut by the
        /// user
        /// </summary>
        /// <param name="node">node to test</param>
        /// <returns>True if the node is a direct child of the Favorites</returns>
        private bool IsShortcut(TreeNode node)
        {
            // The check goes by the parent's node type, not by position in the tree. It returns
            // false for top-level nodes and for nodes whose parent has no Tag.
            if (node.Parent != null &&
                node.Parent.Tag != null &&
                ((TreeNodeInfo)node.Parent.Tag).NodeType == TreeNodeInfo.TreeNodeInfoType.Shortcut)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Remove folder from Favorites
        /// </summary>
        /// <param name="shortcut">Path to folder to be removed</param>
        private void RemoveShortcut(String shortcut)
        {
            ApplicationAppearanceSettings settings = ApplicationAppearanceSettings.Value;

            String[] folder_shortcuts = settings.FolderShortcuts;
            List<String> list_of_folders = new List<string>();

            if (folder_shortcuts != null)
            {
                foreach (String folder in folder_shortcuts)
                {
                    // Saved entries are resolved the same way loadTreeView resolves them before
                    // comparing, so relative entries still match the node's full path. Every
                    // matching entry is removed.
                    if (Fullpath(folder) != shortcut)
                    {
                        list_of_folders.Add(folder);
                    }
                }
            }

            settings.FolderShortcuts = list_of_folders.ToArray();
            settings.Save();
        }

        /// <summary>
        /// Method to handle context menus
        /// </summary>
        private void fileTreecontextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Returning false cancels the menu, so it never opens for a node it does not apply
                // to. If an exception is thrown, e.Cancel is left as it was.
                if (UpdateContextMenu() == false)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(ExceptionMessages.SCB_UnhandledException, ApplicationInfo.ProductName, ex, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updates the visibility of the menu items in the context menu for finished runs
        /// </summary>
        /// <remarks>
        /// If the plugin is not availble for this run it will not be visible in the "create new assay"
        /// context menu
        /// </remarks>
        private bool UpdateFinishedRunContextMenu(TreeNodeInfo info)
        {
            // read and parse the file.
            IRun loadedRunBO = CopyRunBOFrom(info.Source);
            // When the run can't be read, false is returned and the menu is not shown.
            if (loadedRunBO == null)
            {
                return false;
            }

            //
            // set up a dynamically built context menu handling for all plugins
            //
            assaySetupMenuItem2.Visible = true;
            renameItem.Visible = true;
            exportMenuItem.Visible = true;
            analysisMenuItem.Visible = true;

            ///
            /// Now do the "open with... menu items
            ///

            // create a filter out of the loaded run BO
            IInstrumentSetup iSetup = loadedRunBO.GetInstrumentSetup();
            // A run without an instrument setup is matched against plugins whose type is Unknown.
            var instrumentType = (iSetup == null) ? SystemType.Unknown : iSetup.InstrumentType;

            IEnumerable<IPlugInAnalysisFactory> appropriate_analysis_plugins = PlugInManager.Instance.GetAnalysisPluginsWithCorrespondingAssaySetup();
            // Each analysis plugin is kept only if its assay setup, read with a null argument, is
            // for the same instrument type as this run.
            appropriate_analysis_plugins = appropriate_analysis_plugins.Where(fac => fac.GetAssaySetup(null).InstrumentType == instrumentType);

            IEnumerable<IPlugInApplicationFactory> appropriate_program_plugins = PlugInManager.Instance.GetAllApplicationFactoryPlugIns();

            ToolStripItemCollection coll = analysisMenuItem.DropDownItems;
            // Every item is made visible first, so items hidden for an earlier run do not stay
            // hidden.
            ToolStripItemHelper.ToggleToolStripItemVisibility(coll, true, true);

            List<ToolStripItem> items = new List<ToolStripItem>();

            foreach (ToolStripItem parent in coll)
            {
                items.Clear();
                ToolStripItemHelper.GetAllLeaveToolStripItems(parent, items);

                foreach (var child in items)
                {
                    // Only leaf items tagged with a plugin are filtered. Other leaves keep the
                    // visibility set above.
                    if (child.Tag is IPlugIn)
                    {
                        if (appropriate_analysis_plugins.Contains(child.Tag) == false &&
                            appropriate_program_plugins.Contains(child.Tag) == false)
                        {
                            // Available is set together with Visible so that hidden plugin items
                            // cannot be chosen.
                            child.Visible = false;
                            child.Available = false;
                        }
                        else
                        {
                            child.Visible = true;
                            child.Available = true;
                        }
                    }
                }

                // update all parents visibility according to their children
                ToolStripItemHelper.SetToolStripItemVisibilityAccordingToChildVisibility(parent as ToolStripMenuItem);
            }

            return true;
        }

        #endregion

        #endregion


    }
}
