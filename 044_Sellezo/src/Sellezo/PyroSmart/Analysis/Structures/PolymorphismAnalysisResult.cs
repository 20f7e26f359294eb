using System;

using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.Structures
{
	/// <summary>
	/// Contains analysis results for a PyroSMART SNP or CpG analysis
	/// </summary>
	[Serializable]
	public class PolymorphismAnalysisResult : IAnalysisResult
	{
		AnalysisQuality m_quality = new AnalysisQuality();

		#region IAnalysisResult Members


		/// <summary>
		/// Generates a hashcode
		/// </summary>
		public override int GetHashCode()
		{
			// This hash is per-instance, while Equals compares by Quality reference, so two equal
			// results can hash differently.
			return base.GetHashCode();
		}


		/// <summary>
		/// Compares two objects
		/// </summary>
		public override bool Equals(object obj)
		{
			PolymorphismAnalysisResult res = obj as PolymorphismAnalysisResult;
			// compare by reference for performance 
			if (res != null && res.Quality == Quality)
				return true;
			return false;
		}


		/// <summary>
		/// Get / set the analysis quality
		/// </summary>
		public AnalysisQuality Quality
		{
			get { return m_quality; }
			set { m_quality = value; }
		}

		#endregion
	}
}
