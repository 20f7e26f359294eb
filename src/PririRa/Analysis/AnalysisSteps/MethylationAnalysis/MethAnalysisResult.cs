using System;

using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// Class MethAnalysisResult contains all methylation analysis result data.
    /// </summary>
    [System.Serializable]
    public class MethAnalysisResult : PolymorphismAnalysisResult, IMethAnalysisResult
    {
        #region Members

        protected decimal _methylationLevel;
        private double _patternDeviation;

        #endregion // Members

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public MethAnalysisResult()
        {
            // NaN marks a pattern deviation that has not been calculated yet. Equals treats two
            // NaN deviations as equal.
            _patternDeviation = Double.NaN;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public MethAnalysisResult(decimal methylationLevel, double patternDeviation, double scaleFactor)
        {
            // This NaN assignment is overwritten two lines below, so the pattern deviation passed
            // in always wins.
            _patternDeviation = Double.NaN;
            _methylationLevel = methylationLevel;
            _patternDeviation = patternDeviation;
            this.ScaleFactor = scaleFactor;
        }

        #endregion // Constructors

        #region Operations

        #region Overrides of Object

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            MethAnalysisResult ar = obj as MethAnalysisResult;
            // Levels are compared after rounding to four decimals, so values that differ only
            // beyond that precision still count as equal. GetHashCode uses only the base hash,
            // which stays consistent with this stricter Equals.
            if (ar != null &&
                ar.MethylationLevel == this.MethylationLevel &&
                ar.PatternDeviation.Equals(this.PatternDeviation) &&
                base.Equals(obj))
                return true;
            else
                return false;
        }

        #endregion
        #endregion // Operations

        #region Properties

        /// <summary>
        /// Each access builds a new instance with level 0 and NaN deviation, so callers can change
        /// it without affecting others.
        /// </summary>
        public static MethAnalysisResult Empty
        {
            get { return new MethAnalysisResult(); }
        }

        /// <summary>
        /// Methylation level.
        /// </summary>
        public decimal MethylationLevel
        {
            // Rounds to four decimals on read, for example 0.123456 becomes 0.1235. The stored
            // value keeps full precision.
            get { return Math.Round(_methylationLevel, 4); }
        }

        /// <summary>
        /// Gets or sets the pattern deviation.
        /// </summary>
        public double PatternDeviation
        {
            get
            {
                return _patternDeviation;
            }
            set
            {
                _patternDeviation = value;
            }
        }

        /// <summary>
        /// Scale factor (for methylation peak) used during analysis.
        /// </summary>
        double IMethAnalysisResult.ScaleFactor
        {
            get { return this.ScaleFactor; }
        }

        #endregion // Properties
    }
}
