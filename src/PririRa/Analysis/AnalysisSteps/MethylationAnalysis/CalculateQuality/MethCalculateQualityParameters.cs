/*
 * Holds the quality-calculation parameters for methylation runs. It adds a pair of bisulfite
 * conversion control limits, seeded from the default-value provider, and an array of flags for
 * enabled bisulfite controls.
 */
using global::System.Linq;
using global::System.Text;
using global::PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using global::PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality
{
    public class MethCalculateQualityParameters : AQCalculateQualityParameters
    {
        #region Memebers
        private ValuePair<double, double> m_bisulfiteConversionControlLimits;
        private bool[] m_enabledBisulfiteControls;
        #endregion
        #region Constructors

        public MethCalculateQualityParameters(IMethCalculateQualityDefaultParameterProvider defaultValues)
            : base(defaultValues)
        {
            // Only the limits are taken from the defaults. EnabledBisulfiteControls stays null
            // until a caller assigns it.
            m_bisulfiteConversionControlLimits = defaultValues.BisulfiteConversionControlLimits;
        }

        #endregion
        #region Properties
        public ValuePair<double, double> BisulfiteConversionControlLimits
        {
            get { return m_bisulfiteConversionControlLimits; }
            set { m_bisulfiteConversionControlLimits = value;}
        }

        public bool[] EnabledBisulfiteControls
        {
            get { return m_enabledBisulfiteControls; }
            set { m_enabledBisulfiteControls = value; }
        }

        #endregion
    }
}
