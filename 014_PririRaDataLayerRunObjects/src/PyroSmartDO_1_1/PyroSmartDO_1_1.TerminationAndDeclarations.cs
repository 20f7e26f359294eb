/*
 * Lists the serializable ways a version 1.1 run can end, and separately declares a schema version
 * constant in the TypeAndVersion namespace.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Xml.Serialization;
    
    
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
}

namespace TypeAndVersion {
    
    
    public struct Declarations {
        
        /// <summary>
        /// Because this is a const, its value is compiled into each assembly that references it.
        /// </summary>
        public const string SchemaVersion = "TypeAndVersion";
    }
}
