using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    /// <summary>
    /// Class for the result of the compensate theoretical histogram step
    /// </summary>
    public class CompensateTheoreticalHistogramResult : IAnalysisStepResult
    {
        private TheoreticalHistogram fCompensatedTheoreticalHistogram;
        
        /// <summary>
        /// Constructor for the compensate theoretical histogram result
        /// </summary>
        /// <param name="compensatedTheoreticalHistogram">The compensated theoretical histogram to save</param>
        public CompensateTheoreticalHistogramResult(TheoreticalHistogram compensatedTheoreticalHistogram)
        {
            // The histogram reference is kept as given, null included; the setter lets a later
            // step replace it.
            this.fCompensatedTheoreticalHistogram = compensatedTheoreticalHistogram;
        }
        
        /// <summary>
        /// The compensated theoretical histogram calculated in the compensate theoretical histogram step
        /// </summary>
        public TheoreticalHistogram CompensatedTheoreticalHistogram 
        { 
            get { return this.fCompensatedTheoreticalHistogram; }
            set { this.fCompensatedTheoreticalHistogram = value; }
        }

    }
}
