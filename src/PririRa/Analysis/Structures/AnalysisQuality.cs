using System;
using System.Collections.Generic;
using PririRa.Utils;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Contains the quality and warnings for an analysis
	/// </summary>
	//=============================================================================
	[Serializable]
	public class AnalysisQuality : IAnalysisQuality, ICloneable
	{
		#region fields

		//Fields
		Quality m_quality;
		List<Warning> m_warnings = new List<Warning>();

		#endregion


		#region constructor

		/// <summary>
		/// Default constructor
		/// </summary>
		public AnalysisQuality()
		{
		}

		/// <summary>
		/// Constructs with the given quality
		/// </summary>
		/// <param name="quality"></param>
		public AnalysisQuality(Quality quality)
		{
			m_quality = quality;
		} 
		#endregion


		#region properties

		/// <summary>
		/// Gives an empty AnalysisQuality (Quality.Passed and no warnings)
		/// </summary>
		public static AnalysisQuality Empty
		{
			get { return new AnalysisQuality(); }
		} 
		#endregion


		#region methods

		/// <summary>
		/// GetHashCode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}



		/// <summary>
		/// Checks for equality
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			AnalysisQuality aq = obj as AnalysisQuality;
			// Warnings are compared by reference, in order, so a Clone whose warnings are cloned
			// is never equal to the original.
			if (aq != null && m_warnings.Count == aq.Warnings.Count)
			{
				// Compare all warnings by reference for performance reasons
				for (int i = 0; i < m_warnings.Count; i++)
				{
					if ((object)m_warnings[i] != (object)aq.m_warnings[i])
						return false;
				}
				
				// Compare quality
				if (aq.m_quality != m_quality)
					return false;
				
				return true;
			}
			return false;

		}

		/// <summary>
		/// Adds the given quality to this object.
		/// This method follows the following addition scheme:
		/// Passed + Check = Check
		/// Passed + Failed = Failed
		/// Passed + Passed = Passed
		/// Check + Passed = Check
		/// Check + Check = Check
		/// Check + Failed = Failed
		/// Failed + Failed = Failed
		/// Failed + Passed = Failed
		/// Failed + Check = Failed
		/// </summary>
		public void AddQuality(Quality quality)
		{
			// Check can only go down to Failed; Passed and NA take any new value; Failed keeps its
			// value except for AnalysisFailed below.
			switch (m_quality)
			{
				case Quality.Check:
					if (quality == Quality.Failed)
						m_quality = quality;
					break;
				case Quality.Passed:
				case Quality.NA:
					m_quality = quality;
					break;
			}
			// AnalysisFailed always wins, overriding any state, including Failed.
			if (quality == Quality.AnalysisFailed)
				m_quality = quality;
		}


		/// <summary>
		/// Adds warnings from the given warning list to this object
		/// </summary>
		/// <param name="warnings"></param>
		public void AddWarnings(List<Warning> warnings)
		{
			foreach (Warning warning in warnings)
				m_warnings.Add(warning);
		} 


		/// <summary>
		/// Adds a single warning to the warning collection
		/// </summary>
		public void AddWarning(Warning warning)
		{
			m_warnings.Add(warning);
		}


		/// <summary>
		/// Clears the analysis quality so it becomes empty (Quality.Passed, no warnings)
		/// </summary>
		public void Clear()
		{
			// Clear sets Passed, while the default constructor leaves the default enum value, so
			// the two can start in different states.
			m_quality = Quality.Passed;
			m_warnings = new List<Warning>();
		} 
		#endregion


		#region properties

		/// <summary>
		/// Quality
		/// </summary>
		public Quality Quality
		{
			get { return m_quality; }
			set { m_quality = value; }
		}


		/// <summary>
		/// Warnings
		/// </summary>
		public List<Warning> Warnings
		{
			get { return m_warnings; }
		} 


		#region ICloneable Members

		/// <summary>
		/// Clones
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			AnalysisQuality clone = new AnalysisQuality();

			clone.m_quality = m_quality;
			// Warnings are deep-cloned here, which makes the clone unequal to the original under
			// Equals.
			clone.m_warnings = new List<Warning>();
			foreach (Warning warning in m_warnings)
				clone.m_warnings.Add((Warning)warning.Clone());

			return clone;
		}
		#endregion
		#endregion
	}
}
