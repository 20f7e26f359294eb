/*
 * Page orientation, well selection and ordering for a printed report.
 */
namespace Sellezo.PyroSmart.Gui.Base.Print
{
    public interface IReportSettings
    {
        bool Landscape { get; set; }
        bool AllWells { get; set; }
        bool SortedByRows { get; set;}
    }
}
