namespace PririRa.Gui.Meth.Histogram
{
    /// <summary>
    /// Raised by the methylation histogram view after a bisulfite control change, with the
    /// dispensation order the entry view has to show again.
    /// </summary>
    public delegate void ChangedDispOrderEventHandler(string newDispOrder);
}
