using PririRa.Gui.Base;

namespace PririRa.Gui.GT
{
    /// <summary>
    /// The three well drop-down lists of the GT analysis buttons (assay, sample ID, note at start).
    /// </summary>
    public class GTWellOptions : BaseWellOptions
    {
    }
}
