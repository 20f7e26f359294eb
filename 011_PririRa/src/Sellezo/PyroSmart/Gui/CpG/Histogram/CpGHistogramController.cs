/*
 * Controller for a CpG well histogram. It fills the CpG histogram with the entry controller's
 * bisulfite treatment control data: the current controls, the allowed controls and the possible
 * control positions.
 */
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.CpG.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;


namespace Sellezo.PyroSmart.Gui.CpG.Histogram
{
    public class CpGHistogramController : BaseHistogramController
    {
        public CpGHistogramController(int wellNr, IEntryController entryController)
            : base(wellNr, entryController)
        {
        }

        /// <summary>
        /// Is null when the entry controller passed to the constructor is not a CpGEntryController.
        /// </summary>
        public CpGEntryController _cpGEntryController
        {
            get { return _entryController as CpGEntryController; }
        }

        protected override void LoadApplicationSpecificData(HistogramControl histogram)
        {
            CpGHistogramControl cpgHistogram = histogram as CpGHistogramControl;

          // For other entry controllers no bisulfite data is loaded.
          if (_cpGEntryController != null)
          {
            cpgHistogram.SetBisulfiteTreatmentControl(_cpGEntryController.BisulfiteTreatmentControls);

            cpgHistogram.SetAllowedBisulfiteTreatmentControl(_cpGEntryController.AllowedBisulfiteTreatmentControls());

            cpgHistogram.SetPossibleBisulfiteControlPositions(_cpGEntryController.PossibleBisulfiteControls());
          }
        }
    }
}
