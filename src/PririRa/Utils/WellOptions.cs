namespace PririRa.Utils
{
    /// <summary>
    /// Options of the plate views.
    /// </summary>
    public static class WellOptions
    {
        /// <summary>
        /// The well information a plate view can show in a well.
        /// </summary>
        public enum WellParamters
        {
            None, Sample, Samples, Entry, Entrys, Note, Notes, Quality, Details, Reliability, LengthNucleotides,
            ScaleUp, MiAIport, AQCustomization, AQ, SNP, CpG, Mark, Ladder, Column5, Column6, Column7, REPEATS,
            INSTRUMENT_PARAMETER_NAME, DISPENSATION_ORDER, WELL_OPTION_EMPTY, WELL_OPTION_SAMPLE,
            WELL_OPTION_DEFINED_REFERENCE, WELL_OPTION_UNDEFINED_REFERENCE, WELL_OPTION_DILUTION_SERIES,
            // Further names PririRa callers use.
            CustomName, Methylation, MetylationBar, QualityBar, SampleName, SequencingBars,
            SequencingWindow, WellNumber
        }
    }
}
