/*
 * Builds the SQA histogram for one well. The constructor keeps the analysis controller and loads
 * the well's data and latest analysis result. LoadHistogram then turns that result's normalized
 * signal values, the dispensation order and the current classification into bars, quality colours
 * and classification levels on an SQAHistogramControl. Calling LoadWellData again reloads both
 * values before a redraw.
 */
using System;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Interfaces.DataSet;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Interfaces.ProtocolSetup;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot;

namespace Sellezo.PyroSmart.Gui.SQA.Histogram
{
	public class SQAHistogramController
    {
        private SQAAnalysisController _sQAAnalysisController;
        ISQAWellAnalysisResult _last_result;
        int _wellNr;
		IWellData _wellData;

        /// <summary>
        /// Caps how many classification levels reach the histogram; if the analysis returns more,
        /// only the first five are drawn.
        /// </summary>
        const int _nOfMaxDropOfflevels = 5;

        public SQAHistogramController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            // The as-cast gives null for any other controller type; LoadWellData then returns
            // early, WellData and the result stay null, and LoadHistogram draws nothing.
            _sQAAnalysisController = analysisController as SQAAnalysisController;
            _wellNr = wellNr;
            LoadWellData();
        }

        public ISQAWellAnalysisResult SQAWellAnalysisResult
        { 
            get { return _last_result;}
            private set { _last_result = value; }
        }

        public int WellNr
        { get { return _wellNr; } }

        public IWellData WellData
        {
            get { return _wellData; }
			private set { _wellData = value; }
        }

        public void LoadWellData()
        {
            // A negative well number or a missing controller leaves WellData and the result as
            // they were.
            if (WellNr < 0 || _sQAAnalysisController == null) return;

            ISQAWellAnalysisResult res = null;
            if(_sQAAnalysisController != null)
            {
				WellData = _sQAAnalysisController.RunDocument.GetWellData(WellNr);
				// An explicit cast, so a non-null result of another type throws here instead of
				// becoming null.
				res = (ISQAWellAnalysisResult)_sQAAnalysisController.GetLatestAnalysisResult(WellNr);
            }
            SQAWellAnalysisResult = res;
        }

        public void LoadHistogram(HistogramControl histogram)
        { 
            SQAHistogramControl sqaHistogram = histogram as SQAHistogramControl;
            if (WellData == null) return;
            string dispOrderWithoutES;
            string dispTimesWithoutES;
            AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out dispOrderWithoutES, out dispTimesWithoutES);
            int[] dispTimesInt = WellData.GetDispensationMomentsWithoutES();
            // Without loaded WellData, an analysis result or an SQA histogram control nothing
            // is drawn.
            if (SQAWellAnalysisResult != null && sqaHistogram != null)
            {
                double[] dispOrderList = new double[dispTimesInt.GetLength(0)];
                decimal[] nsResults = SQAWellAnalysisResult.GetNormalizedSignalValues();
                decimal normAmp = Convert.ToDecimal(SQAWellAnalysisResult.NormAmp);
                // Each dispensation needs exactly one normalized signal. On a count mismatch the
                // method returns before Clear, so the control keeps whatever it showed before.
                if (nsResults.GetLength(0) != dispOrderList.GetLength(0)) return;

                float[] nsListFloat = new float[dispOrderList.Length];

                for (int i = 0; i < dispOrderList.Length; i++)
                {
                    // Bars sit at half-step positions, with index 0 at 0.5 and index 1 at 1.5, and
                    // the bar width is set to 0.5 below.
                    dispOrderList[i] = i + 0.5;
                    nsListFloat[i] = (float)((float)nsResults[i]);
                }

                int[] nOfOrdersByQuality = SQAWellAnalysisResult.GetCurrentClassification();

                int nGoodOrders = SQAWellAnalysisResult.GetCurrentGoodDisp();
                int nUncertainOrders = SQAWellAnalysisResult.GetCurrentUncertainDisp();
                int nFailedOrders = SQAWellAnalysisResult.GetCurrentFailedDisp();

                System.Collections.Generic.List<int> goodDispNumbers = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> uncertainDispNumbers = new System.Collections.Generic.List<int>();
                System.Collections.Generic.List<int> failedDispNumbers = new System.Collections.Generic.List<int>();
                
                // Only entries with a positive value are coloured, and the index alone decides the
                // colour. For example, with 3 good and 2 uncertain orders, indices 0 to 2 are
                // good, 3 and 4 are uncertain, and 5 onward are failed.
                for (int i = 0; i < nOfOrdersByQuality.Length; i++)
                {
                    if (nOfOrdersByQuality[i] > 0)
                    {
                        if (i < nGoodOrders)
                        {
                            goodDispNumbers.Add(i);
                        }
                        else if (i < nGoodOrders + nUncertainOrders)
                        {
                            uncertainDispNumbers.Add(i);
                        }
                        else
                        {
                            failedDispNumbers.Add(i);
                        }
                    }
                }

                sqaHistogram.ClearClassificationlevels();
                System.Collections.Generic.List<double> NSLevels = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetClassificationLevels();
                System.Collections.Generic.List<float> NSLevelsFloat = new System.Collections.Generic.List<float>();
                // Stops at the smaller of the cap and the number of levels returned.
                for (int i = 0; i < _nOfMaxDropOfflevels && i < NSLevels.Count; i++)
                {
                    NSLevelsFloat.Add(Convert.ToSingle(NSLevels[i]));
                }

                sqaHistogram.Histogram.Width = 0.5f;
                // Data is cleared before new intensities, colours and levels are set; Refresh
                // comes last so the control redraws with all three in place.
                sqaHistogram.Clear();
                sqaHistogram.SetIntensities(dispOrderList, WellData.GetDispensationOrderWithoutES(), nsListFloat);
                sqaHistogram.SetQualityColors(goodDispNumbers, uncertainDispNumbers, failedDispNumbers);
                sqaHistogram.SetClassificationLevels(NSLevelsFloat);
                sqaHistogram.Refresh();
            }
        }
    }
}
