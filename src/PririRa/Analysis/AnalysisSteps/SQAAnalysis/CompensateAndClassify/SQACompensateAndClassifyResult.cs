/*
 * Holds the output of the compensate-and-classify step; the constructor sets every reference
 * member to an empty value and Quality to Fail, so a result that is never filled in reads as
 * failed and has no nulls.
 */
using PririRa.Utils;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    public class SQACompensateAndClassifyResult
    {
        public SQACompensateAndClassifyResult()
        {
            Quality = Quality.Fail;
            Classification = new Histogram();
            BasecalledSequence = string.Empty;
            CompensatedData = new Histogram();
            NormalizedSignalValues = new Histogram();
            // A 0 by 0 array; ResultCode, QNorm, NormAmp and QKnownBases stay 0 until they are
            // set.
            DropOffFunctions = new double[0, 0];
            ClassificationDeviations = new Histogram();
        }

        public Quality Quality { get; set; }
        public int ResultCode { get; set; }
        public Histogram Classification { get; set; }
        public string BasecalledSequence { get; set; }
        public Histogram CompensatedData { get; set; }
        public Histogram NormalizedSignalValues { get; set; }
        public double[,] DropOffFunctions { get; set; }
        public double QNorm { get; set; }
        public double NormAmp { get; set; }
        public double QKnownBases { get; set; }        
        public Histogram ClassificationDeviations { get; set; }
    }
}
