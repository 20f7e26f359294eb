/*
 * A Windows Forms user control that serves as the shortcut browser, holding file patterns, tree
 * state flags, per-key file system watchers and callback delegates for file actions. The
 * constructor builds the designer components and a lock object. Dispose tears things down in
 * order: the event timer, then the callback delegates, then every watcher, then the designer
 * components.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PririRa.PlugInInterfaces;

namespace PririRa.Gui
{
    public partial class ShortcutBrowserControl : UserControl, IShortcutBrowser
    {
        #region Constants
        private const int MaxPathLength = 260;
        /// <summary>
        /// Image indexes refer to positions in fileImageList and must stay in step with the order
        /// of its images.
        /// </summary>
        private const int ImageIndexAnalysisResult = 28;
        private const int ImageIndexAssaySetupFile = 23;
        private const int ImageIndexCpgAssay = 21;
        private const int ImageIndexAqaAssay = 19;
        private const int ImageIndexSqaAssay = 22;
        private const int ImageIndexGtAssay = 20;
        private const int FoundNodeImageIndex = 27;
        private const int ImageIndexLegacyRunFile = 25;
        private const int ImageIndexLegacyRunFileAlt = 26;
        #endregion

        #region Private Variables
        private string[] filePatterns;
        private bool displayFiles;
        private bool isDragging;
        private bool isTreeLocked;
        private bool isRefreshPending;
        private bool isExternalChange;
        /// <summary>
        /// Each watcher is owned by this control and released in Dispose. The field may still be
        /// null at teardown, so Dispose checks for that.
        /// </summary>
        private Dictionary<string, FileSystemWatcher> fileWatchers;

        #region Event Handlers
        private fileOpenSelectedTypeHandler fileOpenSelected;
        private fileOpenSelectedHandler copyAndReRun;
        private fileOpenSelectedTypeHandler newAssaySetup;
        private plugInFileOpenSelectedHandler newRunSetup;
        private fileOpenSelectedHandler convertFromQCpGtoPyret;
        private fileOpenSelectedHandler convertFromQCpGtoQ96;
        #endregion

        private System.Drawing.Point lastMouseLocation;
        protected bool _node_found;
        private TreeNode foundNode;
        private string lastTooltipText;
        /// <summary>
        /// Created in the constructor, so it is non-null for the control's whole life.
        /// </summary>
        private object refreshLock;
        private static Func<string, string> assaySetupFilterKeySelector;
        #endregion

        public ShortcutBrowserControl()
        {
            InitializeComponent();
            refreshLock = new object();
        }

        #region Win32 Stuff
        /// <summary>
        /// Win32 ShellExecuteEx returns nonzero on success and zero on failure.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Auto)]
        public static extern int ShellExecuteEx(SHELLEXECUTEINFO shinfo);
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timer is stopped and its Tick handler detached before disposal, so no tick
                // runs against a control that is being torn down. Setting it to null makes a
                // second Dispose skip this block.
                if (blockEventTimer != null)
                {
                    blockEventTimer.Stop();
                    blockEventTimer.Tick -= BlockEventTimer_Tick;
                    blockEventTimer.Dispose();
                    blockEventTimer = null;
                }
                // Clearing the delegates drops this control's references to the subscribers'
                // objects.
                fileOpenSelected = null;
                copyAndReRun = null;
                newAssaySetup = null;
                newRunSetup = null;
                convertFromQCpGtoPyret = null;
                convertFromQCpGtoQ96 = null;
                #region Dispose File Watcher
                if (fileWatchers != null)
                {
                    foreach (KeyValuePair<string, FileSystemWatcher> folderWatcher in fileWatchers)
                    {
                        // Raising events is turned off before each watcher is disposed, so no
                        // change notification reaches the control during teardown.
                        folderWatcher.Value.EnableRaisingEvents = false;
                        folderWatcher.Value.Dispose();
                    }
                }
                #endregion
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is called whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
