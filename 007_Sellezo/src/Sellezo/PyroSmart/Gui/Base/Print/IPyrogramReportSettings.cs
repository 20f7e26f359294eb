/*
 * Adds a grid size and variable-region highlighting to the general report settings.
 */
namespace Sellezo.PyroSmart.Gui.Base.Print
{
    public interface IPyrogramReportSettings : IReportSettings
    {
        int Columns { get; set; }
        int Rows { get; set; }
        bool HighlightVariableRegions { get; set; }
    }
}
