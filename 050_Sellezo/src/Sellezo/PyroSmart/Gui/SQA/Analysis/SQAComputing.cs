using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.BusinessLayer;

namespace Sellezo.PyroSmart.Gui.SQA.Analysis
{
    /// <summary>
    /// A parameterless notification that values have changed.
    /// </summary>
    public delegate void ValuesChangedDelegate();
}
