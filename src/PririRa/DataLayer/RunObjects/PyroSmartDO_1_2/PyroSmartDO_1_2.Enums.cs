namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    [System.Serializable]
    public enum DropQualityST
    {
        [System.Xml.Serialization.XmlEnum(Name = "Good")]
        Good,
        [System.Xml.Serialization.XmlEnum(Name = "Suspect")]
        Suspect,
        [System.Xml.Serialization.XmlEnum(Name = "Bad")]
        Bad,
    }

    [System.Serializable]
    public enum InstrumentTypeST
    {
        [System.Xml.Serialization.XmlEnum(Name = "MD")]
        MD,
        [System.Xml.Serialization.XmlEnum(Name = "ID")]
        ID,
        [System.Xml.Serialization.XmlEnum(Name = "Pyret")]
        Pyret,
        [System.Xml.Serialization.XmlEnum(Name = "Pyro4")]
        Pyro4,
    }

    [System.Serializable]
    public enum NucleotideST
    {
        [System.Xml.Serialization.XmlEnum(Name = "A")]
        A,
        [System.Xml.Serialization.XmlEnum(Name = "C")]
        C,
        [System.Xml.Serialization.XmlEnum(Name = "G")]
        G,
        [System.Xml.Serialization.XmlEnum(Name = "T")]
        T,
    }

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.34230")]
    [System.Xml.Serialization.XmlRoot(Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
    [System.Xml.Serialization.XmlType(Namespace = "PyroSmartDO_1_2.xsd")]
    public enum PrimerLoadingMethodST
    {
        None,
        Manual,
        Automatic,
    	// values the business-layer wrappers use
    	BatchLoad
    }

    [System.Serializable]
    public enum RunEventSeverityST
    {
        [System.Xml.Serialization.XmlEnum(Name = "Error")]
        Error,
        [System.Xml.Serialization.XmlEnum(Name = "Warning")]
        Warning,
        [System.Xml.Serialization.XmlEnum(Name = "Fatal")]
        Fatal,
        [System.Xml.Serialization.XmlEnum(Name = "Information")]
        Information,
    	// values the business-layer wrappers use
    	Info
    }

    [System.Serializable]
    public enum RunEventTypeST
    {
        [System.Xml.Serialization.XmlEnum(Name = "Instrument")]
        Instrument,
        [System.Xml.Serialization.XmlEnum(Name = "User")]
        User,
        [System.Xml.Serialization.XmlEnum(Name = "EnvironmentData")]
        EnvironmentData,
        [System.Xml.Serialization.XmlEnum(Name = "Lid")]
        Lid,
        [System.Xml.Serialization.XmlEnum(Name = "Recovery")]
        Recovery,
    	// values the business-layer wrappers use
    	Hardware, Software, Error, Warning, Info
    }

    [System.Serializable]
    public enum RunStatusST
    {
        [System.Xml.Serialization.XmlEnum(Name = "UNKNOWN")]
        UNKNOWN,
        [System.Xml.Serialization.XmlEnum(Name = "CREATED")]
        CREATED,
        [System.Xml.Serialization.XmlEnum(Name = "RUNNING")]
        RUNNING,
        [System.Xml.Serialization.XmlEnum(Name = "FINISHED")]
        FINISHED,
    }

    [System.Serializable]
    public enum TerminationST
    {
        [System.Xml.Serialization.XmlEnum(Name = "Normal")]
        Normal,
        [System.Xml.Serialization.XmlEnum(Name = "StoppedByUser")]
        StoppedByUser,
        [System.Xml.Serialization.XmlEnum(Name = "CancelledCouldNotAdjustValues")]
        CancelledCouldNotAdjustValues,
        [System.Xml.Serialization.XmlEnum(Name = "Failure")]
        Failure,
    }
}
