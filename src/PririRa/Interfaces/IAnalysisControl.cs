/*
 * Pairs a menu strip with an analysis controller; both are read-only here.
 */
using System.Windows.Forms;

namespace PririRa.Interfaces
{

    public interface IAnalysisControl
    {

        MenuStrip Menu
        {
            get;
        }
        IAnalysisController AnalysisController
        {
            get;
        }
    }
}
