using PririRa.Analysis.Structures;
using PririRa.Utils;


namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    [System.Serializable]
    public class BCAnalysisResult : PolymorphismAnalysisResult
    {
        double _patternDeviation;

        /// <summary>
        /// Initializes a new instance of the <see cref="BCAnalysisResult"/> class.
        /// </summary>
        public BCAnalysisResult()
        {
            // NaN marks a deviation that was never set; Equals treats two NaN deviations as
            // equal.
            _patternDeviation = double.NaN;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BCAnalysisResult" /> class.
        /// </summary>
        /// <param name="conversonRate">The conversion rate.</param>
        /// <param name="patternDeviation">The pattern deviation.</param>
        /// <param name="scaleFactor">The scaling factor to be used.</param>
        public BCAnalysisResult(decimal conversonRate, double patternDeviation, double scaleFactor)
        {
            _patternDeviation = double.NaN;
            // ConversonRate has a private setter, so this constructor is the only way to give it a
            // value from outside.
            this.ConversonRate = conversonRate;
            this.PatternDeviation = patternDeviation;
            this.ScaleFactor = scaleFactor;
        }


        /// <summary>
        /// Gets an described empty Result.
        /// </summary>
        public new static BCAnalysisResult Empty
        {
            get
            {
                BCAnalysisResult empty = new BCAnalysisResult();
                return empty;
            }
        }

        /// <summary>
        /// Gets the conversion rate.
        /// </summary>
        public decimal ConversonRate
        {
            get; private set;
        }

        /// <summary>
        /// Gets or sets the pattern deviation.
        /// </summary>
        public double PatternDeviation
        {
            get { return _patternDeviation; }
            set { _patternDeviation = value; }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash ignores the fields added here, which is consistent with Equals because
            // equal objects still hash alike through the base.
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to the current <see cref="System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with the current <see cref="System.Object"/>.</param>
        public override bool Equals(object obj)
        {
            var bcAnalysisResult = obj as BCAnalysisResult;

            // The base comparison runs last, so the cheap checks of the fields added here
            // short-circuit first.
            if (bcAnalysisResult != null
                &&
                bcAnalysisResult.ConversonRate == this.ConversonRate
                && bcAnalysisResult.PatternDeviation.Equals(this.PatternDeviation)
                &&
                base.Equals(obj))
            {
                return true;
            }

            return false;
        }

    }
}
