using System.Collections.Generic;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Gui.Base;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.Gui.SQA.Histogram
{
    /// <summary>
    /// A controller to show a histogram.
    /// </summary>
    public class SQAHistogramController
    {
        /// <summary>
        /// Maximal number of classification levels to draw in histogram.
        /// </summary>
        private const int MaxClassificationlevels = 5;

        /// <summary>
        /// Current analysis.
        /// </summary>
        private readonly SQAAnalysisController _analysisController;

        /// <summary>
        /// Analysis result of corresponding well.
        /// </summary>
        private ISQAWellAnalysisResult m_sqaWellAnalysisResult;

        /// <summary>
        /// Wellnr of corresponding well.
        /// </summary>
        private readonly int m_wellNr;

        /// <summary>
        /// Raw data of corresponding well.
        /// </summary>
        private IWellData m_wellData;

        /// <summary>
        /// Constructor to create instance of SQAHistogramController
        /// </summary>
        /// <param name="wellNr">Corresponding wellnr</param>
        /// <param name="analysisController">Analysis controller</param>
        public SQAHistogramController(int wellNr, AnalysisPolymorphismController analysisController)
        {
            _analysisController = analysisController as SQAAnalysisController;
            m_wellNr = wellNr;
            LoadWellData();
        }

        /// <summary>
        /// Get out current analysis result;
        /// </summary>
        public ISQAWellAnalysisResult SQAWellAnalysisResult 
        {
            get
            {
                return m_sqaWellAnalysisResult;
            }
            private set
            {
                m_sqaWellAnalysisResult = value;
            }
        }

        /// <summary>
        /// Get out corresponding wellnr.
        /// </summary>
        public int WellNr
        {
            get
            {
                return m_wellNr;
            }
        }

        /// <summary>
        /// Get out current wellData.
        /// </summary>
        public IWellData WellData 
        { 
            get
            {
                return m_wellData;
            }

            private set
            {
                m_wellData = value;
            }
        }

        /// <summary>
        /// Load corresponding wellData and analysis result
        /// </summary>
        public void LoadWellData()
        {
            // A negative well number or a controller that is not an SQAAnalysisController leaves
            // WellData and the result unchanged, which keeps their earlier values or null.
            if (WellNr < 0 || _analysisController == null)
                return;

            ISQAWellAnalysisResult sqaWellAnalysisResult = null;
            if (_analysisController != null)
            {
                WellData = _analysisController.RunDocument.GetWellData(WellNr);
                sqaWellAnalysisResult = (ISQAWellAnalysisResult)_analysisController.GetLatestAnalysisResult(WellNr);
            }

            // The result is null while the well is not analyzed; LoadHistogram then draws nothing.
            SQAWellAnalysisResult = sqaWellAnalysisResult;
        }

        /// <summary>
        /// Init a histogram control to show normalized data.
        /// </summary>
        /// <param name="histogram">Histogram control to init</param>
        public void LoadHistogram( HistogramControl histogram )
        {
            var sqaHistogram = histogram as SQAHistogramControl;
            // Without loaded WellData (negative well number or no SQA controller) nothing is drawn.
            if (WellData == null)
                return;
            string dispensationOrder, dispensationMoments;
            AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out dispensationOrder, out dispensationMoments);
            int[] dispensationMomentsWithoutES = WellData.GetDispensationMomentsWithoutES();


            // load histogram data if well analyzed
            if (SQAWellAnalysisResult != null
                && sqaHistogram != null)
            {
                // convert values
                double[] xValues = new double[dispensationMomentsWithoutES.GetLength(0)];   // array for x-values defined by dispensation moments
                decimal[] decimalValues = SQAWellAnalysisResult.GetNormalizedSignalValues();

                // One normalized signal is needed per dispensation without ES; on a mismatch the
                // histogram is left as it was, without clearing.
                if (decimalValues.GetLength(0) != xValues.GetLength(0))
                    return;

                float[] yValues = new float[xValues.Length];
                for(int i = 0; i < xValues.Length; i++)
                {
                    // Each bar is centred half a unit into its slot, so dispensation 0 sits at 0.5
                    // and dispensation 3 at 3.5; with a bar width of 0.5 the bars do not touch.
                    xValues[i] = i + 0.5;
                    yValues[i] = (float)decimalValues[i];
                }

                int[] classification = SQAWellAnalysisResult.GetCurrentClassification();

                sqaHistogram.ClearClassificationlevels();

                List<double> currentClassificationLevels = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetClassificationLevels();
                List<float> classificationlevels = new List<float>();
                // At most MaxClassificationlevels levels are drawn; if the analysis supplies
                // seven, only the first five are kept, and if it supplies fewer, all of them are
                // kept.
                for (int i = 0; i < MaxClassificationlevels && i < currentClassificationLevels.Count; ++i)
                {
                    classificationlevels.Add(System.Convert.ToSingle(currentClassificationLevels[i]));
                }

                // draw histogram
                sqaHistogram.Histogram.Width = 0.5f; // width of bars 
                // The histogram is cleared before intensities, quality colours and levels are set,
                // and Refresh comes last so the data is complete when it is drawn.
                sqaHistogram.Clear();
                sqaHistogram.SetIntensities(xValues, WellData.GetDispensationOrderWithoutES(), yValues);
                List<double> peaks = new List<double>() { 0 };
                sqaHistogram.SetQualityColors(classification, SQAWellAnalysisResult.GetCurrentQualityOfBaseCalledSequence(), peaks);
                sqaHistogram.SetClassificationLevels(classificationlevels);
                sqaHistogram.Refresh();
            }
        }
    }
}
