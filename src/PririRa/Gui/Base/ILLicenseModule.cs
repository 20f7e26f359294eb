/*
 * An empty internal class whose constructor does nothing.
 */
namespace PririRa.Gui.Base
{
    internal class ILLicenseModule
    {
        public ILLicenseModule()
        {
        }
    }
}
