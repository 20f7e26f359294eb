using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace PririRa.BusinessLayer.Messages
{
	/// <summary>
	/// Returns a string for the corresponding ID passed. String associations are defined in resource_CPGApp.txt
	/// </summary>
	internal class ResourceProvider
	{
		/// <summary>
		/// Base name must match the embedded resource's namespace-qualified name in this assembly,
		/// otherwise lookups fail at runtime.
		/// </summary>
		private static ResourceManager resourceManager = new ResourceManager("PyroMark.BusinessLayer.Resources.resource_CPGApp", Assembly.GetExecutingAssembly());

		/// <summary>
		/// Returns a string whith the supplied key from the resourcefile.
		/// </summary>
		/// <param name="str">string, Reference to the Message.</param>
		private static string GetString(string str)
		{
			// Uses the current UI culture; a key missing from the resources returns null.
			return resourceManager.GetString(str);
		}
	}
}
