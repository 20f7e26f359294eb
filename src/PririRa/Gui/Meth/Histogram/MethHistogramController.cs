/*
 * Passes bisulfite treatment control settings from a MethEntryController into a
 * MethHistogramControl, building on the base histogram controller for one well.
 */
using System.Resources;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Meth.UserControls.PyroPlot;
using PririRa.Interfaces;

namespace PririRa.Gui.Meth.Histogram
{
	public class MethHistogramController : BaseHistogramController
	{
		public MethHistogramController(int wellNr, IEntryController entryController) : base(wellNr, entryController)
		{
		}

		public MethEntryController MethEntryController
		{
			get
			{
				// Yields null when the entry controller is of another type.
				return _entryController as MethEntryController;
			}
		}

		protected override void LoadApplicationSpecificData(HistogramControl histogram)
		{
			MethHistogramControl methHistogramControl = histogram as MethHistogramControl;
			// Skipped without a MethEntryController; otherwise the histogram must be a
			// MethHistogramControl, or the calls below throw.
			if (MethEntryController != null)
			{
				methHistogramControl.SetIndividualBisulfiteTreatmentControls(MethEntryController.BisulfiteTreatmentControls);
				methHistogramControl.SetAllowedIndividualBisulfiteTreatmentControls(MethEntryController.AllowedBisulfiteTreatmentControls());
			}
		}
	}
}
