/*
 * Carries the input for dispensation order generation: the converted sequence to analyze and the
 * sequence text from before bisulfite treatment. Both values are set through the constructor and
 * stay writable through properties.
 */
using System;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration
{
    /* PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationInData */
    public class MethDispensationOrderGenerationInData : IAnalysisStepInData
    {
        /// <summary>
        /// The sequence to generate the dispensation order for.
        /// </summary>
        private ConvertedSequence _sequenceToAnalyze;

        /// <summary>
        /// The sequence before bisulfite treatment
        /// </summary>
        private String _sequenceBeforeBisulfiteTreatment;

        /// <summary>
        /// Both values are stored as given, with no null or format checks.
        /// </summary>
        public MethDispensationOrderGenerationInData(ConvertedSequence sequenceToAnalyze, String sequenceBeforeBisulfiteTreatment)
        {
            SequenceToAnalyze = sequenceToAnalyze;
            SequenceBeforeBisulfiteTreatment = sequenceBeforeBisulfiteTreatment;
        }
        public ConvertedSequence SequenceToAnalyze
        {
            get
            {
                return _sequenceToAnalyze;
            }
            set
            {
                _sequenceToAnalyze = value;
            }
        }
        public String SequenceBeforeBisulfiteTreatment
        {
            get
            {
                return _sequenceBeforeBisulfiteTreatment;
            }
            set
            {
                _sequenceBeforeBisulfiteTreatment = value;
            }
        }
    }
}
