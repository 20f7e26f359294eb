using System.Drawing;
using System.Windows.Forms;

using PririRa.BusinessLayer;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;
using PririRa.Gui.Utils;
using PririRa.Utils;

namespace PririRa.Gui.SQA
{
    public partial class SQAWellOptions : PririRa.Gui.Base.BaseWellOptions
    {

    }
}
