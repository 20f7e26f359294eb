/*
 * Callback that carries an image, a text and a well parameter for a changed well item.
 */
using System.Drawing;
using PririRa.Utils;
using PririRa.Gui.Utils;

namespace PririRa.Gui.Base
{
    public delegate void ChangeWellItemEventHandler( Image image, string Text,
                                                   WellOptions.WellParamters wellOption);
}
