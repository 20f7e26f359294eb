/*
 * Adds a MethWellOptions control, sized and placed from resources, to the inherited analysis
 * button panel.
 */
using System.ComponentModel;
using PririRa.Gui.Base;

namespace PririRa.Gui.Meth
{
    /// <summary>
    /// Analysis button panel of the methylation overview: the inherited analysis buttons with the
    /// well-options control beside them.
    /// </summary>
    public class MethAnalysisButtons : BaseAnalysisButton
    {
        public MethWellOptions MethWellOptions1;

        public MethAnalysisButtons()
        {
            InitializeComponent();
        }

        /// <summary>
        /// SetChildIndex 0 puts the well options first in the z-order, and its size is capped at
        /// 118 by 91.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MethAnalysisButtons));
            this.MethWellOptions1 = new MethWellOptions();
            base.SuspendLayout();
            // 
            // MethWellOptions1
            // 
            resources.ApplyResources(this.MethWellOptions1, "MethWellOptions1");
            this.MethWellOptions1.MaximumSize = new System.Drawing.Size(118, 91);
            this.MethWellOptions1.Name = "MethWellOptions1";
            this.MethWellOptions1.TabStop = false;
            // 
            // MethAnalysisButtons
            // 
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.MethWellOptions1);
            this.Name = "MethAnalysisButtons";
            base.Controls.SetChildIndex(this.MethWellOptions1, 0);
            base.ResumeLayout(false);
        }
    }
}
