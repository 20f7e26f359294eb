using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    /// <summary>
    /// Allele frequencies keyed by allele string, plus a pattern deviation that stays NaN unless it
    /// is given or set.
    /// </summary>
    [Serializable]
    public class FrequencyResult : Dictionary<string, Decimal>
    {
        double patternDeviation = Double.NaN;

        public FrequencyResult()
            : base()
        {
        }

        public FrequencyResult(Dictionary<string, Decimal> result)
            : base(result)
        {
        }

        public FrequencyResult(Dictionary<string, Decimal> result,double patterDeviation)
            : base(result)
        {
            this.patternDeviation = patterDeviation;
        }

        /// <summary>
        /// Deserialization constructor required by Dictionary; it also restores patternDeviation.
        /// </summary>
        protected FrequencyResult(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            patternDeviation = info.GetDouble("PatternDeviation");
        }

        public override void GetObjectData(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("PatternDeviation", patternDeviation);
        }

        /// <summary>
        /// Reference equality from the base type is kept, so hash-based collections do not use the
        /// content comparison below.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Content comparison: a null argument throws. Two results whose PatternDeviation is NaN
        /// match on that field.
        /// </summary>
        public bool Equals(FrequencyResult obj)
        {
            if (!obj.PatternDeviation.Equals(this.PatternDeviation))
            {
                return false;
            }

            if (obj.Count != this.Count)
                return false;

            // Counts match, so checking that every key here exists in obj with the same value
            // covers every key in obj as well.
            foreach (KeyValuePair<string, Decimal> kvp in this)
            {
                if (obj.ContainsKey(kvp.Key))
                {
                    if (this[kvp.Key] != obj[kvp.Key])
                        return false;
                }
                else
                {
                    return false;
                }
            }

            return true;
            
        }

        public double PatternDeviation
        {
            get { return patternDeviation; }
            set { patternDeviation = value; }
        }
    }
}
