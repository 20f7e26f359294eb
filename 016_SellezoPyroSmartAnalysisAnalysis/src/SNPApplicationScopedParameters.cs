namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis
{
	using System;
	using System.Configuration;
	using System.Threading;

	/// <summary>
	/// Class constaining all application scoped parameters for the SNPAnalysis steps.
	/// </summary>
	[SettingsGroupName("SNPApplicationScopedParameters")]
	[SettingsProvider(typeof(LocalFileSettingsProvider))]
	public class SNPApplicationScopedParameters : ApplicationSettingsBase
	{
		// Create a object of same class which is used to pass the value for singleton
		private static SNPApplicationScopedParameters _value = null;

		// Create a dummy object to implement thread safe singleton
		private static object _syncObject = new Object();

		/// <summary>
		/// Create an instance of SNPApplicationScopedParameters to define locking implementation.
		/// This is required as this will define the actual instance of SNPApplicationScopedParameters
		/// and will work as a singleton, i.e. no additional object of this class will be
		/// created other then <c>_value</c>,which it self is an object of this class.
		/// </summary>
		public static SNPApplicationScopedParameters Value
		{
			get
			{
				// Double-checked creation: the outer test avoids the lock once the instance
				// exists, and the inner test stops two threads that both saw null from building
				// two instances.
				if ( _value == null )
				{
					Monitor.Enter( _syncObject );
					try
					{
						if ( _value == null )
						{
							_value = new SNPApplicationScopedParameters();
						}
					}
					finally
					{
						// Release the lock
						Monitor.Exit( _syncObject );
					}
				}
				return _value;
			}
		}

		/// <summary>
		/// Gets the QDiff uncertain limit.
		/// </summary>
		/// <value>The QDiff uncertain limit.</value>
		[ApplicationScopedSetting]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>6.0</double>")]
		public double QDiffUncertainLimit
		{
			// By default, QDiff below 2.5 fails and below 6.0 is uncertain, as higher values are
			// better.
			get { return (double)this["QDiffUncertainLimit"]; }
		}

		/// <summary>
		/// Gets the QDiff fail limit.
		/// </summary>
		/// <value>The QDiff fail limit.</value>
		[ApplicationScopedSetting]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>2.5</double>")]
		public double QDiffFailLimit
		{
			get { return (double)this["QDiffFailLimit"]; }
		}

		/// <summary>
		/// Gets the QScore uncertain limit.
		/// </summary>
		/// <value>The QScore uncertain limit.</value>
		[ApplicationScopedSetting]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.03</double>")]
		public double QScoreUncertainLimit
		{
			// By default, QScore above 0.1 fails and above 0.03 is uncertain, as lower distances
			// are better.
			get { return (double)this["QScoreUncertainLimit"]; }
		}

		/// <summary>
		/// Gets the QScore fail limit.
		/// </summary>
		/// <value>The QScore fail limit.</value>
		[ApplicationScopedSetting]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.1</double>")]
		public double QScoreFailLimit
		{
			get { return (double)this["QScoreFailLimit"]; }
		}
	}
}
