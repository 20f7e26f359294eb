/*
 * Binds one well's measured data from the run document to a pyrogram plot and to its title. The
 * constructor stores the well number and the analysis controller, then loads the well's data right
 * away. Each LoadPyrogram variant clears the target control and calls the virtual
 * LoadPyrogramHelper. That helper first pushes intensities, baseline, reagents and peak heights,
 * then sets the title or the well and S2A labels. Signal values, baseline offsets and well names
 * are read from the controller's run document on every call, but well data stays cached until
 * LoadWellData runs again. Setting Dirty to true also marks the shared analysis controller dirty.
 */
using System;
using System.Text;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Instrument;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using System.Collections.Generic;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Instrument;
using Sellezo.PyroSmart.AnalysisEngine;

namespace Sellezo.PyroSmart.Gui.Base
{
    public partial class BasePyrogramController : IBasePyrogramController
    {
        /// <summary>
        /// Cached well data, filled by LoadWellData. It is null when there is no analysis
        /// controller.
        /// </summary>
        protected IWellData _wellData;
        protected readonly int _wellNr;
        /// <summary>
        /// Set through the Dirty property, which also passes a true value on to the analysis
        /// controller.
        /// </summary>
        protected bool _dirty;
        protected bool _edited;
        protected AnalysisPolymorphismController _analysisController;

        /// <summary>
        /// LoadWellData is virtual, so a derived override runs here before the derived
        /// constructor's body has run.
        /// </summary>
        protected internal BasePyrogramController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            _wellNr = wellNr;
            AnalysisController = analysisController;
            LoadWellData();
        }

        /// <summary>
        /// Leaves _wellData null when there is no controller. The pyrogram loaders then skip all
        /// data and set only the title.
        /// </summary>
        public virtual void LoadWellData()
        {
            IWellData wellData = null;
            if (AnalysisController != null)
            {
                wellData = ((IRunData)AnalysisController.RunDocument).GetWellData(WellNr);
            }
            _wellData = wellData;
        }

        /// <summary>
        /// These setters do nothing in the base class, so values assigned here are dropped unless a
        /// derived class overrides them.
        /// </summary>
        public virtual bool[] ReferencePeaks { set { } }

        public virtual bool[] BisulfiteTreatmentControls { set { } }

        public AnalysisPolymorphismController AnalysisController
        {
            get
            {
                return _analysisController;
            }
            private set
            {
                _analysisController = value;
            }
        }

        public int WellNr { get { return _wellNr; } }

        public IWellData WellData
        {
            get { return _wellData; }
            private set { _wellData = value; }
        }

        public bool Dirty
        {
            get
            {
                return _dirty;
            }
            // Only a true value is passed on. Setting false clears this well's flag but leaves the
            // analysis controller's Dirty as it was.
            protected set
            {
                _dirty = value;
                if (_dirty)
                {
                    AnalysisController.Dirty = _dirty;
                }
            }
        }

        public bool Edited
        {
            get
            {
                return _edited;
            }
            protected set
            {
                _edited = value;
            }
        }

        public double[] GetBaseLineOffsets(int wellNr)
        {
            return ((IRunData)AnalysisController.RunDocument).GetBaseLineOffsets(wellNr);
        }

        public double[] GetSignalValues()
        {
            return ((IRunData)AnalysisController.RunDocument).GetSignalValues(WellNr);
        }

        public double GetSSignalValue()
        {
            return ((IRunData)AnalysisController.RunDocument).GetSSignalValue(WellNr);
        }

        /// <summary>
        /// The base returns an empty string, so the S2A part of a header is empty unless a derived
        /// class overrides this.
        /// </summary>
        public virtual string GetS2A()
        {
            return "";
        }

        public IWellData GetWellData(int wellNr)
        {
            return _wellData;
        }

        /// <summary>
        /// Only a PyrogramControl is filled, always with the well name in the title; any other plot
        /// type is left untouched.
        /// </summary>
        public void TransferWellDataToPlot(PyroPlotControl pyroPlot)
        {
            PyrogramControl pt = pyroPlot as PyrogramControl;
            if (pt != null)
            {
                LoadPyrogram(pt, true);
            }
        }

        /// <summary>
        /// The control is cleared first so that no curves or title from an earlier well remain
        /// before the helper adds new data.
        /// </summary>
        public void LoadPyrogram(PyrogramControl pyrogram, Boolean includeWellName)
        {
            if (pyrogram != null)
            {
                pyrogram.Clear();
                LoadPyrogramHelper(pyrogram, true, includeWellName);
            }
        }

        public void LoadPyrogram(BasePyrogramView pyrogramView)
        {
            if (pyrogramView != null)
            {
                pyrogramView.Pyrogram.Clear();
                LoadPyrogramHelper(pyrogramView, true);
            }
        }

        /// <summary>
        /// The same as LoadPyrogram except that it passes false for highlight_variable_region to
        /// the helper.
        /// </summary>
        public void LoadPyrogramWihthoutHighLightRegion(PyrogramControl pyrogram, Boolean includeWellName)
        {
            if (pyrogram != null)
            {
                pyrogram.Clear();
                LoadPyrogramHelper(pyrogram, false, includeWellName);
            }
        }

        public void LoadPyrogramWihthoutHighLightRegion(BasePyrogramView pyrogramView)
        {
            if (pyrogramView != null)
            {
                pyrogramView.Pyrogram.Clear();
                LoadPyrogramHelper(pyrogramView, false);
            }
        }

        /// <summary>
        /// Does nothing when no well data is loaded. Otherwise it converts the dispensation order,
        /// reads the raw series, and sends them to the control in a fixed order.
        /// </summary>
        protected void Load_Welldata_To_Pyrogram_Helper(PyrogramControl pyrogram, Boolean highlight_variable_region)
        {
            if (WellData != null)
            {
                string sequence;
                string disporder;
                AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out sequence, out disporder);
                double[] intensities = WellData.GetInstensities();
                int[] timestamps = WellData.GetIntensityTimestamps();
                double[] offsets = GetBaseLineOffsets(WellNr);
                int[] dispensation_moments = WellData.GetDispensationMoments();
                int[] dispensationMomentsWithoutES = WellData.GetDispensationMomentsWithoutES();
                // The indices come from the full timestamp array, before
                // RemoveAbundantDispensations shortens it below.
                int[] disp_indices = AnalysisUtils.GetDispIndices(dispensationMomentsWithoutES, timestamps);
                double[] peakHeights = GetSignalValues();
                // Baseline, reagents and peak heights are set only when the well has dispensation
                // moments; intensities are set in every case.
                if (dispensation_moments.Length > 0)
                {
                    pyrogram.SetBaseLine(dispensationMomentsWithoutES, offsets);
                    pyrogram.SetReagents(dispensation_moments, disporder);
                    pyrogram.SetPeakHeights(peakHeights);
                }
                // Trims both arrays in place, so the control receives only readings from before
                // the cutoff that follows the last dispensation.
                RemoveAbundantDispensations(ref intensities, ref timestamps, dispensation_moments);
                pyrogram.SetIntensities(timestamps, intensities, disp_indices);
            }
        }

        public string GetWellAndS2AHeader()
        {
            StringBuilder result = new StringBuilder();
            result.Append(PlateFormat.WellName(AnalysisController.RunDocument.PlateFormat, WellNr));
            result.Append(": ");
            result.Append(GetS2A());
            return result.ToString();
        }

        public string GetS2AHeader()
        {
            StringBuilder result = new StringBuilder();
            result.Append(GetS2A());
            return result.ToString();
        }

        /// <summary>
        /// Chooses a title of well name plus S2A, or S2A alone.
        /// </summary>
        protected void Load_Info_To_Pyrogram_Helper(PyrogramControl pyrogram, Boolean includeWellName)
        {
            if (includeWellName)
            {
                pyrogram.Title = GetWellAndS2AHeader();
            }
            else
            {
                pyrogram.Title = GetS2AHeader();
            }
        }

        /// <summary>
        /// The view form has separate Well and S2A fields instead of a single title string.
        /// </summary>
        protected void Load_Info_To_Pyrogram_Helper(BasePyrogramView pyrogramView)
        {
            pyrogramView.Well = PlateFormat.WellName(AnalysisController.RunDocument.PlateFormat, WellNr);
            pyrogramView.S2A = GetS2A();
        }

        /// <summary>
        /// Data is loaded before the title, and derived classes can override this to add their own
        /// steps.
        /// </summary>
        protected virtual void LoadPyrogramHelper(PyrogramControl pyrogram, Boolean highlight_variable_region, Boolean includeWellName)
        {
            Load_Welldata_To_Pyrogram_Helper(pyrogram, highlight_variable_region);
            Load_Info_To_Pyrogram_Helper(pyrogram, includeWellName);
        }

        protected virtual void LoadPyrogramHelper(BasePyrogramView pyrogramView, Boolean highlight_variable_region)
        {
            Load_Welldata_To_Pyrogram_Helper(pyrogramView.Pyrogram, highlight_variable_region);
            Load_Info_To_Pyrogram_Helper(pyrogramView);
        }

        /// <summary>
        /// Takes the arrays by ref so it can swap in shorter arrays. If there are no dispensation
        /// moments, or the two array lengths differ, both arrays are returned unchanged.
        /// </summary>
        private static void RemoveAbundantDispensations(ref double[] intensities, ref int[] timestamps, int[] dispensationMoments)
        {
            //Remove any intensity values well after the last dispensation since they have no meaning in the analysis.
            if (dispensationMoments.Length > 0
                && timestamps.Length == intensities.Length)
            {
                List<int> newTimestamps = new List<int>();
                List<double> newIntensities = new List<double>();

                // For example, if the last dispensation moment is 120000, the cutoff is 180000: a
                // timestamp of 179999 is kept, and 180000 or anything after it is dropped.
                int lastDispMoment = dispensationMoments[dispensationMoments.Length - 1] + 60000;

                for (int i = 0; i < timestamps.Length; i++)
                {
                    // Stops at the first timestamp at or past the cutoff, so every later sample is
                    // dropped as well, whatever its value.
                    if (timestamps[i] >= lastDispMoment)
                    {
                        break;
                    }
                    newTimestamps.Add(timestamps[i]);
                    newIntensities.Add(intensities[i]);
                }
                timestamps = newTimestamps.ToArray();
                intensities = newIntensities.ToArray();
            }
        }

        /// <summary>
        /// Builds the result text from a list of consecutive positions plus the warning messages.
        /// Only warnings whose severity equals the highest severity among polyWarnings are
        /// included, separated by '\n'.
        /// </summary>
        protected static string GenerateResultToolStripText(IPolymorphismWellAnalysisResult result, int[] polyIndices, IRegionWarning[] polyWarnings, ref int position)
        {
            StringBuilder message = new StringBuilder();
            if (polyWarnings.Length > 0)
            {
                WarningSeverity highestSeverity = BaseAnalysisController.GetHighestSeverity(polyWarnings);
                foreach (IRegionWarning polyWarning in polyWarnings)
                {
                    if (polyWarning.Severity == highestSeverity)
                    {
                        if (message.Length > 0)
                        {
                            message.Append('\n');
                        }
                        message.Append(polyWarning.Message);
                    }
                }
            }

            StringBuilder text = new StringBuilder("Position ");
            text.Append(position);
            // position is a ref argument and goes up once for each extra index. Starting at 5 with
            // three indices, the text is "Position 5, 6, 7" and the caller's position ends at 7;
            // with zero or one index it stays at 5.
            for (int i = 1; i < polyIndices.Length; i++)
            {
                position++;
                text.Append(", " + position);
            }

            // The warning block is added on a new line only when at least one message was
            // collected.
            return (text.ToString() + (!string.IsNullOrEmpty(message.ToString()) ? Environment.NewLine + message.ToString() : string.Empty));
        }

        /// <summary>
        /// Empty hooks in the base class for derived controllers to override.
        /// </summary>
        public virtual void Commit()
        {
        }

        public virtual void ReloadAnalysisResults(PyrogramControl pyrogram)
        {
        }
    }
}
