/*
 * A child form that can be activated against the host main form.
 */
using PririRa.Interfaces;

namespace PririRa.PlugInInterfaces {

    public interface IPlugInChildForm : IChildForm {
        void Activate(IMainForm mainForm);
    }
}
