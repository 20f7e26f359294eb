/*
 * Computes peak statistics for variable-position data by turning the ideal theoretical histogram
 * into a plain histogram and passing it, with the measured signal values and total quality, to the
 * base class's single-peak and homopolymer statistics routines.
 */
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.DispensationOrderGeneration;

namespace PririRa.Analysis.AnalysisSteps.PeakStatistics {
    public class VarPosPeakStatisticsAnalysis : PeakStatisticsAnalysis {
        public static PeakStatisticsResult Calculate(VarPosPeakStatisticsInData inData, PeakStatisticsParameters parameters) {
            Histogram measured = inData.SignalValues;
            TheoreticalHistogram ideal = inData.IdealTheoreticalHistogram;
            Histogram ideal_hist = new Histogram();
            // Each dispensation contributes its ideal intensity, keyed by its dispensation, in the
            // histogram's iteration order.
            foreach (SequenceDispensation disp in ideal) {
                ideal_hist.Add(disp.GetIdealIntensity(), disp.Dispensation);
            }
            // Both statistics calls receive the same measured and ideal histograms and total
            // quality; single-peak statistics run first.
            PeakStatisticsAnalysis.GetSinglePeakStatistics(parameters, measured, ideal_hist, inData.TotalQuality);
            PeakStatisticsAnalysis.GetHomopolymerStatistics(parameters, measured, ideal_hist, inData.TotalQuality);
            PeakStatisticsResult results = new PeakStatisticsResult();
            return results;
        }
    }
}
