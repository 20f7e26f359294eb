/*
 * Stores a series of intensity values, each paired with a dispensation character, in two parallel
 * lists. The constructors check or build both lists together and Add appends to both, so they stay
 * the same length. Values are read and replaced by index, summed with GetPeakSum, sliced into a
 * new histogram with GetRange, and Clone copies both lists so the clone can change on its own.
 * AreEqual is a static tolerance comparison that other code uses to test intensities for equality.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    [Serializable]
    public class Histogram : ICloneable
    {
        #region constructors

        
        /// <summary>
        /// Parallel to m_dispensations: entry i of each list describes the same peak. Length reads
        /// only this list, so the two must be kept in step.
        /// </summary>
        protected List<double> m_intensities = new List<double>();
        protected List<char> m_dispensations = new List<char>();

        public Histogram()
        {
        }

        public Histogram(double intensity, char dispensation)
        {
            m_intensities.Add(intensity);
            m_dispensations.Add(dispensation);
        }

        public Histogram(double[] intensities, string dispensations)
            :this(intensities, dispensations.ToCharArray())
        {}

        public Histogram(double[] intensities, char[] dispensations)
        {
            // Mismatched lengths would break the pairing of intensities and dispensations, so they
            // are rejected before anything is added.
            if (intensities.Length != dispensations.Length)
            {
                throw new SequenceException(ExceptionMessages.InconsistentIndataToHistogram);
            }
            foreach (double v in intensities)
            {
                double tmp = (double)v;
                m_intensities.Add((double)tmp);
            }
            foreach (char c in dispensations)
            {
                m_dispensations.Add(c);
            }
        }
        public Histogram(List<double> intensities, List<char> dispensations)
        {
            if (intensities.Count != dispensations.Count)
            {
                throw new SequenceException(ExceptionMessages.InconsistentIndataToHistogram);
            }
            // The given lists are kept as they are, not copied, so later changes the caller makes
            // to them show up in this histogram. GetRange passes freshly made sub-lists here, and
            // Clone passes copies.
            m_intensities = intensities;
            m_dispensations = dispensations;
        }

        #endregion

        #region methods

        /// <summary>
        /// Ads a new value to the end of the histogram
        /// </summary>
        /// <param name="intensity"></param>
        /// <param name="dispensation"></param>
        public virtual void Add(double intensity, char dispensation)
        {
            m_intensities.Add(intensity);
            m_dispensations.Add(dispensation);
        }
        /// <summary>
        /// Gets the sum of all the peaks in the histogram
        /// </summary>
        /// <returns></returns>
        public double GetPeakSum()
        {
            // Sums through the indexer over Length entries; an empty histogram gives 0.
            double retVal = 0;
            for (int i = 0; i < Length; i++)
            {
                retVal += this[i];
            }
            return retVal;
        }

        public static bool AreEqual(double value1, double value2)
        {
            // Values closer than 0.001 count as equal: 1.0 and 1.0005 differ by 0.0005 and match,
            // while 1.0 and 1.002 differ by 0.002 and do not.
            if (Math.Abs(value1 - value2) < 0.001)
            {
                return true;
            }
            return false;
        }

        public Histogram GetRange(int index, int count)
        {
            // List.GetRange throws when index or count is negative or the range runs past the end.
            // The sub-lists are new lists, so the returned histogram does not share storage with
            // this one.
            return new Histogram(m_intensities.GetRange(index, count), m_dispensations.GetRange(index, count));
        }

        /// <summary>
        /// Gets the signal dispensation at the given index
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public char GetDispensation(int idx)
        {
            return m_dispensations[idx];
        }
        /// <summary>
        /// Gets the intensity at the given index.
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public double GetIntensity(int idx)
        {
            return m_intensities[idx];
        }        
        /// <summary>
        /// Sets the signal dispensation at index idx to the given value 
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="dispensation"></param>
        public void SetDispensation(int idx, char dispensation)
        {
            // Only replaces an existing entry; an index outside 0..Length-1 throws from the list,
            // so this cannot grow the histogram.
            m_dispensations[idx] = dispensation;
        }
        public void SetIntensity(int idx, double intensity)
        {
            m_intensities[idx] = intensity;
        }
        public double this[int idx]
        {
            get { return GetIntensity(idx); }
            set { SetIntensity(idx, value); }
        }
        public double[] GetIntensities()
        {
            // Returns a copy, so writing into the array does not change the histogram.
            double[] retVal = new double[m_intensities.Count];
            m_intensities.CopyTo(retVal);
            return retVal;
        }
        
        #endregion

        #region properties

        public int Length
        {
            get { return m_intensities.Count; }
        }

        #endregion

        #region ICloneable Members

        public virtual object Clone()
        {
            // Both lists are copied before being handed to the list constructor, which keeps
            // whatever lists it is given, so the clone gets its own storage.
            return new Histogram(new List<double>(m_intensities), new List<char>(m_dispensations));
        }

        #endregion
    }
}
