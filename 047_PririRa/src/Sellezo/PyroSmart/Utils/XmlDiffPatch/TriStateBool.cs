using System;
using System.Resources;

namespace Sellezo.PyroSmart.Utils.XmlDiffPatch
{
	/// <summary>
	/// Represents a 3-state "Boolean" value.
	/// </summary>
	internal enum TriStateBool
	{
		/// <summary>
		/// Yes (or TRUE or First or FirstChild)
		/// </summary>
		Yes = 0,

		/// <summary>
		/// No (or FALSE or Second or NextSibling)
		/// </summary>
		No = 1,

		/// <summary>
		/// Neither yes nor no is known.
		/// </summary>
		DontKnown = 2,
	}
}
