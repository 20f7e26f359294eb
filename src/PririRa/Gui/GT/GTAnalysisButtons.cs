/*
 * Control holding the GT analysis buttons and GT well options.
 */
using PririRa.Gui.Base;

namespace PririRa.Gui.GT {
    public partial class GTAnalysisButtons : BaseAnalysisButton {
        public GTAnalysisButtons() {
            InitializeComponent();
        }
    }
}
