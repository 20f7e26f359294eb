/*
 * A report view that exposes its current report settings.
 */
namespace Sellezo.PyroSmart.Gui.Base.Print
{
    public interface IReportView
    {
        IReportSettings Settings { get; }
    }
}
