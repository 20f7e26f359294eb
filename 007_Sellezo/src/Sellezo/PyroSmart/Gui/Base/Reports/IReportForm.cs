/*
 * A report form whose SelectedWells flag can be read and set.
 */
namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    public interface IReportForm
    {
        bool SelectedWells { get; set; }
    }
}
