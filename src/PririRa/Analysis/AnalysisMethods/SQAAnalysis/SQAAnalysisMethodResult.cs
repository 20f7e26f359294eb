using System;
using System.Collections.Generic;
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using CompensateAndClassifyResult = PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify.SQACompensateAndClassifyResult;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
    ///<summary>
    ///This class defines the SQAAnalysisMethodResult-Class, which holds the results of the analysis of a single pyrogram.
    ///</summary>
    public class SQAAnalysisMethodResult : BaseAnalysisMethodResult, ISQAAnalysisMethodResult, IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SQAAnalysisMethodResult class.
        /// </summary>
        public SQAAnalysisMethodResult()
        {
        }

        #endregion

        #region Public Methods

        #region IAnalysisMethodResult Members

        /// <summary>
        /// The version of the Analysis Method Assembly, which is storing this data.
        /// </summary>
        Version IAnalysisMethodResult.AnalysisMethodVersion
        {
            // This forwards to the class member AnalysisMethodVersion, so reads and writes through
            // the interface and through the class see the same value.
            get
            {
                return AnalysisMethodVersion;
            }
            set
            {
                AnalysisMethodVersion = value;
            }
        }

        /// <summary>
        /// The name of the Analysis method assembly, which is storing this data.
        /// </summary>
        string IAnalysisMethodResult.AnalysisMethodName
        {
            // This forwards to AnalysisMethodName, in the same way as the version.
            get
            {
                return AnalysisMethodName;
            }
            set
            {
                AnalysisMethodName = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the MeasureBaseLineAnalysisResult
        /// </summary>
        public PririRa.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineResult MeasureBaseLineAnalysisResult { get; set; }

        /// <summary>
        /// Gets the PeakCharacterisationAnalysisResult
        /// </summary>
        public PririRa.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationResult PeakCharacterisationAnalysisResult { get; set; }

        /// <summary>
        /// Gets the AdjustPeaksResult
        /// </summary>
        public PririRa.Analysis.AnalysisSteps.AdjustPeaks.AdjustPeaksResult AdjustPeaksResult { get; set; }

        /// <summary>
        /// Gets the CompensateAndClassifyResult
        /// </summary>
        public PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify.SQACompensateAndClassifyResult CompensateAndClassifyResult { get; set; }

        /// <summary>
        /// Gets the CalculateQuality Result
        /// </summary>
        public PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality.SQACalculateQualityResult SQACalculateQualityResult { get; set; }

        #region PyrogramAnalysisStepResult Members

        /// <summary>
        /// Gets the signal values
        /// </summary>
        public double[] SignalValues
        {
            get
            {
                // The array properties return null while peak characterisation has no result, or,
                // for the offsets, while baseline measurement has none.
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities() : null;
            }
        }

        /// <summary>
        /// Gets the Peak Areas
        /// </summary>
        public double[] PeakAreas
        {
            get
            {
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.PeakAreas.GetIntensities() : null;
            }
        }

        /// <summary>
        /// Gets the Peak Widths
        /// </summary>
        public double[] PeakWidths
        {
            get
            {
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.PeakWidths.GetIntensities() : null;
            }
        }

        /// <summary>
        /// Gets the Signal To Noise
        /// </summary>
        public double[] SignalToNoise
        {
            get
            {
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities() : null;
            }
        }

        /// <summary>
        /// Gets the Baseline offset
        /// </summary>
        public double[] BaselineOffset
        {
            get
            {
                return MeasureBaseLineAnalysisResult != null ? MeasureBaseLineAnalysisResult.OffsetValues.GetIntensities() : null;
            }
        }

        /// <summary>
        /// Gets the ES-Noise value
        /// </summary>
        public double ESNoise
        {
            get
            {
                // NaN stands for a missing value here and in the reagent-peak properties below.
                return MeasureBaseLineAnalysisResult != null ? MeasureBaseLineAnalysisResult.RmsESValue : Double.NaN;
            }
        }

        /// <summary>
        /// Gets the Reagent Peak Height
        /// </summary>
        public double ReagentPeakHeight
        {
            get
            {
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakHeight : Double.NaN;
            }
        }

        /// <summary>
        /// Gets the Reagent Peak Width
        /// </summary>
        public double ReagentPeakWidth
        {
            get
            {
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakWidth : Double.NaN;
            }
        }

        /// <summary>
        /// Gets the Reagent Peak Area
        /// </summary>
        public double ReagentPeakArea
        {
            get
            {
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakArea : Double.NaN;
            }
        }

        /// <summary>
        /// Gets the Reagent Peak S/N
        /// </summary>
        public double ReagentPeakSignalToNoise
        {
            get
            {
                return PeakCharacterisationAnalysisResult != null ? PeakCharacterisationAnalysisResult.ReagentPeakSignalToNoise : Double.NaN;
            }
        }
        #endregion

        #region ISQAAnalysisMethodResult members

        /// <summary>
        /// Gets the BasecalledSequence
        /// </summary>
        public string BasecalledSequence
        {
            get
            {
                // Missing results give empty values instead of null: an empty string here, an
                // empty histogram, -1 for NormAmp, a 0x0 array and empty lists. Each call creates
                // a new empty object, so anything added to it is lost.
                return SQACalculateQualityResult != null ? SQACalculateQualityResult.BasecalledSequence : string.Empty;
            }
        }

        /// <summary>
        /// Gets the estimated classification
        /// </summary>
        public Histogram Classification
        {
            get
            {
                // Both the compensate-and-classify result and the quality result must be present,
                // and the histogram is taken from the quality result.
                return CompensateAndClassifyResult != null && SQACalculateQualityResult != null && SQACalculateQualityResult.Classification != null ?
                       SQACalculateQualityResult.Classification : new Histogram();
            }
        }

        /// <summary>
        /// Gets the norm amp.
        /// </summary> 
        public double NormAmp
        {
            get
            {
                return CompensateAndClassifyResult != null ? CompensateAndClassifyResult.NormAmp : -1;
            }
        }

        /// <summary>
        /// Gets the drop-off functions
        /// </summary>
        public double[,] DropOffFunctions
        {
            get
            {
                return CompensateAndClassifyResult != null ? CompensateAndClassifyResult.DropOffFunctions : new double[0, 0];
            }
        }

        /// <summary>
        /// if needed this function creates a new data copy of the normalized signal values
        /// </summary>
        public decimal[] GetNormalizedSignalValues()
        {
            if (CompensateAndClassifyResult != null)
            {
                // Each call builds a new array, so callers can change it without touching the
                // stored data. The explicit double-to-decimal cast throws OverflowException for
                // NaN, infinity or values outside the decimal range.
                var output = new decimal[CompensateAndClassifyResult.NormalizedSignalValues.Length];
                for (int i = 0; i < CompensateAndClassifyResult.NormalizedSignalValues.Length; i++)
                {
                    output[i] = (decimal) CompensateAndClassifyResult.NormalizedSignalValues.GetIntensity(i);
                }
                return output;
            }
            return new decimal[0];
        }

        /// <summary>
        /// if needed this function creates a new data copy of the compensated signal values
        /// </summary>
        public decimal[] GetCompensatedSignalValues()
        {
            if (CompensateAndClassifyResult != null)
            {
                // The same copy and conversion rules apply as in GetNormalizedSignalValues.
                var output = new decimal[CompensateAndClassifyResult.CompensatedData.Length];
                for (int i = 0; i < CompensateAndClassifyResult.CompensatedData.Length; i++)
                {
                    output[i] = (decimal) CompensateAndClassifyResult.CompensatedData.GetIntensity(i);
                }
                return output;
            }
            return new decimal[0];
        }

        /// <summary>
        /// Returns the quality at a specific position quering the base called sequence's length. If the position does not exist it return the default.
        /// </summary>
        /// <param name="pos">position of the quality value</param>
        /// <returns>Quality</returns>
        public Quality GetQualityAtPosition(int pos)
        {
            // Positions are looked up in QualityOfBaseCalledSequence, which is empty while no
            // quality result exists.
            return AnalysisUtils.GetQualityAtPosition(pos, QualityOfBaseCalledSequence);
        }

        /// <summary>
        /// Returns the compensated signal values including Drop-Off.
        /// </summary>
        public decimal[] GetCompensatedSignalValuesWithDropOff()
        {
            if (CompensateAndClassifyResult != null)
            {
                // This is allocated before the checks, so when the lengths below do not match, the
                // method returns zeros of the compensated length rather than an empty array.
                decimal[] result = new decimal[CompensateAndClassifyResult.CompensatedData.Length];
                decimal[] compensatedValues = GetCompensatedSignalValues();
                if (compensatedValues == null || DropOffFunctions == null || Classification == null)
                {
                    return new decimal[0];
                }
                // The drop-off table needs one column per signal value, and the classification
                // needs one entry per value. Its rows must also reach the largest homopolymer
                // length used below.
                if (compensatedValues.Length == (DropOffFunctions.GetUpperBound(1) + 1))
                {
                    if (compensatedValues.Length == Classification.Length)
                    {
                        for (int i = 0; i < compensatedValues.Length; i++)
                        {
                            // Classification values above 1 pick row (int)value - 1, and all
                            // others pick row 0. For example, 3 gives row 2, 2.6 gives row 1, and
                            // 1.5 or 0.8 give row 0.
                            int homopolymerLength = Classification[i] > 1 ? (int) Classification[i] - 1 : 0;
                            // Each value is scaled against column 0 of the same row, so value 0
                            // keeps its size. For example, with 1.0 in column 0 and 0.8 in column
                            // i, a compensated 2.5 becomes 2.0. A zero in column 0 gives infinity
                            // or NaN, and the decimal cast then throws OverflowException.
                            double factor = DropOffFunctions[homopolymerLength, i] / DropOffFunctions[homopolymerLength, 0];
                            result[i] = (decimal) (CompensateAndClassifyResult.CompensatedData.GetIntensity(i) * factor);
                        }
                    }
                }
                return result;
            }
            return new decimal[0];
        }


        /// <summary>
        /// A list of all warnings.
        /// </summary>
        public List<Warning> WarningMessages
        {
            get
            {
                return SQACalculateQualityResult != null ? SQACalculateQualityResult.WarningMessages : new List<Warning>();
            }
        }

        /// <summary>
        /// The quality values in a pyrogram
        /// </summary>
        public List<string> QualityOfBaseCalledSequence
        {
            get
            {
                return SQACalculateQualityResult != null ? SQACalculateQualityResult.QualityOfBaseCalledSequence : new List<string>();
            }
        }

        #endregion

        #endregion
    }

}
