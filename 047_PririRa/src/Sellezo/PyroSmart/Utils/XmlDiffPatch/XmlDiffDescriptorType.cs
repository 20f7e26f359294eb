namespace Sellezo.PyroSmart.Utils.XmlDiffPatch
{
	/// <summary>
	/// The types of difference to be represented
	/// </summary>
	internal enum XmlDiffDescriptorType
	{
		/// <summary>
		/// Indicates an entire subtree has been moved to a new location.
		/// </summary>
		Move,

		/// <summary>
		/// Indicates that an attribute's prefix has changed
		/// </summary>
		PrefixChange,

		/// <summary>
		/// Indicates that an attribute's namespace has changed.
		/// </summary>
		NamespaceChange,
	}
}
