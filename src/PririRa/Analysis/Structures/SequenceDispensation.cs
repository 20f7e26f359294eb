/*
 * Identifies one position in a region's dispensation order and reads its values from the region's
 * theoretical alternatives at that position. Getters without an index report a single value only
 * when the alternatives agree. Ideal and compensated intensity return -1 unless IsConstantPeak
 * holds, while scale and compression factors throw when the alternatives differ. Setters write the
 * same factor into every alternative, and GlobalPosition adds the region's start position in the
 * chain to the local position.
 */
using System;
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.Structures
{
    [Serializable]
    public class SequenceDispensation
    {
        #region fields
        private SequenceRegion m_region;
        private int m_position;
        #endregion

        #region construction
        
        /// <summary>
        /// Defines one position in a sequence
        /// </summary>
        public SequenceDispensation(SequenceRegion region, int position)
        {
            if (region == null)
            {
                throw new ArgumentNullException("region");
            }
            // Position must be within 0..region.Length-1, the number of dispensations in the
            // region.
            if (position < 0 || position >= region.Length)
            {
                throw new AnalysisException(AnalysisExceptions.InvalidRegionPosition);
            }
            m_region = region;
            m_position = position;
        }
        #endregion

        #region methods

        public ValuePair<float, float> GetMinMaxIdealIntensity()
        {
            // Reads GetIntensity of each alternative at this position. With no alternatives both
            // values stay 0; otherwise they start at the extreme float values so the first
            // alternative sets both. Example: intensities 1, 0 and 2 give (0, 2).
            float min = 0f;
            float max = 0f;
            if (m_region.TheoreticalAlternatives.Length > 0)
            {
                min = float.MaxValue;
                max = float.MinValue;
                float tmp;
                foreach (TheoreticalAlternative th in m_region.TheoreticalAlternatives)
                {
                    tmp = (float)th.GetIntensity(m_position);
                    min = tmp < min ? tmp : min;
                    max = tmp > max ? tmp : max;
                }
            }
            return new ValuePair<float, float>(min, max);
        }

        public double GetIdealIntensity()
        {
            //Assume equal scalefactors and compression factors for all theoretical structures
            if (IsConstantPeak())
            {
                // Constant peaks share a value, so the first alternative stands for all of them;
                // otherwise -1 marks a peak that varies between alternatives.
                return m_region.TheoreticalAlternatives[0].GetIdealIntensity(m_position);
            }
            return -1;
        }

        public double GetIdealIntensity(int idx)
        {
            // An index at or past the number of alternatives throws AnalysisException rather than
            // an array error.
            if (idx >= m_region.TheoreticalAlternatives.Length)
            {
                throw new AnalysisException(AnalysisExceptions.IndexOutOfRangeInSequenceDispensation);
            }
            return m_region.TheoreticalAlternatives[idx].GetIdealIntensity(m_position);
        }

        public double GetCompensatedIntensity()
        {
            //Assume equal scalefactors and compression factors for all theoretical structures
            if (IsConstantPeak())
            {
                return m_region.TheoreticalAlternatives[0].GetCompensatedIntensity(m_position);    
            }
            return -1;
        }

        public double GetCompensatedIntensity(int idx)
        {
            if (idx >= m_region.TheoreticalAlternatives.Length)
            {
                throw new AnalysisException(AnalysisExceptions.IndexOutOfRangeInSequenceDispensation);
            }
            return m_region.TheoreticalAlternatives[idx].GetCompensatedIntensity(m_position);
        }

        /// <summary>
        /// Gets the ScaleFactor. Assumes that all SF for every Theo. Alt. is equal.
        /// </summary>
        /// <returns>ScaleFactor</returns>
        public double GetScaleFactor()
        {
            if (m_region.TheoreticalAlternatives.Length > 0)
            {
                // The comparison is exact, not the 0.001 tolerance used by IsConstantPeak. Any
                // alternative with a different factor throws, and so does a region with no
                // alternatives.
                double sf = m_region.TheoreticalAlternatives[0].GetScaleFactor(m_position);
                for (int idx = 0; idx < m_region.TheoreticalAlternatives.Length; idx++)
                {
                    if (sf != m_region.TheoreticalAlternatives[idx].GetScaleFactor(m_position))
                    {
                        throw new AnalysisException(AnalysisExceptions.InconsistentScaleFactors);
                    }
                }
                return sf;
            }
            throw new AnalysisException(AnalysisExceptions.NoTheoAltInRegion);
        }

        /// <summary>
        /// Sets a ScaleFactor for all Theoretical Alternatives
        /// </summary>
        /// <param name="value"></param>
        public void SetScaleFactor(double value)
        {
            // Writes the value into every alternative, which keeps GetScaleFactor's equality
            // requirement met for this position.
            for (int idx = 0; idx < m_region.TheoreticalAlternatives.Length; idx++)
            {
                m_region.TheoreticalAlternatives[idx].SetScaleFactor(m_position, value);
            }       
        }

        public double GetCompressionFactor()
        {
            if (m_region.TheoreticalAlternatives.Length > 0)
            {
                // Same rule as GetScaleFactor: exact equality across alternatives, and an
                // exception when they differ or none exist.
                double cf = m_region.TheoreticalAlternatives[0].GetCompressionFactor(m_position);
                for (int idx = 0; idx < m_region.TheoreticalAlternatives.Length; idx++)
                {
                    if (cf != m_region.TheoreticalAlternatives[idx].GetCompressionFactor(m_position))
                    {
                        throw new AnalysisException(AnalysisExceptions.InconsistentCompressionFactors);
                    }
                }
                return cf;
            }
            throw new AnalysisException(AnalysisExceptions.NoTheoAltInRegion);
        }

        public void SetCompressionFactor(double value)
        {
            for (int idx = 0; idx < m_region.TheoreticalAlternatives.Length; idx++)
            {
                m_region.TheoreticalAlternatives[idx].SetCompressionFactor(m_position, value);
            }
        }

        /// <summary>
        /// Evaluates if all the theoretical alternatives share the same numerical value
        /// </summary>
        /// <returns></returns>
        public virtual bool IsConstantPeak()
        {
            // A null or empty alternatives array counts as not constant.
            if (m_region.TheoreticalAlternatives == null)
            {
                return false;
            }
            double ph1 = 0;
            bool retVal = true;
            if (m_region.TheoreticalAlternatives.Length > 0)
            {
                ph1 = m_region.TheoreticalAlternatives[0][m_position];
            }
            else
            {
                return false;
            }
            foreach (TheoreticalAlternative th in m_region.TheoreticalAlternatives)
            {
                // Each alternative's value at this position is compared with the first within
                // Histogram.AreEqual's 0.001 tolerance, and one mismatch makes the result false.
                // Example: 1.0, 1.0005 and 1.0 are constant; 1.0 and 2.0 are not.
                if (Histogram.AreEqual(ph1, th[m_position]))
                {
                    retVal = retVal;// nothing is changing in the retVal, retVal may be false or true
                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }
        #endregion

        #region properties
        /// <summary>
        /// Get the region that holds this dispensation
        /// </summary>
        public SequenceRegion Region
        {
            get { return m_region; }
        }
        /// <summary>
        /// Gets the position of this dispensation in the seuqenceRegion
        /// </summary>
        public int Position
        {
            get { return m_position; }
        }

        public int GlobalPosition
        {
            // The region's start position in the chain plus the local position; start positions
            // sum the dispensation counts of earlier regions.
            get { return m_region.GetStartPosition() + m_position; }
        }

        public char Dispensation
        {
            get { return m_region.DispensationOrder[m_position]; }
        }

        #endregion
    }
}
