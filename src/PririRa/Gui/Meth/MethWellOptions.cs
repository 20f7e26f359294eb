using PririRa.Gui.Base;

namespace PririRa.Gui.Meth
{
    /// <summary>
    /// The three well drop-down lists of the methylation overviews (assay, sample ID, quality at start).
    /// </summary>
    public class MethWellOptions : BaseWellOptions
    {
    }
}
