/*
 * Holds the input for pyrogram characterisation; its only member is a constructor that passes
 * every argument unchanged to the base class.
 */
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    public class PyrogramCharacterisationInData : VarablePositionAnalysisMethodInData
    {
        public PyrogramCharacterisationInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, Sequence sequenceToAnalyze)
            : base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze)
        {
        }
    }
}
