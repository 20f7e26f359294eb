/*
 * Holds the run name, well number and APeakAdjustmentFactor; all three are set by the constructor
 * and all can be replaced through setters.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics
{
    public class PeakStatisticsParameters : IAnalysisStepParameters
    {
        /// <summary>
        /// The constructor always assigns this field, so the stored value is whatever runName is,
        /// including null.
        /// </summary>
        private string m_runName = string.Empty;
        private int m_wellNr;
        private double m_aPeakAdjustmentFactor;
        public PeakStatisticsParameters(string runName, int wellNr, double aPeakAdjustmentFactor)
        {
            m_runName = runName;
            m_wellNr = wellNr;
            m_aPeakAdjustmentFactor = aPeakAdjustmentFactor;
        }

        public string RunName
        {
            get { return m_runName; }
            set { m_runName = value; }
        }

        public int WellNr
        {
            get { return m_wellNr; }
            set { m_wellNr = value; }
        }

        public double APeakAdjustmentFactor
        {
            get { return m_aPeakAdjustmentFactor; }
            set { m_aPeakAdjustmentFactor = value; }
        }
    }
}
