using System;
using System.Xml.Serialization;
// using Sellezo.PyroSmart.SmartExceptionHandling; (a namespace that stands nowhere; nothing here uses it)

namespace PririRa.DataLayer.Analysis.AQ_1_0
{
	/// <summary>
	/// Defines the stringency of the search criteria used in a specific MTS Module.
	/// </summary>
	[Serializable]
	public enum STStringencyLevel 
	{

		/// <summary>
		/// Most stringent setting.
		/// </summary>
		[XmlEnum("High")]
		High,

		/// <summary>
		/// Normal stringency setting.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,

		/// <summary>
		/// Least stringent setting.
		/// </summary>
		[XmlEnum("Low")]
		Low,

		/// <summary>
		/// User defined stringency level. This is only used in the edit dialog.
		/// </summary>
		[XmlEnum("UserDefined")]
		UserDefined,
		// values the business-layer wrappers use
		Custom, loose, medium, tight
	}


	/// <summary>
	/// Defines the stringency values in a specific MTS Module.
	/// </summary>
	[Serializable]
	public enum STStringencyValue
	{
		/// <summary>
		/// Most stringent setting.
		/// </summary>
		[XmlEnum("High")]
		High,
		
		/// <summary>
		/// Normal stringency setting.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,
		
		/// <summary>
		/// Least stringent setting.
		/// </summary>
		[XmlEnum("Low")]
		Low,
		// values the business-layer wrappers use
		Medium
	}


	/// <summary>
	/// Defines the different severities of warnings.
	/// </summary>
	[Serializable]
	public enum STWarningSeverity
	{

		/// <summary>
		/// The warning is just a notification.
		/// </summary>
		[XmlEnum("Information")]
		Information,

		/// <summary>
		/// The warning has low severity.
		/// </summary>
		[XmlEnum("Low")]
		Low,

		/// <summary>
		/// The warning has normal severity.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,

		/// <summary>
		/// The warning has high severity.
		/// </summary>
		[XmlEnum("High")]
		High,
		// values the business-layer wrappers use
		Manual, OnApprove, OnSubmit, Online
	}


	/// <summary>
	/// Defines the different warning types.
	/// </summary>
	[Serializable]
	public enum STWarningType
	{

		/// <summary>
		/// The warning is just a notification.
		/// </summary>
		[XmlEnum("Information")]
		Information,

		/// <summary>
		/// The warning is an error.
		/// </summary>
		[XmlEnum("Error")]
		Error,

		/// <summary>
		/// The warning was triggered by an exception.
		/// </summary>
		[XmlEnum("Exception")]
		Exception,

		/// <summary>
		/// The warning is a generic warning.
		/// </summary>
		[XmlEnum("Warning")]
		Warning,

		/// <summary>
		/// The warning addresses peaks flanking a predicted single nucleotide variation.
		/// </summary>
		[XmlEnum("VariablePositionWarning")]
		VariablePositionWarning,

		/// <summary>
		/// The warning addresses suspected double peaks in the rCpG pretreated samples.
		/// </summary>
		[XmlEnum("SurroundingPeaksWarning")]
		SurroundingPeaksWarning,

		/// <summary>
		/// The warning addresses a general problem.
		/// </summary>
		[XmlEnum("GeneralWarning")]
		GeneralWarning,
		// values the business-layer wrappers use
		Bug, General, Genotype, Hardstop, HiddenHardStop, Quality, Result, WarningSoftstop
	}
}

namespace PririRa.DataLayer.Analysis.CpG_1_0
{

	/// <summary>
	/// Defines static string.
	/// </summary>
	public struct Declarations
	{
		/// <summary>
		/// Scheme Version.
		/// </summary>
		public const string SchemaVersion = "CpG_1_0";
	}

	/// <summary>
	/// Defines the tyoe of polymophism.
	/// </summary>
	[Serializable]
	public enum STPolymorphismType
	{

		/// <summary>
		/// A CpG polymorphism.
		/// </summary>
		[XmlEnum("CpG")]
		CpG,

		/// <summary>
		/// A non-CpG polymorphism.
		/// </summary>
		[XmlEnum("SNP")]
		SNP,
		// values the business-layer wrappers use
		Methylation
	}

	/// <summary>
	/// Defines how a rule is influenced by failed and checked conditions.
	/// </summary>
	[Serializable]
	public enum STQualityInfluence 
	{

		/// <summary>
		/// Ignore the rule if failed.
		/// </summary>
		[XmlEnum("IgnoreIfFailed")]
		IgnoreIfFailed,

		/// <summary>
		/// Ignore the rule if checked.
		/// </summary>
		[XmlEnum("IgnoreIfChecked")]
		IgnoreIfChecked,

		/// <summary>
		/// Show the rule as failed if failed.
		/// </summary>
		[XmlEnum("FailedIfFailed")]
		FailedIfFailed,

		/// <summary>
		///Show the rule as failed if checked.
		/// </summary>
		[XmlEnum("FailedIfChecked")]
		FailedIfChecked,

		/// <summary>
		/// Show the rule as checked if failed.
		/// </summary>
		[XmlEnum("CheckIfFailed")]
		CheckIfFailed,

		/// <summary>
		/// Show as checked if checked.
		/// </summary>
		[XmlEnum("CheckIfChecked")]
		CheckIfChecked,

		/// <summary>
		/// Behave as normal.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,

		/// <summary>
		/// Set the rule as succeeded if it originally succeeded.
		/// </summary>
		[XmlEnum("SuccededIfSucceded")]
		SuccededIfSucceded
	}

	/// <summary>
	/// Defines a possible quality value of a result.
	/// </summary>
	[Serializable]
	public enum STResultQuality
	{

		/// <summary>
		/// Result was Unknown
		/// </summary>
		[XmlEnum("U")]
		U,

		/// <summary>
		/// Result passed all Quality Validity Checks.
		/// </summary>
		[XmlEnum("P")]
		P,

		/// <summary>
		/// Result was Checked.
		/// </summary>
		[XmlEnum("C")]
		C,

		/// <summary>
		/// Result showed a Mutation or other unexpected sequence.  Results will display on the Sequence
		/// View, but will not appear on the Identity or Allele View.
		/// </summary>
		[XmlEnum("F")]
		F,

		/// <summary>
		/// Result failed one or more Quality Validity Checks.
		/// </summary>
		[XmlEnum("E")]
		E,

		/// <summary>
		/// Quality Validity Checks were conducted, but no Quality Codes assigned.
		/// </summary>
		[XmlEnum("N")]
		N,

		/// <summary>
		/// Result was ignored. 
		/// </summary>
		[XmlEnum("I")]
		I,
		// values the business-layer wrappers use
		Checked, ConfirmedCheckOrFailed, ConfirmedFailed, ConfirmedPassed, Failed, Passed, Unknown
	}

	/// <summary>
	/// Defines the stringency of the search criteria used in a specific MTS Module.
	/// </summary>
	[Serializable]
	public enum STStringencyLevel 
	{

		/// <summary>
		/// Most stringent setting.
		/// </summary>
		[XmlEnum("High")]
		High,

		/// <summary>
		/// Normal stringency setting.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,

		/// <summary>
		/// Least stringent setting.
		/// </summary>
		[XmlEnum("Low")]
		Low,

		/// <summary>
		/// User defined stringency level. This is only used in the edit dialog.
		/// </summary>
		[XmlEnum("UserDefined")]
		UserDefined,
		// values the business-layer wrappers use
		Average, Loose, Strict, User
	}


	/// <summary>
	/// Defines the stringency values in a specific MTS Module.
	/// </summary>
	[Serializable]
	public enum STStringencyValue
	{
		/// <summary>
		/// Most stringent setting.
		/// </summary>
		[XmlEnum("High")]
		High,
		
		/// <summary>
		/// Normal stringency setting.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,
		
		/// <summary>
		/// Least stringent setting.
		/// </summary>
		[XmlEnum("Low")]
		Low,
		// values the business-layer wrappers use
		Average, Loose, Strict
	}


	/// <summary>
	/// Defines the different severities of warnings.
	/// </summary>
	[Serializable]
	public enum STWarningSeverity
	{

		/// <summary>
		/// The warning is just a notification.
		/// </summary>
		[XmlEnum("Information")]
		Information,

		/// <summary>
		/// The warning has low severity.
		/// </summary>
		[XmlEnum("Low")]
		Low,

		/// <summary>
		/// The warning has normal severity.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,

		/// <summary>
		/// The warning has high severity.
		/// </summary>
		[XmlEnum("High")]
		High,
		// values the business-layer wrappers use
		Alert, Event, NoWarning, Warning
	}


	/// <summary>
	/// Defines the different warning types.
	/// </summary>
	[Serializable]
	public enum STWarningType
	{

		/// <summary>
		/// The warning is just a notification.
		/// </summary>
		[XmlEnum("Information")]
		Information,

		/// <summary>
		/// The warning is an error.
		/// </summary>
		[XmlEnum("Error")]
		Error,

		/// <summary>
		/// The warning was triggered by an exception.
		/// </summary>
		[XmlEnum("Exception")]
		Exception,

		/// <summary>
		/// The warning is a generic warning.
		/// </summary>
		[XmlEnum("Warning")]
		Warning,

		/// <summary>
		/// The warning addresses peaks flanking a predicted single nucleotide variation.
		/// </summary>
		[XmlEnum("VariablePositionWarning")]
		VariablePositionWarning,

		/// <summary>
		/// The warning addresses suspected double peaks in the rCpG pretreated samples.
		/// </summary>
		[XmlEnum("SurroundingPeaksWarning")]
		SurroundingPeaksWarning,

		/// <summary>
		/// The warning addresses a general problem.
		/// </summary>
		[XmlEnum("GeneralWarning")]
		GeneralWarning,
		// values the business-layer wrappers use
		AdviceAnalyseResult, CalibrationStartup, GeneralPolymorphismWarning, Ignored, InformationAnalysis, ManualEventMarking, None, PolymorphismInformation, Usage
	}

	/// <summary>Whether a position was analyzed; the CpG wrapper maps it to and from ResultType.</summary>
	[Serializable]
	public enum STResultType { Analyzed, Skipped }

	/// <summary>Direction of the sequence before bisulfite treatment (CCpG_1_0.SBBTDirection).</summary>
	[Serializable]
	public enum SequenceDirection { None, Forward, Reverse }
}

namespace PririRa.DataLayer.Analysis.SQA_1_0
{

	/// <summary>
	/// Defines static string.
	/// </summary>
	public struct Declarations
	{
		/// <summary>
		/// Scheme Version.
		/// </summary>
		public const string SchemaVersion = "SQA_1_0";
	}


	/// <summary>
	/// Defines the stringency values in a specific MTS Module.
	/// </summary>
	[Serializable]
	public enum STStringencyValue
	{
		/// <summary>
		/// Most stringent setting.
		/// </summary>
		[XmlEnum("High")]
		High,
		
		/// <summary>
		/// Normal stringency setting.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,
		
		/// <summary>
		/// Least stringent setting.
		/// </summary>
		[XmlEnum("Low")]
		Low
	}


#if DATALAYER_DUPLICATE_COPY // one copy built: the SQA_1_0 warning enums stand beside their data classes in SQA_1_0/SQA_1_0.cs
	/// <summary>
	/// Defines the different severities of warnings.
	/// </summary>
	[Serializable]
	public enum STWarningSeverity
	{

		/// <summary>
		/// The warning is just a notification.
		/// </summary>
		[XmlEnum("Information")]
		Information,

		/// <summary>
		/// The warning has low severity.
		/// </summary>
		[XmlEnum("Low")]
		Low,

		/// <summary>
		/// The warning has normal severity.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,

		/// <summary>
		/// The warning has high severity.
		/// </summary>
		[XmlEnum("High")]
		High
	}


	/// <summary>
	/// Defines the different warning types.
	/// </summary>
	[Serializable]
	public enum STWarningType
	{

		/// <summary>
		/// The warning is just a notification.
		/// </summary>
		[XmlEnum("Information")]
		Information,

		/// <summary>
		/// The warning is an error.
		/// </summary>
		[XmlEnum("Error")]
		Error,

		/// <summary>
		/// The warning was triggered by an exception.
		/// </summary>
		[XmlEnum("Exception")]
		Exception,

		/// <summary>
		/// The warning is a generic warning.
		/// </summary>
		[XmlEnum("Warning")]
		Warning,

		/// <summary>
		/// The warning addresses peaks flanking a predicted single nucleotide variation.
		/// </summary>
		[XmlEnum("VariablePositionWarning")]
		VariablePositionWarning,

		/// <summary>
		/// The warning addresses suspected double peaks in the rCpG pretreated samples.
		/// </summary>
		[XmlEnum("SurroundingPeaksWarning")]
		SurroundingPeaksWarning,

		/// <summary>
		/// The warning addresses a general problem.
		/// </summary>
		[XmlEnum("GeneralWarning")]
		GeneralWarning,
	}
#endif
}
