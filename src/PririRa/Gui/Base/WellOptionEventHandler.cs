/*
 * Callback that receives a changed well parameter.
 */
using PririRa.Utils;
using PririRa.Gui.Utils;

namespace PririRa.Gui.Base
{
    public delegate void WellOptionEventHandler (WellOptions.WellParamters wellOption);
}
