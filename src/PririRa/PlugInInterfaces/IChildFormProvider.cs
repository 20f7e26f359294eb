/*
 * Plug-in factory that creates child forms, either blank or from a file path, with an optional MDI
 * controller.
 */
using System.Windows.Forms;
using PririRa.Interfaces;

namespace PririRa.PlugInInterfaces {

    public interface IChildFormProvider : IPlugInFactory {

        Form GetNewChildForm(IBaseMdiController mdiController = null);

        Form GetNewChildForm(string path, IBaseMdiController mdiController = null);
    }
}
