/*
 * Holds one plain, settable copy of the SQA well-analysis parameters and the dispensation order,
 * exposed through ISQAWellAnalysisSetupParameters. The entry controller builds one from the live
 * setup as a baseline snapshot. It later compares that snapshot field by field with the current
 * setup to write change-log entries.
 */
namespace PririRa.Gui.SQA
{
    using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;

    public class SQAAssaySetupValues : ISQAWellAnalysisSetupParameters
    {
        public SQAAssaySetupValues(decimal aPeakReductionFactor, decimal rluCutOffCheckValue, decimal rluCutOffFailedValue, int[] knownDisps, int qualityControlWindow, bool plusShiftCompensation, bool minusShiftCompensation, bool homopolymer, string dispensationOrder)
        {
            this.APeakReductionFactor = aPeakReductionFactor;
            this.RLUCutOffCheckValue = rluCutOffCheckValue;
            this.RLUCutOffFailedValue = rluCutOffFailedValue;
            // The array is kept as the reference passed in; it is not copied.
            this.KnownDisps = knownDisps;
            this.QualityControlWindow = qualityControlWindow;
            this.PlusShiftCompensation = plusShiftCompensation;
            this.MinusShiftCompensation = minusShiftCompensation;
            this.Homopolymer = homopolymer;
            this.DispensationOrder = dispensationOrder;
        }

        public decimal APeakReductionFactor { get; set; }

        public decimal RLUCutOffCheckValue { get; set; }

        public decimal RLUCutOffFailedValue { get; set; }

        public int[] KnownDisps { get; set; }

        public int QualityControlWindow { get; set; }

        public bool PlusShiftCompensation { get; set; }

        public bool MinusShiftCompensation { get; set; }

        public bool Homopolymer { get; set; }

        public string DispensationOrder { get; set; }

        /// <summary>
        /// Returns the stored order unchanged, so a snapshot answers GetDispOrder the same way the
        /// live setup does when the two orders are compared.
        /// </summary>
        public string GetDispOrder()
        {
            return this.DispensationOrder;
        }
    }
}
