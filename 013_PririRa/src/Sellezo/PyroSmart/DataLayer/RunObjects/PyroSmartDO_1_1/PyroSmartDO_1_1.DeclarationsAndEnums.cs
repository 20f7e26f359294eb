using System;
using System.Xml.Serialization;
using Sellezo.PyroSmart.SmartExceptionHandling;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{

	/// <summary>
	/// Defines static string.
	/// </summary>
	public struct Declarations
	{
		/// <summary>
		/// Scheme Version.
		/// </summary>
		public const string SchemaVersion = "PyroSmartDO_1_1.xsd";
	}

	/// <summary>
	/// Enumeration that defines different type of Instruments.
	/// </summary>
	[Serializable]
	public enum InstrumentTypeST
	{
		/// <summary>
		/// Represents: Instrument Type = MD.
		/// </summary>
		[XmlEnum("MD")]
		MD,

		/// <summary>
		/// Represents: Instrument Type = ID.
		/// </summary>
		[XmlEnum("ID")]
		ID,

		/// <summary>
		/// Represents: Instrument Type = Pyret.
		/// </summary>
		[XmlEnum("Pyret")]
		Pyret
	}

	/// <summary>
	/// Enumeration that defines diferent types of Run Event Severity.
	/// </summary>
	[Serializable]
	public enum RunEventSeverityST
	{
		/// <summary>
		/// Represents: Run Event Severity = Error.
		/// </summary>
		[XmlEnum("Error")]
		Error,

		/// <summary>
		/// Represents: Run Event Severity = Warning.
		/// </summary>
		[XmlEnum("Warning")]
		Warning,

		/// <summary>
		/// Represents: Run Event Severity = Fatal.
		/// </summary>
		[XmlEnum("Fatal")]
		Fatal,

		/// <summary>
		/// Represents: Run Event Severity = Information.
		/// </summary>
		[XmlEnum("Information")]
		Information
	}

	/// <summary>
	/// Enumeration that defines diferent types of Run Event Type.
	/// </summary>
	[Serializable]
	public enum RunEventTypeST 
	{

		/// <summary>
		/// Represents: Run Event Type = Instrument.
		/// </summary>
		[XmlEnum("Instrument")]
		Instrument,

		/// <summary>
		/// Represents: Run Event Type = User.
		/// </summary>
		[XmlEnum("User")]
		User,

		/// <summary>
		/// Represents: Run Event Type = Environment Data.
		/// </summary>
		[XmlEnum("EnvironmentData")]
		EnvironmentData,

		/// <summary>
		/// Represents: Run Event Type = Lid.
		/// </summary>
		[XmlEnum("Lid")]
		Lid,

		/// <summary>
		/// Represents: Run Event Type = Recovery.
		/// </summary>
		[XmlEnum("Recovery")]
		Recovery
	}

	/// <summary>
	/// Enumeration that defines diferent types of Run Status.
	/// </summary>
	[Serializable]
	public enum RunStatusST 
	{

		/// <summary>
		/// Represents: Run Status = UNKNOWN
		/// </summary>
		[XmlEnum("UNKNOWN")]
		UNKNOWN,

		/// <summary>
		/// Represents: Run Status = CREATED
		/// </summary>
		[XmlEnum("CREATED")]
		CREATED,

		/// <summary>
		/// Represents: Run Status = RUNNING
		/// </summary>
		[XmlEnum("RUNNING")]
		RUNNING,

		/// <summary>
		/// Represents: Run Status = FINISHED
		/// </summary>
		[XmlEnum("FINISHED")]
		FINISHED
	}

	/// <summary>
	/// Enumeration that defines diferent types of Termination.
	 /// </summary>
	[Serializable]
	public enum TerminationST 
	{

		/// <summary>
		/// Represents: Termination = Normal.
		/// </summary>
		[XmlEnum("Normal")]
		Normal,

		/// <summary>
		/// Represents: Termination = StoppedByUser.
		/// </summary>
		[XmlEnum("StoppedByUser")]
		StoppedByUser,

		/// <summary>
		/// Represents: Termination = CancelledCouldNotAdjustValues.
		/// </summary>
		[XmlEnum("CancelledCouldNotAdjustValues")]
		CancelledCouldNotAdjustValues,

		/// <summary>
		/// Represents: Termination = Failure.
		/// </summary>
		[XmlEnum("Failure")]
		Failure
	}
}
