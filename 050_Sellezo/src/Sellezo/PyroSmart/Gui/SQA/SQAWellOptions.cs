using System.Drawing;
using System.Windows.Forms;

using PririRa.BusinessLayer;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;
using PririRa.Gui.Utils;
using PririRa.Utils;

namespace PririRa.Gui.SQA
{
    /// <summary>
    /// Carries the image, text and option of a well item that changed.
    /// </summary>
    public delegate void ChangeWellItemEventHandler(Image image, string Text, WellOptions.WellParamters wellOption);
    /// <summary>
    /// Carries only the well option that was chosen.
    /// </summary>
    public delegate void WellOptionEventHandler(WellOptions.WellParamters wellOption);

    public partial class SQAWellOptions : PririRa.Gui.Base.BaseWellOptions
    {

    }
}
