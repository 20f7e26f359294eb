using System;
using System.Windows.Forms;
using System.Drawing;
using Sellezo.PyroSmart.Gui.UserControls;
using Sellezo.PyroSmart.Gui.Base.AutoLoadPlateSetup;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.Gui.Base;
namespace Sellezo.PyroSmart.Gui.CpG
{
    /// <summary>
    /// This is the controller for the Analysis Setup V2.0 view with CpG document type.  
    /// It is responsible for updating the CpG plate setup control according to the 
    /// user's change requests, and pass any changes to the CpGAnalysisController. 
    /// </summary>

#pragma warning disable 0169 // Disable "The private field  is never used" warnings for InitializeComponent
    public partial class CpGAnalysisSetupView96 : AnalysisSetupView
    {
        #region private field

        /// <summary>
        /// This field is assigned in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion

        #region constructors, destructors

        /// <summary>
        /// Construct a new CpGAnalysisSetup
        /// </summary>
        public CpGAnalysisSetupView96()
        {
            InitializeComponent();

            // Create the CpG setup entry panel programatically
            EntryView = new Sellezo.PyroSmart.Gui.CpG.EntryGui.CPGEntryView();
            // The designer code does not create the entry view, so it exists only once this
            // constructor has run. Its anchors on all four sides make it stretch with the lower
            // pane.
            splitContainer2.Panel2.Controls.Add((System.Windows.Forms.Control)EntryView);
            this.EntryView.EnableSelectableDispensations = false;
            ((System.Windows.Forms.Control)this.EntryView).Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            ((System.Windows.Forms.ScrollableControl)this.EntryView).AutoScroll = true;
            ((System.Windows.Forms.ScrollableControl)this.EntryView).AutoScrollMinSize = new System.Drawing.Size(0, 900);
            this.EntryView.EnableSelectableDispensations = true;
            this.helpProvider1.SetHelpKeyword((System.Windows.Forms.Control)this.EntryView, "1006");
            this.helpProvider1.SetHelpString((System.Windows.Forms.Control)this.EntryView, "Analysis Setup");
            ((System.Windows.Forms.Control)this.EntryView).Location = new System.Drawing.Point(0, 7);
            // This is the same mode that UpdateViewTheSelectedWellHasChanged sets on every well
            // selection.
            this.EntryView.Mode = Base.BaseEntryView.EntryViewMode.Running;
            ((System.Windows.Forms.Control)this.EntryView).Name = "entryView";
            ((System.Windows.Forms.Control)this.EntryView).Size = new System.Drawing.Size(409, 380);
            ((System.Windows.Forms.Control)this.EntryView).TabIndex = 0;

            // Adjust splitter according to this views sizing
            this.splitContainer1.SizeChanged += new System.EventHandler(this.splitContainer1_SizeChanged);
        }

        private void splitContainer1_SizeChanged(object sender, EventArgs e)
        {
            // Setting SplitterDistance throws when the value does not fit the panels' minimum
            // sizes, as when the view is shrunk very small. The resize step is then skipped and
            // the old distance stays.
            try
            {
                // Keeps the upper pane at two thirds of the container height; for example, a
                // height of 600 pixels puts the splitter at 400.
                this.splitContainer1.SplitterDistance = System.Convert.ToInt32(this.splitContainer1.Size.Height * 2.0 / 3.0);
            }
            catch
            { }
        }
        #endregion
    }
}
#pragma warning restore 0169
