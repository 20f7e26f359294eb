using System;
using System.Configuration;
using System.Xml.Serialization;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    /// <summary>
    /// Represents a set of user parameters.
    /// The class sould ideally be a Singleton: however, the auto-generated .settings file
	/// implementing the class does not support class inheritance with constructors that executes
	/// code. The C#.NET based .settings infrastructure and framework invokes a constructor
	/// without any parameter which then is blocked when making the class a singleton.
	/// This blocking makes the attempt to store and retrieve settings fail.
    /// </summary>
	[SettingsGroupName("GTUserScopedAnalysisSpecificParametersID")]
	[SettingsProvider(typeof(LocalFileSettingsProvider))]
	public class GTUserScopedAnalysisSpecificParametersID : ApplicationSettingsBase
	{
		// This property provides implementation of the Singleton pattern for this class that could have been ideal.
		private static GTUserScopedAnalysisSpecificParametersID instance;
		/// <summary>
		/// Guards only the first creation of instance; being private, no outside code can lock on
		/// it.
		/// </summary>
		private static object syncRoot = new Object();
		// This property is supposed to be used instead of Default as a re-implementation of the Default
		// property in ApplicationSettingBase.
		public static GTUserScopedAnalysisSpecificParametersID Value
		{
			get
			{
				// The unlocked test lets every call after the first return without taking the
				// lock.
				if (instance == null)
				{
					lock (syncRoot)
					{
						// Checked again inside the lock because two threads can both see null
						// above. Only the first thread to enter creates the object; the second
						// then finds it set.
						if (instance == null)
							instance = new GTUserScopedAnalysisSpecificParametersID();
					}
				}
				return instance;
			}
		}

		#region Class constructors

		/// <summary>
		/// Creates a new object with the required parameters for this analysis step.
		/// </summary>
		public GTUserScopedAnalysisSpecificParametersID()
			: base()
		{ }

		#endregion

		#region Parameters

		#region User Scoped Parameter Factors

		[UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.9</double>")]
        public double APeakReductionFactor
        {
            get { return (double)this["APeakReductionFactor"]; }
            // The new value lives only in this object until Save is called, which writes it to the
            // user's settings file. The key string must match the property name exactly, or the
            // lookup throws.
            set { this["APeakReductionFactor"] = value; }
        }

        [UserScopedSetting()]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>7.0</double>")]
        public double RluCutoffCheckLimit
        {
            get { return (double)this["RluCutoffCheckLimit"]; }
            set { this["RluCutoffCheckLimit"] = value; }
        }

		[UserScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>3.0</double>")]
		public double RluCutoffFailLimit
		{
			get { return (double)this["RluCutoffFailLimit"]; }
			set { this["RluCutoffFailLimit"] = value; }
		}

		#endregion

		#endregion
	}
}
