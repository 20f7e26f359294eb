/*
 * Loads one well's SQA analysis setup, its latest analysis result and its well data, then draws
 * them onto an SQAPyrogramControl. Setup becomes reference-peak flags. Result values become
 * histogram bars, scaled by the amplitude factor and a drop-off ratio, plus drop-off curves.
 * LoadWellData must run before the drawing helpers, because they read the stored result, setup and
 * well data and do nothing while these are null. The controller also cuts red plots of raw signal
 * between chosen dispensation moments, reanalyzes the well with an edited setup, and writes the
 * stored result back to the run document on commit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.BusinessLayer.Analysis;

using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Base;

using PririRa.Gui.SQA.UserControls.PyroPlot;



using PririRa.Interfaces;

using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Utils;

namespace PririRa.Gui.SQA.Pyrogram
{
    /// <summary>
	/// Summary description for PyrogramController.
	/// </summary>
    public class SQAPyrogramController : BasePyrogramController
    {
        /// <summary>
        /// Drop-off curves are requested for classes 0 through 4.
        /// </summary>
        private const int _nOfMaxDropOfflevels = 5;

        #region BasePyrogramController

        public SQAPyrogramController(int wellNr, AnalysisPolymorphismController analysisController)
            : this(wellNr, analysisController, AssayType.SQA)
        { }

        /// <summary>
        /// The two-argument constructor also passes SQA, so a different type only comes from the
        /// three-argument constructor or the setter.
        /// </summary>
        private AssayType assayType = AssayType.SQA;

        public SQAPyrogramController(int wellNr, AnalysisPolymorphismController analysisController, AssayType assayType)
            : base(wellNr, analysisController)
        {
            this.assayType = assayType;
        }

        public override void LoadWellData()
        {
            // A negative well number, or an analysis controller that is not an
            // SQAAnalysisController, leaves the stored result, setup and data unchanged.
            if (WellNr < 0 || SQAAnalysisController == null)
                return;

            ISQAWellAnalysisResult last_result = null;
            IWellData well_data = null;

            if (AnalysisController != null)
            {
                well_data = AnalysisController.RunDocument.GetWellData(WellNr);
                last_result = (ISQAWellAnalysisResult)SQAAnalysisController.GetLatestAnalysisResult( WellNr );
            }

            // The result is null when the well has no analysis; the setup then comes from the run
            // document instead of the result.
            this.SQAWellAnalysisResult = last_result;

            if (SQAWellAnalysisResult != null)
            {
                // The setup is taken from the result, so it matches the analysis that produced the
                // displayed values.
                this.SQAWellAnalysisSetup = SQAWellAnalysisResult.GetSetup() as ISQAWellAnalysisSetup; ;
            }
            else
            {
                ISQAWellAnalysisSetup well_analysis_setup = global::PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetWellAnalysisSetup(AnalysisController.RunDocument, WellNr);
                // A null setup from the run document keeps whatever setup was stored before.
                if (well_analysis_setup != null)
                    this.SQAWellAnalysisSetup = well_analysis_setup;
            }
            
            this._wellData = well_data;
        }

        /// <summary>
        /// Needs a stored setup, because SetDispOrder is called on it without a null check. The
        /// well's dispensation order is copied in before the setup replaces the one on the well.
        /// </summary>
        public override void ApplyAnalysisSetupAndReanalyze()
        {
            IWellSetup well_setup = AnalysisController.RunDocument.GetWellSetup(WellNr);
            this.SQAWellAnalysisSetup.SetDispOrder(well_setup.DispensationOrder);
            well_setup.AddOrReplaceWellAnalysisSetup(this.SQAWellAnalysisSetup);

            bool ok = AnalysisController.AnalyzeAndApplyChangeWithQuery(WellNr, well_setup);
            // Dirty is cleared only when the analyze-and-apply call returns true.
            if (ok)
                Dirty = false;
        }

        public AssayType AssayType
        {
            get { return assayType; }
            set { assayType = value; }
        }

        protected SQAAnalysisController SQAAnalysisController
        {
            get
            {
                // This is null for any other controller type, which makes LoadWellData return
                // early.
                return AnalysisController as SQAAnalysisController;
            }
        }

        protected ISQAWellAnalysisResult _last_result = null;

        public ISQAWellAnalysisResult SQAWellAnalysisResult
        {
            get { return _last_result; }
            private set { _last_result = value; }
        }

        protected ISQAWellAnalysisSetup _current_setup = null;

        public ISQAWellAnalysisSetup SQAWellAnalysisSetup
        {
            get { return _current_setup; }
            private set { _current_setup = value; }
        }

        public override void ReloadAnalysisResults(PyrogramControl pyrogram)
        {
            SQAPyrogramControl sqa_pyrogram = pyrogram as SQAPyrogramControl;
            if (sqa_pyrogram != null)
                Load_AnalysisResult_To_Pyrogram_Helper(sqa_pyrogram, true);
        }

        /// <summary>
        /// Turns known dispensations into reference-peak flags, one per dispensation. For example,
        /// knownDisps {0,3,1,0,2} with a dispensation order of length 4 gives {F,T,T,F,F}. That is
        /// longer than 4, so it is truncated to {F,T,T,F}. Flags shorter than the order are not set
        /// as reference peaks, and the allowed set becomes empty.
        /// </summary>
        private void Load_AnalysisSetup_To_Pyrogram_Helper(
                SQAPyrogramControl pyrogram, bool highlight_variable_region)
        {
            if (SQAWellAnalysisSetup != null && WellData != null)
            {
                String primerDispOrder;
                String dispositionOrder;
                AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out dispositionOrder, out primerDispOrder);

                int[] letterPositions = WellData.GetDispensationMomentsWithoutES();

                int[] knownDisps = SQAWellAnalysisSetup.KnownDisps;
                bool[] referencePeaks;

                // With no known dispensations, every dispensation gets a false flag.
                if (knownDisps == null)
                    referencePeaks = new bool[dispositionOrder.Length];
                else
                {
                    referencePeaks = new bool[knownDisps.Length];
                    for (int k = 0; k < knownDisps.Length; k++)
                        if (knownDisps[k] > 0)
                            referencePeaks[k] = true;
                        else
                            referencePeaks[k] = false;
                }

                bool[] knownDispsMod = new bool[] { };

                if (referencePeaks.Length == dispositionOrder.Length)
                {
                    knownDispsMod = referencePeaks;
                    pyrogram.SetReferencePeaks(knownDispsMod);
                }
                else if (referencePeaks.Length > dispositionOrder.Length)
                {
                    knownDispsMod = new bool[dispositionOrder.Length];

                    for (int index = 0; index < knownDispsMod.Length; index++)
                        knownDispsMod[index] = referencePeaks[index];

                    pyrogram.SetReferencePeaks(knownDispsMod);
                }

                pyrogram.SetAllowedReferencePeaks(knownDispsMod);
            }
        }

        /// <summary>
        /// Stored drop-off curves are cleared first, so a missing result or missing data leaves no
        /// old curves on the plot.
        /// </summary>
        private void Load_AnalysisResult_To_Pyrogram_Helper(
                SQAPyrogramControl pyrogram, bool highlight_variable_region)
        {
            pyrogram.ClearDropOff();

            if (SQAWellAnalysisResult != null && WellData != null)
            {
                String primerDispOrder;
                String dispositionOrder;
                AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out dispositionOrder, out primerDispOrder);

                int[] letterPositions = WellData.GetDispensationMomentsWithoutES();

                decimal[] normSignalValues = SQAWellAnalysisResult.GetNormalizedSignalValues();
                int[] classes = SQAWellAnalysisResult.GetCurrentClassification();
                // Multiply normalized values with amplitude factor
                int index = 0;
                // Each value is scaled in place by NormAmp; for example, 0.5 with NormAmp 2
                // becomes 1.0.
                foreach (decimal normSignalValue in normSignalValues)
                    normSignalValues[index++] = normSignalValue * Convert.ToDecimal(SQAWellAnalysisResult.NormAmp);

                // The ratio keeps its value across iterations. When dropOffs[0] is not positive,
                // the previous ratio is used, or 0 if none was set yet.
                decimal ratio = new Decimal(0);

                for (int i = 0; i < normSignalValues.Length; i++)
                {
                    if (i < classes.Length)
                    {
                        double[] dropOffs = null;
                        int classI = classes[i];
                        // Classes of 0 or below are treated as class 1 for scaling.
                        if (classI <= 1)
                            classI = 1;

                        // For example, curve {10,9,8} at i = 2 gives ratio 0.8, so 1.0 becomes
                        // 0.8. A value is left unscaled when its position is past the curve or
                        // past the classification.
                        dropOffs = SQAWellAnalysisResult.GetDropOffFunctions(classI);
                        if (dropOffs != null && dropOffs.Length > i)
                        {
                            if (dropOffs[0] > 0)
                                ratio = Convert.ToDecimal(dropOffs[i] / dropOffs[0]);

                            normSignalValues[i] = normSignalValues[i] * ratio;
                        }
                    }
                }

                // An empty result sets no histograms.
                if (normSignalValues.Length > 0)
                    pyrogram.SetHistograms(letterPositions, normSignalValues);

                // Unlike the scaling step, this loop includes class 0. Each non-empty curve is
                // passed at the dispensation positions.
                for (int cl = 0; cl < _nOfMaxDropOfflevels; cl++)
                {
                    double[] dropOffs = SQAWellAnalysisResult.GetDropOffFunctions(cl);
                    if (dropOffs != null && dropOffs.Length > 0)
                        pyrogram.SetDropOff(letterPositions, dropOffs);
                }
            }
        }

        /// <summary>
        /// The base drawing runs first; the SQA setup and result layers are then added, setup
        /// before result, and only to SQA controls.
        /// </summary>
        protected override void LoadPyrogramHelper( PyrogramControl pyrogram, 
                            bool highlight_variable_region, bool includeWellName)
        {
            base.LoadPyrogramHelper(pyrogram, highlight_variable_region, includeWellName);

            SQAPyrogramControl sqa_pyrogram = pyrogram as SQAPyrogramControl;

            if (sqa_pyrogram != null)
            {
                Load_AnalysisSetup_To_Pyrogram_Helper(pyrogram as SQAPyrogramControl, highlight_variable_region);
                Load_AnalysisResult_To_Pyrogram_Helper(pyrogram as SQAPyrogramControl, highlight_variable_region);
            }
        }

        protected override void LoadPyrogramHelper(
                BasePyrogramView pyrogramView, bool highlight_variable_region)
        {
            // Same layering as the control overload, for a control held by a view.
            base.LoadPyrogramHelper(pyrogramView, highlight_variable_region);

            SQAPyrogramControl sqa_pyrogram = pyrogramView.Pyrogram as SQAPyrogramControl;

            if (sqa_pyrogram != null)
            {
                Load_AnalysisSetup_To_Pyrogram_Helper(sqa_pyrogram, highlight_variable_region);
                Load_AnalysisResult_To_Pyrogram_Helper(sqa_pyrogram, highlight_variable_region);
            }
        }

        /// <summary>
        /// Builds one red plot per requested dispensation. Each plot holds the raw signal from one
        /// sample before that dispensation's moment up to one dispensation spacing later. The
        /// spacing is the gap between the first two positions. For example, positions {100,160,220}
        /// and dispIndex {1} give the bounds {160,220}.
        /// </summary>
        public void createListOfMarkedBasesPlots(List<int> dispIndex, out List<PyrogramPlot> markedPyrogramPlotList)
        {
            List<float> xList = new List<float>();
            List<float> yList = new List<float>();
            int[] letterPositions = WellData.GetDispensationMomentsWithoutES();
            int[] intensityTimeStamps = WellData.GetIntensityTimestamps();
            double[] intensities = WellData.GetInstensities();
            List<float> rawSignalTimeStamps = new List<float>();
            List<float> rawSignals = new List<float>();

            // Expects the intensity array to be at least as long as the timestamp array.
            for (int i = 0; i < intensityTimeStamps.Length; i++)
            {
                rawSignalTimeStamps.Add(Convert.ToSingle(intensityTimeStamps[i]));
                rawSignals.Add(Convert.ToSingle(intensities[i]));
            }

            List<float> disps = new List<float>();
            if (letterPositions.Length > 1)
            {
                int dispistance = letterPositions[1] - letterPositions[0];

                for (int i = 0; i < dispIndex.Count; i++)
                {
                    disps.Add(Convert.ToSingle(letterPositions[dispIndex[i]]));
                    disps.Add(Convert.ToSingle(letterPositions[dispIndex[i]] + dispistance));
                }
            }
            else
            {
                // With only one position, a single bound is used; GetTimestampIndices then closes
                // the segment at the end of the trace.
                disps.Add(Convert.ToSingle(letterPositions[dispIndex[0]]));
            }
            
            int[] indices = GetTimestampIndices(rawSignalTimeStamps, disps);
            int count = 0;

            markedPyrogramPlotList = new List<PyrogramPlot>();
            for(int k=0; k < (indices.Length / 2); k++)
            {
                xList = new List<float>();
                yList = new List<float>();

                PyrogramPlot pyrogramPlot = new PyrogramPlot();
                pyrogramPlot.Color = Color.Red;

                // A segment is skipped unless its start index is at least 2 and inside the trace.
                if ((indices[count]-1) > 0 && indices[count] < rawSignalTimeStamps.Count)
                {
                    for (int i = indices[count] - 1; i < indices[count + 1]; i++)
                    {
                        xList.Add(rawSignalTimeStamps[i]);
                        yList.Add(rawSignals[i]);
                    }

                    pyrogramPlot.SetValues(xList, yList);

                    markedPyrogramPlotList.Add(pyrogramPlot);
                }
                // Indices come in start/end pairs, so the cursor moves by two.
                count++; count++;
            }   
        }

        /// <summary>
        /// Walks both lists once, assuming each is ascending. For each moment it records the first
        /// timestamp index at or after it. For example, timestamps {0,10,20,30} and moments {15,25}
        /// give {2,3}. Moments after the last timestamp stay 0. When an odd number of moments is
        /// matched, the next slot is set to the timestamp count, so the last pair runs to the end.
        /// </summary>
        private static int[] GetTimestampIndices(List<Single> timeStamps, List<Single> dispMoments)
        {
            int maxIndices = Math.Max(2, dispMoments.Count);
            int[] timeIndices = new int[maxIndices];

            int timeStampIndex = 0;
            for (int i = 0; i < timeStamps.Count && timeStampIndex < dispMoments.Count; i++)
            {
                if (timeStamps[i] >= dispMoments[timeStampIndex])
                {
                    timeIndices[timeStampIndex] = i;
                    timeStampIndex++;
                    // Re-testing the same timestamp lets two close moments map to the same index.
                    i--; //Check the same dispensation dispMoment with the next timestamp as well
                }                
            }

            int div = 0;
            int mod;
            div = Math.DivRem(timeStampIndex, 2, out mod);

            if (mod != 0)
                timeIndices[timeStampIndex] = timeStamps.Count;

            return timeIndices;
        }
        
        #endregion

        #region ICommitable Members

        /// <summary>
        /// Stores the current result, which may be null if none was loaded, on the run document for
        /// this well, and marks the controller unedited.
        /// </summary>
        public override void Commit()
        {
            AnalysisController.RunDocument.AddWellAnalysisResult(WellNr, SQAWellAnalysisResult);

            Edited = false;
        }

        #endregion
    }
}
