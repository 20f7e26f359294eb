/*
 * Assay controller state for bisulfite treatment controls and their positions, the allowed
 * controls, and the sequence before bisulfite treatment.
 */
namespace PririRa.PlugInInterfaces.MockMeth {

    public interface IMockMethAssayController {

        bool[] BisulfiteTreatmentControls { get; set; }

        bool[] BisulfiteTreatmentControlPositions { get; set; }

        bool[] AllowedBisulfiteTreatmentControls();

        string SequenceBeforeBisulfiteTreatment { get; set; }
    }
}
