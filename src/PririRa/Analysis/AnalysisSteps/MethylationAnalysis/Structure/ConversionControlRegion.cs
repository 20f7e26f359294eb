using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    /// <summary>
    /// This class represents one bisulfite conversion control region
    /// </summary>
    /// <remarks>This class is a stand-alone structure and does
    /// not represent an own analysis step.</remarks>
    public class ConversionControlRegion : InPhaseRegion
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sequenceToAnalyze">Sequence of the conversion control region.</param>
        /// <param name="dispensationOrder">Dispensation order to use.</param>
        public ConversionControlRegion(Sequence sequenceToAnalyze, string dispensationOrder)
            : base(sequenceToAnalyze, dispensationOrder)
        {}

        #region ICloneable Members

        /// <summary>
        /// Clone.
        /// </summary>
        public override object Clone()
        {
            // The clone is rebuilt from the same sequence and dispensation order.
            // TransferDataToCopy then carries the remaining state from the base region.
            ConversionControlRegion ar = new ConversionControlRegion(m_sequence, m_dispensationOrder);
            TransferDataToCopy(ar);
            return ar;
        }

        #endregion
    }
}
