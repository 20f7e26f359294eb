using PririRa.Gui.Base;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;

namespace PririRa.Gui.GT.Histogram
{
    /// <summary>
    /// Class GTHistogramController.
    /// </summary>
    public class GTHistogramController : BaseHistogramController
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GTHistogramController"/> class.
        /// </summary>
        /// <param name="wellNr">Well nr.</param>
        /// <param name="entryController">Entry controller.</param>
        public GTHistogramController(int wellNr, IEntryController entryController)
            : base(wellNr, entryController)
        {
        }

        /// <summary>
        /// Loads the application specific data.
        /// </summary>
        /// <param name="histogram">Histogram.</param>
        protected override void LoadApplicationSpecificData(HistogramControl histogram)
        {
        }
    }
}
