using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl;

namespace Sellezo.PyroSmart.Gui.Base
{
    public partial class BaseAnalysisPyrogramViewInterface : UserControl
    {
        /// <summary>
        /// Sets the the controller that effects this view.
        /// </summary>
        /// <param name="controller">The <see cref="BaseAnalysisController"/> controller for this view.</param>
        public virtual void SetController(BaseAnalysisController controller)
        {
        }

        /// <summary>
        /// Returns <c>true</c> if the Pyrogram view has a plate setup navigator. E.g. some third 
        /// party analysis plugins will not represent their results using a plate setup.
        /// 
        /// </summary>
        public virtual bool HasPlateNavigator() {
            // Defaults to true, so a subclass without a plate layout must override this to return
            // false.
            return true;
        }

        /// <summary>
        /// Returns the <see cref="PlateSetupControl"/> used in this view of the Pyrogram. If 
        /// such a control does not exist, <c>null</c> will be returned.
        /// 
        /// If no plate navigator exists, consider using a <see cref="BaseCurveViewControl"/> 
        /// as the item navigator for the tree structure.
        /// 
        /// </summary>
        public virtual PlateSetupControl GetPlateNavigator()
        {
            // The base class returns null even though HasPlateNavigator reports true, so callers
            // must null-check the result before using it. Subclasses that report a navigator
            // should override this method and PlateNavigator together.
            return null;
        }

        /// <summary>
        /// Returns a reference to the <see cref="PlateSetupControl"/> view.
        /// </summary>
        public virtual PlateSetupControl PlateNavigator {
            // Independent of GetPlateNavigator; overriding one does not change the other.
            get { return null; }
        }
    }
}
