/*
 * Bundles one run's measured intensities and time stamps with its dispense moments, dispense order
 * and the sequence to analyze, and exposes them through the analysis input interfaces.
 */
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Analyzers;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    public class AnalysisMethodInData : IAnalysisMethodInData, ITheoreticalDataProvider, IRunDataProvider
    {
        private string m_dispOrder;
        private int[] m_dispMoments;
        private double[] m_intensities; 
        private int[] m_timeStamps;
        private string m_sequenceToAnalyze;

        /// <summary>
        /// The arrays are kept by reference, not copied, so later changes the caller makes to them
        /// show through the properties and GetDispIndexes.
        /// </summary>
        public AnalysisMethodInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, string sequenceToAnalyze)
        {
            m_intensities = intensities;
            m_timeStamps = timeStamps;
            m_dispMoments = dispMoments;
            m_dispOrder = dispOrder;
            m_sequenceToAnalyze = sequenceToAnalyze;
        }

        #region IAnalysisMethodInData Members

        /// <summary>
        /// Recomputed on every call from the dispense moments and time stamps, with nothing cached.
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

        public string SequenceToAnalyze
        {
            get { return m_sequenceToAnalyze; }
            // The only setter, so the same run data can be analyzed against a different sequence.
            set { m_sequenceToAnalyze = value; }
        }

        #endregion
    }
}
