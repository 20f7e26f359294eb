using System;

namespace Sellezo.PyroSmart.Utils.XmlDiffPatch
{
	/// <summary>
	/// Enum to indicate which Algorithm to use for XmlDiff
	/// </summary>
	public enum XmlDiffAlgorithm
	{
		/// <summary>
		/// Let XmlDiff decide which algorithm to use
		/// </summary>
		Auto,

		/// <summary>
		/// Use the fast (but approximate) algorithm
		/// </summary>
		Fast,

		/// <summary>
		/// Use the precise (but slow) algorithm
		/// </summary>
		Precise
	}
}
