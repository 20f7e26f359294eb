/*
 * Provides the CpG analysis tuning values as read-only application settings. They are loaded from
 * the local configuration file, and each attribute default is used when the file has no entry. One
 * shared instance is created lazily on first access to Value. Every property then reads through
 * the settings indexer and unboxes to its declared type. Integers are stored as strings, doubles
 * as small XML fragments, and the two tolerance lists as XML-serialized ArrayOfDouble documents.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis
{
	[SettingsGroupName( "CpGApplicationScopedParameters" )]
	[SettingsProvider( typeof( LocalFileSettingsProvider ) )]
	public class CpGApplicationScopedParameters : ApplicationSettingsBase
	{
		/// <summary>
		/// Lock object guarding the one-time creation of the shared instance held in _value.
		/// </summary>
		private static object _syncObject = new object();
		private static CpGApplicationScopedParameters _value;

		public static CpGApplicationScopedParameters Value
		{
			get
			{
				// The outer check skips the lock once the instance exists. The inner check, inside
				// the lock, stops two threads that both saw null from each creating an instance.
				if( _value == null )
				{
					lock( _syncObject )
					{
						if( _value == null )
						{
							_value = new CpGApplicationScopedParameters();
						}
					}
				}

				return _value;
			}
		}

		/// <summary>
		/// These settings are application-scoped and have no setter, so the value is fixed by
		/// configuration. With no configured entry, this getter returns 3.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "3" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int MaxReferencePeakMultiplicity
		{
			get { return (int)this[ "MaxReferencePeakMultiplicity" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "4" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int MinPeakMultiplicityForDoubleDispensation
		{
			get { return (int)this[ "MinPeakMultiplicityForDoubleDispensation" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "32" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int MaxNrOfOutOfPhaseAlleles
		{
			get { return (int)this[ "MaxNrOfOutOfPhaseAlleles" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "200" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int DispensationOrderLengthWarningLimit
		{
			get { return (int)this[ "DispensationOrderLengthWarningLimit" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "5" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int LongOutOfPhaseStretchLimit
		{
			get { return (int)this[ "LongOutOfPhaseStretchLimit" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "3" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int NrOfUniqueDispensationInLongInDels
		{
			get { return (int)this[ "NrOfUniqueDispensationInLongInDels" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "2" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int InDelHomopolymerWarningLimit
		{
			get { return (int)this[ "InDelHomopolymerWarningLimit" ]; }
		}

		/// <summary>
		/// Character settings declare no serialization mode. The single letters C, G, T and A are
		/// returned unless configuration overrides them.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "C" )]
		public char ForwardBisulfiteControl
		{
			get { return (char)this[ "ForwardBisulfiteControl" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "G" )]
		public char ReverseBisulfiteControl
		{
			get { return (char)this[ "ReverseBisulfiteControl" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "T" )]
		public char ForwardBisulfiteControlPosition
		{
			get { return (char)this[ "ForwardBisulfiteControlPosition" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "A" )]
		public char ReverseBisulfiteControlPosition
		{
			get { return (char)this[ "ReverseBisulfiteControlPosition" ]; }
		}

		/// <summary>
		/// Each default list holds seven doubles, but the count comes from configuration and is not
		/// checked here, so an override may change it. An override must be written in the same
		/// ArrayOfDouble XML form.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>" )]
		public List<double> LowerPeakErrorToleranceCurves
		{
			get { return (List<double>)this[ "LowerPeakErrorToleranceCurves" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.25</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>" )]
		public List<double> HigherPeakErrorToleranceCurves
		{
			get { return (List<double>)this[ "HigherPeakErrorToleranceCurves" ]; }
		}

		/// <summary>
		/// Double limits are read from XML. By default the fail limit (10) is below the uncertain
		/// limit (20).
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>20</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double CpGSignalToNoiseUncertainLimit
		{
			get { return (double)this[ "CpGSignalToNoiseUncertainLimit" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>10</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double CpGSignalToNoiseFailLimit
		{
			get { return (double)this[ "CpGSignalToNoiseFailLimit" ]; }
		}

		/// <summary>
		/// By default the check limit 0.2 is below the fail limit 0.4.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>0.2</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double PatternDeviationCheckLimit
		{
			get { return (double)this[ "PatternDeviationCheckLimit" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>0.4</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double PatternDeviationFailLimit
		{
			get { return (double)this[ "PatternDeviationFailLimit" ]; }
		}

		/// <summary>
		/// Here the default check limit 0.8 is above the default fail limit 0.65, the reverse of
		/// the pattern deviation pair.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>0.8</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double NormalizationDeviationCheckLimit
		{
			get { return (double)this[ "NormalizationDeviationCheckLimit" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>0.65</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double NormalizationDeviationFailLimit
		{
			get { return (double)this[ "NormalizationDeviationFailLimit" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>1.25</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double CpGSignalToNoiseLimit
		{
			get { return (double)this[ "CpGSignalToNoiseLimit" ]; }
		}

		/// <summary>
		/// Defaults to False, so the alternative calculation is off unless configuration sets it to
		/// True.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "False" )]
		public bool UseAlternativeHomopolymerFrequencyCalculation
		{
			get { return (bool)this[ "UseAlternativeHomopolymerFrequencyCalculation" ]; }
		}

		[ApplicationScopedSetting]
		[DefaultSettingValue( "3" )]
		[SettingsSerializeAs( SettingsSerializeAs.String )]
		public int HomopolymerMultiplicity
		{
			get { return (int)this[ "HomopolymerMultiplicity" ]; }
		}

		/// <summary>
		/// Read as an XML double, with a default of 0.5.
		/// </summary>
		[ApplicationScopedSetting]
		[DefaultSettingValue( "<double>0.5</double>" )]
		[SettingsSerializeAs( SettingsSerializeAs.Xml )]
		public double InsufficientDataWarningPercentage
		{
			get { return (double)this[ "InsufficientDataWarningPercentage" ]; }
		}
	}
}
