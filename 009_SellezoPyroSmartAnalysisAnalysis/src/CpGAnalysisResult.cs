using System;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
    /// <summary>
    /// Immutable class defining the result of the CpGAnalysis.
    /// </summary>
    [Serializable]
    public class CpGAnalysisResult : PolymorphismAnalysisResult, ICpGAnalysisResult
    {
        #region Members

        /// <summary>
        /// Methylation level.
        /// </summary>
        protected decimal _methylationLevel;

        /// <summary>
        /// Deviation between scaled theoretical histogram and the
        /// sum of the area based on the polymorphism in the biodispensation
        /// order.
        /// </summary>
        private double _patternDeviation = double.NaN;

        /// <summary>
        /// Relation between the real data and the theoretical data after scaling:
        /// I/Ipredict(n')
        /// </summary>
        private double _scaleFactor = double.NaN;

        #endregion

        #region CTOR

        /// <summary>
        /// Constructs a CpGAnalysisResult with invalid values: NaN.
        /// </summary>
        public CpGAnalysisResult()
            : base()
        {
        }

        /// <summary>
        /// Constructs a CpGAnalysisResult.
        /// </summary>
        /// <param name="methylationLevel"></param>
        /// <param name="patternDeviation"></param>
        /// <param name="scaleFactor"></param>
        public CpGAnalysisResult(decimal methylationLevel,
            double patternDeviation, double scaleFactor)
            : base()
        {
            // Stored unrounded; MethylationLevel rounds to four decimals on every read.
            this._methylationLevel = methylationLevel;
            this._patternDeviation = patternDeviation;
            this._scaleFactor = scaleFactor;
        }

        #endregion

        #region Overridden methods

        public override int GetHashCode()
        {
            // Uses only the base hash, which stays consistent with Equals because equal objects
            // must already be base-equal.
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            CpGAnalysisResult cpgResult =
                obj as CpGAnalysisResult;

            // ScaleFactor is not compared, so results that differ only in scale factor are equal.
            // Two NaN deviations count as equal.
            if (cpgResult != null &&
                cpgResult.MethylationLevel == this.MethylationLevel &&
                cpgResult.PatternDeviation.Equals(PatternDeviation) &&
                base.Equals(obj))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static property for returning an empty result
        /// </summary>
        public static CpGAnalysisResult Empty
        {
            // A new instance on every call; PatternDeviation is settable, so a shared instance
            // could be altered.
            get { return new CpGAnalysisResult(); }
        }

        #region ICpGAnalysisResult interface

        /// <summary>
        /// Gets the percentage value of methylation level in the percentage
        /// (e.g. value between 0 and 100).
        /// </summary>
        public decimal MethylationLevel
        {
            // Rounds to four decimals, e.g. 12.345678 becomes 12.3457.
            get { return Math.Round(_methylationLevel, 4); }
        }

        /// <summary>
        /// Gets the ratio between intensity of the signal (I) and the theoretically
        /// Ipredict(n') value: I/Ipredict(n').
        /// </summary>
        public double ScaleFactor
        {
            get { return this._scaleFactor; }
        }

        public double PatternDeviation
        {
            get { return this._patternDeviation; }
            // Settable after construction, so the result is not fully immutable despite the class
            // summary.
            set { _patternDeviation = value; }
        }

        #endregion

        #endregion

    }
}
