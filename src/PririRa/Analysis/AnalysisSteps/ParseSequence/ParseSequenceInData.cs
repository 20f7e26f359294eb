using PririRa.Analysis;
using PririRa.Analysis.Structures;
using System;


namespace PririRa.Analysis.AnalysisSteps.ParseSequence {
    /// <summary>
    /// Specifies the input data for the step specialized in parsing the <see cref="Sequence" /> property SequenceToAnalyze.
    /// </summary>
    public class ParseSequenceInData : IAnalysisStepInData, ITheoreticalDataProvider {
        /// <summary>
        /// Backing field for SequenceToAnalyze. Because this class is itself an
        /// ITheoreticalDataProvider, another ParseSequenceInData can be built directly from an
        /// instance.
        /// </summary>
        private Sequence mSequenceToAnalyze;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParseSequenceInData" /> class that has its sequence to analyze initialized
        /// to the value of the property <see cref="Sequence" /> in the specified
        /// <see href="IAnalysisStepInData">analysis step input data provider</see>.
        /// </summary>
        /// <exception cref="ArgumentNullException"><paramref name="analysisIndata" /> is a null reference.</exception>
        public ParseSequenceInData( ITheoreticalDataProvider analysisIndata ) {
            // Checked first because the provider is dereferenced below; this raises
            // ArgumentNullException instead of NullReferenceException.
            if ( analysisIndata == null ) {
                throw new ArgumentNullException( "analysisIndata" );
            }

            // The sequence is read once here, so later replacing the provider's SequenceToAnalyze
            // does not affect this instance.
            this.mSequenceToAnalyze = analysisIndata.SequenceToAnalyze;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParseSequenceInData" />.
        /// </summary>
        /// <param name="sequenceToAnalyze">The sequence to use for the analysis of variable positions.</param>
        public ParseSequenceInData( Sequence sequenceToAnalyze ) {
            this.mSequenceToAnalyze = sequenceToAnalyze;
        }

        /// <summary>
        /// Gets or sets the sequence to parse.
        /// </summary>
        /// <value>The sequence to parse.</value>
        public Sequence SequenceToAnalyze {
            get {
                return mSequenceToAnalyze;
            }
            set {
                mSequenceToAnalyze = value;
            }
        }
    }
}
