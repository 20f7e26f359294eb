using System.Drawing;
using System.Windows.Forms;

using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.SQA
{
    /// <summary>
    /// Carries the image, text and option of a well item that changed.
    /// </summary>
    public delegate void ChangeWellItemEventHandler(Image image, string Text, WellOptions.WellParamters wellOption);
    /// <summary>
    /// Carries only the well option that was chosen.
    /// </summary>
    public delegate void WellOptionEventHandler(WellOptions.WellParamters wellOption);

    public partial class SQAWellOptions : UserControl
    {

    }
}
