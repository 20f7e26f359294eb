/*
 * Extends CTypeAndVersion with a Note child element. A serialized setup carries the inherited
 * AssayType, Major and Minor attributes and catch-all element, plus the note.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;


    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [XmlType(TypeName="CWellAnalysisSetup", Namespace="PyroSmartDO_1_2.xsd")]
    public class CWellAnalysisSetup : TypeAndVersion.CTypeAndVersion {
        
        /// <summary>
        /// A null Note is omitted because IsNullable is false, and the note is not lazily created.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_2.xsd")]
        public string __Note;


        [XmlIgnore()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }

    }
}
