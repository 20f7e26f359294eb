using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    /// <summary>
    /// Raised with the well option that was chosen.
    /// </summary>
    public delegate void WellOptionEventHandler (WellOptions.WellParamters wellOption);
}
