/*
 * Shows a dialog for choosing statistics report options. Each public property passes straight
 * through to the embedded StatisticsReportControl, so the form keeps no option state of its own.
 * OK and Cancel close the dialog through their DialogResult values. Preview calls the base class's
 * FirePreview, and the title-bar help button opens the form's help topic.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PririRa.Exceptions;

namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// A form for dispaying/setting statistics report parameters.
    /// </summary>
    public class StatisticsReportForm : BaseReportForm
    {
        private IContainer components = null;
        private StatisticsReportControl statisticsReportControl;
        private Button btOK;
        private Button btCancel;
        private HelpProvider helpProvider1;
        private Button btPreview;

        public StatisticsReportForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which sets SelectedWells to true, so the form starts
            // with it false. Moving this line before that call would lose the false value.
            statisticsReportControl.SelectedWells = false;
        }

        // support standard report form properties
        public override bool SelectedWells
        {
            get { return statisticsReportControl.SelectedWells; }
            set { statisticsReportControl.SelectedWells = value; }
        }
        public override bool PreviewButtonVisible
        {
            get { return btPreview.Visible; }
            set { btPreview.Visible = value; }
        }

        // other report specific properties
        public bool AssaySetupOnly
        {
            // Maps to the control's EntryOnly flag, which InitializeComponent sets to true at the
            // start.
            get { return statisticsReportControl.EntryOnly; }
            set { statisticsReportControl.EntryOnly = value; }
        }
        public QualitiesToIncludeInReportFlag QualitiesToincludeInReportFlag
        {
            // Starts as QualitiesToIncludeInReportFlag.Passed, as set in InitializeComponent.
            get { return statisticsReportControl.QualitiesToincludeInReport; }
            set { statisticsReportControl.QualitiesToincludeInReport = value; }
        }
                
        private void StatisticsReportForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Uses TopicId navigation and passes the help keyword stored for this form in
            // helpProvider1 as the topic.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TopicId, helpProvider1.GetHelpKeyword(this));
        }

        private void btPreview_Click(object sender, EventArgs e)
        {
            // btPreview has no DialogResult, so the dialog stays open while the preview is raised.
            FirePreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StatisticsReportForm));
            statisticsReportControl = new StatisticsReportControl();
            btOK = new Button();
            btCancel = new Button();
            helpProvider1 = new HelpProvider();
            btPreview = new Button();
            this.SuspendLayout();
            // 
            // statisticsReportControl
            // 
            statisticsReportControl.EntryOnly = true;
            resources.ApplyResources(statisticsReportControl, "statisticsReportControl");
            statisticsReportControl.Name = "statisticsReportControl";
            statisticsReportControl.QualitiesToincludeInReport = QualitiesToIncludeInReportFlag.Passed;
            statisticsReportControl.SelectedWells = true;
            helpProvider1.SetShowHelp(statisticsReportControl, (bool)resources.GetObject("statisticsReportControl.ShowHelp"));
            // 
            // btOK
            // 
            btOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(btOK, "btOK");
            btOK.Name = "btOK";
            helpProvider1.SetShowHelp(btOK, (bool)resources.GetObject("btOK.ShowHelp"));
            btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            btCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btCancel, "btCancel");
            btCancel.Name = "btCancel";
            helpProvider1.SetShowHelp(btCancel, (bool)resources.GetObject("btCancel.ShowHelp"));
            btCancel.UseVisualStyleBackColor = true;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // btPreview
            // 
            resources.ApplyResources(btPreview, "btPreview");
            btPreview.Name = "btPreview";
            helpProvider1.SetShowHelp(btPreview, (bool)resources.GetObject("btPreview.ShowHelp"));
            btPreview.UseVisualStyleBackColor = true;
            btPreview.Click += new EventHandler(btPreview_Click);
            // 
            // StatisticsReportForm
            // 
            this.AcceptButton = btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = btCancel;
            this.Controls.Add(btPreview);
            this.Controls.Add(btCancel);
            this.Controls.Add(btOK);
            this.Controls.Add(statisticsReportControl);
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "StatisticsReportForm";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            this.HelpButtonClicked += new CancelEventHandler(StatisticsReportForm_HelpButtonClicked);
            this.ResumeLayout(false);
        }
    }
}
