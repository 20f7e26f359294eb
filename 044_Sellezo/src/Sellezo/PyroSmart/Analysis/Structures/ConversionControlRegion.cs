using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Conversion Control Region class. Similar to an In-Phase region,
    /// except the sequence used for comparison will be compared without
    /// first removing the conversion control peaks.
    /// </summary>
    public class ConversionControlRegion : InPhaseRegion
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sequenceToAnalyze">PyroSequence from which Region should be extracted and held.</param>
        /// <param name="dispensationOrder">Dispensation Order string containing desired Nucleotides to extract and arrange.</param>
        public ConversionControlRegion(Sequence sequenceToAnalyze, string dispensationOrder)
            : base(sequenceToAnalyze, dispensationOrder)
        {
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Creating ConversionControlRegion rather than InPhaseRegion keeps the copy a
            // conversion control region, not an in-phase one.
            ConversionControlRegion newRegion = 
                new ConversionControlRegion(this.m_sequence, this.m_dispensationOrder);
            // The constructor takes only the sequence and dispensation order, so the rest of the
            // state is moved onto the copy afterwards.
            this.TransferDataToCopy(newRegion);
            return newRegion;
        }
    }
}
