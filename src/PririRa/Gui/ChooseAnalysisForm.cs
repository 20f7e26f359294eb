using PririRa.PlugInInterfaces;
using PririRa.Gui.Utils;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PririRa.Gui
{
    public partial class ChooseAnalysisForm : PyroSmartForm
    {
        private string m_selectedAssayType;
        public string SelectedAssayType
        {
            get { return m_selectedAssayType; }
            private set { m_selectedAssayType = value; }
        }

        private IPlugInAnalysisFactory m_selectedAnalysisPlugin;
        public IPlugInAnalysisFactory SelectedAnalysisPlugin
        {
            get { return m_selectedAnalysisPlugin; }
            private set { m_selectedAnalysisPlugin = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseAnalysisForm"/> class.
        /// </summary>
        public ChooseAnalysisForm()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Inits the analysis plugin buttons.
        /// </summary>
        /// <param name="analysisPluginButtons">The analysis plugin buttons.</param>
        private void InitAnalysisPluginButtons(IList<Button> analysisPluginButtons)
        {
            // Layout is suspended so that adding many buttons causes one layout pass instead of
            // one per button.
            FlowLayout.SuspendLayout();
            foreach (var button in analysisPluginButtons)
            {

                button.BackColor = System.Drawing.SystemColors.Control;
                // The text colour matches the background, as on the built-in buttons, so only the
                // button image is visible.
                button.ForeColor = System.Drawing.SystemColors.Control;
                button.UseVisualStyleBackColor = false;
                button.FlatStyle = btnAQ.FlatStyle;

                // This copies the size and flat style of btnAQ so plug-in buttons line up with the
                // built-in grid, even when btnAQ itself has been removed from the panel.
                button.Size = btnAQ.Size;
                button.Click += btnAnalysisPlugin_Click;
                FlowLayout.Controls.Add(button);
            }
            FlowLayout.ResumeLayout();
        }

        /// <summary>
        /// Each built-in button is removed when the assay type its click handler returns is missing
        /// from the list, so the dialog never offers a type the caller did not allow. A null list
        /// keeps all four buttons.
        /// </summary>
        private void InitBuildInAssayTypeButtons(IList<string> assayTypes)
        {
            if (assayTypes != null)
            {
                // btnAQ returns AssayTypeCpGDef in btnAQ_Click, so that is the type checked here;
                // the same pairing holds for the other three buttons.
                if (!assayTypes.Contains(AssayTypes.AssayTypeCpGDef))
                    this.FlowLayout.Controls.Remove(btnAQ);

                if (!assayTypes.Contains(AssayTypes.AssayTypeGenotypingDef))
                    this.FlowLayout.Controls.Remove(btnSQA);

                if (!assayTypes.Contains(AssayTypes.AssayTypeMethylationDef))
                    this.FlowLayout.Controls.Remove(btnSNP);

                if (!assayTypes.Contains(AssayTypes.AssayTypeSequencingDef))
                    this.FlowLayout.Controls.Remove(btnCpG);
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseAnalysisForm"/> class.
        /// </summary>
        /// <param name="analysisPluginButtons">The analysis plugin buttons.</param>
        public ChooseAnalysisForm(IList<Button> analysisPluginButtons, IList<string> assayTypes)
            : this()
        {
            // Built-in buttons are removed before plug-in buttons are added, so plug-in buttons
            // are placed after the remaining built-in ones in the flow.
            InitBuildInAssayTypeButtons(assayTypes);
            InitAnalysisPluginButtons(analysisPluginButtons);
        }

        /// <summary>
        /// Handles Click event of the btnAQ control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAQ_Click(object sender, System.EventArgs e)
        {
            SelectedAssayType = AssayTypes.AssayTypeCpGDef;
            // DialogResult is set before Close so ShowDialog reports OK; closing any other way
            // leaves SelectedAssayType null.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles Click event of the btnCpG control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnCpG_Click(object sender, System.EventArgs e)
        {
            SelectedAssayType = AssayTypes.AssayTypeSequencingDef;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Handles the analysis plugin button Click event 
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAnalysisPlugin_Click(object sender, System.EventArgs e)
        {
            // Each plug-in button must carry its IPlugInAnalysisFactory in Tag; any other Tag
            // makes this cast throw.
            var analysisPluginFactory = (IPlugInAnalysisFactory)((Button)sender).Tag;
            SelectedAssayType = analysisPluginFactory.PlugInAssayType;
            // SelectedAnalysisPlugin is set only on this path and stays null for built-in choices,
            // so callers can use it to tell a plug-in choice from a built-in one.
            SelectedAnalysisPlugin = analysisPluginFactory;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnSQA_Click(object sender, System.EventArgs e)
        {
            SelectedAssayType = AssayTypes.AssayTypeGenotypingDef;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnSNP_Click(object sender, System.EventArgs e)
        {
            SelectedAssayType = AssayTypes.AssayTypeMethylationDef;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
