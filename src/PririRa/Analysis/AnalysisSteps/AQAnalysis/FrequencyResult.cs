using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// Maps a string key to a decimal frequency and stores one pattern deviation for the whole set.
    /// </summary>
    [Serializable]
    public class FrequencyResult : Dictionary<string, decimal>
    {
        /// <summary>
        /// NaN means no pattern deviation has been set.
        /// </summary>
        private double patternDeviation;

        /// <summary>
        /// Get Default Class
        /// </summary>
        public FrequencyResult()
        {
            patternDeviation = Double.NaN;
        }

        /// <summary>
        /// Get Default Class with a Dictionary as Input-
        /// </summary>
        /// <param name="result">Result as a Dictionary</param>
        public FrequencyResult(Dictionary<string, decimal> result)
            : base(result)
        {
            patternDeviation = Double.NaN;
        }
        /// <summary>
        /// Get Default Class with a Dictionary as Input-
        /// </summary>
        /// <param name="result">Result as a Dictionary</param>
        /// <param name="patterDeviation">The pattern deviation</param>
        public FrequencyResult(Dictionary<string, decimal> result, double patterDeviation)
            : base(result)
        {
            // This NaN is overwritten straight away by the argument on the next line.
            patternDeviation = Double.NaN;
            this.patternDeviation = patterDeviation;
        }

        /// <summary>
        /// Constructor used for Serialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected FrequencyResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            patternDeviation = info.GetDouble("PatternDeviation");
        }

        /// <summary>
        /// Writes the entries and the pattern deviation for serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PatternDeviation", patternDeviation);
        }

        /// <summary>
        /// Redefinition that calls the base method.
        /// </summary>
        /// <param name="obj"> The other obj.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj)
        {
            // Uses the base object equality, so this overload compares references. Only the typed
            // Equals(FrequencyResult) overload compares contents.
            return base.Equals(obj);
        }

        /// <summary>
        ///    Redefinition that calls the base method.
        /// </summary>
        /// <returns>The hash.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Check is two instances of a frequency results are equal
        /// </summary>
        /// <param name="obj">Frequency result</param>
        /// <returns>true, if equal</returns>
        public bool Equals(FrequencyResult obj)
        {
            // Two NaN deviations count as equal, so two results without a deviation can be
            // equal. A null obj throws here.
            if (!obj.PatternDeviation.Equals(PatternDeviation))
                return false;

            // Both results must hold the same number of keys, and every key in this result must
            // exist in obj with the same value.
            if (obj.Count != Count)
                return false;

            foreach (KeyValuePair<string, decimal> entry in this)
            {
                if (obj.ContainsKey(entry.Key))
                {
                    if (this[entry.Key] != obj[entry.Key])
                        return false;
                }
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the pattern deviation for a variation.
        /// </summary>
        /// <value>The pattern deviation.</value>
        public double PatternDeviation {
            get { return patternDeviation; }
            set { patternDeviation = value; }
        }
    }
}
