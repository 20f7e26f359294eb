/*
 * Lets histogram controllers expose their entry controller and nothing more.
 */
using PririRa.Interfaces;

namespace PririRa.Gui.Base
{
    internal interface IBaseHistogramController
    {
        IEntryController EntryController { get; }
    }
}
