/*
 * Report page settings, which pyrogram reports extend with column and row counts and
 * variable-region highlighting.
 */
namespace PririRa.Gui.Base.Print
{
    public interface IReportSettings
    {
        bool Landscape { get; set; }
        bool AllWells { get; set; }
        bool SortedByRows { get; set; }
    }

    public interface IPyrogramReportSettings : IReportSettings
    {
        int Columns { get; set; }
        int Rows { get; set; }
        bool HighlightVariableRegions { get; set; }
    }
}
