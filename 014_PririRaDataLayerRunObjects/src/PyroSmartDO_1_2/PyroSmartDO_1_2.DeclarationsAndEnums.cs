/*
 * Declares the version 1.2 schema name and serializable enumerations for run status, event
 * severity, event type, termination outcome and instrument type. No member has an explicit value,
 * so each takes its position counted from zero, and reordering members changes any stored numeric
 * values. TerminationST has the same members in the same order as its 1.1 counterpart.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Groups the schema constant and holds no instance state.
    /// </summary>
    public struct Declarations {
        
        /// <summary>
        /// As a const, this file name is copied into referencing code at compile time, so those
        /// callers must be rebuilt after a change.
        /// </summary>
        public const string SchemaVersion = "PyroSmartDO_1_2.xsd";
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum RunStatusST {
        
        /// <remarks/>
        UNKNOWN,
        
        /// <remarks/>
        CREATED,
        
        /// <remarks/>
        RUNNING,
        
        /// <remarks/>
        FINISHED,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum RunEventSeverityST {
        
        /// <remarks/>
        Error,
        
        /// <remarks/>
        Warning,
        
        /// <remarks/>
        Fatal,
        
        /// <remarks/>
        Information,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum RunEventTypeST {
        
        /// <remarks/>
        Instrument,
        
        /// <remarks/>
        User,
        
        /// <remarks/>
        EnvironmentData,
        
        /// <remarks/>
        Lid,
        
        /// <remarks/>
        Recovery,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum TerminationST {
        
        /// <remarks/>
        Normal,
        
        /// <remarks/>
        StoppedByUser,
        
        /// <remarks/>
        CancelledCouldNotAdjustValues,
        
        /// <remarks/>
        Failure,
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public enum InstrumentTypeST {
        
        /// <remarks/>
        MD,
        
        /// <remarks/>
        ID,
        
        /// <remarks/>
        Pyret,
    }
}
