/*
 * A report view exposes its settings through a getter only.
 */
namespace PririRa.Gui.Base.Print
{
    public interface IReportView
    {
        IReportSettings Settings { get; }
    }
}
