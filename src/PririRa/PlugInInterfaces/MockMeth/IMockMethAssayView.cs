/*
 * View that exposes the CpN checkbox, enables the CpN controls, and sets whether the S2A generate
 * button is visible.
 */
using System.Windows.Forms;

namespace PririRa.PlugInInterfaces.MockMeth {
    public interface IMockMethAssayView {

        CheckBox CheckBoxEnableCpN { get; }

        void EnableCpNGui(bool enable);

        void BtnGenerateS2AVisible(bool generateButtonVisible);
    }
}
