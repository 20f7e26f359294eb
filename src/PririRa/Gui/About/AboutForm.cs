/*
 * Shows a two-tab about dialog whose texts and plug-in rows come from an AboutFormController. The
 * constructor builds the designer controls first, then fills the general tab and the plug-ins tab
 * from the controller. When plug-ins are loaded, the form sends the column header texts to the
 * controller and adds one row per returned model, keeping the model in the row's Tag. Selecting a
 * row stores that model as the controller's SelectedPlugIn and shows the controller's Description.
 * Clicking a column asks the controller for a sort direction and installs the nested comparer,
 * which sorts rows by the text in that column.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using PririRa.Gui.Utils;

namespace PririRa.Gui.About
{
    /// <summary>
    /// General GUI for showing application general/more details and plug-in details.
    /// </summary>
    public class AboutForm : PyroSmartForm
    {
        /// <summary>
        /// Assigned once in the constructor; it supplies every displayed text and keeps the
        /// selected plug-in and clicked column. Dispose sets it to null.
        /// </summary>
        private AboutFormController _aboutFormController;

        /// <summary>
        /// Initializes an instance
        /// </summary>
        /// <param name="aboutFormController">controller for about form GUI</param>
        public AboutForm(AboutFormController aboutFormController)
        {
            // This must run before the two update calls, because they read and write the controls
            // it creates.
            InitializeComponent();
            _aboutFormController = aboutFormController;
            UpdateGeneralTab();
            UpdatePlugInsTab();
        }

        private void UpdateGeneralTab()
        {
            Text = _aboutFormController.Title;
            productVersionValueLabel.Text = _aboutFormController.ProductVersionValueLabelText;
            buildValueLabel.Text = _aboutFormController.BuildValueLabelText;
        }

        /// <summary>
        /// Copies each header's text, which InitializeComponent applied from resources, so the
        /// controller has the same labels the list view shows.
        /// </summary>
        private void SetControllersLoadedPlugInsColumnHeaderTexts()
        {
            _aboutFormController.NameColumnHeaderText = nameColumnHeader.Text;
            _aboutFormController.VersionColumnHeaderText = versionColumnHeader.Text;
            _aboutFormController.AuthorColumnHeaderText = authorColumnHeader.Text;
            _aboutFormController.PlugInTypeColumnHeaderText = plugInTypeColumnHeader.Text;
            _aboutFormController.SystemColumnHeaderText = systemColumnHeader.Text;
            _aboutFormController.InstrumentColumnHeaderText = instrumentColumnHeader.Text;
        }

        private void UpdatePlugInsTab()
        {
            if (_aboutFormController.PlugInsLoaded)
            {
                SetControllersLoadedPlugInsColumnHeaderTexts();
                // The texts follow the Columns order set in InitializeComponent. For six columns
                // the array has length 6, with name at index 0, instrument at 4 and system at 5.
                string[] columnHeaderTexts = new string[loadedPlugInsListView.Columns.Count];
                int i = 0;
                foreach(ColumnHeader columnHeader in loadedPlugInsListView.Columns)
                {
                    columnHeaderTexts[i] = columnHeader.Text;
                    i++;
                }
                // Each model's RowData becomes the row's cells. The Tag keeps the model so the
                // selection handler can pass it back to the controller.
                IList<LoadedPlugInModel> loadedPlugInModels = _aboutFormController.GetLoadedPlugInModels(columnHeaderTexts);
                foreach (LoadedPlugInModel loadedPlugInModel in loadedPlugInModels)
                {
                    ListViewItem item = new ListViewItem(loadedPlugInModel.RowData);
                    item.Font = loadedPlugInsListView.Font;
                    item.Tag = loadedPlugInModel;
                    loadedPlugInsListView.Items.Add(item);
                }
                // Makes the first row the starting selection. Because HideSelection is false, the
                // highlight stays visible even while the list does not have focus.
                loadedPlugInsListView.Items[0].Selected = true;
            }
            else
            {
                // With no plug-ins loaded, the description box takes the list view's position. The
                // controller decides whether the list view and the description label are shown.
                descriptionTextBox.Location = loadedPlugInsListView.Location;
                descriptionTextBox.Text = _aboutFormController.Description;
                descriptionRichTextBox.Visible = _aboutFormController.IsDescriptionLabelVisible;
                loadedPlugInsListView.Visible = _aboutFormController.IsLoadedPlugInsListViewVisible;
            }
        }

        /// <summary>
        /// A new comparer is built for each column click, so each sort uses the latest order and
        /// column.
        /// </summary>
        private IComparer CreateListViewComparer(SortOrder sortOrder, int sortColumn)
        {
            return new LoadedPlugInsListViewComparer(sortOrder, sortColumn);
        }

        private void ralsatraLinkLabel_Click(object sender, EventArgs e)
        {
            // Starts a process for a fixed web address when the label is clicked.
            Process.Start("https://www.vendor.example/");
        }

        private void ralsatraLinkLabel_MouseHover(object sender, EventArgs e)
        {
            // Changes the whole form's cursor, not only the label's. The MouseLeave handler sets
            // it back to the arrow.
            Cursor = Cursors.Hand;
        }

        private void ralsatraLinkLabel_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void aboutTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Index 1 is plugInsTabPage, the second page added to aboutTabControl. Focusing the
            // list lets the keyboard move through rows right away.
            if (e.TabPageIndex == 1)
            {
                loadedPlugInsListView.Select();
            }
        }

        private void loadedPlugInsListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event fires for the row losing selection and again for the row gaining it. Only
            // the gaining row updates the controller and the description.
            if (e.IsSelected)
            {
                _aboutFormController.SelectedPlugIn = (LoadedPlugInModel)e.Item.Tag;
                descriptionTextBox.Text = _aboutFormController.Description;
            }
        }

        private void loadedPlugInsListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            int clickedColumn = e.Column;
            // The controller is asked for a direction before SelectedColumn changes, so its answer
            // can depend on the column clicked last time.
            SortOrder sortOrder = _aboutFormController.ShouldLoadedPlugInsBeSortedAscending(clickedColumn) ? SortOrder.Ascending :
                                   SortOrder.Descending;
            _aboutFormController.SelectedColumn = clickedColumn;
            // Setting ListViewItemSorter makes the ListView sort its items straight away with the
            // new comparer.
            loadedPlugInsListView.ListViewItemSorter = CreateListViewComparer(sortOrder, clickedColumn);
        }

        #region Destructor

        /// <summary>
        /// Designer components are disposed only on an explicit dispose. The controller reference
        /// is dropped in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                _aboutFormController = null;
            }
            _aboutFormController = null;

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.loadedPlugInsListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.versionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.authorColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.plugInTypeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.instrumentColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.systemColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.productVersionValueLabel = new System.Windows.Forms.Label();
            this.licenseLabel = new System.Windows.Forms.Label();
            this.copyRightLabel = new System.Windows.Forms.Label();
            this.ralsatraLinkLabel = new System.Windows.Forms.Label();
            this.availableSoftwareLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.aboutTabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.buildValueLabel = new System.Windows.Forms.Label();
            this.plugInsTabPage = new System.Windows.Forms.TabPage();
            this.descriptionTextBox = new System.Windows.Forms.RichTextBox();
            this.descriptionRichTextBox = new System.Windows.Forms.Label();
            this.loadedPlugInsLabel = new System.Windows.Forms.Label();
            this.aboutTabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.plugInsTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // loadedPlugInsListView
            // 
            this.loadedPlugInsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.versionColumnHeader,
            this.authorColumnHeader,
            this.plugInTypeColumnHeader,
            this.instrumentColumnHeader,
            this.systemColumnHeader});
            resources.ApplyResources(this.loadedPlugInsListView, "loadedPlugInsListView");
            this.loadedPlugInsListView.FullRowSelect = true;
            this.loadedPlugInsListView.GridLines = true;
            this.loadedPlugInsListView.HideSelection = false;
            this.loadedPlugInsListView.MultiSelect = false;
            this.loadedPlugInsListView.Name = "loadedPlugInsListView";
            this.helpProvider.SetShowHelp(this.loadedPlugInsListView, ((bool)(resources.GetObject("loadedPlugInsListView.ShowHelp"))));
            this.loadedPlugInsListView.UseCompatibleStateImageBehavior = false;
            this.loadedPlugInsListView.View = System.Windows.Forms.View.Details;
            this.loadedPlugInsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.loadedPlugInsListView_ColumnClick);
            this.loadedPlugInsListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.loadedPlugInsListView_ItemSelectionChanged);
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // versionColumnHeader
            // 
            resources.ApplyResources(this.versionColumnHeader, "versionColumnHeader");
            // 
            // authorColumnHeader
            // 
            resources.ApplyResources(this.authorColumnHeader, "authorColumnHeader");
            // 
            // plugInTypeColumnHeader
            // 
            resources.ApplyResources(this.plugInTypeColumnHeader, "plugInTypeColumnHeader");
            // 
            // instrumentColumnHeader
            // 
            resources.ApplyResources(this.instrumentColumnHeader, "instrumentColumnHeader");
            // 
            // systemColumnHeader
            // 
            resources.ApplyResources(this.systemColumnHeader, "systemColumnHeader");
            // 
            // productVersionValueLabel
            // 
            resources.ApplyResources(this.productVersionValueLabel, "productVersionValueLabel");
            this.productVersionValueLabel.Name = "productVersionValueLabel";
            this.helpProvider.SetShowHelp(this.productVersionValueLabel, ((bool)(resources.GetObject("productVersionValueLabel.ShowHelp"))));
            // 
            // licenseLabel
            // 
            this.licenseLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.licenseLabel, "licenseLabel");
            this.licenseLabel.Name = "licenseLabel";
            // 
            // copyRightLabel
            // 
            resources.ApplyResources(this.copyRightLabel, "copyRightLabel");
            this.copyRightLabel.BackColor = System.Drawing.Color.Transparent;
            this.copyRightLabel.Name = "copyRightLabel";
            // 
            // ralsatraLinkLabel
            // 
            resources.ApplyResources(this.ralsatraLinkLabel, "ralsatraLinkLabel");
            this.ralsatraLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.ralsatraLinkLabel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.ralsatraLinkLabel.Name = "ralsatraLinkLabel";
            this.ralsatraLinkLabel.Click += new System.EventHandler(this.ralsatraLinkLabel_Click);
            this.ralsatraLinkLabel.MouseLeave += new System.EventHandler(this.ralsatraLinkLabel_MouseLeave);
            this.ralsatraLinkLabel.MouseHover += new System.EventHandler(this.ralsatraLinkLabel_MouseHover);
            // 
            // availableSoftwareLabel
            // 
            resources.ApplyResources(this.availableSoftwareLabel, "availableSoftwareLabel");
            this.availableSoftwareLabel.BackColor = System.Drawing.Color.Transparent;
            this.availableSoftwareLabel.Name = "availableSoftwareLabel";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // aboutTabControl
            // 
            this.aboutTabControl.Controls.Add(this.generalTabPage);
            this.aboutTabControl.Controls.Add(this.plugInsTabPage);
            resources.ApplyResources(this.aboutTabControl, "aboutTabControl");
            this.aboutTabControl.Name = "aboutTabControl";
            this.aboutTabControl.SelectedIndex = 0;
            this.aboutTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.aboutTabControl_Selected);
            // 
            // generalTabPage
            // 
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Controls.Add(this.buildValueLabel);
            this.generalTabPage.Controls.Add(this.productVersionValueLabel);
            this.generalTabPage.Controls.Add(this.availableSoftwareLabel);
            this.generalTabPage.Controls.Add(this.ralsatraLinkLabel);
            this.generalTabPage.Controls.Add(this.descriptionLabel);
            this.generalTabPage.Controls.Add(this.copyRightLabel);
            this.generalTabPage.Controls.Add(this.licenseLabel);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // buildValueLabel
            // 
            resources.ApplyResources(this.buildValueLabel, "buildValueLabel");
            this.buildValueLabel.Name = "buildValueLabel";
            // 
            // plugInsTabPage
            // 
            resources.ApplyResources(this.plugInsTabPage, "plugInsTabPage");
            this.plugInsTabPage.Controls.Add(this.descriptionTextBox);
            this.plugInsTabPage.Controls.Add(this.descriptionRichTextBox);
            this.plugInsTabPage.Controls.Add(this.loadedPlugInsListView);
            this.plugInsTabPage.Controls.Add(this.loadedPlugInsLabel);
            this.plugInsTabPage.Name = "plugInsTabPage";
            this.plugInsTabPage.UseVisualStyleBackColor = true;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ReadOnly = true;
            // 
            // descriptionRichTextBox
            // 
            resources.ApplyResources(this.descriptionRichTextBox, "descriptionRichTextBox");
            this.descriptionRichTextBox.Name = "descriptionRichTextBox";
            // 
            // loadedPlugInsLabel
            // 
            resources.ApplyResources(this.loadedPlugInsLabel, "loadedPlugInsLabel");
            this.loadedPlugInsLabel.Name = "loadedPlugInsLabel";
            // 
            // AboutForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.aboutTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.aboutTabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            this.plugInsTabPage.ResumeLayout(false);
            this.plugInsTabPage.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose's null check skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label licenseLabel;
        private System.Windows.Forms.Label copyRightLabel;
        private System.Windows.Forms.Label ralsatraLinkLabel;
        private System.Windows.Forms.Label availableSoftwareLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TabControl aboutTabControl;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.TabPage plugInsTabPage;
        private System.Windows.Forms.RichTextBox descriptionTextBox;
        private System.Windows.Forms.Label descriptionRichTextBox;
        private System.Windows.Forms.ListView loadedPlugInsListView;
        private System.Windows.Forms.Label loadedPlugInsLabel;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader versionColumnHeader;
        private System.Windows.Forms.ColumnHeader authorColumnHeader;
        private System.Windows.Forms.ColumnHeader plugInTypeColumnHeader;
        private System.Windows.Forms.ColumnHeader systemColumnHeader;
        private System.Windows.Forms.ColumnHeader instrumentColumnHeader;
        private System.Windows.Forms.Label productVersionValueLabel;
        private System.Windows.Forms.Label buildValueLabel;

        #region Nested type: LoadedPlugInsListViewComparer

        /// <summary>
        /// A comparer that compares entries in a list view.
        /// </summary>
        public class LoadedPlugInsListViewComparer : IComparer
        {
            /// <summary>
            /// Chooses the operand order in Compare. Any value other than Ascending or Descending
            /// sorts ascending.
            /// </summary>
            private SortOrder _sortOrder;
            /// <summary>
            /// A column index from ColumnClick. Index 0 is the item's own text, because SubItems[0]
            /// holds it.
            /// </summary>
            private int _sortColumn;

            /// <summary>
            /// Instantiates a new comparer.
            /// </summary>
            /// <param name="sortOrder">sort order</param>
            /// <param name="sortColumn">column which is used for sorting</param>
            public LoadedPlugInsListViewComparer(SortOrder sortOrder, int sortColumn)
            {
                _sortOrder = sortOrder;
                _sortColumn = sortColumn;
            }

            /// <summary>
            /// Compares two entities in a list view.
            /// </summary>
            /// <param name="x">first list view item</param>
            /// <param name="y">second list view item</param>
            /// <returns>0 if the items are equal; &gt; 0 if x is greater than y, &lt; 0 if x is smaller than y</returns>
            public int Compare(object x, object y)
            {
                // The casts hold because ListView passes its own ListViewItems to the sorter.
                ListViewItem itemX = (ListViewItem)x;
                ListViewItem itemY = (ListViewItem)y;

                switch (_sortOrder)
                {
                    case SortOrder.Ascending:
                        {
                            // This uses culture-aware string comparison of the cell texts, so
                            // "Alpha" sorts before "beta", and numbers as text give "10" before
                            // "9".
                            return itemX.SubItems[_sortColumn].Text.CompareTo(itemY.SubItems[_sortColumn].Text);
                        }
                    case SortOrder.Descending:
                        {
                            // Swapping the operands reverses the ascending order without negating
                            // the result.
                            return itemY.SubItems[_sortColumn].Text.CompareTo(itemX.SubItems[_sortColumn].Text);
                        }
                    default:
                        {
                            return itemX.SubItems[_sortColumn].Text.CompareTo(itemY.SubItems[_sortColumn].Text);
                        }
                }
            }
        }
        #endregion
    }
}
