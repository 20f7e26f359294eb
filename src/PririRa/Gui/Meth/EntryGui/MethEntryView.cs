using System.ComponentModel;
using System.Windows.Forms;
using PririRa.Gui.Base;
using PririRa.Gui.Meth.Histogram;

namespace PririRa.Gui.Meth.EntryGui
{
    /// <summary>
    /// Entry view of methylation assays: the base entry view (sequence to analyze, dispensation
    /// order, note) with the methylation histogram and the switch for CpN sites.
    /// </summary>
    public class MethEntryView : BaseEntryView
    {
        private MethHistogramView methHistogramView1;
        private CheckBox checkBoxEnableCpN;

        public MethEntryView()
        {
            InitializeComponent();
            // A bisulfite control change redraws the dispensation order with its new marks.
            methHistogramView1.OnDispOrderChanged += methHistogramView1_OnDispOrderChanged;
        }

        /// <summary>
        /// The histogram of the theoretical peaks, with the bisulfite controls.
        /// </summary>
        public MethHistogramView MethHistogramView
        {
            get { return methHistogramView1; }
        }

        /// <summary>
        /// Checked when the assay analyzes CpN sites; the entry window resizes its scroll area on a change.
        /// </summary>
        public CheckBox CheckBoxEnableCpN
        {
            get { return checkBoxEnableCpN; }
        }

        /// <summary>
        /// Loads the histogram from the entry controller.
        /// </summary>
        protected override void SetHistogram()
        {
            if (_controller != null)
            {
                methHistogramView1.MethHistogram.XAxis.EnableSelectableDispensations = EnableSelectableDispensations;
                methHistogramView1.SetController(_controller);
            }
        }

        private void methHistogramView1_OnDispOrderChanged(string newDispOrder)
        {
            DispOrder = newDispOrder;
            SetHistogram();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MethEntryView));
            this.methHistogramView1 = new MethHistogramView();
            this.checkBoxEnableCpN = new CheckBox();
            this.gbHistogram.SuspendLayout();
            this.groupBoxS2A.SuspendLayout();
            this.SuspendLayout();
            // 
            // methHistogramView1
            // 
            resources.ApplyResources(this.methHistogramView1, "methHistogramView1");
            this.methHistogramView1.Name = "methHistogramView1";
            // 
            // checkBoxEnableCpN
            // 
            resources.ApplyResources(this.checkBoxEnableCpN, "checkBoxEnableCpN");
            this.checkBoxEnableCpN.Name = "checkBoxEnableCpN";
            this.checkBoxEnableCpN.UseVisualStyleBackColor = true;
            // 
            // MethEntryView
            // 
            this.gbHistogram.Controls.Add(this.methHistogramView1);
            this.groupBoxS2A.Controls.Add(this.checkBoxEnableCpN);
            this.Name = "MethEntryView";
            this.gbHistogram.ResumeLayout(false);
            this.groupBoxS2A.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
