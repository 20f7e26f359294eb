namespace PririRa.Gui
{
    partial class ShortcutBrowserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShortcutBrowserControl));
            this.shortcutTree = new System.Windows.Forms.TreeView();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createRunMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assaySetupMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.analysisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.untagItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllItem = new System.Windows.Forms.ToolStripMenuItem();
            this.favoriteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assaySetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unfavoriteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.addFileShortcutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFolderShortcutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteShortcutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAndRerunMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileImageList = new System.Windows.Forms.ImageList(this.components);
            this.firstLinkLabel = new System.Windows.Forms.LinkLabel();
            this.secondLinkLabel = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.blockEventTimer = new System.Windows.Forms.Timer(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.aboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // shortcutTree
            // 
            resources.ApplyResources(this.shortcutTree, "treeViewShortcuts");
            this.shortcutTree.ContextMenuStrip = this.treeContextMenu;
            this.helpProvider.SetHelpKeyword(this.shortcutTree, resources.GetString("treeViewShortcuts.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.shortcutTree, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("treeViewShortcuts.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.shortcutTree, resources.GetString("treeViewShortcuts.HelpString"));
            this.shortcutTree.ImageList = this.fileImageList;
            this.shortcutTree.Name = "treeViewShortcuts";
            this.helpProvider.SetShowHelp(this.shortcutTree, ((bool)(resources.GetObject("treeViewShortcuts.ShowHelp"))));
            this.shortcutTree.ShowNodeToolTips = false;
            this.shortcutTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewShortcuts_AfterLabelEdit);
            this.shortcutTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCollapse);
            this.shortcutTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.shortcutTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewShortcuts_NodeMouseDoubleClick);
            this.shortcutTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeViewShortcuts_MouseDown);
            this.shortcutTree.MouseLeave += new System.EventHandler(this.treeViewShortcuts_MouseLeave);
            this.shortcutTree.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeViewShortcuts_MouseMove);
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createRunMenuItem,
            this.moveDownItem,
            this.assaySetupMenuItem2,
            this.analysisMenuItem,
            this.assaySetupMenuItem,
            this.refreshItem,
            this.helpItem,
            this.menuSeparator,
            this.addFileShortcutMenuItem,
            this.addFolderShortcutMenuItem,
            this.deleteShortcutMenuItem,
            this.renameItem,
            this.cutItem,
            this.tagItem,
            this.exportMenuItem,
            this.copyAndRerunMenuItem});
            this.treeContextMenu.Name = "fileTreecontextMenuStrip";
            resources.ApplyResources(this.treeContextMenu, "fileTreecontextMenuStrip");
            this.treeContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.fileTreecontextMenuStrip_Opening);
            // 
            // createRunMenuItem
            // 
            this.createRunMenuItem.Name = "exploreToolStripMenuItem";
            resources.ApplyResources(this.createRunMenuItem, "exploreToolStripMenuItem");
            this.createRunMenuItem.Click += new System.EventHandler(this.exploreToolStripMenuItem_Click);
            // 
            // moveDownItem
            // 
            this.moveDownItem.Name = "refreshToolStripMenuItem";
            resources.ApplyResources(this.moveDownItem, "refreshToolStripMenuItem");
            this.moveDownItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // assaySetupMenuItem2
            // 
            this.assaySetupMenuItem2.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.assaySetupMenuItem2, "openToolStripMenuItem");
            this.assaySetupMenuItem2.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // analysisMenuItem
            // 
            this.analysisMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandAllItem,
            this.untagItem,
            this.collapseAllItem,
            this.favoriteItem});
            this.analysisMenuItem.Image = global::PririRa.Gui.Properties.Resources.application_arrow;
            this.analysisMenuItem.Name = "newAnalysisRunToolStripMenuItem";
            resources.ApplyResources(this.analysisMenuItem, "newAnalysisRunToolStripMenuItem");
            // 
            // expandAllItem
            // 
            this.expandAllItem.Image = global::PririRa.Gui.Properties.Resources.AQ_application_arrow_2;
            this.expandAllItem.Name = "aQToolStripMenuItem";
            resources.ApplyResources(this.expandAllItem, "aQToolStripMenuItem");
            this.expandAllItem.Click += new System.EventHandler(this.aQToolStripMenuItem_Click);
            // 
            // untagItem
            // 
            this.untagItem.Image = global::PririRa.Gui.Properties.Resources.SNP_application_arrow;
            this.untagItem.Name = "sNPToolStripMenuItem";
            resources.ApplyResources(this.untagItem, "sNPToolStripMenuItem");
            this.untagItem.Click += new System.EventHandler(this.sNPToolStripMenuItem_Click);
            // 
            // collapseAllItem
            // 
            this.collapseAllItem.Image = global::PririRa.Gui.Properties.Resources.CpG_application_arrow_;
            this.collapseAllItem.Name = "cpGToolStripMenuItem";
            resources.ApplyResources(this.collapseAllItem, "cpGToolStripMenuItem");
            this.collapseAllItem.Click += new System.EventHandler(this.cpGToolStripMenuItem_Click);
            // 
            // favoriteItem
            // 
            this.favoriteItem.Image = global::PririRa.Gui.Properties.Resources.SQA_application_arrow_;
            this.favoriteItem.Name = "sQAToolStripMenuItem";
            resources.ApplyResources(this.favoriteItem, "sQAToolStripMenuItem");
            this.favoriteItem.Click += new System.EventHandler(this.sQAToolStripMenuItem_Click);
            // 
            // assaySetupMenuItem
            // 
            this.assaySetupMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyItem,
            this.hideItem,
            this.pasteItem,
            this.unfavoriteItem});
            this.assaySetupMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_grey_16x16;
            resources.ApplyResources(this.assaySetupMenuItem, "newAssaySetupToolStripMenuItem");
            this.assaySetupMenuItem.Name = "newAssaySetupToolStripMenuItem";
            this.assaySetupMenuItem.Click += new System.EventHandler(this.newAssaySetupToolStripMenuItem_Click);
            // 
            // copyItem
            // 
            this.copyItem.Image = global::PririRa.Gui.Properties.Resources.Entry_AQ_16x16;
            resources.ApplyResources(this.copyItem, "aQAssayToolStripMenuItem");
            this.copyItem.Name = "aQAssayToolStripMenuItem";
            this.copyItem.Click += new System.EventHandler(this.aQAssayToolStripMenuItem_Click);
            // 
            // hideItem
            // 
            this.hideItem.Image = global::PririRa.Gui.Properties.Resources.Entry_SNP_16x16;
            this.hideItem.Name = "gTAssayToolStripMenuItem";
            resources.ApplyResources(this.hideItem, "gTAssayToolStripMenuItem");
            this.hideItem.Click += new System.EventHandler(this.gTAssayToolStripMenuItem_Click);
            // 
            // pasteItem
            // 
            this.pasteItem.Image = global::PririRa.Gui.Properties.Resources.Entry_CpG_new_16x16;
            resources.ApplyResources(this.pasteItem, "cpGAssayToolStripMenuItem");
            this.pasteItem.Name = "cpGAssayToolStripMenuItem";
            this.pasteItem.Click += new System.EventHandler(this.cpGAssayToolStripMenuItem_Click);
            // 
            // unfavoriteItem
            // 
            this.unfavoriteItem.Image = global::PririRa.Gui.Properties.Resources.Entry_SQA_16x16;
            resources.ApplyResources(this.unfavoriteItem, "sQAAssayToolStripMenuItem");
            this.unfavoriteItem.Name = "sQAAssayToolStripMenuItem";
            this.unfavoriteItem.Click += new System.EventHandler(this.sQAAssayToolStripMenuItem_Click);
            // 
            // helpItem
            // 
            resources.ApplyResources(this.helpItem, "addNewFolderToolStripMenuItem");
            this.helpItem.Name = "addNewFolderToolStripMenuItem";
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.menuSeparator, "toolStripMenuItem9");
            // 
            // addFileShortcutMenuItem
            // 
            this.addFileShortcutMenuItem.Name = "addFolderShortcutToolStripMenuItem";
            resources.ApplyResources(this.addFileShortcutMenuItem, "addFolderShortcutToolStripMenuItem");
            this.addFileShortcutMenuItem.Click += new System.EventHandler(this.addFolderShortcutToolStripMenuItem_Click);
            // 
            // addFolderShortcutMenuItem
            // 
            this.addFolderShortcutMenuItem.Name = "addFileShortcutToolStripMenuItem";
            resources.ApplyResources(this.addFolderShortcutMenuItem, "addFileShortcutToolStripMenuItem");
            this.addFolderShortcutMenuItem.Click += new System.EventHandler(this.addFileShortcutToolStripMenuItem_Click);
            // 
            // deleteShortcutMenuItem
            // 
            this.deleteShortcutMenuItem.Name = "deleteShortcutToolStripMenuItem";
            resources.ApplyResources(this.deleteShortcutMenuItem, "deleteShortcutToolStripMenuItem");
            this.deleteShortcutMenuItem.Click += new System.EventHandler(this.deleteShortcutToolStripMenuItem_Click);
            // 
            // renameItem
            // 
            resources.ApplyResources(this.renameItem, "copyAndRerunToolStripMenuItem");
            this.renameItem.Name = "copyAndRerunToolStripMenuItem";
            this.renameItem.Click += new System.EventHandler(this.copyAndRerunToolStripMenuItem_Click);
            // 
            // cutItem
            // 
            this.cutItem.Name = "convertQCpGToPyretToolStripMenuItem";
            resources.ApplyResources(this.cutItem, "convertQCpGToPyretToolStripMenuItem");
            this.cutItem.Click += new System.EventHandler(this.convertQCpGToPyretToolStripMenuItem_Click);
            // 
            // tagItem
            // 
            this.tagItem.Name = "convertQCpGToQ96ToolStripMenuItem";
            resources.ApplyResources(this.tagItem, "convertQCpGToQ96ToolStripMenuItem");
            this.tagItem.Click += new System.EventHandler(this.convertQCpGToQ96ToolStripMenuItem_Click);
            // 
            // refreshItem
            // 
            resources.ApplyResources(this.refreshItem, "toolStripMenuItem1");
            this.refreshItem.Name = "toolStripMenuItem1";
            this.refreshItem.Click += new System.EventHandler(this.newRunSetupToolStripMenuItem_Click);
            // 
            // exportMenuItem
            // 
            resources.ApplyResources(this.exportMenuItem, "exportMenuItem");
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Click += new System.EventHandler(this.runInformationToolStripMenuItem_Click);
            // 
            // copyAndRerunMenuItem
            // 
            this.copyAndRerunMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.copyAndRerunMenuItem, "propertiesToolStripMenuItem");
            this.copyAndRerunMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // fileImageList
            // 
            this.fileImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("shortcutImageList.ImageStream")));
            this.fileImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.fileImageList.Images.SetKeyName(0, "");
            this.fileImageList.Images.SetKeyName(1, "Window-Window-icon.png");
            this.fileImageList.Images.SetKeyName(2, "");
            this.fileImageList.Images.SetKeyName(3, "Window-Application-icon.png");
            this.fileImageList.Images.SetKeyName(4, "Window-Apps-icon.png");
            this.fileImageList.Images.SetKeyName(5, "");
            this.fileImageList.Images.SetKeyName(6, "packages.jpg");
            this.fileImageList.Images.SetKeyName(7, "");
            this.fileImageList.Images.SetKeyName(8, "Folder-Folder-Open-icon.png");
            this.fileImageList.Images.SetKeyName(9, "Actions-edit-node-icon.png");
            this.fileImageList.Images.SetKeyName(10, "Windows_Explorer.png");
            this.fileImageList.Images.SetKeyName(11, "??-Posted-Results-Generic-icon.png");
            this.fileImageList.Images.SetKeyName(12, "Windows_Folder_Remove.png");
            this.fileImageList.Images.SetKeyName(13, "add-node.png");
            this.fileImageList.Images.SetKeyName(14, "add-node-signpost-icon.png");
            this.fileImageList.Images.SetKeyName(15, "??-Windows_Object_Model_Types-Custom_Ink_Strokes-icon.png");
            this.fileImageList.Images.SetKeyName(16, "??-Edit-Copy_to_Clipboard-icon.png");
            this.fileImageList.Images.SetKeyName(17, "Replace-Globe-icon.png");
            this.fileImageList.Images.SetKeyName(18, "Windows-Tiles-icon.png");
            this.fileImageList.Images.SetKeyName(ImageIndexAqaAssay, "folder_add.png");
            this.fileImageList.Images.SetKeyName(ImageIndexGtAssay, "Add-file-icon.png");
            this.fileImageList.Images.SetKeyName(ImageIndexCpgAssay, "Folder-Folder-Open-icon.png");
            this.fileImageList.Images.SetKeyName(ImageIndexSqaAssay, "sorty_title4Small.png");
            this.fileImageList.Images.SetKeyName(ImageIndexAssaySetupFile, "file_small.png");
            this.fileImageList.Images.SetKeyName(24, "folder_small.png");
            this.fileImageList.Images.SetKeyName(ImageIndexLegacyRunFile, "");
            this.fileImageList.Images.SetKeyName(ImageIndexLegacyRunFileAlt, "");
            this.fileImageList.Images.SetKeyName(FoundNodeImageIndex, "");
            this.fileImageList.Images.SetKeyName(ImageIndexAnalysisResult, "");
            // 
            // firstLinkLabel
            // 
            resources.ApplyResources(this.firstLinkLabel, "addFolderLinkLabel");
            this.firstLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.firstLinkLabel.Name = "addFolderLinkLabel";
            this.firstLinkLabel.TabStop = true;
            this.toolTip.SetToolTip(this.firstLinkLabel, resources.GetString("addFolderLinkLabel.ToolTip"));
            this.firstLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblAddFolder_LinkClicked);
            // 
            // secondLinkLabel
            // 
            resources.ApplyResources(this.secondLinkLabel, "addFileLinkLabel");
            this.secondLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.secondLinkLabel.Name = "addFileLinkLabel";
            this.secondLinkLabel.TabStop = true;
            this.toolTip.SetToolTip(this.secondLinkLabel, resources.GetString("addFileLinkLabel.ToolTip"));
            this.secondLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblAddFile_LinkClicked);
            // 
            // blockEventTimer
            // 
            this.blockEventTimer.Tick += new System.EventHandler(this.BlockEventTimer_Tick);
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider1");
            // 
            // aboutItem
            // 
            this.aboutItem.Name = "runInformationToolStripMenuItem";
            resources.ApplyResources(this.aboutItem, "runInformationToolStripMenuItem");
            // 
            // settingsItem
            // 
            this.settingsItem.Name = "toolStripSeparator1";
            resources.ApplyResources(this.settingsItem, "toolStripSeparator1");
            // 
            // ShortcutBrowserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.secondLinkLabel);
            this.Controls.Add(this.firstLinkLabel);
            this.Controls.Add(this.shortcutTree);
            this.Name = "ShortcutBrowserControl";
            this.Load += new System.EventHandler(this.ShortcutBrowserControl_Load);
            this.treeContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView shortcutTree;
        private System.Windows.Forms.ContextMenuStrip treeContextMenu;
        private System.Windows.Forms.LinkLabel firstLinkLabel;
        private System.Windows.Forms.LinkLabel secondLinkLabel;
        private System.Windows.Forms.ToolStripMenuItem analysisMenuItem;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem addFileShortcutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFolderShortcutMenuItem;
        private System.Windows.Forms.ImageList fileImageList;
        private System.Windows.Forms.ToolStripMenuItem deleteShortcutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameItem;
        private System.Windows.Forms.ToolStripMenuItem cutItem;
        private System.Windows.Forms.ToolStripMenuItem tagItem;
        private System.Windows.Forms.ToolStripMenuItem createRunMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownItem;
        private System.Windows.Forms.ToolStripMenuItem assaySetupMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem expandAllItem;
        private System.Windows.Forms.ToolStripMenuItem untagItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem collapseAllItem;
        private System.Windows.Forms.ToolStripMenuItem favoriteItem;
        private System.Windows.Forms.ToolStripMenuItem assaySetupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyItem;
        private System.Windows.Forms.ToolStripMenuItem hideItem;
        private System.Windows.Forms.ToolStripMenuItem pasteItem;
        private System.Windows.Forms.ToolStripMenuItem unfavoriteItem;
        private System.Windows.Forms.ToolStripMenuItem helpItem;
        private System.Windows.Forms.ToolStripMenuItem refreshItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAndRerunMenuItem;
        private System.Windows.Forms.Timer blockEventTimer;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.ToolStripMenuItem aboutItem;
        private System.Windows.Forms.ToolStripMenuItem settingsItem;
    }
}
