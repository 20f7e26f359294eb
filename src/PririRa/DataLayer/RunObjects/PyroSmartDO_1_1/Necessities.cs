namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System.Xml.Serialization;

	public struct Declarations{
		public const string SchemaVersion = @"PyroSmartDO_1_1.xsd";
	}

	[System.SerializableAttribute()]
	public enum RunStatusST {
		[System.Xml.Serialization.XmlEnumAttribute("UNKNOWN")]
		UNKNOWN,
		
		[System.Xml.Serialization.XmlEnumAttribute("CREATED")]
		CREATED,
		
		[System.Xml.Serialization.XmlEnumAttribute("RUNNING")]
		RUNNING,
		
		[System.Xml.Serialization.XmlEnumAttribute("FINISHED")]
		FINISHED,
	}
	
	[System.SerializableAttribute()]
	public enum NucleotideST {
		
		[System.Xml.Serialization.XmlEnumAttribute("A")]
		A,
		
		[System.Xml.Serialization.XmlEnumAttribute("C")]
		C,
		
		[System.Xml.Serialization.XmlEnumAttribute("G")]
		G,
		
		[System.Xml.Serialization.XmlEnumAttribute("T")]
		T,
	}
	
	[System.SerializableAttribute()]
	public enum RunEventTypeST {
		
		[System.Xml.Serialization.XmlEnumAttribute("Instrument")]
		Instrument,
		
		[System.Xml.Serialization.XmlEnumAttribute("User")]
		User,
		
		[System.Xml.Serialization.XmlEnumAttribute("EnvironmentData")]
		EnvironmentData,
		
		[System.Xml.Serialization.XmlEnumAttribute("Lid")]
		Lid,
		
		[System.Xml.Serialization.XmlEnumAttribute("Recovery")]
		Recovery,
	}
	
	[System.SerializableAttribute()]
	public enum RunEventSeverityST {
		
		[System.Xml.Serialization.XmlEnumAttribute("Error")]
		Error,
		
		[System.Xml.Serialization.XmlEnumAttribute("Warning")]
		Warning,
		
		[System.Xml.Serialization.XmlEnumAttribute("Fatal")]
		Fatal,
		
		[System.Xml.Serialization.XmlEnumAttribute("Information")]
		Information,
	}
	
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_1.xsd")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
	public enum DenatureMethodST {
		
		Chemical,
		
		Thermal,
	}
	
	[System.SerializableAttribute()]
	public enum InstrumentTypeST {
		
		[System.Xml.Serialization.XmlEnumAttribute("MD")]
		MD,
		
		[System.Xml.Serialization.XmlEnumAttribute("ID")]
		ID,
		
		[System.Xml.Serialization.XmlEnumAttribute("Pyret")]
		Pyret,
		
		[System.Xml.Serialization.XmlEnumAttribute("Pyro4")]
		Pyro4,
	}

	[System.SerializableAttribute()]
	public enum TerminationST {
		
		[System.Xml.Serialization.XmlEnumAttribute("Normal")]
		Normal,
		
		[System.Xml.Serialization.XmlEnumAttribute("StoppedByUser")]
		StoppedByUser,
		
		[System.Xml.Serialization.XmlEnumAttribute("CancelledCouldNotAdjustValues")]
		CancelledCouldNotAdjustValues,
		
		[System.Xml.Serialization.XmlEnumAttribute("Failure")]
		Failure
	}

	[System.SerializableAttribute()]
	public enum DropQualityST {
		
		[System.Xml.Serialization.XmlEnumAttribute("Good")]
		Good,
		
		[System.Xml.Serialization.XmlEnumAttribute("Suspect")]
		Suspect,
		
		[System.Xml.Serialization.XmlEnumAttribute("Bad")]
		Bad
	}

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "PyroSmartDO_1_1.xsd")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "PyroSmartDO_1_1.xsd", IsNullable = false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18058")]
    public enum PrimerLoadingMethodST
    {

        None,

        Manual,

        Automatic
    }
}
