/*
 * Adds the sequence to analyze to the run input of AnalysisInData; unlike the arrays, this
 * sequence can be replaced later through its public setter.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
    public class VarablePositionAnalysisMethodInData : AnalysisInData, ITheoreticalDataProvider
    {
        public VarablePositionAnalysisMethodInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, 
            string sequenceToAnalyze) : base(intensities, timeStamps, dispMoments, dispOrder)
        {
            SequenceToAnalyze = sequenceToAnalyze;
        }
        #region ITheoreticalDataProvider Members

        public string SequenceToAnalyze
        {
            get;
            set;
        }

        #endregion

    }
}
