using PririRa.Gui.Base;

namespace PririRa.Gui.GT.EntryGui
{
    /// <summary>
    /// Entry view of a GT (SNP) assay setup: the base entry view (name, sequence to analyze,
    /// dispensation order with its generation, note), taking SNP sequences.
    /// </summary>
    public class GTEntryClass : BaseEntryView
    {
        public GTEntryClass()
        {
            // Only nucleotide and ambiguity codes, the slash and square brackets can be typed into
            // the sequence box.
            _SequenceToAnalyzeUctrl.TextBox.InputFilter = @"[ACGTRYKMSWBDHVN/\[\]]";
        }
    }
}
