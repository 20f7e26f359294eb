namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    /// <summary>
    /// A bisulfite converted sequence of a CpG assay: its methylation sites are read as those of
    /// a CpN sequence, where CpG sites are tested first.
    /// </summary>
    public class CpGSequence : CpNSequence
    {
        public CpGSequence()
        {
        }

        public CpGSequence(string sequence)
            : base(sequence)
        {
        }
    }
}
