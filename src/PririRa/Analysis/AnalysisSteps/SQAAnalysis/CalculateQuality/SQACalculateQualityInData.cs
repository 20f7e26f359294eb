/*
 * Bundles the inputs for the SQA quality calculation. The run data, filtered pyrogram and peak
 * properties go to the base CalculateQualityInData, and the outputs of the SQA
 * compensate-and-classify step are copied into read-only properties.
 */
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    public class SQACalculateQualityInData : CalculateQualityInData
    {
        //----------------------------------------------------------------
        #region Constructors
        //----------------------------------------------------------------
        public SQACalculateQualityInData(IRunDataProvider analysisInData, 
            IFilteredPyrogramProvider filteredPyrogram,
            IPeakPropertiesProvider peakProperties,
            SQACompensateAndClassifyResult compensateAndClassifyResult)                                               
            : base(analysisInData, filteredPyrogram, peakProperties, compensateAndClassifyResult.NormAmp)
        {
            // Every value comes from the one result object, which must not be null; the base
            // constructor call already dereferences it to read NormAmp.
            this.CompSignalValues = compensateAndClassifyResult.CompensatedData;
            this.Classification = compensateAndClassifyResult.Classification;
            this.QNorm = compensateAndClassifyResult.QNorm;
            this.QKnownBases = compensateAndClassifyResult.QKnownBases;
            this.ClassificationDeviations = compensateAndClassifyResult.ClassificationDeviations;
            // Sets the inherited NormAmp to the same value the base constructor already received.
            base.NormAmp = compensateAndClassifyResult.NormAmp;
            this.Quality = compensateAndClassifyResult.Quality;
            this.BasecalledSequence = compensateAndClassifyResult.BasecalledSequence;
        }
        #endregion

        //----------------------------------------------------------------
        #region Properties
        //----------------------------------------------------------------
        public Histogram CompSignalValues { get; private set; }
        /// <summary>
        /// The setters are private, so these values stay fixed once the constructor has copied
        /// them.
        /// </summary>
        public Histogram Classification { get; private set; }
        public string BasecalledSequence { get; private set; }
        public double QNorm { get; private set; }
        public double QKnownBases { get; private set; }
        public Histogram ClassificationDeviations { get; private set; }
        public PririRa.Utils.Quality Quality { get; private set; }
        #endregion
    }
}
