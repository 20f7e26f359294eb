namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// A report form asks for a preview of the report.
    /// </summary>
    public delegate void preViewEventHandler();
}
