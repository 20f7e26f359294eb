/*
 * Lazily creates one shared settings object for this settings group. Value uses double-checked
 * locking: the lock stops two threads from constructing separate instances, and the volatile field
 * makes unlocked readers see a finished one.
 */
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
	[SettingsGroupName("SQAMethodApplicationScopedParameters")]
	[SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
	public class SQAMethodApplicationScopedParameters : ApplicationSettingsBase
	{
		#region Object Instantiation
		private static volatile SQAMethodApplicationScopedParameters _value = null;
		private static object _syncObject = new object();

		public static SQAMethodApplicationScopedParameters Value
		{
			get
			{
				if(_value == null)
				{
					lock(_syncObject)
					{
						if(_value == null)
						{
							_value = new SQAMethodApplicationScopedParameters();
						}
					}
				}
				return _value;
			}
		}
		#endregion
	}
}
