/*
 * Declares the read-only default values that a quality calculation needs: warning switches, peak
 * and window counts, RLU cutoff limits and four lists of SFP limits, on top of the general quality
 * default provider; SQACalculateQualityParameters copies each of them once in its constructor.
 */
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Utils;
using System.Collections.Generic;


namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    public interface ISQACalculateQualityDefaultParameterProvider : ICalculateQualityDefaultParameterProvider
    {
        int MinNoOfPeaksAllowed { get; }
        bool HomopolymerWarningOn { get; }
        bool WidePeaksWarningOn { get; }
        bool SpuriousPeaksWarningOn { get; }
        bool DispErrorWarningOn { get; }
        bool RPHWarningOn { get; }
        bool InitialBaselineWarningOn { get; }
        bool PeakHeightVarWarningOn { get; }
        bool SPFWarningOn { get; }
        bool SNWarningOn { get; }
        bool BackgroundWarningOn { get; }
        bool WarningDetectionOn { get; }
        int QualityWindowSize { get; }
        ValuePair<double,double> RluCutoffLimits { get; }
        bool StringentHomopolymerScoringOn { get; }
        /// <summary>
        /// SQACalculateQualityParameters indexes each SFP list by peak multiplicity: a multiplicity
        /// past the end uses the last element, and an empty list makes the lookup throw.
        /// </summary>
        List<double> AdjustedUpperSFPLimits { get; }
        List<double> AdjustedLowerSFPLimits { get; }
        List<double> DefaultUpperSFPLimits { get; }
        List<double> DefaultLowerSFPLimits { get; }
    }
}
