/*
 * Holds the settings used to compensate a theoretical histogram: an A-peak factor, two tables of
 * (integer key, value) points and an optional nonspecific-signal array. The constructor takes its
 * values from a default-parameter provider and falls back to built-in tables when the provider
 * gives null lists. Compress and GetMultiShotAdjustmentFactor read those tables by
 * piecewise-linear interpolation, so either table must be filled before either method is called.
 */
using System.Collections.Generic;

namespace PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram
{
    public class CompensateTheoreticalHistogramParameters : IAnalysisStepParameters
    {
        private double aPeakAdjustmentFactor;
        private List<KeyValuePair<int, double>> multiShotAdjustmentFactors;
        private List<KeyValuePair<int, double>> compressionCurves;
        private double[] nonspecificSignalSubtraction;

        /// <summary>
        /// A null provider leaves both tables null, and a later Compress or
        /// GetMultiShotAdjustmentFactor call then fails on the null list;
        /// NonspecificSignalSubtraction stays null until set.
        /// </summary>
        public CompensateTheoreticalHistogramParameters(ICompensateTheoreticalHistogramDefaultParameterProvider defaultParameters)
        {
            if (defaultParameters != null)
            {
                this.aPeakAdjustmentFactor = defaultParameters.APeakReductionFactor;
                FillCompressionCurves(defaultParameters.CompressionCurves);
                FillMultiShotAdjustmentFactors(defaultParameters.MultiShotAdjustmentFactors);
            }

        }

        private void FillCompressionCurves(List<KeyValuePair<int, double>> defaultValues)
        {
            if (defaultValues != null)
            {
                // The caller's list is kept by reference, not copied, so later changes to it or
                // through the CompressionCurves getter change the interpolation.
                compressionCurves = defaultValues;
            }
            else
            {
                compressionCurves = new List<KeyValuePair<int, double>>();
                compressionCurves.Add(new KeyValuePair<int, double>(0, 0));
                compressionCurves.Add(new KeyValuePair<int, double>(1, 1));
                compressionCurves.Add(new KeyValuePair<int, double>(2, 1.93));
                compressionCurves.Add(new KeyValuePair<int, double>(3, 2.79));
                compressionCurves.Add(new KeyValuePair<int, double>(4, 3.58));
                compressionCurves.Add(new KeyValuePair<int, double>(5, 4.3));
                compressionCurves.Add(new KeyValuePair<int, double>(1000, 860));
            }          
        }

        private void FillMultiShotAdjustmentFactors(List<KeyValuePair<int, double>> defaultValues)
        {
            if (defaultValues != null)
            {
                multiShotAdjustmentFactors = defaultValues;
            }
            else
            {
                multiShotAdjustmentFactors = new List<KeyValuePair<int, double>>();
                multiShotAdjustmentFactors.Add(new KeyValuePair<int, double>(2, 1));
                multiShotAdjustmentFactors.Add(new KeyValuePair<int, double>(3, 1));
                multiShotAdjustmentFactors.Add(new KeyValuePair<int, double>(4, 1));
                multiShotAdjustmentFactors.Add(new KeyValuePair<int, double>(5, 1));
                multiShotAdjustmentFactors.Add(new KeyValuePair<int, double>(1000, 1));
            }
        }

        /// <summary>
        /// Interpolates between the first pair of neighbouring points whose keys enclose the input,
        /// so keys must rise strictly; equal keys divide by zero. With the default table, 2.5 gives
        /// 1.93 + 0.5 × (2.79 − 1.93) = 2.36. Inputs outside every segment scale by the last
        /// point's value-to-key ratio, so 2000 gives 2000 × 860 / 1000 = 1720. An empty table fails
        /// on index −1, and a one-point table always takes the ratio path.
        /// </summary>
        public double Compress(double multiplicity)
        {
            double compressed;
            for (int i = 0; i < compressionCurves.Count - 1; i++)
            {
                if (multiplicity >= compressionCurves[i].Key && multiplicity <= compressionCurves[i + 1].Key)
                {
                    compressed = compressionCurves[i].Value + ((multiplicity - compressionCurves[i].Key) / (compressionCurves[i + 1].Key - compressionCurves[i].Key)) * (compressionCurves[i + 1].Value - compressionCurves[i].Value);
                    return compressed;
                }
            }
            return multiplicity * compressionCurves[compressionCurves.Count - 1].Value / compressionCurves[compressionCurves.Count - 1].Key; // linear: dummy number left and right
        }

        /// <summary>
        /// Works the same way as Compress on the multi-shot table. With the defaults, any count
        /// from 2 to 1000 gives 1, while a count of 1 falls outside and gives 1 × 1 / 1000 = 0.001.
        /// </summary>
        public double GetMultiShotAdjustmentFactor(double nrOfShotsAtIdx)
        {
            double multiShotAdj;
            for (int i = 0; i < multiShotAdjustmentFactors.Count - 1; i++)
            {
                if (nrOfShotsAtIdx >= multiShotAdjustmentFactors[i].Key && nrOfShotsAtIdx <= multiShotAdjustmentFactors[i + 1].Key)
                {
                    multiShotAdj = multiShotAdjustmentFactors[i].Value + ((nrOfShotsAtIdx - multiShotAdjustmentFactors[i].Key) / (multiShotAdjustmentFactors[i + 1].Key - multiShotAdjustmentFactors[i].Key)) * (multiShotAdjustmentFactors[i + 1].Value - multiShotAdjustmentFactors[i].Value);
                    return multiShotAdj;
                }
            }
            return nrOfShotsAtIdx * multiShotAdjustmentFactors[multiShotAdjustmentFactors.Count - 1].Value / multiShotAdjustmentFactors[multiShotAdjustmentFactors.Count - 1].Key; //linear: dummy numbers right
        }

        public double APeakAdjustmentFactor
        {
            get { return this.aPeakAdjustmentFactor; }
            set { this.aPeakAdjustmentFactor = value; }
        }

        public List<KeyValuePair<int, double>> MultiShotAdjustmentFactors
        {
            get { return this.multiShotAdjustmentFactors; }
        }

        public List<KeyValuePair<int, double>> CompressionCurves
        {
            get { return this.compressionCurves; }
        }

        public double[] NonspecificSignalSubtraction
        {
            get { return this.nonspecificSignalSubtraction; }
            set { this.nonspecificSignalSubtraction = value; }
        }
    }
}
