using PririRa.Gui.Base;

namespace PririRa.Gui.AQ
{
    /// <summary>
    /// The three well drop-down lists of the AQ overview (assay, sample ID, note at start).
    /// </summary>
    public class AQWellOptions : BaseWellOptions
    {
    }
}
