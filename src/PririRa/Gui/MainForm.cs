/*
 * Acts as the application's MDI container. It builds the menus and tool strips, adapts the
 * run-creation controls to the configured system type and to loaded plugins, and opens, creates,
 * saves and converts documents as MDI child forms. Every child goes through
 * SetAndActivateMdiChild, which hooks the child's dirty-state and analysis-mode events. Child
 * activation and dirty changes call UpdateToolBarsAndMenues, which undoes earlier tool-strip
 * merges and merges the active child's strips. The constructor wires the MDIController and a
 * static new-file event. Load then sets up the Instrument menu, loads plugins and builds the
 * file-extension tables that the open dialog and shortcut browser read.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using ResourceHelpers;

using PririRa.Exceptions;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Gui.Base;
using PririRa.Gui.Run;
using PririRa.Gui.About;
using PririRa.BusinessLayer.BusinessObjects;

using PririRa.PlugIns;
using PririRa.PlugInInterfaces;

using System.IO;

using PririRa.Gui.AnalysisGui;
using PririRa.Gui.EntryGUI;
using System.Windows.Forms.VisualStyles;


using PririRa.Instrument.IDMD.Client;
using PririRa.Instrument.IDMD.Client.Exceptions;
using System.Linq;
using PririRa.BusinessLayer;
// using PririRa.Gui.Exceptions; (no type of it stands anywhere; nothing here uses it)
using PririRa.GlobalResources.FileExtensions;
using PririRa.BusinessLayer.Preferences;
using PririRa.Gui.InstrumentMethodManagement;

#endregion

namespace PririRa.Gui
{
    /// <summary>
    /// Implements IMainForm and passes itself to the plugin manager calls, so plugin menus reach
    /// this window through the public Merge* and Add*MenuEventHandler methods and through
    /// HandlePluginToolStripItemClick.
    /// </summary>
    public class MainForm : PyroSmartForm, IMainForm
    {
        #region Private Fields

        /// <summary>
        /// Holds the image the run split button had from the designer. SetRunMenus captures it
        /// once, and SetSplitButtonsDefaultItem uses it, on both split buttons, for any chosen item
        /// that has no image of its own.
        /// </summary>
        private Image m_DefaultSplitButtonImage;
        private readonly IContainer components;

        /// <summary>
        /// Created once in the constructor with this form as owner. It is handed to every run
        /// setup, analysis form, factory and plugin child created here, and Dispose removes its
        /// OnRunEnabled and OnRunStarted handlers.
        /// </summary>
        private readonly MDIController m_mdi_controller;

        /// <summary>
        /// Holds the last instrument-method form created.
        /// manageInstrumentMethodsToolStripMenuItem_Click focuses this form instead of creating
        /// another while it is visible.
        /// </summary>
        private InstrumentMethodManagementForm m_instrumentMethodManagementForm;

        #endregion

        public MainForm()
        {
            // InitializeComponent must come first because every later step uses designer-created
            // items. SetRunMenus runs last so that it captures the run split button's designer
            // image before any default item replaces it.
            InitializeComponent();
            m_mdi_controller = new MDIController(this);
            m_mdi_controller.OnRunEnabled += OnRunEnabledChanged;
            m_mdi_controller.OnRunStarted += _mdi_controller_OnRunStarted;
            // BaseAnalysisController.OnNewFileCreated is static, so this subscription keeps the
            // form reachable until Dispose removes it.
            BaseAnalysisController.OnNewFileCreated += HandleNewFileCreated;
            SetRunMenus();
        }

        #region Split Button Helpers

        /// <summary>
        /// Makes the chosen drop-down item the split button's default, so a later click on the
        /// button part repeats that choice, because ToolStripSplitButton clicks its DefaultItem.
        /// The button takes the item's image, or m_DefaultSplitButtonImage when the item has none.
        /// It takes the item's tool tip, or the item's text when the tool tip is null or empty.
        /// </summary>
        private void SetSplitButtonsDefaultItem(ToolStripSplitButton splitButton, ToolStripMenuItem newDefaultItem)
        {
            splitButton.Image = newDefaultItem.Image != null ? newDefaultItem.Image : m_DefaultSplitButtonImage;
            splitButton.DefaultItem = newDefaultItem;
            splitButton.ToolTipText = !string.IsNullOrEmpty(newDefaultItem.ToolTipText) ? newDefaultItem.ToolTipText : newDefaultItem.Text;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Rebuilds the run-creation entries for the configured SystemType. The File menu entry is
        /// cleared first because the designer filled it with both Q24 and Q96. The split button has
        /// no drop-down items from the designer, so it is only added to. One case offers both plate
        /// formats through the split button and the submenu. The two single-format cases instead
        /// show the plain toolbar button and a File menu item, both wired to that format's click
        /// handler. Any other system type leaves the submenu empty and the visibility as designed.
        /// </summary>
        private void SetRunMenus()
        {
            m_DefaultSplitButtonImage = toolStripSplitButtonCreateRun.Image;
            toolStripMenuItemCreateRun.DropDownItems.Clear();
            // Reads this form's resources; they are used only for the plain toolbar button's tool
            // tip, which has a different resource key in each single-format case.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            switch (SystemSettings.Value.SystemType)
            {
                case SystemType.CompactPyroMark:
                    toolStripMenuItemCreateRun.DropDownItems.AddRange(new ToolStripItem[] { q24ToolStripMenuItem, q96ToolStripMenuItem });
                    toolStripSplitButtonCreateRun.DropDownItems.AddRange(new ToolStripItem[] { q24ToolStripButtonItem, q96ToolStripButtonItem });
                    toolStripButtonCreateRunQ24.Visible = false;
                    toolStripSplitButtonCreateRun.Visible = true;
                    toolStripButtonNewEntryItem.Visible = false;
                    toolStripMenuItemCreateRun.Visible = true;
                    break;
                case SystemType.CompactPyroMarkQ24:
                    toolStripMenuItemCreateRun.DropDownItems.AddRange(new ToolStripItem[] { q96ToolStripMenuItem });
                    toolStripSplitButtonCreateRun.DropDownItems.AddRange(new ToolStripItem[] { q96ToolStripButtonItem });
                    toolStripButtonCreateRunQ24.Visible = true;
                    toolStripButtonCreateRunQ24.ToolTipText = resources.GetString("toolStripButtonCreateRunQ24.ToolTipText");
                    toolStripSplitButtonCreateRun.Visible = false;
                    toolStripButtonNewEntryItem.Visible = true;
                    toolStripMenuItemCreateRun.Visible = false;
                    // These handlers are added with +=, so this switch must run only once; a
                    // second call would wire each button twice and create two run setups per
                    // click.
                    toolStripButtonCreateRunQ24.Click += q96ToolStripMenuItem_Click;
                    toolStripButtonNewEntryItem.Click += q96ToolStripMenuItem_Click;
                    break;
                case SystemType.PowerPyroMark:
                    toolStripMenuItemCreateRun.DropDownItems.AddRange(new ToolStripItem[] { q24ToolStripMenuItem });
                    toolStripSplitButtonCreateRun.DropDownItems.AddRange(new ToolStripItem[] { q24ToolStripButtonItem });
                    toolStripButtonCreateRunQ24.Visible = true;
                    toolStripButtonCreateRunQ24.ToolTipText = resources.GetString("toolStripButtonCreateRunQ24.ToolTipText1");
                    toolStripSplitButtonCreateRun.Visible = false;
                    toolStripButtonNewEntryItem.Visible = true;
                    toolStripMenuItemCreateRun.Visible = false;
                    toolStripButtonCreateRunQ24.Click += q24ToolStripMenuItem_Click;
                    toolStripButtonNewEntryItem.Click += q24ToolStripMenuItem_Click;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads plugin assemblies from a plugins folder under the application base directory and
        /// from its four subfolders, then lets each plugin kind add its menu entries. The two steps
        /// have separate try blocks. A PlugInLoadingException shows its own message, but menu
        /// registration still runs afterwards. Any exception during registration stops the
        /// remaining Load* calls and shows one generic message.
        /// </summary>
        private void InitializePlugIns()
        {
            var baseFolder = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"plugins");

            string assaysFolder = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"plugins\assays");
            string analysesFolder = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"plugins\analyses");
            string applicationsFolder = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"plugins\applications");
            string runsFolder = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, @"plugins\runs");

            try
            {
                // The base folder comes first, then runs, assays, analyses and applications, which
                // is the same order in which the Load* calls below register entries.
                PlugInManager.Instance.LoadPlugins(new[] { baseFolder, runsFolder, assaysFolder, analysesFolder, applicationsFolder });
            }
            catch (PririRa.PlugIns.Exceptions.PlugInLoadingException ex)
            {
                PyroSmartMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // If one of these throws, the later ones do not run; for example, a failure in
                // LoadAssayPlugIns leaves analysis and application entries unregistered.
                LoadRunPlugIns();
                LoadAssayPlugIns();
                LoadAnalysisPlugIns();
                LoadApplicationPlugIns();
            }
            catch (Exception)
            {
                PyroSmartMessageBox.Show("Failed to load plugins!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds plugin assay entries in three places: the new-assay submenu of the File menu, the
        /// assay split button's drop-down and the shortcut browser.
        /// </summary>
        private void LoadAssayPlugIns()
        {
            PlugInManager.Instance.AddAssayMainMenuEntries(this, onDemandAssayAnalysisToolStripMenuItem);
            PlugInManager.Instance.AddAssayToolStripMenuEntries(this, toolStripSplitButtonCreateAssay);
            PlugInManager.Instance.AddAssayShortcutBrowserMenuEntries(this, shortcutBrowserControl1);
        }

        /// <summary>
        /// Application plugins get main-menu entries and entries in the shortcut browser's analysis
        /// menu, but no tool-strip entries.
        /// </summary>
        private void LoadApplicationPlugIns()
        {
            PlugInManager.Instance.AddApplicationMainMenuEntries(this, mainMenuStrip);
            
            PlugInManager.Instance.AddApplicationShortcutBrowserMenuEntries(this, shortcutBrowserControl1.AnalysisMenu);
                
            // The Analysis menu is made visible only when something, such as a merged plugin menu,
            // has given it items; otherwise it keeps the visibility its resources set.
            if (analysisToolStripMenuItem.DropDownItems.Count > 0)
            {
                analysisToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// When at least one run plugin exists, this switches to the split-button layout even for
        /// single-format system types, so plugin runs sit beside the built-in format. The default
        /// item is Q24 when SetRunMenus put it in the drop-down, otherwise Q96; in the Q96-only
        /// case, for example, the button starts on Q96. With zero run plugins the layout from
        /// SetRunMenus is kept unchanged.
        /// </summary>
        private void LoadRunPlugIns()
        {
            int numberOfRunPlugIns = PlugInManager.Instance.GetNrRunPlugIns();
            if (numberOfRunPlugIns > 0)
            {
                toolStripButtonCreateRunQ24.Visible = false;
                toolStripSplitButtonCreateRun.Visible = true;
                toolStripButtonNewEntryItem.Visible = false;
                toolStripMenuItemCreateRun.Visible = true;

                if (toolStripSplitButtonCreateRun.DropDownItems.Contains(q24ToolStripButtonItem))
                {
                    SetSplitButtonsDefaultItem(toolStripSplitButtonCreateRun, q24ToolStripButtonItem);
                }
                else
                {
                    SetSplitButtonsDefaultItem(toolStripSplitButtonCreateRun, q96ToolStripButtonItem);
                }

                PlugInManager.Instance.AddRunMainMenuEntries(this, toolStripMenuItemCreateRun);
                PlugInManager.Instance.AddRunToolStripMenuEntries(this, toolStripSplitButtonCreateRun);
                PlugInManager.Instance.AddRunShortcutBrowserMenuEntries(this, shortcutBrowserControl1);
            }
        }

        /// <summary>
        /// Analysis plugins are initialized and then added only to the shortcut browser's analysis
        /// menu; no main-menu or tool-strip entries are made for this kind.
        /// </summary>
        private void LoadAnalysisPlugIns()
        {
            PlugInManager.Instance.InitializeAnalysisPlugIns();

            PlugInManager.Instance.AddAnalysisShortcutBrowserMenuEntries(this, shortcutBrowserControl1.AnalysisMenu);
        }

        /// <summary>
        /// When disposing, this detaches the handlers that were added to longer-lived objects: the
        /// MDIController events, the static BaseAnalysisController event, the shortcut browser and
        /// MdiChildActivate. Those objects then no longer reach the disposed form. It then disposes
        /// the designer components and calls the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_mdi_controller != null)
                {
                    m_mdi_controller.OnRunEnabled -= OnRunEnabledChanged;
                    m_mdi_controller.OnRunStarted -= _mdi_controller_OnRunStarted;
                }
                if (components != null) components.Dispose();

                shortcutBrowserControl1.FileOpenSelected -= OpenDocument;
                
                BaseAnalysisController.OnNewFileCreated -= HandleNewFileCreated;

                this.MdiChildActivate -= MainForm_MdiChildActivate;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every menu, tool strip and the shortcut browser, applies localized text, images
        /// and layout from the form's resources, and wires the click and help settings. It also
        /// makes the form a maximized MDI container whose window list is windowsMenuItem. Layout is
        /// suspended on the containers during the build and resumed at the end. The plain run
        /// button gets no click handler here, because SetRunMenus wires it per system type. The
        /// single file pattern given to the shortcut browser is later replaced in
        /// InitializeFileExtensions.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            toolStripContainer = new ToolStripContainer();
            mainMenuStrip = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            onDemandAssayAnalysisToolStripMenuItem = new ToolStripMenuItem();
            onDemandAssayAnalysisAQEntryToolStripMenuItem = new ToolStripMenuItem();
            onDemandAssayAnalysisSNPEntryToolStripMenuItem = new ToolStripMenuItem();
            onDemandAssayAnalysisCpGEntryToolStripMenuItem = new ToolStripMenuItem();
            sQAAssayAnalysisSQAEntryToolStripMenuItem = new ToolStripMenuItem();
            toolStripButtonNewEntryItem = new ToolStripMenuItem();
            toolStripMenuItemCreateRun = new ToolStripMenuItem();
            q24ToolStripMenuItem = new ToolStripMenuItem();
            q96ToolStripMenuItem = new ToolStripMenuItem();
            openToolStripMenuItem = new ToolStripMenuItem();
            importToolStripMenuItem = new ToolStripMenuItem();
            excelRunSetupToolStripMenuItem = new ToolStripMenuItem();
            assayDesignFileToAQToolStripMenuItem = new ToolStripMenuItem();
            assayDesignFileToolStripMenuItem = new ToolStripMenuItem();
            assayDesignFileToSNPToolStripMenuItem = new ToolStripMenuItem();
            saveToolStripMenuItem = new ToolStripMenuItem();
            saveAsToolStripMenuItem = new ToolStripMenuItem();
            exitToolStripMenuItem = new ToolStripMenuItem();
            analysisToolStripMenuItem = new ToolStripMenuItem();
            settingsToolStripMenuItem = new ToolStripMenuItem();
            preferencesToolStripMenuItem = new ToolStripMenuItem();
            manageInstrumentMethodsToolStripMenuItem = new ToolStripMenuItem();
            instrumentToolStripMenuItem = new ToolStripMenuItem();
            openCoverToolStripMenuItem = new ToolStripMenuItem();
            closeCoverToolStripMenuItem = new ToolStripMenuItem();
            testDispensationToolStripMenuItem = new ToolStripMenuItem();
            shutdownInstrumentToolStripMenuItem = new ToolStripMenuItem();
            windowalToolStripMenuItem = new ToolStripMenuItem();
            windowsMenuItem = new ToolStripMenuItem();
            cascadeWindowsToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            contentsToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator = new ToolStripSeparator();
            aboutToolStripMenuItem = new ToolStripMenuItem();
            childToolStrip = new ToolStrip();
            toolStripSplitButtonCreateAssay = new ToolStripSplitButton();
            aQEntryToolStripMenuItem = new ToolStripMenuItem();
            sNPEntryToolStripMenuItem = new ToolStripMenuItem();
            cpGEntryToolStripMenuItem = new ToolStripMenuItem();
            sQAAssayToolStripButtonItem = new ToolStripMenuItem();
            toolStripButtonCreateRunQ24 = new ToolStripButton();
            toolStripSplitButtonCreateRun = new ToolStripSplitButton();
            toolStripButtonOpen = new ToolStripButton();
            toolStripButtonSave = new ToolStripButton();
            toolBarStrip = new ToolStrip();
            newToolStripButtonSeparator = new ToolStripSeparator();
            q24ToolStripButtonItem = new ToolStripMenuItem();
            q96ToolStripButtonItem = new ToolStripMenuItem();
            statusStrip = new StatusStrip();
            splitter = new Splitter();
            helpProvider = new HelpProvider();
            shortcutBrowserControl1 = new ShortcutBrowserControl();
            printDialog = new PrintDialog();
            toolStripContainer.TopToolStripPanel.SuspendLayout();
            toolStripContainer.SuspendLayout();
            mainMenuStrip.SuspendLayout();
            childToolStrip.SuspendLayout();
            toolBarStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            helpProvider.SetShowHelp(toolStripContainer.BottomToolStripPanel, ((bool)(resources.GetObject("toolStripContainer.BottomToolStripPanel.ShowHelp"))));
            toolStripContainer.BottomToolStripPanelVisible = false;
            // 
            // toolStripContainer.ContentPanel
            // 
            helpProvider.SetShowHelp(toolStripContainer.ContentPanel, ((bool)(resources.GetObject("toolStripContainer.ContentPanel.ShowHelp"))));
            resources.ApplyResources(toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            resources.ApplyResources(toolStripContainer, "toolStripContainer");
            helpProvider.SetShowHelp(toolStripContainer.LeftToolStripPanel, ((bool)(resources.GetObject("toolStripContainer.LeftToolStripPanel.ShowHelp"))));
            toolStripContainer.LeftToolStripPanelVisible = false;
            toolStripContainer.Name = "toolStripContainer";
            helpProvider.SetShowHelp(toolStripContainer.RightToolStripPanel, ((bool)(resources.GetObject("toolStripContainer.RightToolStripPanel.ShowHelp"))));
            toolStripContainer.RightToolStripPanelVisible = false;
            helpProvider.SetShowHelp(toolStripContainer, ((bool)(resources.GetObject("toolStripContainer.ShowHelp"))));
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mainMenuStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.childToolStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolBarStrip);
            helpProvider.SetHelpKeyword(toolStripContainer.TopToolStripPanel, resources.GetString("toolStripContainer.TopToolStripPanel.HelpKeyword"));
            helpProvider.SetHelpNavigator(toolStripContainer.TopToolStripPanel, ((HelpNavigator)(resources.GetObject("toolStripContainer.TopToolStripPanel.HelpNavigator"))));
            helpProvider.SetHelpString(toolStripContainer.TopToolStripPanel, resources.GetString("toolStripContainer.TopToolStripPanel.HelpString"));
            helpProvider.SetShowHelp(toolStripContainer.TopToolStripPanel, ((bool)(resources.GetObject("toolStripContainer.TopToolStripPanel.ShowHelp"))));
            // 
            // mainMenuStrip
            // 
            resources.ApplyResources(mainMenuStrip, "mainMenuStrip");
            helpProvider.SetHelpKeyword(mainMenuStrip, resources.GetString("mainMenuStrip.HelpKeyword"));
            helpProvider.SetHelpNavigator(mainMenuStrip, ((HelpNavigator)(resources.GetObject("mainMenuStrip.HelpNavigator"))));
            helpProvider.SetHelpString(mainMenuStrip, resources.GetString("mainMenuStrip.HelpString"));
            mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            fileToolStripMenuItem,
            analysisToolStripMenuItem,
            settingsToolStripMenuItem,
            instrumentToolStripMenuItem,
            windowalToolStripMenuItem,
            windowsMenuItem,
            cascadeWindowsToolStripMenuItem,
            helpToolStripMenuItem});
            mainMenuStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            mainMenuStrip.MdiWindowListItem = windowsMenuItem;
            mainMenuStrip.Name = "mainMenuStrip";
            helpProvider.SetShowHelp(mainMenuStrip, ((bool)(resources.GetObject("mainMenuStrip.ShowHelp"))));
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            onDemandAssayAnalysisToolStripMenuItem,
            toolStripButtonNewEntryItem,
            toolStripMenuItemCreateRun,
            this.openToolStripMenuItem,
            importToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // onDemandAssayAnalysisToolStripMenuItem
            // 
            onDemandAssayAnalysisToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            onDemandAssayAnalysisAQEntryToolStripMenuItem,
            onDemandAssayAnalysisSNPEntryToolStripMenuItem,
            onDemandAssayAnalysisCpGEntryToolStripMenuItem,
            sQAAssayAnalysisSQAEntryToolStripMenuItem});
            onDemandAssayAnalysisToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_grey_16x16;
            resources.ApplyResources(onDemandAssayAnalysisToolStripMenuItem, "onDemandAssayAnalysisToolStripMenuItem");
            onDemandAssayAnalysisToolStripMenuItem.Name = "onDemandAssayAnalysisToolStripMenuItem";
            // 
            // onDemandAssayAnalysisAQEntryToolStripMenuItem
            // 
            onDemandAssayAnalysisAQEntryToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_AQ_16x16;
            resources.ApplyResources(onDemandAssayAnalysisAQEntryToolStripMenuItem, "onDemandAssayAnalysisAQEntryToolStripMenuItem");
            onDemandAssayAnalysisAQEntryToolStripMenuItem.Name = "onDemandAssayAnalysisAQEntryToolStripMenuItem";
            onDemandAssayAnalysisAQEntryToolStripMenuItem.Click += toolStripButtonNewAQEntry_Click;
            // 
            // onDemandAssayAnalysisSNPEntryToolStripMenuItem
            // 
            onDemandAssayAnalysisSNPEntryToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_SNP_16x16;
            resources.ApplyResources(onDemandAssayAnalysisSNPEntryToolStripMenuItem, "onDemandAssayAnalysisSNPEntryToolStripMenuItem");
            onDemandAssayAnalysisSNPEntryToolStripMenuItem.Name = "onDemandAssayAnalysisSNPEntryToolStripMenuItem";
            onDemandAssayAnalysisSNPEntryToolStripMenuItem.Click += toolStripButtonNewSNPEntry_Click;
            // 
            // onDemandAssayAnalysisCpGEntryToolStripMenuItem
            // 
            onDemandAssayAnalysisCpGEntryToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_CpG_new_16x16;
            resources.ApplyResources(onDemandAssayAnalysisCpGEntryToolStripMenuItem, "onDemandAssayAnalysisCpGEntryToolStripMenuItem");
            onDemandAssayAnalysisCpGEntryToolStripMenuItem.Name = "onDemandAssayAnalysisCpGEntryToolStripMenuItem";
            onDemandAssayAnalysisCpGEntryToolStripMenuItem.Click += toolStripButtonNewCpGEntry_Click;
            // 
            // sQAAssayAnalysisSQAEntryToolStripMenuItem
            // 
            sQAAssayAnalysisSQAEntryToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_SQA_16x16;
            sQAAssayAnalysisSQAEntryToolStripMenuItem.Name = "sQAAssayAnalysisSQAEntryToolStripMenuItem";
            resources.ApplyResources(sQAAssayAnalysisSQAEntryToolStripMenuItem, "sQAAssayAnalysisSQAEntryToolStripMenuItem");
            sQAAssayAnalysisSQAEntryToolStripMenuItem.Click += toolStripMenuItem1_Click;
            // 
            // toolStripButtonNewEntryItem
            // 
            resources.ApplyResources(toolStripButtonNewEntryItem, StringLookup.eJKM41ujm(21432));
            toolStripButtonNewEntryItem.Name = StringLookup.eJKM41ujm(21482);
            // 
            // toolStripMenuItemCreateRun
            // 
            toolStripMenuItemCreateRun.DropDownItems.AddRange(new ToolStripItem[] {
            q24ToolStripMenuItem,
            q96ToolStripMenuItem});
            toolStripMenuItemCreateRun.Name = "toolStripMenuItemCreateRun";
            resources.ApplyResources(toolStripMenuItemCreateRun, "toolStripMenuItemCreateRun");
            // 
            // q24ToolStripMenuItem
            // 
            q24ToolStripMenuItem.Name = "q24ToolStripMenuItem";
            resources.ApplyResources(q24ToolStripMenuItem, "q24ToolStripMenuItem");
            q24ToolStripMenuItem.Click += q24ToolStripMenuItem_Click;
            // 
            // q96ToolStripMenuItem
            // 
            q96ToolStripMenuItem.Name = "q96ToolStripMenuItem";
            resources.ApplyResources(q96ToolStripMenuItem, "q96ToolStripMenuItem");
            q96ToolStripMenuItem.Click += q96ToolStripMenuItem_Click;
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.openfolderHS;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += toolStripButtonOpen_Click;
            // 
            // importToolStripMenuItem
            // 
            importToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            excelRunSetupToolStripMenuItem,
            assayDesignFileToAQToolStripMenuItem,
            assayDesignFileToolStripMenuItem,
            assayDesignFileToSNPToolStripMenuItem});
            importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(importToolStripMenuItem, "importToolStripMenuItem");
            // 
            // excelRunSetupToolStripMenuItem
            // 
            excelRunSetupToolStripMenuItem.Name = "excelRunSetupToolStripMenuItem";
            resources.ApplyResources(excelRunSetupToolStripMenuItem, "excelRunSetupToolStripMenuItem");
            excelRunSetupToolStripMenuItem.Click += excelRunSetupToolStripMenuItem_Click;
            // 
            // assayDesignFileToAQToolStripMenuItem
            // 
            assayDesignFileToAQToolStripMenuItem.Name = "assayDesignFileToAQToolStripMenuItem";
            resources.ApplyResources(assayDesignFileToAQToolStripMenuItem, "assayDesignFileToAQToolStripMenuItem");
            assayDesignFileToAQToolStripMenuItem.Click += assayDesignFileToAQToolStripMenuItem_Click;
            // 
            // assayDesignFileToolStripMenuItem
            // 
            assayDesignFileToolStripMenuItem.Name = "assayDesignFileToolStripMenuItem";
            resources.ApplyResources(assayDesignFileToolStripMenuItem, "assayDesignFileToolStripMenuItem");
            assayDesignFileToolStripMenuItem.Click += assayDesignFileToolStripMenuItem_Click;
            // 
            // assayDesignFileToSNPToolStripMenuItem
            // 
            assayDesignFileToSNPToolStripMenuItem.Name = "assayDesignFileToSNPToolStripMenuItem";
            resources.ApplyResources(assayDesignFileToSNPToolStripMenuItem, "assayDesignFileToSNPToolStripMenuItem");
            assayDesignFileToSNPToolStripMenuItem.Click += assayDesignFileToSNPToolStripMenuItem_Click;
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += toolStripButtonSave_Click;
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += saveAsToolStripMenuItem_Click;
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // analysisToolStripMenuItem
            // 
            resources.ApplyResources(analysisToolStripMenuItem, "analysisToolStripMenuItem");
            this.analysisToolStripMenuItem.Name = "analysisToolStripMenuItem";
            // 
            // settingsToolStripMenuItem
            // 
            settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            preferencesToolStripMenuItem,
            manageInstrumentMethodsToolStripMenuItem});
            settingsToolStripMenuItem.MergeAction = MergeAction.Remove;
            settingsToolStripMenuItem.MergeIndex = 2;
            settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(settingsToolStripMenuItem, "settingsToolStripMenuItem");
            // 
            // preferencesToolStripMenuItem
            // 
            resources.ApplyResources(preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
            preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            preferencesToolStripMenuItem.Click += preferencesToolStripMenuItem_Click;
            // 
            // manageInstrumentMethodsToolStripMenuItem
            // 
            resources.ApplyResources(manageInstrumentMethodsToolStripMenuItem, "manageInstrumentMethodsToolStripMenuItem");
            manageInstrumentMethodsToolStripMenuItem.Name = "manageInstrumentMethodsToolStripMenuItem";
            manageInstrumentMethodsToolStripMenuItem.Click += manageInstrumentMethodsToolStripMenuItem_Click;
            // 
            // instrumentToolStripMenuItem
            // 
            instrumentToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            openCoverToolStripMenuItem,
            closeCoverToolStripMenuItem,
            testDispensationToolStripMenuItem,
            shutdownInstrumentToolStripMenuItem});
            instrumentToolStripMenuItem.Name = "instrumentToolStripMenuItem";
            resources.ApplyResources(instrumentToolStripMenuItem, "instrumentToolStripMenuItem");
            // 
            // openCoverToolStripMenuItem
            // 
            resources.ApplyResources(openCoverToolStripMenuItem, "openCoverToolStripMenuItem");
            openCoverToolStripMenuItem.Name = "openCoverToolStripMenuItem";
            openCoverToolStripMenuItem.Click += openCoverToolStripMenuItem_Click;
            // 
            // closeCoverToolStripMenuItem
            // 
            resources.ApplyResources(closeCoverToolStripMenuItem, "closeCoverToolStripMenuItem");
            closeCoverToolStripMenuItem.Name = "closeCoverToolStripMenuItem";
            closeCoverToolStripMenuItem.Click += closeCoverToolStripMenuItem_Click;
            // 
            // testDispensationToolStripMenuItem
            // 
            resources.ApplyResources(testDispensationToolStripMenuItem, "testDispensationToolStripMenuItem");
            testDispensationToolStripMenuItem.Name = "testDispensationToolStripMenuItem";
            testDispensationToolStripMenuItem.Click += testDispensationToolStripMenuItem_Click;
            // 
            // shutdownInstrumentToolStripMenuItem
            // 
            resources.ApplyResources(shutdownInstrumentToolStripMenuItem, "shutdownInstrumentToolStripMenuItem");
            shutdownInstrumentToolStripMenuItem.Name = "shutdownInstrumentToolStripMenuItem";
            shutdownInstrumentToolStripMenuItem.Click += shutdownInstrumentToolStripMenuItem_Click;
            // 
            // windowalToolStripMenuItem
            // 
            resources.ApplyResources(windowalToolStripMenuItem, "windowalToolStripMenuItem");
            windowalToolStripMenuItem.Name = "windowalToolStripMenuItem";
            // 
            // windowsMenuItem
            // 
            resources.ApplyResources(windowsMenuItem, "windowsMenuItem");
            windowsMenuItem.Name = "windowsMenuItem";
            // 
            // cascadeWindowsToolStripMenuItem
            // 
            resources.ApplyResources(cascadeWindowsToolStripMenuItem, "cascadeWindowsToolStripMenuItem");
            cascadeWindowsToolStripMenuItem.Name = "cascadeWindowsToolStripMenuItem";
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            contentsToolStripMenuItem,
            toolStripSeparator,
            aboutToolStripMenuItem});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // contentsToolStripMenuItem
            // 
            contentsToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources._109_AllAnnotations_Help_16x16_72;
            resources.ApplyResources(contentsToolStripMenuItem, "contentsToolStripMenuItem");
            contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            contentsToolStripMenuItem.Click += contentsToolStripMenuItem_Click;
            // 
            // toolStripSeparator
            // 
            toolStripSeparator.Name = "toolStripSeparator";
            resources.ApplyResources(toolStripSeparator, "toolStripSeparator");
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(aboutToolStripMenuItem, "aboutToolStripMenuItem");
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Click += aboutToolStripMenuItem_Click;
            // 
            // childToolStrip
            // 
            resources.ApplyResources(childToolStrip, "childToolStrip");
            childToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            helpProvider.SetHelpKeyword(childToolStrip, resources.GetString("childToolStrip.HelpKeyword"));
            helpProvider.SetHelpNavigator(childToolStrip, ((HelpNavigator)(resources.GetObject("childToolStrip.HelpNavigator"))));
            helpProvider.SetHelpString(childToolStrip, resources.GetString("childToolStrip.HelpString"));
            childToolStrip.Items.AddRange(new ToolStripItem[] {
            toolStripSplitButtonCreateAssay,
            toolStripButtonCreateRunQ24,
            toolStripSplitButtonCreateRun,
            toolStripButtonOpen,
            toolStripButtonSave});
            childToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            childToolStrip.Name = "childToolStrip";
            helpProvider.SetShowHelp(childToolStrip, ((bool)(resources.GetObject("childToolStrip.ShowHelp"))));
            // 
            // toolStripSplitButtonCreateAssay
            // 
            toolStripSplitButtonCreateAssay.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripSplitButtonCreateAssay.DropDownItems.AddRange(new ToolStripItem[] {
            aQEntryToolStripMenuItem,
            sNPEntryToolStripMenuItem,
            cpGEntryToolStripMenuItem,
            sQAAssayToolStripButtonItem});
            toolStripSplitButtonCreateAssay.Image = global::PririRa.Gui.Properties.Resources.Entry_grey_16x16;
            resources.ApplyResources(toolStripSplitButtonCreateAssay, "toolStripSplitButtonCreateAssay");
            toolStripSplitButtonCreateAssay.Name = "toolStripSplitButtonCreateAssay";
            toolStripSplitButtonCreateAssay.ButtonClick += CreateAssaytoolStripSplitButton_ButtonClick;
            // 
            // aQEntryToolStripMenuItem
            // 
            aQEntryToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_AQ_16x16;
            resources.ApplyResources(aQEntryToolStripMenuItem, "aQEntryToolStripMenuItem");
            aQEntryToolStripMenuItem.Name = "aQEntryToolStripMenuItem";
            aQEntryToolStripMenuItem.Click += toolStripButtonNewAQEntry_Click;
            // 
            // sNPEntryToolStripMenuItem
            // 
            sNPEntryToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_SNP_16x16;
            resources.ApplyResources(sNPEntryToolStripMenuItem, "sNPEntryToolStripMenuItem");
            sNPEntryToolStripMenuItem.Name = "sNPEntryToolStripMenuItem";
            sNPEntryToolStripMenuItem.Click += toolStripButtonNewSNPEntry_Click;
            // 
            // cpGEntryToolStripMenuItem
            // 
            cpGEntryToolStripMenuItem.Image = global::PririRa.Gui.Properties.Resources.Entry_CpG_new_16x16;
            resources.ApplyResources(cpGEntryToolStripMenuItem, "cpGEntryToolStripMenuItem");
            cpGEntryToolStripMenuItem.Name = "cpGEntryToolStripMenuItem";
            cpGEntryToolStripMenuItem.Click += toolStripButtonNewCpGEntry_Click;
            // 
            // sQAAssayToolStripButtonItem
            // 
            sQAAssayToolStripButtonItem.Image = global::PririRa.Gui.Properties.Resources.Entry_SQA_16x16;
            sQAAssayToolStripButtonItem.Name = "sQAAssayToolStripButtonItem";
            resources.ApplyResources(sQAAssayToolStripButtonItem, "sQAAssayToolStripButtonItem");
            sQAAssayToolStripButtonItem.Click += newSQAAssayToolStripMenuItem_Click;
            // 
            // toolStripButtonCreateRunQ24
            // 
            toolStripButtonCreateRunQ24.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonCreateRunQ24, "toolStripButtonCreateRunQ24");
            toolStripButtonCreateRunQ24.Name = "toolStripButtonCreateRunQ24";
            // 
            // toolStripSplitButtonCreateRun
            // 
            toolStripSplitButtonCreateRun.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripSplitButtonCreateRun, "toolStripSplitButtonCreateRun");
            toolStripSplitButtonCreateRun.Name = "toolStripSplitButtonCreateRun";
            // 
            // toolStripButtonOpen
            // 
            toolStripButtonOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButtonOpen.Image = global::PririRa.Gui.Properties.Resources.openfolderHS;
            resources.ApplyResources(toolStripButtonOpen, "toolStripButtonOpen");
            toolStripButtonOpen.Name = "toolStripButtonOpen";
            toolStripButtonOpen.Click += toolStripButtonOpen_Click;
            // 
            // toolStripButtonSave
            // 
            toolStripButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(toolStripButtonSave, "toolStripButtonSave");
            toolStripButtonSave.Name = "toolStripButtonSave";
            toolStripButtonSave.Click += toolStripButtonSave_Click;
            // 
            // toolBarStrip
            // 
            resources.ApplyResources(toolBarStrip, "toolBarStrip");
            toolBarStrip.GripStyle = ToolStripGripStyle.Hidden;
            helpProvider.SetHelpKeyword(toolBarStrip, resources.GetString("toolBarStrip.HelpKeyword"));
            helpProvider.SetHelpNavigator(toolBarStrip, ((HelpNavigator)(resources.GetObject("toolBarStrip.HelpNavigator"))));
            helpProvider.SetHelpString(toolBarStrip, resources.GetString("toolBarStrip.HelpString"));
            toolBarStrip.Items.AddRange(new ToolStripItem[] {
            newToolStripButtonSeparator});
            toolBarStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            toolBarStrip.Name = "toolBarStrip";
            helpProvider.SetShowHelp(toolBarStrip, ((bool)(resources.GetObject("toolBarStrip.ShowHelp"))));
            // 
            // newToolStripButtonSeparator
            // 
            newToolStripButtonSeparator.Name = "newToolStripButtonSeparator";
            resources.ApplyResources(newToolStripButtonSeparator, "newToolStripButtonSeparator");
            // 
            // q24ToolStripButtonItem
            // 
            q24ToolStripButtonItem.Name = "q24ToolStripButtonItem";
            resources.ApplyResources(q24ToolStripButtonItem, "q24ToolStripButtonItem");
            q24ToolStripButtonItem.Click += q24ToolStripMenuItem_Click;
            // 
            // q96ToolStripButtonItem
            // 
            q96ToolStripButtonItem.Name = "q96ToolStripButtonItem";
            resources.ApplyResources(q96ToolStripButtonItem, "q96ToolStripButtonItem");
            q96ToolStripButtonItem.Click += q96ToolStripMenuItem_Click;
            // 
            // statusStrip
            // 
            helpProvider.SetHelpKeyword(statusStrip, resources.GetString("statusStrip.HelpKeyword"));
            helpProvider.SetHelpNavigator(statusStrip, ((HelpNavigator)(resources.GetObject("statusStrip.HelpNavigator"))));
            helpProvider.SetHelpString(statusStrip, resources.GetString("statusStrip.HelpString"));
            resources.ApplyResources(statusStrip, "statusStrip");
            statusStrip.Name = "statusStrip";
            helpProvider.SetShowHelp(statusStrip, ((bool)(resources.GetObject("statusStrip.ShowHelp"))));
            // 
            // splitter
            // 
            resources.ApplyResources(splitter, "splitter");
            splitter.Name = "splitter";
            helpProvider.SetShowHelp(splitter, ((bool)(resources.GetObject("splitter.ShowHelp"))));
            splitter.TabStop = false;
            // 
            // helpProvider
            // 
            resources.ApplyResources(helpProvider, StringLookup.eJKM41ujm(26784));
            // 
            // shortcutBrowserControl1
            // 
            shortcutBrowserControl1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            shortcutBrowserControl1.DisplayFiles = true;
            resources.ApplyResources(shortcutBrowserControl1, "shortcutBrowserControl1");
            shortcutBrowserControl1.FilePatterns = new string[] {
        "*.psq"};
            helpProvider.SetHelpKeyword(shortcutBrowserControl1, resources.GetString("shortcutBrowserControl1.HelpKeyword"));
            helpProvider.SetHelpNavigator(shortcutBrowserControl1, ((HelpNavigator)(resources.GetObject("shortcutBrowserControl1.HelpNavigator"))));
            shortcutBrowserControl1.MaximumSize = new System.Drawing.Size(500, 0);
            shortcutBrowserControl1.MinimumSize = new System.Drawing.Size(50, 0);
            shortcutBrowserControl1.Name = "shortcutBrowserControl1";
            helpProvider.SetShowHelp(shortcutBrowserControl1, ((bool)(resources.GetObject("shortcutBrowserControl1.ShowHelp"))));
            shortcutBrowserControl1.FileOpenSelected += OpenDocument;
            shortcutBrowserControl1.OnCopyAndReRun +=
                shortcutBrowserControl1_OnCopyAndReRun;
            shortcutBrowserControl1.OnNewAssaySetup +=
                shortcutBrowserControl1_OnNewAssaySetup;
            shortcutBrowserControl1.OnNewRunSetup +=
                shortcutBrowserControl1_OnNewPlugInRunSetup;
            shortcutBrowserControl1.OnConvertFromQCpGtoPyret +=
                shortcutBrowserControl1_OnConvertFromQCpGtoPyret;
            shortcutBrowserControl1.OnConvertFromQCpGtoQ96 +=
                shortcutBrowserControl1_OnConvertFromQCpGtoQ96;
            // 
            // printDialog
            // 
            printDialog.UseEXDialog = true;
            // 
            // MainForm
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            Controls.Add(this.splitter);
            Controls.Add(shortcutBrowserControl1);
            this.Controls.Add(this.toolStripContainer);
            Controls.Add(statusStrip);
            this.DoubleBuffered = true;
            helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider.SetHelpNavigator(this, ((HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.IsMdiContainer = true;
            this.MainMenuStrip = mainMenuStrip;
            this.Name = "MainForm";
            helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.WindowState = FormWindowState.Maximized;
            this.Load += MainForm_Load;
            this.MdiChildActivate += MainForm_MdiChildActivate;
            toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            toolStripContainer.TopToolStripPanel.PerformLayout();
            toolStripContainer.ResumeLayout(false);
            toolStripContainer.PerformLayout();
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            childToolStrip.ResumeLayout(false);
            childToolStrip.PerformLayout();
            toolBarStrip.ResumeLayout(false);
            toolBarStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Creates a new entry of the type given by the lookup value, then makes the AQ item the
        /// assay split button's default. The default is set after the catch, so it changes even
        /// when creation failed.
        /// </summary>
        private void toolStripButtonNewAQEntry_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryDocument(StringLookup.eJKM41ujm(27332));
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorCreatingAQAssay, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            SetSplitButtonsDefaultItem(toolStripSplitButtonCreateAssay, aQEntryToolStripMenuItem);
        }

        /// <summary>
        /// Follows the same pattern as the AQ handler, with its own error message and the SNP item
        /// becoming the default.
        /// </summary>
        private void toolStripButtonNewSNPEntry_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryDocument(StringLookup.eJKM41ujm(27340));
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorCreatingSNPAssay, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            SetSplitButtonsDefaultItem(toolStripSplitButtonCreateAssay, sNPEntryToolStripMenuItem);
        }

        /// <summary>
        /// Follows the same pattern with the CpG item; failures get the CpG error message.
        /// </summary>
        private void toolStripButtonNewCpGEntry_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryDocument(StringLookup.eJKM41ujm(27348));
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorCreatingCpGAssay, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            SetSplitButtonsDefaultItem(toolStripSplitButtonCreateAssay, cpGEntryToolStripMenuItem);
        }

        /// <summary>
        /// Follows the same pattern for the split button's SQA item; the File menu's SQA item uses
        /// toolStripMenuItem1_Click instead.
        /// </summary>
        private void newSQAAssayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryDocument(StringLookup.eJKM41ujm(27360));
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorCreatingAQAssay, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            SetSplitButtonsDefaultItem(toolStripSplitButtonCreateAssay, sQAAssayToolStripButtonItem);
        }

        /// <summary>
        /// Builds a Q24 run setup. The split button's default changes only when creation succeeds,
        /// because that call sits inside the try. This handler is also wired to the plain run
        /// button and the File entry in the Q24-only layout.
        /// </summary>
        private void q24ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewRunSetupDocument(PlateFormats.Q24);
                SetSplitButtonsDefaultItem(toolStripSplitButtonCreateRun, q24ToolStripButtonItem);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorCreatingARun, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds a Q96 run setup, with the same rule as the Q24 handler: the default item changes
        /// only after a successful creation.
        /// </summary>
        private void q96ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewRunSetupDocument(PlateFormats.Q96);
                SetSplitButtonsDefaultItem(toolStripSplitButtonCreateRun, q96ToolStripButtonItem);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorCreatingARun, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reports any exception thrown by the dialog or by opening. OpenDocument itself shows
        /// messages for files it rejects and returns normally.
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                OpenDocument();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorOpeningFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// SaveDocument already handles invalid sequences and retries a failed save through SaveAs,
        /// so a FileOperationException caught here comes from that SaveAs. The catches are tried in
        /// order and the first match wins; an ArgumentException gets a warning instead of an error
        /// report.
        /// </summary>
        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveDocument();
            }
            catch (FileOperationException ex)
            {
                PyroSmartMessageBox.Show(this, Properties.FormattedMessages.CheckIfReadOnly(ex), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException)
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(27370), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnexpectedErrorWhenSaving, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                bool instrumentIsRunning = false;
                // The instrument is queried only when the controller is connected; otherwise it
                // counts as not running.
                if (m_mdi_controller.IsConnected())
                {
                    instrumentIsRunning = m_mdi_controller.CheckIfInstrumentIsRunning();
                }
                // The form receives !instrumentIsRunning, so a connected, running instrument gives
                // false.
                PreferencesForm frm = new PreferencesForm(m_mdi_controller.InstrumentSettingsValue, !instrumentIsRunning);
                // Disposes the dialog when it closes, because a form shown with ShowDialog is not
                // disposed on close.
                frm.Closed += delegate { frm.Dispose(); };
                frm.ShowDialog(this);
                // Called after the dialog closes, whatever the user chose, so the controller is
                // notified of possible changes in every case.
                m_mdi_controller.InstrumentSettingsChanged();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnexpectedErrorWhenShowingPreferences, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The About form is built from the list of all plugins the manager holds, so it
                // shows what InitializePlugIns loaded.
                AboutFormController controller = new AboutFormController(PlugInManager.Instance.GetAllPlugIns());
                AboutForm aboutForm = new AboutForm(controller);
                aboutForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnexpectedErrorWhenShowingAboutForm, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Save As acts only when the active child implements IChildForm; other children are
        /// ignored. After a successful SaveAs the new file name goes to the shortcut browser so
        /// that its tree shows the file.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            IChildForm childForm = null;
            try
            {
                if (ActiveMdiChild is IChildForm)
                {
                    childForm = (IChildForm)ActiveMdiChild;
                    if (childForm.SaveAs())
                    {
                        string fileName = childForm.FileName;
                        shortcutBrowserControl1.NewFileEvent(fileName);
                    }
                }
            }
            catch (InvalidSequenceException)
            {
                // The message names the document kind from the child's type. For a child that is
                // neither an entry nor an analysis form, the message stays empty.
                string message = string.Empty;
                if (childForm is EntryChildForm)
                {
                    message = string.Format(Properties.ExceptionMessages.InvalidSequenceWhenSavingSetup, StringLookup.eJKM41ujm(27564));
                }
                else if (childForm is AnalysisChildForm)
                {
                    message = string.Format(Properties.ExceptionMessages.InvalidSequenceWhenSavingSetup, StringLookup.eJKM41ujm(27578));
                }
                PyroSmartMessageBox.Show(this, message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (DiskFullException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (DiskSpaceWarningException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FileOperationException ex)
            {
                PyroSmartMessageBox.Show(this, Properties.FormattedMessages.CheckIfReadOnly(ex), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (ArgumentException)
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(27598), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // PerformClick raises this handler again and reopens Save As so the user can
                // choose another name. This repeats for as long as SaveAs throws
                // ArgumentException.
                saveAsToolStripMenuItem.PerformClick();
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnexpectedErrorWhenSaving, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The order matters. The Instrument menu and tool strips are set from the current settings
        /// first. The plugins are loaded before InitializeFileExtensions, which asks the plugin
        /// manager for plugin file extensions and analysis factories.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            EnableDisableInstrumentToolbox();
            UpdateToolBarsAndMenues();
            InitializePlugIns();
            InitializeFileExtensions();
        }

        private void openCoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleOpenCover();
        }

        private void closeCoverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleCloseCover();
        }

        private void testDispensationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleTestDispensation();
        }

        private void shutdownInstrumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HandleShutdownInstrument();
        }

        /// <summary>
        /// Disabling turns the whole Instrument menu off. Enabling recomputes the state from the
        /// settings, so the menu can end up disabled again when no URL or instrument type is
        /// configured. For the system type that hides the menu, only Enabled changes and the menu
        /// stays hidden.
        /// </summary>
        public void OnRunEnabledChanged(bool enabled)
        {
            instrumentToolStripMenuItem.Enabled = enabled;
            if (enabled)
            {
                EnableDisableInstrumentToolbox();
            }
        }

        /// <summary>
        /// Handles the static BaseAnalysisController.OnNewFileCreated event by forwarding the new
        /// file name to the shortcut browser.
        /// </summary>
        public void HandleNewFileCreated(string name)
        {
            shortcutBrowserControl1.NewFileEvent(name);
        }

        private void OpenDocument()
        {
            // Uses the all-files filter that InitializeFileExtensions stored in
            // FileExtensionStorageContainer; pressing Cancel opens nothing.
            PyroSmartOpenFileDialog openFileDialog = new PyroSmartOpenFileDialog { Filter = FileExtensionStorageContainer.Instance.AllPyroFilesFilter };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenDocument(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Used by RunFinished. Passing openAfterRun as true skips the lock check, and
        /// OpenFileInPyroMark saves the analysis child straight away.
        /// </summary>
        public void OpenDocumentAfterRun(string fileName)
        {
            OpenDocument(fileName, StringLookup.eJKM41ujm(27750), string.Empty, ComponentInfo.ComponentType.Undefined.ToString(), true, null);
        }

        public void OpenDocument(string fileName)
        {
            OpenDocument(fileName, StringLookup.eJKM41ujm(27762), string.Empty, ComponentInfo.ComponentType.Undefined.ToString());
        }

        public void OpenDocument(string fileName, string assayType, string assayDescription, string type)
        {
            OpenDocument(fileName, assayType, assayDescription, ComponentInfo.ComponentType.Undefined.ToString(), false, null);
        }

        /// <summary>
        /// Opens fileName as a child form, unless it is already open or is rejected. With
        /// openAfterRun false, the file is first checked for a lock held elsewhere. The file info
        /// is then read and validated against the configured system type before anything is loaded.
        /// </summary>
        public void OpenDocument(string fileName, string assayType, string assayDescription, string type, bool openAfterRun, IPlugInAnalysisFactory plugIn)
        {
            if (!openAfterRun)
            {
                // This only warns when the file is held elsewhere; opening continues afterwards.
                VerifyIfDocumentIsAlreadyOpen(fileName);
            }
            // A file already open in a child is brought to the front instead of being opened a
            // second time.
            if (IsFileOpen(fileName, true))
            {
                return;
            }
            PyroSmartFileInfo info = PyroSmartFileInfo.FileInfo(fileName);
            SystemType systemType = SystemSettings.Value.SystemType;
            if (!IsFileSupported(info, systemType))
            {
                return;
            }
            // Restores and activates the main window so that the new child appears in front, even
            // when the window was minimized.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
            OpenFileInPyroMark(openAfterRun, fileName, info, assayType, type, assayDescription, plugIn);
        }

        /// <summary>
        /// Loads the file through the business-object factory and picks the child form from what it
        /// loaded. A run whose GetIntensityTimestamps returns an empty array opens as a run setup.
        /// A run with timestamps is characterized and opens in an analysis form chosen by assayType
        /// and the optional plugin. A well setup opens in an entry form. Each failure path shows
        /// the file-path message, disposes the loaded object and returns.
        /// </summary>
        private void OpenFileInPyroMark(bool openAfterRun, string fileName, PyroSmartFileInfo info, string assayType, string assayDescription, string type, IPlugInAnalysisFactory plugIn)
        {
            // Either cast can give null. runInfo only goes to the run setup factory, and
            // wellSetupInfo is null-checked before the entry factory uses it.
            PyroSmartFileInfo.PyroSmartRunInfo runInfo = info as PyroSmartFileInfo.PyroSmartRunInfo;
            PyroSmartFileInfo.PyroSmartWellSetupInfo wellSetupInfo = info as PyroSmartFileInfo.PyroSmartWellSetupInfo;
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IPyroSmartBO bo = factory.Load(fileName);
            if (bo == null)
            {
                PyroSmartMessageBox.Show(this, string.Format(Properties.LocalizedUserMessages.FailedToOpenFilePathMessage, fileName));
            }
            if (bo is RunBO)
            {
                RunBO run = (RunBO)bo;
                long[] intensityTimestamps;
                try
                {
                    // If reading the timestamps throws, the run is disposed and the user is told
                    // the file could not be opened; no child form is created.
                    intensityTimestamps = run.GetIntensityTimestamps();
                }
                catch (Exception)
                {
                    string message = string.Format(Properties.LocalizedUserMessages.FailedToOpenFilePathMessage, fileName);
                    PyroSmartMessageBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    run.Dispose();
                    return;
                }
                if (intensityTimestamps.Length == 0)
                {
                    RunSetupChildForm runSetupChildForm = RunSetupChildFormBaseFactory.CreateRunSetupChildForm(runInfo, run, m_mdi_controller);
                    SetAndActivateMdiChild(runSetupChildForm);
                    return;
                }
                // CharacterizePyrograms runs on every run with timestamps before any analysis form
                // is built from it.
                PririRa.BusinessLayer.Analysis.BaseAnalysis.CharacterizePyrograms(run);
                AnalysisChildForm analysisChildForm;
                try
                {
                    analysisChildForm = AnalysisChildFormBaseFactory.CreateAnalysisChildForm(assayType, run, m_mdi_controller, openAfterRun, plugIn);
                }
                catch (Exception ex)
                {
                    // The lookup separator and the exception text are appended to the format
                    // string before the file name is filled in, so the user also sees the cause.
                    string message = string.Format(Properties.LocalizedUserMessages.FailedToOpenFilePathMessage + StringLookup.eJKM41ujm(27774) + ex.Message, fileName);
                    PyroSmartMessageBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    run.Dispose();
                    return;
                }
                SetAndActivateMdiChild(analysisChildForm);
                // After a finished run, SaveDocument saves the analysis at once. SaveDocument acts
                // on the active child, which here is the form just activated. Its uncaught
                // exceptions propagate to the caller.
                if (openAfterRun)
                {
                    SaveDocument();
                    PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.RunFinishedAnalyzedSaved, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (bo is WellSetupBO)
            {
                // Two lookup values of assayType are handled specially. The first is replaced by
                // the type stored in the file info. If the result equals the second, the user
                // picks an analysis in ChooseAnalysisForm.
                if (assayType == StringLookup.eJKM41ujm(27780))
                {
                    assayType = GetAssayType(wellSetupInfo);
                }
                if (assayType == StringLookup.eJKM41ujm(27792))
                {
                    ChooseAnalysisForm chooseAnalysisForm = new ChooseAnalysisForm();
                    chooseAnalysisForm.ShowDialog();
                    assayType = chooseAnalysisForm.SelectedAssayType;
                }
                EntryChildForm entryChildForm;
                try
                {
                    // The entry factory needs the setup type from the file info. A missing info or
                    // an empty Type throws into the catch below, so it shares the failure message
                    // and the disposal.
                    if (wellSetupInfo != null && !string.IsNullOrEmpty(wellSetupInfo.Type))
                    {
                        entryChildForm = EntryChildFormBaseFactory.CreateEntryChildForm(wellSetupInfo.Type, assayType, (IWellSetup)bo);
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                catch (Exception)
                {
                    PyroSmartMessageBox.Show(this, string.Format(Properties.LocalizedUserMessages.FailedToOpenFilePathMessage, fileName));
                    ((IDisposable)bo).Dispose();
                    return;
                }
                SetAndActivateMdiChild(entryChildForm);
            }
        }

        /// <summary>
        /// Null info and the factory's exception object get one message. A file whose namespace
        /// version differs from the single lookup value gets another. Only an exact version match
        /// returns true.
        /// </summary>
        private bool IsFileSupported(PyroSmartFileInfo info, SystemType systemType)
        {
            if (info is PyroSmartFileInfo.PyroSmartFileException || info == null)
            {
                PyroSmartMessageBox.Show(this, Properties.ExceptionMessages.FailedToOpenNotValidDocument);
                return false;
            }
            if (info.NameSpaceVersion != StringLookup.eJKM41ujm(27804))
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.FailedToOpenDocumentWrongVersion, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares fileName with each MDI child's file using exact, case-sensitive string
        /// equality, so paths must match character for character. Run forms keep their name on
        /// RunView; other IChildForm children use FileName, and children of neither kind are
        /// skipped. With bringFormToFront set, a match is reactivated through
        /// SetAndActivateMdiChild before returning true.
        /// </summary>
        private bool IsFileOpen(string fileName, bool bringFormToFront)
        {
            foreach (Form form in MdiChildren)
            {
                if (form is IChildForm && !(form is RunChildForm))
                {
                    IChildForm childForm = (IChildForm)form;
                    if (childForm.FileName == fileName)
                    {
                        if (bringFormToFront)
                        {
                            SetAndActivateMdiChild(form);
                        }
                        return true;
                    }
                }
                else
                {
                    RunChildForm runChildForm = form as RunChildForm;
                    if (runChildForm != null && runChildForm.RunView.FileName == fileName)
                    {
                        if (bringFormToFront)
                        {
                            SetAndActivateMdiChild(form);
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Undoes what SetAndActivateMdiChild set up for a closing child: it clears MdiParent and
        /// removes the dirty-state and analysis-mode handlers. A sender that is not a Form is
        /// ignored.
        /// </summary>
        private void frm_FormClosed(object sender, EventArgs e)
        {
            Form form = sender as Form;
            if (form == null)
            {
                return;
            }
            form.Closed -= frm_FormClosed;
            form.MdiParent = null;
            if (sender is IChildForm)
            {
                IChildForm childForm = (IChildForm)sender;
                childForm.OnDirtyChanged -= OnDirtyChanged;
            }
            if (sender is AnalysisChildForm)
            {
                AnalysisChildForm analysisChildForm = sender as AnalysisChildForm;
                analysisChildForm.AnalysisModeChanged -= frm_AnalysisModeChanged;
            }
        }

        /// <summary>
        /// Any format other than Q24 produces a Q96 run. The new run is wrapped in a
        /// RunSetupController that shares m_mdi_controller, then shown as a maximized child.
        /// </summary>
        private void NewRunSetupDocument(PlateFormats plateFormats)
        {
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IRun run;
            if (plateFormats == PlateFormats.Q24)
            {
                run = factory.CreateRunQ24(ComponentInfo.ComponentType.BuiltIn.ToString(), StringLookup.eJKM41ujm(27846));
            }
            else
            {
                run = factory.CreateRunQ96(ComponentInfo.ComponentType.BuiltIn.ToString(), StringLookup.eJKM41ujm(27862));
            }
            RunSetupChildForm runSetupChildForm = new RunSetupChildForm(new RunSetupController(run, m_mdi_controller));
            SetAndActivateMdiChild(runSetupChildForm);
        }

        /// <summary>
        /// Returns the assay type stored in the file unless it equals the lookup value. Only in
        /// that case is the type derived from the file's assay type flag through
        /// AssayTypeConversion.
        /// </summary>
        private string GetAssayType(PyroSmartFileInfo.PyroSmartWellSetupInfo wellSetupInfo)
        {
            string assayType = wellSetupInfo.AssayType;
            if (assayType != StringLookup.eJKM41ujm(27878))
            {
                return assayType;
            }
            AssayTypeFlag assayTypeFlag = wellSetupInfo.assayTypeFlag;
            assayType = AssayTypeConversion.AssayTypeFlagToAssayType(assayTypeFlag);
            return assayType;
        }

        /// <summary>
        /// Creates a run setup from a text file the user picks. The plate format follows the
        /// configured system type: one case produces a Q96 run and the other a Q24 run. Any other
        /// system type throws a PyroSmartException, which the general catch reports.
        /// ImportFromExcel fills the run before the form is shown, so a failed import leaves no
        /// child open.
        /// </summary>
        private void NewRunSetupDocumentFromExcel()
        {
            try
            {
                PyroSmartOpenFileDialog openFileDialog = new PyroSmartOpenFileDialog();
                openFileDialog.Filter = FileExtensions.FileExtension_TextFiles_Filter;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    SystemType systemType = SystemSettings.Value.SystemType;
                    PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
                    IRun run;
                    switch (systemType)
                    {
                        case SystemType.CompactPyroMarkQ24:
                            run = factory.CreateRunQ96(ComponentInfo.ComponentType.BuiltIn.ToString(), StringLookup.eJKM41ujm(27890));
                            break;
                        case SystemType.PowerPyroMark:
                            run = factory.CreateRunQ24(ComponentInfo.ComponentType.BuiltIn.ToString(), StringLookup.eJKM41ujm(27906));
                            break;
                        default:
                            throw new PyroSmartException(StringLookup.eJKM41ujm(27922));
                    }
                    RunSetupChildForm runSetupChildForm = new RunSetupChildForm(new RunSetupController(run, m_mdi_controller));
                    runSetupChildForm.ImportFromExcel(openFileDialog.FileName);
                    SetAndActivateMdiChild(runSetupChildForm);
                }
            }
            catch (FileOperationException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, Properties.LocalizedUserMessages.ImportSampleLayout, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, Properties.LocalizedUserMessages.FailedToImportSampleLayout, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnspecifiedExceptionWhenImportingSampleLayout, StringLookup.eJKM41ujm(28028), ex, MessageBoxIcon.Error, ErrorDialogButtons.Ok);
            }
        }

        /// <summary>
        /// Skips the check for files already open here. Otherwise it opens the file with
        /// FileShare.None, which fails while another handle is open on it, and any such failure,
        /// including a missing file, raises the warning. The method only warns and never throws.
        /// </summary>
        public void VerifyIfDocumentIsAlreadyOpen(string fileName)
        {
            if (!IsFileOpen(fileName, false))
            {
                try
                {
                    using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        stream.Close();
                    }
                }
                catch (Exception)
                {
                    PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(28072), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Saves the active IChildForm, and after a successful save the shortcut browser is told
        /// about the file. An invalid sequence shows a message naming the document kind. A
        /// FileOperationException falls back to SaveAs. Other exceptions propagate to the caller.
        /// </summary>
        private void SaveDocument()
        {
            IChildForm childForm = null;
            try
            {
                if (ActiveMdiChild is IChildForm)
                {
                    childForm = (IChildForm)ActiveMdiChild;
                    if (childForm.Save())
                    {
                        string fileName = childForm.FileName;
                        shortcutBrowserControl1.NewFileEvent(fileName);
                    }
                }
            }
            catch (InvalidSequenceException)
            {
                string message = string.Empty;
                if (childForm is EntryChildForm)
                {
                    message = string.Format(Properties.ExceptionMessages.InvalidSequenceWhenSavingSetup, StringLookup.eJKM41ujm(28160));
                }
                else if (childForm is AnalysisChildForm)
                {
                    message = string.Format(Properties.ExceptionMessages.InvalidSequenceWhenSavingSetup, StringLookup.eJKM41ujm(28174));
                }
                PyroSmartMessageBox.Show(this, message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FileOperationException)
            {
                // childForm is assigned before Save is called, so it is not null whenever this
                // catch runs.
                if (childForm.SaveAs())
                {
                    string fileName = childForm.FileName;
                    shortcutBrowserControl1.NewFileEvent(fileName);
                }
            }
        }

        /// <summary>
        /// EntryChildFormBaseFactory chooses the entry form from the type string. Exceptions from
        /// the factory reach the caller; the click handlers report them.
        /// </summary>
        public void NewEntryDocument(string type)
        {
            EntryChildForm entryChildForm = EntryChildFormBaseFactory.CreateNewEntryChildForm(type);
            SetAndActivateMdiChild(entryChildForm);
        }

        /// <summary>
        /// Lets the user pick an assay design file; pressing Cancel does nothing.
        /// </summary>
        private void NewEntryFromAssayDesignDocument(string assayType)
        {
            PyroSmartOpenFileDialog openFileDialog = new PyroSmartOpenFileDialog();
            openFileDialog.Filter = FileExtensions.FileExtension_AssayDesignFile;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                NewEntryFromAssayDesignDocument(openFileDialog.FileName, assayType);
            }
        }

        /// <summary>
        /// Only three lookup assay types are supported, each read by its own analysis module's
        /// ReadFromAssayDesignDocument. Any other type throws UnsupportedStateException. When the
        /// reader returns null, an import error is shown and no form opens.
        /// </summary>
        public void NewEntryFromAssayDesignDocument(string path, string assayType)
        {
            IWellSetup wellSetup;
            if (assayType == StringLookup.eJKM41ujm(28194))
            {
                wellSetup = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.ReadFromAssayDesignDocument(path);
            }
            else if (assayType == StringLookup.eJKM41ujm(28206))
            {
                wellSetup = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.ReadFromAssayDesignDocument(path);
            }
            else if (assayType == StringLookup.eJKM41ujm(28214))
            {
                wellSetup = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.ReadFromAssayDesignDocument(path);
            }
            else
            {
                throw new UnsupportedStateException(Properties.ExceptionMessages.OnlySupportedAssays);
            }
            if (wellSetup == null)
            {
                PyroSmartMessageBox.Show(Properties.LocalizedUserMessages.CannotCreateAssayFromFile, Properties.LocalizedUserMessages.ImportADSWFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            EntryChildForm entryChildForm = EntryChildFormBaseFactory.CreateNewEntryChildFormFromAssayDesignDocument(assayType, wellSetup);
            SetAndActivateMdiChild(entryChildForm);
        }

        /// <summary>
        /// Builds the file-extension and dialog-filter tables from built-in suffix constants plus
        /// whatever the plugins register. The results go to FileExtensionStorageContainer and the
        /// shortcut browser. It must run after plugins are loaded, because the plugin manager
        /// supplies the plugin entries and analysis factories.
        /// </summary>
        private void InitializeFileExtensions()
        {
            Dictionary<string, Tuple<string, string>> assayPlugins = new Dictionary<string, Tuple<string, string>>();
            Dictionary<string, Tuple<string, string>> runPlugins = new Dictionary<string, Tuple<string, string>>();
            // The plugin manager fills both dictionaries, keyed by plugin type. In each value,
            // Item1 is used below as a dialog description and Item2 as a file pattern.
            PlugInManager.Instance.RegisterPluginFileExtensions(assayPlugins, runPlugins);

            // Built-in patterns come first, each a lookup prefix joined to a suffix constant,
            // followed by the distinct plugin patterns. This list feeds the all-files filter and
            // the shortcut browser.
            List<string> allFilePatterns = new List<string>
            {
                StringLookup.eJKM41ujm(28222) + FileExtensions.FileExtension_CPG_Setup_Suffix,
                StringLookup.eJKM41ujm(28230) + FileExtensions.FileExtension_AQ_Setup_Suffix,
                StringLookup.eJKM41ujm(28238) + FileExtensions.FileExtension_SNP_Setup_Suffix,
                StringLookup.eJKM41ujm(28246) + FileExtensions.FileExtension_SQA_Setup_Suffix,
                StringLookup.eJKM41ujm(28254) + FileExtensions.FileExtension_RunSetup_Suffix,
                StringLookup.eJKM41ujm(28262) + FileExtensions.FileExtension_RunProcessed_Suffix
            };
            // Distinct removes repeats only within one plugin kind, so two assay plugins sharing a
            // pattern add it once. A plugin pattern equal to a built-in one is still listed twice.
            allFilePatterns.AddRange(assayPlugins.Values.Select(assayPlugin => assayPlugin.Item2).Distinct());
            allFilePatterns.AddRange(runPlugins.Values.Select(runPlugin => runPlugin.Item2).Distinct());

            // The plugin keys come from a dictionary and are already unique. The two built-in run
            // entries are added afterwards, and Add throws ArgumentException if a run plugin used
            // the same key.
            Dictionary<string, string> runFileExtensions = runPlugins.ToDictionary(runPlugin => runPlugin.Key, runPlugin => runPlugin.Value.Item2);
            runFileExtensions.Add(StringLookup.eJKM41ujm(28270), StringLookup.eJKM41ujm(28282) + FileExtensions.FileExtension_RunSetup_Suffix);
            runFileExtensions.Add(StringLookup.eJKM41ujm(28290), StringLookup.eJKM41ujm(28306) + FileExtensions.FileExtension_RunProcessed_Suffix);

            // Holds run filters for plugin runs only. Each filter is
            // FileExtension_DialogStringBlueprint formatted with the plugin's description and
            // pattern.
            Dictionary<string, string> runFileFilters = runPlugins.ToDictionary(runPlugin => runPlugin.Key, runPlugin => string.Format(FileExtensions.FileExtension_DialogStringBlueprint, runPlugin.Value.Item1, runPlugin.Value.Item2));

            Dictionary<string, string> setupFileExtensions = new Dictionary<string, string>
            {
                { StringLookup.eJKM41ujm(28314), StringLookup.eJKM41ujm(28326) + FileExtensions.FileExtension_CPG_Setup_Suffix },
                { StringLookup.eJKM41ujm(28334), StringLookup.eJKM41ujm(28342) + FileExtensions.FileExtension_AQ_Setup_Suffix },
                { StringLookup.eJKM41ujm(28350), StringLookup.eJKM41ujm(28358) + FileExtensions.FileExtension_SNP_Setup_Suffix },
                { StringLookup.eJKM41ujm(28366), StringLookup.eJKM41ujm(28376) + FileExtensions.FileExtension_SQA_Setup_Suffix }
            };
            // Add throws ArgumentException if an assay plugin key equals one of the four built-in
            // setup keys. Nothing here catches it, so it escapes MainForm_Load.
            foreach (KeyValuePair<string, Tuple<string, string>> assayPlugin in assayPlugins)
            {
                setupFileExtensions.Add(assayPlugin.Key, assayPlugin.Value.Item2);
            }

            // Maps every type, built-in and plugin, to an extension string. Plugin values are
            // whatever GetSubStringAfterLastOccurenceOf returns for Item2 and '*'. Plugin keys
            // must differ from the seven built-in keys and from each other across both kinds.
            Dictionary<string, string> fileExtensions = new Dictionary<string, string>
            {
                { StringLookup.eJKM41ujm(28384), StringLookup.eJKM41ujm(28396) + FileExtensions.FileExtension_CPG_Setup_Suffix },
                { StringLookup.eJKM41ujm(28402), StringLookup.eJKM41ujm(28410) + FileExtensions.FileExtension_AQ_Setup_Suffix },
                { StringLookup.eJKM41ujm(28416), StringLookup.eJKM41ujm(28424) + FileExtensions.FileExtension_SNP_Setup_Suffix },
                { StringLookup.eJKM41ujm(28430), StringLookup.eJKM41ujm(28440) + FileExtensions.FileExtension_SQA_Setup_Suffix },
                { StringLookup.eJKM41ujm(28446), StringLookup.eJKM41ujm(28458) + FileExtensions.FileExtension_RunSetup_Suffix },
                { StringLookup.eJKM41ujm(28464), StringLookup.eJKM41ujm(28480) + FileExtensions.FileExtension_RunProcessed_Suffix },
                { StringLookup.eJKM41ujm(28486), StringLookup.eJKM41ujm(28502) + FileExtensions.FileExtension_RunProcessed_Suffix }
            };
            foreach (KeyValuePair<string, Tuple<string, string>> assayPlugin in assayPlugins)
            {
                fileExtensions.Add(assayPlugin.Key, StringExtensionMethods.GetSubStringAfterLastOccurenceOf(assayPlugin.Value.Item2, '*'));
            }
            foreach (KeyValuePair<string, Tuple<string, string>> runPlugin in runPlugins)
            {
                fileExtensions.Add(runPlugin.Key, StringExtensionMethods.GetSubStringAfterLastOccurenceOf(runPlugin.Value.Item2, '*'));
            }

            // Built-in setup filters come from constants; assay plugins add filters formatted from
            // their description and pattern.
            Dictionary<string, string> setupFileFilters = new Dictionary<string, string>
            {
                { StringLookup.eJKM41ujm(28508), FileExtensions.FileExtension_CPG_Setup_Filter },
                { StringLookup.eJKM41ujm(28520), FileExtensions.FileExtension_AQ_Setup_Filter },
                { StringLookup.eJKM41ujm(28528), FileExtensions.FileExtension_SNP_Setup_Filter },
                { StringLookup.eJKM41ujm(28536), FileExtensions.FileExtension_SQA_Setup_Filter }
            };
            foreach (KeyValuePair<string, Tuple<string, string>> assayPlugin in assayPlugins)
            {
                setupFileFilters.Add(assayPlugin.Key, string.Format(FileExtensions.FileExtension_DialogStringBlueprint, assayPlugin.Value.Item1, assayPlugin.Value.Item2));
            }

            // Each combined filter joins its patterns with a lookup separator and formats them
            // with a description into the blueprint. This gives the all-files, all-runs and
            // all-setups filters.
            string allPyroFilesFilter = string.Format(FileExtensions.FileExtension_DialogStringBlueprint, FileExtensions.FileExtension_AllPyroFiles_Description, string.Join(StringLookup.eJKM41ujm(28546), allFilePatterns));
            string allRunsFilter = string.Format(FileExtensions.FileExtension_DialogStringBlueprint, FileExtensions.FileExtension_AllRuns_Description, string.Join(StringLookup.eJKM41ujm(28552), runFileExtensions.Values));
            string allSetupsFilter = string.Format(FileExtensions.FileExtension_DialogStringBlueprint, FileExtensions.FileExtension_AllSetups_Description, string.Join(StringLookup.eJKM41ujm(28558), setupFileExtensions.Values));

            // Lists four built-in analysis types, followed by the PlugInAnalysisType of each
            // analysis plugin factory.
            List<string> analysisTypes = new List<string>
            {
                StringLookup.eJKM41ujm(28564),
                StringLookup.eJKM41ujm(28576),
                StringLookup.eJKM41ujm(28584),
                StringLookup.eJKM41ujm(28592)
            };
            IEnumerable<IPlugInAnalysisFactory> analysisPlugins = PlugInManager.Instance.GetAllAnalysisFactoryPlugIns();
            analysisTypes.AddRange(analysisPlugins.Select(analysisPlugin => analysisPlugin.PlugInAnalysisType));

            // Publishes all tables to FileExtensionStorageContainer, which OpenDocument() reads
            // for its filter. It then gives the shortcut browser the full pattern list, replacing
            // the designer's single pattern, and refreshes its tree.
            FileExtensionStorageContainer.Instance.Initialize(allPyroFilesFilter, allRunsFilter, allSetupsFilter, fileExtensions, runFileExtensions, runFileFilters, setupFileExtensions, setupFileFilters, analysisTypes);
            shortcutBrowserControl1.FilePatterns = allFilePatterns.ToArray();
            shortcutBrowserControl1.RefreshTreeView();
        }

        /// <summary>
        /// For one system type the Instrument menu is hidden and nothing else changes. Otherwise
        /// the menu is enabled only when the settings hold a non-empty URL and an instrument type
        /// other than None. Within it, the cover and test-dispensation items are enabled for a
        /// single instrument type only. This reads the current settings on each call, so the state
        /// follows whatever was last saved.
        /// </summary>
        private void EnableDisableInstrumentToolbox()
        {
            IInstrumentPreferences instrumentSettings = InstrumentSettings.Value;
            if (SystemSettings.Value.SystemType == SystemType.PowerPyroMark)
            {
                instrumentToolStripMenuItem.Visible = false;
                return;
            }
            if (!string.IsNullOrEmpty(instrumentSettings.Url) && instrumentSettings.Type != SystemType.None)
            {
                instrumentToolStripMenuItem.Enabled = true;
                if (instrumentSettings.Type == SystemType.PyroMarkID)
                {
                    openCoverToolStripMenuItem.Enabled = true;
                    closeCoverToolStripMenuItem.Enabled = true;
                    testDispensationToolStripMenuItem.Enabled = true;
                }
                else
                {
                    openCoverToolStripMenuItem.Enabled = false;
                    closeCoverToolStripMenuItem.Enabled = false;
                    testDispensationToolStripMenuItem.Enabled = false;
                }
            }
            else
            {
                instrumentToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Asks the user to insert a test plate, naming the instrument by its configured Name, or
        /// by its serial number when the Name is null or empty. Only on OK does it open
        /// TestDispensationForm for the configured URL. The finally block restores the default
        /// cursor on every path, including Cancel.
        /// </summary>
        private void HandleTestDispensation()
        {
            try
            {
                IInstrumentPreferences instrumentSettings = InstrumentSettings.Value;
                string message;
                if (!string.IsNullOrEmpty(instrumentSettings.Name))
                {
                    message = Properties.FormattedMessages.PleaseInsertTestPlate(instrumentSettings.Name);
                }
                else
                {
                    message = Properties.FormattedMessages.PleaseInsertTestPlate(instrumentSettings.SerialNumber);
                }
                if (PyroSmartMessageBox.Show(this, message, ApplicationInfo.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    TestDispensationForm testDispensationForm = new TestDispensationForm(instrumentSettings.Url, 1103);
                    testDispensationForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnexpectedErrorTestingDispensation, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a short connection to the configured instrument URL, sends OpenCover and
        /// disconnects. A failed connection and a timeout each get their own message. Anything else
        /// goes to HandledExceptionManager. The wait cursor is reset in finally.
        /// </summary>
        private void HandleOpenCover()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                InstrumentClient client = new InstrumentClient();
                IInstrumentPreferences instrumentSettings = InstrumentSettings.Value;
                client.Connect(instrumentSettings.Url, 1103, 1);
                client.OpenCover();
                client.Disconnect();
            }
            catch (ConnectionFailedException)
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.UnableToConnectToInstrument, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, Properties.LocalizedUserMessages.FailedToOpenCover, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnexpectedErrorWhenOpeningCover, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs only after the user answers Yes. Shutdown reports success as a bool rather than
        /// throwing. On success the controller is told the instrument settings changed, and on
        /// failure the user is told the shutdown did not happen. A failed connection gets a warning
        /// instead of the error report.
        /// </summary>
        private void HandleShutdownInstrument()
        {
            try
            {
                if (PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.ShutdownInstrumentQuestion, ApplicationInfo.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Cursor = Cursors.WaitCursor;
                    InstrumentManager instrumentManager = new InstrumentManager();
                    IInstrumentPreferences instrumentSettings = InstrumentSettings.Value;
                    bool shutdownSucceeded = instrumentManager.Shutdown(instrumentSettings.Url, 1103);
                    if (shutdownSucceeded)
                    {
                        PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.SafeToShutdownInstrument);
                        m_mdi_controller.InstrumentSettingsChanged();
                    }
                    else
                    {
                        PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.UnableToShutdownInstrument);
                    }
                }
            }
            catch (ConnectionFailedException)
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.UnableToShutdownInstrument, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnexpectedErrorWhenShutdownInstrument, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works like HandleOpenCover but sends CloseCover, and its timeout message uses the
        /// product name as the caption.
        /// </summary>
        private void HandleCloseCover()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                InstrumentClient client = new InstrumentClient();
                IInstrumentPreferences instrumentSettings = InstrumentSettings.Value;
                client.Connect(instrumentSettings.Url, 1103, 1);
                client.CloseCover();
                client.Disconnect();
            }
            catch (ConnectionFailedException)
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.UnableToConnectToInstrument, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (TimeoutException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnexpectedErrorWhenClosingCover, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs on every change of the active child, including when the last child closes and none
        /// is active, so the merged strips and save states follow the new active child.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, EventArgs e)
        {
            UpdateToolBarsAndMenues();
        }

        /// <summary>
        /// mono's RevertMerge throws when nothing is merged into the strip, where .NET returns false.
        /// </summary>
        private static void RevertMerge(ToolStrip targetToolStrip)
        {
            // Only ArgumentNullException is swallowed; any other exception from RevertMerge still
            // propagates.
            try
            {
                ToolStripManager.RevertMerge(targetToolStrip);
            }
            catch (ArgumentNullException)
            {
            }
        }

        /// <summary>
        /// Resets the merged strips and the command states for the active child. It runs on Load,
        /// on child activation and on dirty changes.
        /// </summary>
        private void UpdateToolBarsAndMenues()
        {
            // Reverting first removes the items merged for the previously active child, so they do
            // not pile up. toolBarStrip stays hidden until a new merge shows it.
            RevertMerge(toolBarStrip);
            toolBarStrip.Visible = false;
            RevertMerge(mainMenuStrip);
            IChildForm childForm = ActiveMdiChild as IChildForm;
            if (childForm != null)
            {
                bool dirty = childForm.Dirty;
                // Save is enabled only while there are unsaved changes; Save As is always
                // available for an IChildForm.
                saveToolStripMenuItem.Enabled = dirty;
                toolStripButtonSave.Enabled = dirty;
                saveAsToolStripMenuItem.Enabled = true;
                windowsMenuItem.Enabled = true;
                if (childForm.ToolStrip != null)
                {
                    ToolStripManager.Merge(childForm.ToolStrip, toolBarStrip);
                    toolBarStrip.Visible = true;
                }
                if (childForm.MenuStrip != null)
                {
                    ToolStripManager.Merge(childForm.MenuStrip, mainMenuStrip);
                    // A merged menu strip also makes toolBarStrip visible, even when the child has
                    // no tool strip of its own.
                    toolBarStrip.Visible = true;
                }
            }
            else
            {
                // No IChildForm is active, so all save commands are disabled, and the Window list
                // stays enabled only for a RunChildForm.
                toolStripButtonSave.Enabled = false;
                saveToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                RunChildForm runChildForm = ActiveMdiChild as RunChildForm;
                if (runChildForm != null)
                {
                    windowsMenuItem.Enabled = true;
                }
                else
                {
                    windowsMenuItem.Enabled = false;
                }
            }
            // windowalToolStripMenuItem is enabled only while it has items, for example ones added
            // by a merge.
            if (windowalToolStripMenuItem.DropDownItems.Count > 0)
            {
                windowalToolStripMenuItem.Enabled = true;
            }
            else
            {
                windowalToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// SetAndActivateMdiChild subscribes this handler to each IChildForm, so a change in dirty
        /// state refreshes the Save commands.
        /// </summary>
        public void OnDirtyChanged(object sender, EventArgs e)
        {
            UpdateToolBarsAndMenues();
        }

        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the help file named by helpProvider.HelpNamespace, which the resources
                // set, at the topic given by the lookup value.
                Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.Topic, StringLookup.eJKM41ujm(28602));
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnexpectedErrorWhenShowingContent, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A PyroSmartException gets the unreadable-file message. Any other exception, including an
        /// unsupported assay type, goes to HandledExceptionManager.
        /// </summary>
        private void assayDesignFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryFromAssayDesignDocument(StringLookup.eJKM41ujm(28678));
            }
            catch (PyroSmartException)
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.UnableToReadAssayDesignFile, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenSavingAssayDesignFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An IOException gets its own message. NewRunSetupDocumentFromExcel already reports most
        /// failures, so only what escapes it arrives here.
        /// </summary>
        private void excelRunSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewRunSetupDocumentFromExcel();
            }
            catch (IOException ex)
            {
                PyroSmartMessageBox.Show(this, ex.Message, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnexpectedErrorWhenCreatingAssayFromFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Lets other code in the assembly tell the shortcut browser about a new file.
        /// </summary>
        internal void NewFileEvent(string name)
        {
            shortcutBrowserControl1.NewFileEvent(name);
        }

        /// <summary>
        /// Copies the run info and run setup of an existing run into a new run setup form. When the
        /// factory returns null, the user is told that no run could be created.
        /// </summary>
        private void shortcutBrowserControl1_OnCopyAndReRun(string fileName)
        {
            try
            {
                IRun run = PyroSmartBOFactory.Instance().CopyRunInfoAndRunSetupFromRun(fileName);
                if (run != null)
                {
                    RunSetupController controller = new RunSetupController(run, m_mdi_controller);
                    // Marking the controller dirty makes the copied setup count as unsaved, so
                    // Save is enabled for it.
                    controller.Dirty = true;
                    RunSetupChildForm runSetupChildForm = new RunSetupChildForm(controller);
                    SetAndActivateMdiChild(runSetupChildForm);
                }
                else
                {
                    PyroSmartMessageBox.Show(Properties.LocalizedUserMessages.CannotCreateRunFromFile, Properties.LocalizedUserMessages.CopyAndRerun, MessageBoxButtons.OK);
                }
            }
            catch (MissingMultiShotDispensationOrderException ex)
            {
                // Passes a null owner, so the message box is not tied to this window; the message
                // names the well that has no dispensation order.
                PyroSmartMessageBox.Show((IWin32Window)null, string.Format(Properties.LocalizedUserMessages.Could_Not_Copy_And_Rerun_Missing_MultiShotDispensationOrder, ex.Well), Properties.LocalizedUserMessages.Could_Not_Copy_And_Rerun_Missing_MultiShotDispensationOrder_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.LocalizedUserMessages.UnexpectedErrorInCopyAndRerun, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes a new, empty well setup straight to fileName with the given assay type and type,
        /// then closes it. No form is opened.
        /// </summary>
        private void shortcutBrowserControl1_OnNewAssaySetup(string fileName, string assayType, string assayDescription, string type)
        {
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IPyroSmartBO bo = (IPyroSmartBO)factory.CreateWellSetup();
            IWellSetup wellSetup = bo as IWellSetup;
            if (wellSetup != null)
            {
                wellSetup.AssayType = assayType;
                wellSetup.Type = type;
            }
            factory.Save(bo, fileName);
            bo.Close();
        }

        /// <summary>
        /// Writes a new run straight to fileName without opening it. For plugin types, a run is
        /// created only when the factory also implements the plugin-run interface checked here.
        /// Built-in runs depend on the system type, one case giving Q96 and the other Q24. In any
        /// other case run stays null and nothing is saved.
        /// </summary>
        private void shortcutBrowserControl1_OnNewPlugInRunSetup(string fileName, string type, string runType)
        {
            SystemType systemType = SystemSettings.Value.SystemType;
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            IPyroSmartBO run = null;
            if (type.Equals(ComponentInfo.ComponentType.PlugIn.ToString()))
            {
                IPlugInRunFactory runFactory = PlugInManager.Instance.GetSpecifiedRunSetupFactory(runType);
                if (runFactory is PyroMarkPlugInInterfaces.IPyroMarkPlugInRunFactory)
                {
                    run = (runFactory as PyroMarkPlugInInterfaces.IPyroMarkPlugInRunFactory).CreateRun(type, runType) as IPyroSmartBO;
                }
            }
            else
            {
                switch (systemType)
                {
                    case SystemType.CompactPyroMarkQ24:
                        run = (IPyroSmartBO)factory.CreateRunQ96(ComponentInfo.ComponentType.BuiltIn.ToString(), StringLookup.eJKM41ujm(28690));
                        break;
                    case SystemType.PowerPyroMark:
                        run = (IPyroSmartBO)factory.CreateRunQ24(ComponentInfo.ComponentType.BuiltIn.ToString(), StringLookup.eJKM41ujm(28706));
                        break;
                }
            }
            if (run == null)
            {
                return;
            }
            factory.Save(run, fileName);
            run.Close();
        }

        /// <summary>
        /// Opens the finished run, which saves its analysis at once, and only then passes the file
        /// name to the shortcut browser.
        /// </summary>
        internal void RunFinished(string fileName)
        {
            OpenDocumentAfterRun(fileName);
            shortcutBrowserControl1.RunFinished(fileName);
        }

        /// <summary>
        /// Lets the user choose a target folder; pressing Cancel converts nothing.
        /// </summary>
        private void shortcutBrowserControl1_OnConvertFromQCpGtoPyret(string fileName)
        {
            PyroSmartFolderBrowserDialog folderBrowserDialog = new PyroSmartFolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ConvertFromQCpGtoPyret(fileName, folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Copies the file into the chosen folder under its base name plus a lookup suffix. A
        /// missing folder or an existing target stops the copy with a message, so nothing is
        /// overwritten.
        /// </summary>
        private void ConvertFromQCpGtoQ96(string fileName, string path)
        {
            if (!Directory.Exists(path))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(28722) + path + StringLookup.eJKM41ujm(28746), StringLookup.eJKM41ujm(28778), MessageBoxButtons.OK);
                return;
            }
            string baseName = Path.GetFileNameWithoutExtension(fileName);
            string targetFile = Path.Combine(path, baseName + StringLookup.eJKM41ujm(28850));
            if (File.Exists(targetFile))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(28890) + targetFile + StringLookup.eJKM41ujm(28914), StringLookup.eJKM41ujm(28948), MessageBoxButtons.OK);
                return;
            }
            IPyroSmartBO copy = PyroSmartBOFactory.Instance().Copy(fileName);
            PyroSmartBOFactory.Instance().Save(copy, targetFile);
            copy.Close();
        }

        /// <summary>
        /// Converts one file into five files in the chosen folder, each named from the base name
        /// plus its own lookup suffix. A missing folder stops the conversion with a message.
        /// </summary>
        private void ConvertFromQCpGtoPyret(string fileName, string path)
        {
            if (!Directory.Exists(path))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(29020) + path + StringLookup.eJKM41ujm(29044), StringLookup.eJKM41ujm(29076), MessageBoxButtons.OK);
                return;
            }
            string baseName = Path.GetFileNameWithoutExtension(fileName);
            string firstFile = Path.Combine(path, baseName + StringLookup.eJKM41ujm(29152));
            string secondFile = Path.Combine(path, baseName + StringLookup.eJKM41ujm(29176));
            string thirdFile = Path.Combine(path, baseName + StringLookup.eJKM41ujm(29200));
            string fourthFile = Path.Combine(path, baseName + StringLookup.eJKM41ujm(29224));
            string fifthFile = Path.Combine(path, baseName + StringLookup.eJKM41ujm(29248));
            // All five names are checked before any save, so an existing file stops the conversion
            // with nothing written.
            if (File.Exists(firstFile))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(29272) + firstFile + StringLookup.eJKM41ujm(29296), StringLookup.eJKM41ujm(29330), MessageBoxButtons.OK);
                return;
            }
            if (File.Exists(secondFile))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(29406) + secondFile + StringLookup.eJKM41ujm(29430), StringLookup.eJKM41ujm(29464), MessageBoxButtons.OK);
                return;
            }
            if (File.Exists(thirdFile))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(29540) + thirdFile + StringLookup.eJKM41ujm(29564), StringLookup.eJKM41ujm(29598), MessageBoxButtons.OK);
                return;
            }
            if (File.Exists(fourthFile))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(29674) + fourthFile + StringLookup.eJKM41ujm(29698), StringLookup.eJKM41ujm(29732), MessageBoxButtons.OK);
                return;
            }
            if (File.Exists(fifthFile))
            {
                PyroSmartMessageBox.Show(StringLookup.eJKM41ujm(29808) + fifthFile + StringLookup.eJKM41ujm(29832), StringLookup.eJKM41ujm(29866), MessageBoxButtons.OK);
                return;
            }
            // The converter must return at least five objects. Index n is saved to the nth name,
            // so converted[2] goes to thirdFile. The objects are closed only after all five saves
            // have returned.
            IPyroSmartBO[] converted = PyroSmartDataTransforms.ConvertToPyretRunFile(fileName);
            PyroSmartBOFactory.Instance().Save(converted[0], firstFile);
            PyroSmartBOFactory.Instance().Save(converted[1], secondFile);
            PyroSmartBOFactory.Instance().Save(converted[2], thirdFile);
            PyroSmartBOFactory.Instance().Save(converted[3], fourthFile);
            PyroSmartBOFactory.Instance().Save(converted[4], fifthFile);
            converted[0].Close();
            converted[1].Close();
            converted[2].Close();
            converted[3].Close();
            converted[4].Close();
        }

        /// <summary>
        /// Focuses the existing form while it is visible; otherwise it creates a new one and shows
        /// it modally over this window.
        /// </summary>
        private void manageInstrumentMethodsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_instrumentMethodManagementForm != null && m_instrumentMethodManagementForm.Visible)
            {
                m_instrumentMethodManagementForm.Focus();
                return;
            }
            m_instrumentMethodManagementForm = new InstrumentMethodManagementForm();
            m_instrumentMethodManagementForm.ShowDialog(this);
        }

        private void assayDesignFileToAQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryFromAssayDesignDocument(StringLookup.eJKM41ujm(29942));
            }
            catch (PyroSmartException)
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.UnableToReadAssayDesignFile, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenSavingAssayDesignFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void assayDesignFileToSNPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryFromAssayDesignDocument(StringLookup.eJKM41ujm(29950));
            }
            catch (PyroSmartException)
            {
                PyroSmartMessageBox.Show(this, Properties.LocalizedUserMessages.UnableToReadAssayDesignFile, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.ErrorWhenSavingAssayDesignFile, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns toolBarStrip, the strip into which active children's tool strips are merged, not
        /// childToolStrip.
        /// </summary>
        public ToolStrip ChildToolStrip
        {
            get
            {
                return toolBarStrip;
            }
        }

        /// <summary>
        /// Returns the top panel of the container, which holds the main menu, childToolStrip and
        /// toolBarStrip.
        /// </summary>
        public ToolStripPanel ChildToolStrippanel
        {
            get
            {
                return toolStripContainer.TopToolStripPanel;
            }
        }

        /// <summary>
        /// Until an item has been chosen there is no default for the button part to click, so a
        /// click opens the drop-down instead.
        /// </summary>
        private void CreateAssaytoolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            if (toolStripSplitButtonCreateAssay.DefaultItem == null)
            {
                toolStripSplitButtonCreateAssay.ShowDropDown();
            }
        }

        /// <summary>
        /// Handles the File menu's SQA entry. It sets the split button's default inline rather than
        /// through SetSplitButtonsDefaultItem, so the tool tip is always the item's text and no
        /// fallback image applies.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                NewEntryDocument(StringLookup.eJKM41ujm(29958));
            }
            catch (Exception ex)
            {
                HandledExceptionManager.HandleException(Properties.ExceptionMessages.UnknownErrorCreatingAQAssay, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
            toolStripSplitButtonCreateAssay.Image = sQAAssayToolStripButtonItem.Image;
            toolStripSplitButtonCreateAssay.DefaultItem = sQAAssayToolStripButtonItem;
            toolStripSplitButtonCreateAssay.ToolTipText = sQAAssayToolStripButtonItem.Text;
        }

        /// <summary>
        /// Lets the user choose a target folder; pressing Cancel copies nothing.
        /// </summary>
        private void shortcutBrowserControl1_OnConvertFromQCpGtoQ96(string fileName)
        {
            PyroSmartFolderBrowserDialog folderBrowserDialog = new PyroSmartFolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ConvertFromQCpGtoQ96(fileName, folderBrowserDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Shows the form whose analysis mode changed again as a maximized, active child; a sender
        /// that is not a Form is ignored by SetAndActivateMdiChild.
        /// </summary>
        private void frm_AnalysisModeChanged(object sender, EventArgs e)
        {
            SetAndActivateMdiChild(sender as Form);
        }

        /// <summary>
        /// Brings the form that started a run to the front as the active child.
        /// </summary>
        private void _mdi_controller_OnRunStarted(object sender, EventArgs e)
        {
            SetAndActivateMdiChild(sender as Form);
        }

        /// <summary>
        /// Every child is shown through this method: it is maximized, hooked to the dirty-state,
        /// analysis-mode and close handlers, made a child of this window, shown and activated. A
        /// null form is ignored.
        /// </summary>
        public void SetAndActivateMdiChild(Form frm)
        {
            if (frm == null)
            {
                return;
            }
            frm.WindowState = FormWindowState.Maximized;
            if (frm is AnalysisChildForm)
            {
                AnalysisChildForm analysisChildForm = frm as AnalysisChildForm;
                // Removing before adding keeps exactly one subscription when the same form comes
                // back through here, for example after an analysis mode change or when IsFileOpen
                // brings it to the front.
                analysisChildForm.AnalysisModeChanged -= frm_AnalysisModeChanged;
                analysisChildForm.AnalysisModeChanged += frm_AnalysisModeChanged;
            }
            if (frm is IChildForm)
            {
                IChildForm childForm = frm as IChildForm;
                childForm.OnDirtyChanged -= OnDirtyChanged;
                childForm.OnDirtyChanged += OnDirtyChanged;
            }
            // Setting MdiParent before Show makes the form open inside this window.
            frm.MdiParent = this;
            frm.FormClosed -= frm_FormClosed;
            frm.FormClosed += frm_FormClosed;
            frm.Show();
            frm.BringToFront();
            // Clearing the active child first makes the activation of frm below a change, even
            // when frm was already the active child.
            try
            {
                ActivateMdiChild(null);
            }
            catch (NullReferenceException)
            {
                // mono's MdiClient cannot activate null (no child), where .NET deactivates.
            }
            ActivateMdiChild(frm);
        }

        /// <summary>
        /// Plugin menus merged into mainMenuStrip are removed by RevertMerge in
        /// UpdateToolBarsAndMenues at the next child activation; childToolStrip is not reverted
        /// there.
        /// </summary>
        public void MergeMainMenuItem(MenuStrip plugInMenuStrip)
        {
            ToolStripManager.Merge(plugInMenuStrip, mainMenuStrip);
        }

        public void MergeMainToolStripItem(ToolStrip plugInToolStrip)
        {
            ToolStripManager.Merge(plugInToolStrip, childToolStrip);
        }

        public void MergeSubToolStrip(ToolStrip plugInToolStrip)
        {
            // Shows toolBarStrip, which UpdateToolBarsAndMenues hides whenever no merge has given
            // it items.
            ToolStripManager.Merge(plugInToolStrip, toolBarStrip);
            toolBarStrip.Visible = true;
        }

        /// <summary>
        /// Each Add*MenuEventHandler hooks a plugin item to a handler that reads the plugin factory
        /// back from the item's Tag, so the Tag must hold a factory of the matching kind.
        /// </summary>
        public void AddAssayMenuEventHandler(ToolStripMenuItem plugInAssayToolStripItem)
        {
            plugInAssayToolStripItem.Click += PlugInAssayToolStripItem_Click;
        }

        public void AddRunMenuEventHandler(ToolStripMenuItem plugInRunToolStripItem)
        {
            plugInRunToolStripItem.Click += PlugInRunToolStripItem_Click;
        }

        public void AddAnalysisMenuEventHandler(ToolStripMenuItem plugInAnalysisToolStripItem)
        {
            plugInAnalysisToolStripItem.Click += PlugInAnalysisToolStripMenuItem_Click;
        }

        public void AddApplicationMenuEventHandler(ToolStripMenuItem plugInApplicationToolStripItem)
        {
            plugInApplicationToolStripItem.Click += PlugInApplicationToolStripItem_Click;
        }

        private void HandlePluginToolStripItemClick(IChildFormProvider plugin)
        {
            HandlePluginToolStripItemClick(plugin, null);
        }

        /// <summary>
        /// Asks the plugin for a new child form, passing filePath when it is non-empty and
        /// otherwise calling the overload without a path. A null plugin or a null form does
        /// nothing; any other form is shown through SetAndActivateMdiChild.
        /// </summary>
        public void HandlePluginToolStripItemClick(IChildFormProvider plugin, string filePath)
        {
            if (plugin != null)
            {
                Form childForm;
                if (!string.IsNullOrEmpty(filePath))
                {
                    childForm = plugin.GetNewChildForm(filePath, m_mdi_controller);
                }
                else
                {
                    childForm = plugin.GetNewChildForm(m_mdi_controller);
                }
                if (childForm != null)
                {
                    SetAndActivateMdiChild(childForm);
                }
            }
        }

        /// <summary>
        /// Passes the shortcut browser's selected path so that an application plugin can open it;
        /// with nothing selected, the form is created without a path.
        /// </summary>
        private void PlugInApplicationToolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                IPlugInApplicationFactory applicationFactory = menuItem.Tag as IPlugInApplicationFactory;
                // The Tag factory must also implement IChildFormProvider, otherwise the explicit
                // cast throws InvalidCastException. A null Tag, or one of another kind, gives
                // null, which is ignored.
                HandlePluginToolStripItemClick((IChildFormProvider)applicationFactory, shortcutBrowserControl1.SelectedFilePath);
            }
        }

        private void PlugInAssayToolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                IPlugInAssaySetupFactory assaySetupFactory = menuItem.Tag as IPlugInAssaySetupFactory;
                HandlePluginToolStripItemClick((IChildFormProvider)assaySetupFactory);
                // The plugin item becomes the assay split button's default, even when no form was
                // created.
                SetSplitButtonsDefaultItem(toolStripSplitButtonCreateAssay, menuItem);
            }
        }

        private void PlugInRunToolStripItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                IPlugInRunFactory runFactory = menuItem.Tag as IPlugInRunFactory;
                HandlePluginToolStripItemClick((IChildFormProvider)runFactory);
                // The plugin item becomes the run split button's default, so the button part then
                // creates this plugin run.
                SetSplitButtonsDefaultItem(toolStripSplitButtonCreateRun, menuItem);
            }
        }

        /// <summary>
        /// Opens the browser's selected file as a plugin analysis. The factory's assay type and the
        /// factory itself go to OpenDocument, which hands them to the analysis form factory. With
        /// no selection or no factory in the Tag, nothing happens.
        /// </summary>
        private void PlugInAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                IPlugInAnalysisFactory analysisFactory = menuItem.Tag as IPlugInAnalysisFactory;
                string selectedFilePath = shortcutBrowserControl1.SelectedFilePath;
                if (!string.IsNullOrEmpty(selectedFilePath) && analysisFactory != null)
                {
                    OpenDocument(selectedFilePath, analysisFactory.PlugInAssayType, string.Empty, ComponentInfo.ComponentType.PlugIn.ToString(), false, analysisFactory);
                }
            }
        }

        /// <summary>
        /// Designer-managed controls, created and configured in InitializeComponent.
        /// </summary>
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private StatusStrip statusStrip;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem windowalToolStripMenuItem;
        private ToolStripMenuItem windowsMenuItem;
        private ToolStripMenuItem cascadeWindowsToolStripMenuItem;
        private ToolStrip toolBarStrip;
        private ToolStripContainer toolStripContainer;
        private Splitter splitter;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private HelpProvider helpProvider;
        private ShortcutBrowserControl shortcutBrowserControl1;
        private ToolStripMenuItem instrumentToolStripMenuItem;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem toolStripMenuItemCreateRun;
        private ToolStripMenuItem toolStripButtonNewEntryItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem analysisToolStripMenuItem;
        private ToolStripMenuItem onDemandAssayAnalysisToolStripMenuItem;
        private ToolStripMenuItem onDemandAssayAnalysisAQEntryToolStripMenuItem;
        private ToolStripMenuItem onDemandAssayAnalysisSNPEntryToolStripMenuItem;
        private ToolStripMenuItem onDemandAssayAnalysisCpGEntryToolStripMenuItem;
        private ToolStrip childToolStrip;
        private ToolStripSeparator newToolStripButtonSeparator;
        private ToolStripSplitButton toolStripSplitButtonCreateAssay;
        private ToolStripMenuItem aQEntryToolStripMenuItem;
        private ToolStripMenuItem sNPEntryToolStripMenuItem;
        private ToolStripMenuItem cpGEntryToolStripMenuItem;
        private ToolStripButton toolStripButtonCreateRunQ24;
        private ToolStripSplitButton toolStripSplitButtonCreateRun;
        private ToolStripButton toolStripButtonOpen;
        private ToolStripButton toolStripButtonSave;
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem excelRunSetupToolStripMenuItem;
        private ToolStripMenuItem assayDesignFileToolStripMenuItem;
        private ToolStripMenuItem assayDesignFileToAQToolStripMenuItem;
        private ToolStripMenuItem sQAAssayToolStripButtonItem;
        private PrintDialog printDialog;
        private ToolStripMenuItem sQAAssayAnalysisSQAEntryToolStripMenuItem;
        private ToolStripMenuItem assayDesignFileToSNPToolStripMenuItem;
        private ToolStripMenuItem closeCoverToolStripMenuItem;
        private ToolStripMenuItem testDispensationToolStripMenuItem;
        private ToolStripMenuItem shutdownInstrumentToolStripMenuItem;
        private ToolStripMenuItem manageInstrumentMethodsToolStripMenuItem;
        private ToolStripMenuItem openCoverToolStripMenuItem;
        private ToolStripMenuItem q96ToolStripMenuItem;
        private ToolStripMenuItem q24ToolStripMenuItem;
        private ToolStripMenuItem q24ToolStripButtonItem;
        private ToolStripMenuItem q96ToolStripButtonItem;
        #endregion
    }
}
