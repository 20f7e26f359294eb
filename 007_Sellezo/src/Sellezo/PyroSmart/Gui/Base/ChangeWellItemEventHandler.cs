using System.Drawing;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Utils;

namespace Sellezo.PyroSmart.Gui.Base
{
    /// <summary>
    /// Passes the new image and text for a well option item.
    /// </summary>
    public delegate void ChangeWellItemEventHandler( Image image, string Text,
                                                   WellOptions.WellParamters wellOption);
}
