/*
 * Callback that receives the number of a well whose analysis was updated.
 */
namespace Sellezo.PyroSmart.Gui.Base
{
    public delegate void WellAnalyzeUpdatedEventHandler(int wellNr);
}
