using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// Class for the input data of the compensate theoretical histogram step.
    /// </summary>
    public class CompensateTheoreticalHistogramInData : IAnalysisStepInData
    {
        /// <summary>
        /// Both fields can be replaced independently through the setters, which accept any value,
        /// including null.
        /// </summary>
        private TheoreticalHistogram fTheoreticalHistogram;
        private string fMultiShotDispensationOrder;
        
        /// <summary>
        /// Constructor of the compensate theoretical histogram step input data instance.
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram to be compensated.</param>
        public CompensateTheoreticalHistogramInData(TheoreticalHistogram theoreticalHistogram) 
        {
            this.fTheoreticalHistogram = theoreticalHistogram;
            // The order is read from the histogram once, here; assigning TheoreticalHistogram
            // later does not update MultiShotDispensationOrder, so the two can then disagree.
            this.MultiShotDispensationOrder = theoreticalHistogram.GetDispensationOrder();
        }

        /// <summary>
        /// Constructor of the compensate theoretical histogram step input data instance.
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram to be compensated.</param>
        /// <param name="multiShotDispensationOrder">The multi cycle dispensation order, for instance "CGTGTCGTGTC".</param>
        public CompensateTheoreticalHistogramInData(TheoreticalHistogram theoreticalHistogram, string multiShotDispensationOrder)
        {
            this.fTheoreticalHistogram = theoreticalHistogram;
            // The given order is stored as passed, with no check that it fits the histogram, so
            // the caller must keep the two consistent.
            this.MultiShotDispensationOrder = multiShotDispensationOrder;
        }

        /// <summary>
        /// Get or set the theoretical histogram which is to be compensated.
        /// </summary>
        public TheoreticalHistogram TheoreticalHistogram
        {
            get { return this.fTheoreticalHistogram; }
            set { this.fTheoreticalHistogram = value; }
        }

        /// <summary>
        /// Get or set the multi-shot dispensation order.
        /// </summary>
        public string MultiShotDispensationOrder
        {
            get { return this.fMultiShotDispensationOrder; }
            set { this.fMultiShotDispensationOrder = value; }
        }
    }
}
