/*
 * Base dialog that shows the program icon centred on screen, with a Selection property that
 * returns null unless a subclass overrides it.
 */
namespace PririRa.Gui.Base
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    
    using PririRa.Gui.Utils;
    using PririRa.Interfaces;

    
    public partial class ApplyAnalysisSetupQuestionDialogBase : PyroSmartForm
    {
        public ApplyAnalysisSetupQuestionDialogBase()
        {
            InitializeComponent();
        }

        public virtual List<ICell> Selection
        {
            get
            {
                return null;
            }
        }
    }
}
