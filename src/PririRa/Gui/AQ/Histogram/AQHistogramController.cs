/*
 * Specializes the base histogram controller, handing the well number and entry controller to the
 * base constructor and supplying an empty application-specific data hook.
 */
namespace PririRa.Gui.AQ.Histogram {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using PririRa.Gui.Base;
    using PririRa.Interfaces;
    using PririRa.Gui.UserControls.PyroPlot;

    public class AQHistogramController : BaseHistogramController {
        public AQHistogramController(Int32 wellNr, IEntryController entryController) : base(wellNr, entryController) { }

        /// <summary>
        /// The empty body means nothing extra is loaded into the histogram.
        /// </summary>
        protected override void LoadApplicationSpecificData(HistogramControl histogram) { }
    }
}
