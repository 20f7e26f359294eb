using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    /// <summary>
    /// <para>Abstracts away hard values.
    /// It supplies the hard values given a requst for a certain value.</para>
    /// 
    /// <para>The purpose of this class is to make testing easier
    /// as well as giving some flexibility to the behavior in case defaults is changed.
    /// The provider also gives greater control over the values in the GUI.</para>
    /// </summary>
    public interface ICpGCalculateQualityDefaultParameterProvider : IAQCalculateQualityDefaultParameterProvider
    {
        /// <summary>
        /// Lower and upper limits applied to the bisulfite conversion control peaks when quality is
        /// assessed.
        /// </summary>
        ValuePair<double, double> BisulfiteConversionControlLimits { get; }
    }
}
