/*
 * Exposes read-only, application-scoped analysis parameters through the .NET
 * ApplicationSettingsBase framework, with LocalFileSettingsProvider supplying stored values and
 * each DefaultSettingValue attribute supplying the fallback. Every property getter reads the base
 * indexer by a key equal to its own name and casts the boxed result to the declared type. The
 * static Value property lazily creates one shared instance and returns it on every call. The
 * compiler-generated parameterless constructor stays public, so the settings framework can still
 * create the class, but so can any other code.
 */
using System;
using System.Collections.Generic;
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
	[SettingsGroupName("GTApplicationScopedParametersID")]
	[SettingsProvider(typeof(LocalFileSettingsProvider))]
	public class GTApplicationScopedParametersID : ApplicationSettingsBase
	{
		// This property provides implementation of the Singleton pattern for this class that could have been ideal.
		private static GTApplicationScopedParametersID instance;
		/// <summary>
		/// Private lock object that makes instance creation in Value run on one thread at a time.
		/// </summary>
		private static object syncRoot = new Object();
		// This property is supposed to be used instead of Default as a re-implementation of the Default
		// property in ApplicationSettingBase.
		public static GTApplicationScopedParametersID Value
		{
			// Uses double-checked locking, so the lock is taken only while the shared instance has
			// not yet been created.
			get
			{
				// Fast path: once the instance exists, no lock is taken.
				if (instance == null)
				{
					lock (syncRoot)
					{
						// Checked again inside the lock, because two threads can both see null
						// above; without this, each of them could construct its own instance.
						if (instance == null)
							instance = new GTApplicationScopedParametersID();
					}
				}
				// Every caller after the first receives the same object, so all settings read
				// through Value come from one loaded set.
				return instance;
			}
		}

		#region Parameters

		#region Peak Analysis Parameters
		
		/// <summary>
		/// Integer settings serialized as strings: the default "200" is converted to an int when
		/// the settings load. The cast in the getter is an unboxing, so the stored type must be
		/// exactly int.
		/// </summary>
		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("200")]
		public int DispensationOrderLengthWarningLimit
		{
			// The indexer key must match the property name exactly; a mismatched key throws
			// SettingsPropertyNotFoundException instead of returning a default.
			get { return (int)this["DispensationOrderLengthWarningLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("5")]
		public int LongOutOfPhaseStretchLimit
		{
			get { return (int)this["LongOutOfPhaseStretchLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("32")]
		public int MaxNrOfOutOfPhaseAlleles
		{
			get { return (int)this["MaxNrOfOutOfPhaseAlleles"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("3")]
		public int MaxReferencePeakMultiplicity
		{
			get { return (int)this["MaxReferencePeakMultiplicity"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("4")]
		public int MinPeakMultiplicityForDoubleDispensation
		{
			get { return (int)this["MinPeakMultiplicityForDoubleDispensation"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("3")]
		public int NrOfUniqueDispensationInLongInDels
		{
			get { return (int)this["NrOfUniqueDispensationInLongInDels"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("2")]
		public int InDelHomopolymerWarningLimit
		{
			get { return (int)this["InDelHomopolymerWarningLimit"]; }
		}

		/// <summary>
		/// Has no SettingsSerializeAs attribute, and its default is XML for an array of seven
		/// doubles that becomes a List&lt;double&gt;. Callers get the settings object's list
		/// itself, so changes they make to it affect later readers of Value.
		/// </summary>
		[ApplicationScopedSetting()]
		[DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
		public List<double> LowerPeakErrorToleranceCurves
		{
			get	{ return (List<double>)this["LowerPeakErrorToleranceCurves"]; }
		}

		/// <summary>
		/// Also holds seven values, and its first three defaults match those of
		/// LowerPeakErrorToleranceCurves. Code that indexes the two lists together depends on both
		/// having the same length.
		/// </summary>
		[ApplicationScopedSetting()]
		[DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
		public List<double> HigherPeakErrorToleranceCurves
		{
			get { return (List<double>)this["HigherPeakErrorToleranceCurves"]; }
		}


		#endregion

		#region Quality Check Parameters

		/// <summary>
		/// Double settings use XML serialization, so each default is written as a &lt;double&gt;
		/// element, not a bare number.
		/// </summary>
		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>5</double>")]
		public double SNPSignalToNoiseUncertainLimit
		{
			get { return (double)this["SNPSignalToNoiseUncertainLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>2.5</double>")]
		public double SNPSignalToNoiseFailLimit
		{
			get { return (double)this["SNPSignalToNoiseFailLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.2</double>")]
        public double PatternDeviationCheckLimit
        {
            get { return (double)this["PatternDeviationCheckLimit"]; }
        }

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.4</double>")]
		public double PatternDeviationFailLimit
		{
			get { return (double)this["PatternDeviationFailLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.8</double>")]
        public double NormalizationDeviationCheckLimit
        {
            get { return (double)this["NormalizationDeviationCheckLimit"]; }
        }

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.65</double>")]
		public double NormalizationDeviationFailLimit
		{
			get { return (double)this["NormalizationDeviationFailLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>6.0</double>")]
        public double QDiffUncertainLimit
        {
            get { return (double)this["QDiffUncertainLimit"]; }
        }

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>2.5</double>")]
		public double QDiffFailLimit
		{
			get { return (double)this["QDiffFailLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.03</double>")]
		public double QScoreUncertainLimit
		{
			get { return (double)this["QScoreUncertainLimit"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.1</double>")]
		public double QScoreFailLimit
		{
			get { return (double)this["QScoreFailLimit"]; }
		}

		#endregion

		/// <summary>
		/// Kept apart from SNPSignalToNoiseFailLimit even though both default to 2.5, so changing
		/// one in configuration leaves the other unchanged.
		/// </summary>
		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>2.5</double>")]
		public double SNPSignalToNoiseLimit
		{
			get { return (double)this["SNPSignalToNoiseLimit"]; }
		}

		/// <summary>
		/// Uses the default string form, so the configured value must parse as a boolean such as
		/// "False" or "True".
		/// </summary>
		[ApplicationScopedSetting()]
		[DefaultSettingValue("False")]
		public bool UseAlternativeHomopolymerFrequencyCalculation
		{
			get { return (bool)this["UseAlternativeHomopolymerFrequencyCalculation"]; }
		}

		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.String)]
		[DefaultSettingValue("3")]
		public int HomopolymerMultiplicity
		{
			get { return (int)this["HomopolymerMultiplicity"]; }
		}

		/// <summary>
		/// Application-scoped and without a setter, like every parameter in this class, so its
		/// value can be changed only through the configuration file, not at run time.
		/// </summary>
		[ApplicationScopedSetting()]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.5</double>")]
		public double InsufficientDataWarningPercentage
		{
			get { return (double)this["InsufficientDataWarningPercentage"]; }
		}
		#endregion
	}
}
