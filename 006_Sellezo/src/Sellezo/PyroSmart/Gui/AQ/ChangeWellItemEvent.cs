/*
 * Declares a handler signature taking an image, text and well option.
 */
using System.Drawing;
using System;

namespace Sellezo.PyroSmart.Gui.AQ
{
	public delegate void ChangeWellItemEventHandler(Image image, System.String Text, Sellezo.PyroSmart.Utils.WellOptions.WellParamters wellOption);

}
