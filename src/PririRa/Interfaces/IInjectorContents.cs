/*
 * Settable record of one injector's cartridge number, injector number, substance and primer flag.
 */
namespace PririRa.Interfaces
{
    public interface IInjectorContents
    {
        int CartridgeNumber { get; set; }
        int InjectorNumber { get; set; }
        bool IsPrimer { get; set; }
        string Substance { get; set; }

    }
}
