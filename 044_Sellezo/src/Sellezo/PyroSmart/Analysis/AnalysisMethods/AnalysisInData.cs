/*
 * Bundles the raw run input given to an analysis method: an intensity array, time stamps, disp
 * moments and a disp order string, each exposed through a get-only property. The constructor keeps
 * the references it receives without checking or copying them. Later changes the caller makes to
 * the arrays therefore show through the properties, and null arguments stay null.
 */
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Steps;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.Validation;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.Validation.Steps;
using Sellezo.PyroSmart.Analysis.TheoreticalData;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;
using Sellezo.PyroSmart.Analysis.AlignmentMethods;
using Sellezo.PyroSmart.Analysis.Comparison;
using Sellezo.PyroSmart.Utils.DataTransferObject;
using Sellezo.PyroSmart.Analysis.RunTimeStructures;
using Sellezo.PyroSmart.Analysis.Settings.AnalysisSettingsSets;


namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    public class AnalysisInData : IAnalysisMethodInData, IRunDataProvider
    {
        private string m_dispOrder = null;
        private int[] m_dispMoments = null;
        private double[] m_intensities = null;
        private int[] m_timeStamps = null;

        /// <summary>
        ///  Analysis method in data collector.
        /// </summary>
        /// <param name="intensities"></param>
        /// <param name="timeStamps"></param>
        /// <param name="dispMoments"></param>
        /// <param name="dispOrder"></param>
        public AnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder)
        {
            m_intensities = intensities;
            m_timeStamps = timeStamps;
            m_dispMoments = dispMoments;
            m_dispOrder = dispOrder;
        }

        /// <summary>
        /// Recomputed on every call by AnalysisUtils.GetDispIndices from m_dispMoments and
        /// m_timeStamps. Nothing is cached, so the result follows any change made to those two
        /// arrays after construction.
        /// </summary>
        public int[] GetDispIndexes()
        {
            return AnalysisUtils.GetDispIndices(m_dispMoments, m_timeStamps);
        }

        public double[] Intensities
        {
            get { return m_intensities; }
        }

        public int[] TimeStamps
        {
            get { return m_timeStamps; }
        }

        public int[] DispMoments
        {
            get { return m_dispMoments; }
        }

        public string DispOrder
        {
            get { return m_dispOrder; }
        }
    }
}
