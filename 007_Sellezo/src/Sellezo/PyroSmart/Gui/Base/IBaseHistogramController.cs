/*
 * Exposes the entry controller that a histogram controller works with.
 */
namespace Sellezo.PyroSmart.Gui.Base
{
    interface IBaseHistogramController
    {
        IEntryController EntryController { get; }
    }
}
