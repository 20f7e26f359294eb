/*
 * Carries the input of a methylation run: intensities, time stamps, dispensation moments and
 * order, and the sequence both after and before bisulfite treatment. Each constructor hands the
 * run data and converted sequence to the base class, then stores both sequences in this class's
 * own properties.
 */
namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    using PririRa.Analysis;
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
    using PririRa.Analysis.Structures;

    public class MethAnalysisInData : VarablePositionAnalysisMethodInData, IAnalysisMethodInData, IMethAnalysisMethodInData, IRunDataProvider, ITheoreticalDataProvider, IMethTheoreticalDataProvider
    {
        /// <summary>
        /// Kept as a plain string with no checks, so null or empty values pass through unchanged.
        /// </summary>
        private string sequenceBeforeBisulfiteTreatment;
        private Sequence convertedSequence;

        public MethAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, Sequence convertedSequence, string sequenceBeforeBisulfiteTreatment) : base(intensities, timeStamps, dispMoments, dispOrder, convertedSequence)
        {
            this.SequenceBeforeBisulfiteTreatment = sequenceBeforeBisulfiteTreatment;
            this.ConvertedSequence = convertedSequence;
        }

        /// <summary>
        /// Differs from the first constructor only by also forwarding a multi-shot dispensation
        /// order to the base.
        /// </summary>
        public MethAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, string multiShotDispensationOrder, Sequence convertedSequence, string sequenceBeforeBisulfiteTreatment) : base(intensities, timeStamps, dispMoments, dispOrder, multiShotDispensationOrder, convertedSequence)
        {
            this.SequenceBeforeBisulfiteTreatment = sequenceBeforeBisulfiteTreatment;
            this.ConvertedSequence = convertedSequence;
        }

        public string SequenceBeforeBisulfiteTreatment
        {
            get
            {
                return this.sequenceBeforeBisulfiteTreatment;
            }
            set
            {
                this.sequenceBeforeBisulfiteTreatment = value;
            }
        }

        /// <summary>
        /// Assigning this property replaces only this class's field, not the value given to the
        /// base constructor.
        /// </summary>
        public Sequence ConvertedSequence
        {
            get
            {
                return this.convertedSequence;
            }
            set
            {
                this.convertedSequence = value;
            }
        }
    }
}
