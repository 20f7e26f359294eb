using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculation;
using Sellezo.PyroSmart.Analysis.Instruments;
using System.Configuration;
using System;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismSorting;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
	/// <summary>
	/// User scoped configuration section (for dispensation specific parameters)
	/// </summary>
	/// <remarks>
	/// This class contains user scoped configuration parameters (parameters that should be safed locally as an XML file in the user's profile). The parameters
	/// can be read and written using the <see cref="Value"/>. Value provides the settings class as a singleton.
	/// </remarks>
	[SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
	[SettingsGroupName("AQUserScopedDispensationSpecificParameters ")]
	public class AQUserScopedDispensationSpecificParameters : ApplicationSettingsBase
	{
		/// <summary>
		/// Lock object guarding the creation of the singleton instance.
		/// </summary>
		private static object _syncObject = new object();

		/// <summary>
		/// Singleton reference to the config object
		/// </summary>
		private static AQUserScopedDispensationSpecificParameters _value;

		/// <summary>
		/// Provides a singleton instance of the class
		/// </summary>
		public static AQUserScopedDispensationSpecificParameters Value
		{
			get
			{
				// Double-checked locking: the outer check avoids taking the lock once the instance
				// exists.
				if (_value == null)
					lock (_syncObject)
					{
						// The check is repeated inside the lock so that two threads racing past
						// the outer check create only one instance.
						if (_value == null) // Double check AFTER lock aquired to avoid races between threads.
							_value = new AQUserScopedDispensationSpecificParameters();
					}
				return _value;
			}
		}

        /// <summary>
        /// Each setting is stored in the user's local settings file; the attribute default applies
        /// until a value has been saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("1")]
		public int ShortestDistanceBetweenBlanks
		{
			// The indexer returns object, so the cast relies on the setting being stored as the
			// declared type.
			get { return (int)this["ShortestDistanceBetweenBlanks"]; }
			set { this["ShortestDistanceBetweenBlanks"] = value; }
		}

        [UserScopedSetting]
        [DefaultSettingValue("GCTA")]
		public string PreferredBlankOrder
		{
			get { return (string)this["PreferredBlankOrder"]; }
			set { this["PreferredBlankOrder"] = value; }
        }


        [UserScopedSetting]
        [DefaultSettingValue("5")]
        public int MinimalNumberOfConstantPeaks
        {
            get { return (int)this["MinimalNumberOfConstantPeaks"]; }
            set { this["MinimalNumberOfConstantPeaks"] = value;}
        }

        [UserScopedSetting]
        [DefaultSettingValue( "3" )]
        public int MaximalNumberOfTrailingConstantPeaks
        {
            get { return (int)this["MaximalNumberOfTrailingConstantPeaks"]; }
            set { this["MaximalNumberOfTrailingConstantPeaks"] = value; }
        }


    }
}
