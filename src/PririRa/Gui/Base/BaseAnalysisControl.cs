/*
 * Hosts an analysis document in a two-tab user control, with an overview tab and an analysis setup
 * tab, and builds report menus for it. The controller constructor picks a Q24 or Q96 overview by
 * plate format, places it on the overview tab, registers it as the controller's view and removes
 * the setup tab. When both views are set, each tab change goes through HandleSelectedTabIndex,
 * which uses the last selected index to copy the plate selection between the two views'
 * navigators. Report menu builders scan folders for XSLT files or ask the plug-in manager for
 * entries, attach a caller's click handler, and keep only submenus that end up with entries, while
 * the fixed Tools items run report classes against the controller.
 */
using System;
using System.Xml.Xsl;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using PririRa.BusinessLayer;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Exceptions;
using PririRa.Gui;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Reports.Raw_Data_Report;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.PlugIns;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// Base user control for an analysis screen; the tab pages, tab control, menu strip, two top
    /// menus and help provider are protected so derived classes can reach them.
    /// </summary>
    public class BaseAnalysisControl : System.Windows.Forms.UserControl, IAnalysisControl
    {
        /// <Summary>
        /// This member is used to hold which plate navigator is active to either overview or setup
        /// </Summary>
        private PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl _overview_navigator;

        /// <Summary>
        /// This member is used to hold which plate navigator is active to either overview or setup
        /// </Summary>
        private PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl _joined_navigator;

        /// <summary>
        /// Index of the tab shown when the handler last ran: 0 for the overview, 1 for setup. It
        /// starts at 0, so the first switch to the setup tab copies the overview selection into the
        /// joined navigator. Only HandleSelectedTabIndex updates it, and only when it finds an
        /// IAnalysisView on the new tab.
        /// </summary>
        private int _last_selected_index;


        /// <summary>
        /// The Overview Control
        /// </summary>
        public BaseAnalysisOverViewInterface AnalysisOverviewControl
        {
            // Setting the overview also records its plate navigator, so the navigator pair used
            // for syncing follows the view; a null value clears the view but leaves the previous
            // navigator in place.
            set
            {
                analysisOverviewControl = value;
                if (value != null)
                {
                    _overview_navigator = value.PlateNavigator;
                }
            }
            get
            {
                return analysisOverviewControl;
            }
        }
        private BaseAnalysisOverViewInterface analysisOverviewControl;
        
        public BaseAnalysisSetupViewInterface AnalysisSetupView
        {
            // Works like the overview setter: stores the setup view and, when it is not null,
            // takes its PlateNavigator as the joined navigator. HandleSelectedTabIndex does
            // nothing until this view and the overview are both set.
            set
            {
                analysisSetupView = value;
                if (value != null)
                {
                    _joined_navigator = value.PlateNavigator;
                }
            }
            get
            {
                return analysisSetupView;
            }
        }


        /// <summary>
        /// Backing field for Controller; the parameterless constructor leaves it null, and the
        /// report handlers below pass it on as it is.
        /// </summary>
        private AnalysisPolymorphismController controller;

        public AnalysisPolymorphismController Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        private BaseAnalysisSetupViewInterface analysisSetupView;
        /// <summary>
        /// Designer container; InitializeComponent never assigns it, and Dispose checks it for null
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem saveEnvironmentDataToolStripMenuItem;
        protected HelpProvider helpProvider1;
        protected System.Windows.Forms.TabPage tabPageOverview;
        protected System.Windows.Forms.TabPage tabPageAnalysisSetup;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// The menu item with the text &amp;Reports; AddXslReports and AddPlugInReports attach
        /// their top-level submenus under it.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportRawDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportPeakheightsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The &amp;Tools menu, which holds the fixed report entries: run information, peak
        /// heights, environment data and raw data.
        /// </summary>
        protected System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    



        /// <Summary>
        /// The "Overview" plate navigator for the moment when the user switches tabs.
        /// This is used to know to copy the current selection to the "joined" plate
        /// navigator for use in the setup view.
        /// This is the public accessor to the private member.
        /// </Summary>
        public PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl OverviewNavigator
        {
            get
            {
                return _overview_navigator;
            }
        }

        /// <Summary>
        /// The "Joined" plate navigator for the moment when the user switches tabs.  This is used
        /// to copy the current selection to the "Overview" plate navigator.
        /// </Summary>
        public PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl JoinedNavigator
        {
            get
            {
                return _joined_navigator;
            }
        }



        /// <summary>
        /// Initializes a new Instance of <see cref="BaseAnalysisControl"/> class.
        /// </summary>
        public BaseAnalysisControl(AnalysisPolymorphismController controller)
        {
            // InitializeComponent must run first so that the tab pages, tab control and help
            // provider used below exist.
            InitializeComponent();
       
            Controller = controller;


            // A plain overview is created first; the Q24 branch discards it, and the other branch
            // passes it to the Q96 overview it builds.
            BaseAnalysisOverViewInterface baseAnalysisOverView = new BaseAnalysisOverView();

            if ((controller.RunDocument.PlateFormat == PririRa.Utils.PlateFormats.Q24))
            {
                Q24AnalysisOverview baseAnalysisOverview1 = new Q24AnalysisOverview();      
                baseAnalysisOverview1.Dock = System.Windows.Forms.DockStyle.Fill;
                baseAnalysisOverview1.Location = new System.Drawing.Point(0, 0);
                baseAnalysisOverview1.Name = "baseOverview";
                // Switches off help display for the new overview control, as InitializeComponent
                // also does for the tab pages.
                helpProvider1.SetShowHelp(baseAnalysisOverview1, false);
                baseAnalysisOverview1.Size = new System.Drawing.Size(590, 476);
                baseAnalysisOverView = baseAnalysisOverview1;
            }
            else
            {
                Q96AnalysisOverview baseAnalysisOverview1 = new Q96AnalysisOverview(baseAnalysisOverView);
                baseAnalysisOverview1.Dock = System.Windows.Forms.DockStyle.Fill;
                baseAnalysisOverview1.Location = new System.Drawing.Point(0, 0);
                baseAnalysisOverview1.Name = "baseOverview";
                helpProvider1.SetShowHelp(baseAnalysisOverview1, false);

                baseAnalysisOverview1.Size = new System.Drawing.Size(590, 476);
                baseAnalysisOverView = baseAnalysisOverview1;
            }

            // The controller is handed over before the view joins the tab page and becomes
            // Controller.View.
            baseAnalysisOverView.SetController(Controller);
            tabPageOverview.Controls.Add((Control)baseAnalysisOverView);
            analysisOverviewControl = baseAnalysisOverView;
            // Assigning through the property setter rather than only the field is what stores the
            // overview's PlateNavigator in _overview_navigator.
            AnalysisOverviewControl = analysisOverviewControl;
            Controller.View = baseAnalysisOverView;     
            // Index 1 is tabPageAnalysisSetup, the second page added in InitializeComponent, so a
            // control built this way shows only the overview tab. This constructor does not
            // subscribe to SelectedIndexChanged.
            tabControl1.Controls.RemoveAt(1);
           
        }

        
        public BaseAnalysisControl()
        {
            InitializeComponent();

            // Only this constructor wires tab changes to HandleSelectedTabIndex, which does
            // nothing until AnalysisOverviewControl and AnalysisSetupView are both set.
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);

        }

        public int SelectedTabIndex
        {
            get
            {
                return tabControl1.SelectedIndex;
            }
            set
            {
                tabControl1.SelectedIndex = value;
                // The handler is called directly after the index changes, so navigator syncing and
                // view updates also run in instances that have no SelectedIndexChanged
                // subscription.
                HandleSelectedTabIndex();
            }
        }

        /// <summary>
        /// Scans the selected tab's child controls and returns the last one that implements
        /// IAnalysisView, or null when the tab has none.
        /// </summary>
        public IAnalysisView GetActiveAnalysisView()
        {
            IAnalysisView view = null;
            foreach (Control c in tabControl1.SelectedTab.Controls)
            {
				if (c is IAnalysisView )
                {
                    view = (IAnalysisView)c;
                }
            }
            return view;
        }

       
        
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            HandleSelectedTabIndex();
        }

        /// <summary>
        /// Hides both views, then looks on the newly selected tab for an IAnalysisView; if the
        /// previous tab was the other one, it copies the plate selection across before refreshing
        /// that view. Example: switching from the overview at index 0 to setup at index 1 finds
        /// _last_selected_index 0, so the joined navigator copies from the overview; switching back
        /// finds 1 and copies the other way. A view without a navigator is given the setup view's
        /// navigator, which may be null, and the loop moves on to the next control.
        /// </summary>
        private void HandleSelectedTabIndex()
        {
            // Both views must be set, since both are hidden here and the navigators come from
            // them.
            if ((analysisSetupView != null) && (analysisOverviewControl != null))
            {
                analysisSetupView.Visible = false;
                analysisOverviewControl.Visible = false;

                if (tabControl1.SelectedTab == tabPageOverview)
                {
                    TabPage currentTabPage = tabControl1.SelectedTab;
                    ControlCollection currentControls = currentTabPage.Controls;
                    // Now loop over all controls and find instances of IAnalysisView, since we do not
                    // want to specify a class type in this base class.
                    foreach (Control control in currentControls)
                    {
                        if (control is IAnalysisView)
                        {
                            IAnalysisView view = (IAnalysisView)control;

                            // The previous tab was setup, so the overview navigator takes the
                            // joined navigator's selection before the view refreshes.
                            if (_last_selected_index == 1)
                            {
                                _overview_navigator.CopySelection(_joined_navigator);
                            }

                            // Recorded before the early return so the next switch knows which tab
                            // it came from.
                            _last_selected_index = tabControl1.SelectedIndex;

                            // Only a view that already has a navigator is refreshed and shown, and
                            // returning here stops the loop at the first such view.
                            if (view.HasPlateNavigator())
                            {
                                view.UpdateView();
                                control.Focus();
                                analysisOverviewControl.Visible = true;

                                return;
                            }
                            else
                            {
                                // Gets the setup view's navigator, or null when it has none, and
                                // hands it to this view; no view is made visible on this path.
                                PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl nav = FindPlateControl();
                                view.SetPlateNavigator(nav);
                                control.Focus();
                            }
                        }
                    }

                }
                else
                {
                    TabPage currentTabPage = tabControl1.SelectedTab;
                    ControlCollection currentControls = currentTabPage.Controls;

                    // This check is done to avoid the code to throw an exception if the current 
                    // tabPage has no control defined!
                    if (currentControls.Count > 0)
                    {   
                        // Now loop over all controls and find instances of IAnalysisView, since we do not
                        // want to specify a class type in this base class.
                        foreach (Control control in currentControls)
                        {
                            if (control is IAnalysisView)
                            {
                                IAnalysisView view = (IAnalysisView)control;

                                // Coming from the overview, the joined navigator takes the
                                // overview's selection first.
                                if (_last_selected_index == 0)
                                {
                                    _joined_navigator.CopySelection(_overview_navigator);
                                }

                                _last_selected_index = tabControl1.SelectedIndex;

                                // As in the overview branch: refresh, focus and show the setup
                                // view, then stop at the first view that has a navigator.
                                if (view.HasPlateNavigator())
                                {
                                    view.UpdateView();
                                    control.Focus();
                                    analysisSetupView.Visible = true;
                                    return;
                                }
                                else
                                {
                                    PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl nav = FindPlateControl();
                                    view.SetPlateNavigator(nav);
                                    control.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Returns the setup view's plate navigator when it reports one, otherwise null;
        /// AnalysisSetupView is read without a null check, so this depends on the caller having
        /// confirmed that the setup view is set.
        /// </summary>
        private PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl FindPlateControl()
        {
            if (AnalysisSetupView.HasPlateNavigator())
            {
                return AnalysisSetupView.GetPlateNavigator();
            }
            else
            {
                return null;
            }
        }

		/// <Summary>
		/// Sets up the report menu
		/// </Summary>
        protected void AddXslReports(string customReportName, string customReportDir, EventHandler eventHandler)
        {
			// Top-level submenu labeled with customReportName; it is filled first and attached
			// under Reports only if the scan added something.
			ToolStripMenuItem toolsMenu = new ToolStripMenuItem();
            // customReportDir is resolved against the application base directory; as with
            // Path.Combine in general, an absolute customReportDir is used as given.
            bool success = AddXslReports(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, customReportDir), toolsMenu, eventHandler);

            toolsMenu.Name = customReportName;
            toolsMenu.Size = new System.Drawing.Size(163, 22);
            toolsMenu.Text = customReportName;

            if (success)
            {
                toolsToolStripMenuItem1.DropDownItems.Add(toolsMenu);
            }

        }

		/// <Summary>
		/// Creates the tree structure in the menus for the xslt reports
		/// </Summary>
        protected bool AddXslReports(string customReportDir, ToolStripMenuItem toolsToolStripMenuItem, EventHandler eventHandler)
        {
            // Recursive scan: each .xslt file in customReportDir becomes a menu item whose Tag
            // holds the file's full path and whose Click runs eventHandler, and each subfolder
            // becomes a submenu that is kept only when its own scan returns true. Example: a
            // folder holding A.xslt and an empty subfolder Sub yields item A, no Sub entry, and
            // true. A missing folder returns false.
            bool success = false;
            try
            {
                if (System.IO.Directory.Exists(customReportDir))
                {
                    string[] reports = System.IO.Directory.GetFiles(customReportDir, "*.xslt");
                    string[] directories = System.IO.Directory.GetDirectories(customReportDir);

                    if (reports.Length > 0)
                    {
                        foreach (string report in reports)
                        {

                            string reportFileName = System.IO.Path.GetFileNameWithoutExtension(report);
                            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                            toolStripMenuItem.Name = reportFileName;
                            toolStripMenuItem.Size = new System.Drawing.Size(163, 22);
                            toolStripMenuItem.Text = reportFileName;
                            // ExecuteCustomReport later reads this Tag back as the stylesheet
                            // path.
                            toolStripMenuItem.Tag = report;
                            toolStripMenuItem.Click += eventHandler;
                           
                            toolsToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
                            success = true;
                        }
                    }

                    if (directories.Length > 0)
                    {
                        foreach (string directory in directories)
                        {

                            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                            string dirName = directory.GetSubStringAfterLastOccurenceOf(System.IO.Path.DirectorySeparatorChar);
                            toolStripMenuItem.Name = dirName;
                            toolStripMenuItem.Size = new System.Drawing.Size(163, 22);
                            toolStripMenuItem.Text = dirName;

                            // Depth first: the subfolder's submenu is filled before the code
                            // decides whether to keep it.
                            bool hasReports = AddXslReports(directory, toolStripMenuItem, eventHandler);

                            if (hasReports)
                            {
                                toolsToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
                                success = true;
                            }
                        }
                    }
                }
            }
            catch
            {

            }

            // An exception during the scan ends it and leaves success as it stood; items already
            // added stay in their menus.
            return success;
        }

		/// <Summary>
		/// Sets up the report menu
		/// </Summary>
        protected void AddPlugInReports(string plugInReportName, string plugInAssayType, EventHandler eventHandler)
        {
            // Unlike the XSL variant, no folder is scanned here: the plug-in manager fills the
            // submenu for plugInAssayType, and HasDropDownItems decides whether it is attached
            // under Reports.
            ToolStripMenuItem toolsMenu = new ToolStripMenuItem();
            // Same layout as the XSL report menu. The top menu is added only when a report plug-in
            // of this assay type was loaded (MainForm.InitializePlugIns).
            PlugInManager.Instance.AddReportMainMenuEntries(toolsMenu, eventHandler, plugInAssayType);
            bool success = toolsMenu.HasDropDownItems;

            toolsMenu.Name = plugInReportName;
            toolsMenu.Size = new System.Drawing.Size(163, 22);
            toolsMenu.Text = plugInReportName;

            if (success)
            {
                toolsToolStripMenuItem1.DropDownItems.Add(toolsMenu);
            }
        }


        /// <Summary>
        /// Creates the tree structure in the menus for the plug-in reports
        /// </Summary>
        protected bool AddPlugInReports(string plugInReportDir, ToolStripMenuItem toolsToolStripMenuItem, EventHandler eventHandler)
        {
            // Walks folders the same way as the XSL overload, but entries come from
            // PlugInServices.FindPluginsInDirectory with the plug-in report extension, are labeled
            // by GetPlugInName and carry the plug-in path in Tag; the top-level AddPlugInReports
            // does not call this overload.
            bool success = false;
            try
            {
                if (System.IO.Directory.Exists(plugInReportDir))
                {
                    string[] plugInReports = PlugInServices.FindPluginsInDirectory(plugInReportDir, PlugInUtils.PlugInReportExtension);
                    string[] directories = Directory.GetDirectories(plugInReportDir);

                    // create menu links to available plug-in reports
                    foreach (string plugInReport in plugInReports)
                    {
                        string plugInReportName = PlugInServices.GetPlugInName(plugInReport);
                        ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                        toolStripMenuItem.Name = plugInReportName;
                        toolStripMenuItem.Size = new System.Drawing.Size(163, 22);
                        toolStripMenuItem.Text = plugInReportName;
                        toolStripMenuItem.Tag = plugInReport;
                        toolStripMenuItem.Click += eventHandler;
                        toolsToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
                        success = true;
                    }

                    // create menu sub-menus for subfolders
                    if (directories.Length > 0)
                    {
                        foreach (string directory in directories)
                        {

                            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                            string dirName = directory.GetSubStringAfterLastOccurenceOf(Path.DirectorySeparatorChar);
                            toolStripMenuItem.Name = dirName;
                            toolStripMenuItem.Size = new System.Drawing.Size(163, 22);
                            toolStripMenuItem.Text = dirName;

                            // Empty subfolders are dropped here the same way as in the XSL scan.
                            bool hasReports = AddPlugInReports(directory, toolStripMenuItem, eventHandler);

                            if (hasReports)
                            {
                                toolsToolStripMenuItem.DropDownItems.Add(toolStripMenuItem);
                                success = true;
                            }
                        }
                    }
                }
            }
            catch
            {

            }

            // As in the XSL scan, an exception stops the walk and the result reflects only what
            // was found before it.
            return success;
        }

        /// <summary>
        /// Click helper for XSL report items: a null item, a Tag that is not a string, or an empty
        /// path does nothing; otherwise the Tag is used as the stylesheet path.
        /// </summary>
        protected void ExecuteCustomReport(ToolStripMenuItem item)
        {
            if (item != null)
            {
                string xsltPath = item.Tag as string;

                if (!string.IsNullOrEmpty(xsltPath))
                {
                    GenerateXslCustomReport(xsltPath);
                }
            }
        }

		/// <Summary>
		/// This method takes the supplied xslt files and generates the report
		/// </Summary>
        protected void GenerateXslCustomReport(string xsltPath)
        {
            // Asks for an output file first, and cancelling ends here without serializing
            // anything. On OK, the whole Controller.Document is serialized to XML, transformed
            // with the given stylesheet and no extra arguments, and the resulting text is written
            // to the chosen file.
            try
            {
                string strHTMLOut = "";
                
                PyroSmartSaveFileDialog saveFileDialog = new PyroSmartSaveFileDialog();
                
                // Any file name is accepted, and this filter neither adds nor requires an
                // extension.
                saveFileDialog.Filter = "All Files|*";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string strXML = PyroSmartBOFactory.Instance().XMLSerialize(Controller.Document);
                    XsltArgumentList args = new XsltArgumentList();
                    strHTMLOut += Controller.GenHtmlHelper(strXML, xsltPath, args);

                    StreamWriter sw = new StreamWriter(saveFileDialog.FileName);

                    sw.Write(strHTMLOut);
                    sw.Close();
                    sw.Dispose();
                }

            }
            catch (FileNotFoundException)
            {
                // FileNotFoundException derives from IOException, so this catch has to stay ahead
                // of the IOException one.
                PyroSmartMessageBox.Show(this, "Unable to find Custom Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.IO.IOException )
            {
                // Any other IOException, such as a failure to open the target file for writing, is
                // reported as the file being in use.
                PyroSmartMessageBox.Show(this, "Unable to save Custom Report. The file is locked for editing by 'another user'.", "File in use", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // All remaining exceptions go to the shared exception handler with a generic
                // message.
                HandledExceptionManager.HandleException("An error occured when generating report.", ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
            }
        }

        private void saveEnvironmentDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click builds a new report object for the current controller and runs it.
            EnvironmentDataReport studyReport = new EnvironmentDataReport(Controller);
            studyReport.Execute();
        }

		#region Report Methods For Default Menu

        /// <summary>
        /// Button clicked in the client UI to generate Raw Data Report.
        /// </summary>
        void generateRawDataToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Raw_Data_Report rawDataReport = new Raw_Data_Report(Controller);
            rawDataReport.Execute();
        }

		/// <Summary>
		/// Generates the report.
		/// </Summary>
        private void generatePeakHeightsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PeakHeightReport peakHeightReport = new PeakHeightReport(Controller);
            peakHeightReport.Execute();
        }

		/// <Summary>
		/// Generates the report.
		/// </Summary>
        private void runInformationReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Delegates to the static method, so the same report can also be produced from outside
            // this control with any controller.
            GetRunInformationReport(Controller);
        }

        /// <Summary>
        /// Generates the report.
        /// </Summary>
        public static void GetRunInformationReport(AnalysisPolymorphismController controller)
        {
            // Serializes the controller's document, transforms it with RunInfo.xsl from the Style
            // Sheets folder under the application base directory, and shows the HTML modally in a
            // ReportForm titled with the controller's name; any failure is reported through
            // HandledExceptionManager instead of propagating.
            try
            {
                string strXML = PyroSmartBOFactory.Instance().XMLSerialize(controller.Document);

                string appdir = AppDomain.CurrentDomain.BaseDirectory;

                // The relative stylesheet path is written with a backslash separator.
                string xsltPath = Path.Combine(appdir, @"Style Sheets\RunInfo.xsl");

                XsltArgumentList args = new XsltArgumentList();

                string strHTMLOut = controller.GenHtmlHelper(strXML, xsltPath, args);

                ReportForm rf = new ReportForm("Run Information " + controller.Name, "1000", strHTMLOut);
                rf.ShowDialog();
            }
            catch (Exception e)
            {
                HandledExceptionManager.HandleException("An error occured when generating report.", ApplicationInfo.ProductName, e, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// The strip itself is hidden. Its items use MergeAction.MatchOnly with merge indexes, so
        /// they only show up when merged into a host menu that has items with matching text.
        /// </summary>
        /// <summary>The analysis controller, as the main window's factory hands it on.</summary>
        public IAnalysisController AnalysisController
        {
            // Exposes Controller through the IAnalysisController interface, which
            // AnalysisPolymorphismController therefore has to implement.
            get { return Controller; }
        }

        public MenuStrip Menu
        {
            // Returns the hidden strip so a host can merge its Reports and Tools items, including
            // any report submenus added at run time.
            get { return menuStrip1; }
        }

        private void traceLogReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TraceLogReport traceLogReport = new TraceLogReport(Controller);
            traceLogReport.Execute();
        }
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the designer pattern: the container's components are disposed only when
            // disposing is true, then the base control is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PririRa.Gui.Base.BaseAnalysisControl));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageOverview = new System.Windows.Forms.TabPage();
            this.tabPageAnalysisSetup = new System.Windows.Forms.TabPage();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportPeakheightsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveEnvironmentDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportRawDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageOverview);
            this.tabControl1.Controls.Add(this.tabPageAnalysisSetup);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(598, 502);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPageOverview
            // 
            this.tabPageOverview.BackColor = System.Drawing.SystemColors.Control;
            this.helpProvider1.SetHelpKeyword(this.tabPageOverview, "1004");
            this.helpProvider1.SetHelpNavigator(this.tabPageOverview, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPageOverview, "Analysis Overview");
            this.tabPageOverview.Location = new System.Drawing.Point(4, 22);
            this.tabPageOverview.Name = "tabPageOverview";
            this.helpProvider1.SetShowHelp(this.tabPageOverview, false);
            this.tabPageOverview.Size = new System.Drawing.Size(590, 476);
            this.tabPageOverview.TabIndex = 6;
            this.tabPageOverview.Text = "Overview";
            // 
            // tabPageAnalysisSetup
            // 
            this.tabPageAnalysisSetup.BackColor = System.Drawing.SystemColors.Control;
            this.helpProvider1.SetHelpKeyword(this.tabPageAnalysisSetup, "1005");
            this.helpProvider1.SetHelpNavigator(this.tabPageAnalysisSetup, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this.tabPageAnalysisSetup, "Analysis Setup");
            this.tabPageAnalysisSetup.Location = new System.Drawing.Point(4, 22);
            this.tabPageAnalysisSetup.Name = "tabPageAnalysisSetup";
            this.tabPageAnalysisSetup.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageAnalysisSetup, false);
            this.tabPageAnalysisSetup.Size = new System.Drawing.Size(590, 476);
            this.tabPageAnalysisSetup.TabIndex = 3;
            this.tabPageAnalysisSetup.Text = "Analysis Setup";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsToolStripMenuItem1,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(224, 241);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(201, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // toolsToolStripMenuItem1
            // 
            this.toolsToolStripMenuItem1.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolsToolStripMenuItem1.MergeIndex = 4;
            this.toolsToolStripMenuItem1.Name = "toolsToolStripMenuItem1";
            this.toolsToolStripMenuItem1.Size = new System.Drawing.Size(57, 20);
            this.toolsToolStripMenuItem1.Text = "&Reports";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Checked = true;
            this.toolsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runInformationToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportPeakheightsToolStripMenuItem,
            this.saveEnvironmentDataToolStripMenuItem,
            this.exportRawDataToolStripMenuItem,
            this.toolStripSeparator1});
            this.toolsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolsToolStripMenuItem.MergeIndex = 1;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // runInformationToolStripMenuItem
            // 
            this.runInformationToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("runInformationToolStripMenuItem.Image")));
            this.runInformationToolStripMenuItem.Name = "runInformationToolStripMenuItem";
            this.runInformationToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.runInformationToolStripMenuItem.Text = "Run Information";
            this.runInformationToolStripMenuItem.Click += new System.EventHandler(this.runInformationReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(203, 6);
            // 
            // exportPeakheightsToolStripMenuItem
            // 
            this.exportPeakheightsToolStripMenuItem.Name = "exportPeakheightsToolStripMenuItem";
            this.exportPeakheightsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.exportPeakheightsToolStripMenuItem.Text = "Export Peak Heights";
            this.exportPeakheightsToolStripMenuItem.Click += new System.EventHandler(this.generatePeakHeightsReportToolStripMenuItem_Click);
            // 
            // saveEnvironmentDataToolStripMenuItem
            // 
            this.saveEnvironmentDataToolStripMenuItem.Name = "saveEnvironmentDataToolStripMenuItem";
            this.saveEnvironmentDataToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.saveEnvironmentDataToolStripMenuItem.Text = "Export Environment Data";
            this.saveEnvironmentDataToolStripMenuItem.Click += new System.EventHandler(this.saveEnvironmentDataToolStripMenuItem_Click);
            // 
            // exportRawDataToolStripMenuItem
            // 
            this.exportRawDataToolStripMenuItem.Name = "exportRawDataToolStripMenuItem";
            this.exportRawDataToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.exportRawDataToolStripMenuItem.Text = "Export Raw Data";
            this.exportRawDataToolStripMenuItem.Click += new System.EventHandler(this.generateRawDataToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PyroMark_Q24_Software_Help.chm";
            // 
            // BaseAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.tabControl1);
            this.helpProvider1.SetHelpKeyword(this, "1003");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TopicId);
            this.helpProvider1.SetHelpString(this, "PyroMark Q-24");
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BaseAnalysisControl";
            this.helpProvider1.SetShowHelp(this, false);
            this.Size = new System.Drawing.Size(598, 502);
            this.tabControl1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
