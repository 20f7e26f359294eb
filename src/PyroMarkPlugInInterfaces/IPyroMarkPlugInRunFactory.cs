using PririRa.Interfaces;
using PririRa.PlugInInterfaces;
using System.Windows.Forms;

namespace PyroMarkPlugInInterfaces
{
    /// <summary>
    /// Plug-ins implement this factory to build run setup controllers, views and windows, and to
    /// create new runs.
    /// </summary>
    public interface IPyroMarkPlugInRunFactory :
        IChildFormProvider, IPlugInRunFactory
    {

        /// <summary>
        /// Create an IRunSetupController object that corresponds to the factories runsetup view
        /// </summary>
        IRunSetupController CreateRunSetupController(IRun runDocument, IBaseMdiController mdiController);

        UserControl CreateRunSetupView();

        IChildForm CreateRunSetupChildForm(IRun runDocument, IBaseMdiController mdiController);

        /// <summary>
        /// Both the type and the run type are passed as strings.
        /// </summary>
        IRun CreateRun(string type, string runType);

    }
}
