using System;
using System.Linq;
using PririRa.Analysis.Structures;
using PririRa.Utils;


namespace PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram {
    /// <summary>
    /// A class for calculating analysis steps using the CompensateTheoreticalHistogram analysis step.
    /// </summary>
    public class CompensateTheoreticalHistogramAnalysis : BaseAnalysisStep {
        
        /// <summary>
        /// Creates and initializes the object.
        /// </summary>
        public CompensateTheoreticalHistogramAnalysis() {
        }


        /// <summary>
        /// Compensates a theoretical histogram with different intensities.
        /// </summary>
        /// <param name="inData">A theoretical histogram that will be compensated.</param>
        /// <param name="parameters">The set of parameters that should be used.</param>
        /// <returns>A structure that represents the results from analysing the sequence.</returns>
        public static CompensateTheoreticalHistogramResult Calculate(CompensateTheoreticalHistogramInData inData,
                                                                     CompensateTheoreticalHistogramParameters parameters) {

            if (inData == null) {
                // The exception names "histogram" even though the argument is inData.
                throw new System.ArgumentNullException("histogram");
            }
            if (parameters == null) {
                throw new System.ArgumentNullException("parameters");
            }

            TheoreticalHistogram theoreticalHistogram = CompensateHistogram(inData.TheoreticalHistogram,
                                                                            inData.MultiShotDispensationOrder,
                                                                            parameters);

            CompensateTheoreticalHistogramResult result = new CompensateTheoreticalHistogramResult(theoreticalHistogram);

            return result;

        }


        /// <summary>
        /// Compensates a theoretical histogram by calculating the compression factor that should be applied to each peak.
        /// </summary>
        /// <param name="theoreticalHistogram">The theoretical histogram that will be compensated.</param>
        /// <param name="multiShotDispensationOrder">The multi-shot dispensation order.</param>
        /// <param name="parameters">The parameters that should be used.</param>
        /// <returns>A theoretical histogram in which the compression factor for each peak has been set.</returns>
        private static TheoreticalHistogram CompensateHistogram(TheoreticalHistogram  theoreticalHistogram,
                                                                string multiShotDispensationOrder,
                                                                CompensateTheoreticalHistogramParameters parameters) {

            // Works on a clone so the input histogram is left unchanged and the caller receives a
            // separate compensated copy.
            TheoreticalHistogram localCopy = (TheoreticalHistogram)theoreticalHistogram.Clone();

            // When no subtraction is given, a zero array the length of the histogram makes every
            // position add nothing.
            double[] totalNonspecificSignal = (parameters.NonspecificSignalSubtraction != null) ? parameters.NonspecificSignalSubtraction : new double[theoreticalHistogram.Length];

            string compressionFactorDispensationOrder = localCopy.GetDispensationOrder();

            double intensity, intensityWithSignalSubtraction, nonspecificSignalAtCurrentPosition;
            char currentDispensation;

            double compressionFactor;

            // One counter runs across all regions, so each position maps onto the overall
            // dispensation order no matter which region it falls in.
            int indexInDispensationOrder = 0;

            foreach (SequenceRegion sequenceRegion in localCopy.Regions) {
                
                for (int i = 0; i < sequenceRegion.Length; i++) {
                    // Every alternative at a position shares the same dispensation index and
                    // nonspecific signal value.
                    for (int currentAlternative = 0; currentAlternative < sequenceRegion.TheoreticalAlternatives.Length; currentAlternative++) {
                        compressionFactor = 1.0;
                        nonspecificSignalAtCurrentPosition = 0;

                        currentDispensation = sequenceRegion.TheoreticalAlternatives[currentAlternative].GetDispensation(i);
                        intensity = sequenceRegion.TheoreticalAlternatives[currentAlternative].GetIntensity(i);
                        // Positions past the end of the subtraction array get zero rather than an
                        // out-of-range read.
                        if (indexInDispensationOrder < totalNonspecificSignal.Length) {
                            nonspecificSignalAtCurrentPosition = totalNonspecificSignal[indexInDispensationOrder];
                        }

                        intensityWithSignalSubtraction = intensity + nonspecificSignalAtCurrentPosition;

                        // Peaks with a total of zero or less keep factor 1.0, which also avoids
                        // dividing by zero below.
                        if (intensityWithSignalSubtraction > 0) {

                            //correct for multi-shots
                            int multiShot = AnalysisUtils.GetNrOfShotsAtDispIndex(indexInDispensationOrder, compressionFactorDispensationOrder, multiShotDispensationOrder);
                            string multiDispensation = AnalysisUtils.GetMultiDispensationAtDispIndex(indexInDispensationOrder, compressionFactorDispensationOrder, multiShotDispensationOrder);
                            // Only multi-shots whose dispensation is "ACGT" or "CGTA" get the
                            // extra adjustment factor.
                            if ((multiShot > 1) 
                                && ((multiDispensation == "ACGT") || (multiDispensation == "CGTA"))) {
                                compressionFactor *= parameters.GetMultiShotAdjustmentFactor(multiShot);
                            }
                            // Dividing by the parameter scales down only dispensations of base A.
                            if (currentDispensation == 'A') {
                                compressionFactor /= parameters.APeakAdjustmentFactor;
                            }

                            // Turns the compression curve into a ratio; for example, if Compress
                            // maps 2.0 to 1.8, the factor is multiplied by 0.9.
                            compressionFactor *= parameters.Compress(intensityWithSignalSubtraction) / intensityWithSignalSubtraction;

                            sequenceRegion.TheoreticalAlternatives[currentAlternative].SetCompressionFactor(i, compressionFactor);
                        }

                        // Stored for every alternative, even when the compression factor was
                        // skipped for a non-positive intensity.
                        sequenceRegion.TheoreticalAlternatives[currentAlternative].SetNonSpecificSignalSubstraction(i, nonspecificSignalAtCurrentPosition);
                    }
                    // Advances once per position, not once per alternative, keeping the index in
                    // step with the dispensation order.
                    indexInDispensationOrder++;
                }
            }

            return localCopy;
        }
    }

}
