/*
 * Holds the settings for the compensate-and-classify step, copied once from an
 * ISQACompensateAndClassifyDefaultParameterProvider. Values with private setters are fixed after
 * construction. Callers can still change the compensation switches, the template SN limit, the
 * insufficient-data values and KnownDispensations.
 */
using System;
using System.Collections.Generic;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify
{
    public class SQACompensateAndClassifyParameters
    {
        public SQACompensateAndClassifyParameters(ISQACompensateAndClassifyDefaultParameterProvider defaultValues)
        {
            // With a null provider nothing is copied: numbers stay 0, switches stay false and
            // ClassificationLevels stays null, so a later GetClassificationLevels call throws
            // NullReferenceException.
            if (defaultValues != null)
            {
                PlusShiftCompOn = defaultValues.PlusShiftCompOn;
                MinusShiftCompOn = defaultValues.MinusShiftCompOn;
                PlusShiftCompLevel = defaultValues.PlusShiftCompLevel;
                MinusShiftCompLevel = defaultValues.MinusShiftCompLevel;
                OnePeakLimit = defaultValues.OnePeakLimit;
                WindowStep = defaultValues.WindowStep;
                HighPeakFactor = defaultValues.HighPeakFactor;
                GroupingWindowSize = defaultValues.GroupingWindowSize;
                MaxPeakMult = defaultValues.MaxPeakMult;
                NrOfDispsFirstInterval = defaultValues.NrOfDispsFirstInterval;
                ShiftPercentage = defaultValues.ShiftPercentage;
                ClassificationLevels = defaultValues.ClassificationLevels;
                AnalyzableTemplateSNLimit = defaultValues.AnalyzableTemplateSNLimit;
                NrOfInsufficientDataDispensations = defaultValues.NrOfInsufficientDataDispensations;
                InsufficientDataWarningPercentage = defaultValues.InsufficientDataWarningPercentage;
            }
            // This is set outside the null check, so KnownDispensations is an empty array, never
            // null, right after construction.
            KnownDispensations = new int[0];
        }

        public bool PlusShiftCompOn { get; set; }
        public bool MinusShiftCompOn { get; set; }
        public int PlusShiftCompLevel { get; private set; }
        public int MinusShiftCompLevel { get; private set; }
        public double OnePeakLimit { get; private set; }
        public int WindowStep { get; private set; }
        public int HighPeakFactor { get; private set; }
        public int GroupingWindowSize { get; private set; }
        public int MaxPeakMult { get; private set;}
        public int NrOfDispsFirstInterval { get; private set; }
        public double ShiftPercentage { get; private set; }
        public double AnalyzableTemplateSNLimit { get; set; }
        public int NrOfInsufficientDataDispensations { get; set; }
        public double InsufficientDataWarningPercentage { get; set; }
        public int[] KnownDispensations { get; set; }
		
		/// <summary>
		/// Kept private so it is read only through GetClassificationLevels.
		/// </summary>
		private List<double> ClassificationLevels { get; set; }
        
        /// <summary>
        /// Copies the levels into a new array, so callers can change the result without altering
        /// the stored list; the stored list itself is the provider's own reference.
        /// </summary>
        public double[] GetClassificationLevels()
        {
            var result = new double[ClassificationLevels.Count];
            ClassificationLevels.CopyTo(result);
            return result;
        }
    }
}
