/*
 * Base UserControl for analysis setup views whose virtual members are no-op defaults: setting a
 * controller or active well does nothing, and no plate navigator is reported (false, null).
 * Derived views override what they support.
 */
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;
using Sellezo.PyroSmart.Gui.UserControls.Base;

namespace Sellezo.PyroSmart.Gui.Base
{
    public partial class BaseAnalysisSetupViewInterface : UserControl
    {
        public BaseAnalysisSetupViewInterface()
        {
        }

        virtual public void SetController(AnalysisPolymorphismController controller)
        {

        }

        /// <summary>
        /// Callers can test this before using GetPlateNavigator or PlateNavigator, since both
        /// return null here.
        /// </summary>
        virtual public bool HasPlateNavigator()
        {
            return false;
        }

        virtual public PlateSetupControl GetPlateNavigator()
        {
            return null;
        }

        virtual public PlateSetupControl PlateNavigator
        {
            get
            {
                return null;
            }
        }

        virtual public void SetActiveWell(int cell_number)
        {

        }

    }
}
