/*
 * Holds a series of intensity values paired position by position with dispensation characters,
 * kept in two parallel lists that the constructors and Add grow together. Each position is read or
 * written through the indexer or the Get and Set methods. GetIntensities returns a copy of the
 * intensities as an array, and GetDispensations returns the characters as a string. GetRange and
 * Clone build new histograms over new lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PririRa.Exceptions;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Summary description for Histogram.
	/// </summary>
	[Serializable()]
	public class Histogram : ICloneable
    {
		protected List<double> m_intensities;
		protected List<char> m_dispensations;

		#region Constructors
		/// <summary>
		/// Constructs an empty histogram.
		/// </summary>
		public Histogram()
		{
			m_intensities = new List<double>();
			m_dispensations = new List<char>();
        }

		public Histogram(double intensity, char dispensation)
		{
			m_intensities = new List<double>();
			m_dispensations = new List<char>();
			m_intensities.Add(intensity);
			m_dispensations.Add(dispensation);
        }

		public Histogram(List<double> intensities, List<char> dispensations)
		{
			m_intensities = new List<double>();
			m_dispensations = new List<char>();

			// Lists of unequal length are refused, so three intensities with two dispensations
			// throw instead of leaving a position without a partner.
			if (intensities.Count != dispensations.Count)
			{
				throw new SequenceException(
					GlobalResources.Analysis.AnalysisExceptions.
						InconsistentIndataToHistogram);
			}
			// The given lists are stored as they are, not copied, so later changes the caller
			// makes to them also change this histogram.
			m_intensities = intensities;
			m_dispensations = dispensations;
		}

		public Histogram(double[] intensities, string dispensations)
			: this(intensities, dispensations.ToCharArray())
		{
		}

		public Histogram(double[] intensities, char[] dispensations)
			: this(new List<double>(intensities), new List<char>(dispensations))
		{
		}
		#endregion

        #region Public methods

		public virtual void Add(double intensity, char dispensation)
		{
			m_intensities.Add(intensity);
			m_dispensations.Add(dispensation);
		}

		public double GetPeakSum()
		{
			double returnSum = 0;

			// Sum up all the dispensation intensities at their right place
			for (int i = 0; i < Length; i++)
			{
				returnSum += this[i];
			}
			return returnSum;
		}

		public static bool AreEqual(double value1, double value2)
		{
			// Two values count as equal when they differ by less than 0.001, so 2.0 and 2.0005
			// match while 2.0 and 2.002 do not.
			if (Math.Abs(value1 - value2) < 0.001)
			{
				return true;
			}
			return false;
		}

        public Histogram GetRange(int index, int count)
        {
            // List.GetRange copies the selected span into new lists, and it throws when index plus
            // count runs past the end.
            return new Histogram(
                m_intensities.GetRange(index, count),
                m_dispensations.GetRange(index, count));
        }
		#endregion
 		
		#region properties and accessors

		public char GetDispensation(int idx)
		{
			return m_dispensations[idx];
		}

		public double GetIntensity(int idx)
		{
			return m_intensities[idx];
		}

		public void SetDispensation(int idx, char dispensation)
		{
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
			// A copied array is returned, so writing to it leaves the histogram unchanged.
			double[] return_intensities = new double[m_intensities.Count];
			m_intensities.CopyTo(return_intensities);
			return return_intensities;
		}

		public string GetDispensations()
		{
			StringBuilder returnDispensations = new StringBuilder();
			foreach (char dispensation in m_dispensations)
			{
				returnDispensations.Append(dispensation);
			}
			return returnDispensations.ToString();
		}

		public int Length
		{
			get { return m_intensities.Count; }
		}
		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// Both lists are copied, so changing the clone never affects this histogram.
			return new Histogram(
                new List<double>(m_intensities), new List<char>(m_dispensations));
		}

		#endregion
	}
}
