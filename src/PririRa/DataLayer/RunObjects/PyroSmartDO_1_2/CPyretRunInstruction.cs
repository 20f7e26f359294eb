/*
 * Carries one Instruction string, serialized as a qualified child element in the
 * PyroSmartDO_1_2.xsd namespace and reached through a pass-through property.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;


    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [XmlType(TypeName="CPyretRunInstruction", Namespace="PyroSmartDO_1_2.xsd")]
    public class CPyretRunInstruction {
        /// <summary>
        /// Because IsNullable is false, a null Instruction is left out of the XML rather than
        /// written as an xsi:nil element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(ElementName="Instruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_2.xsd")]
        public string __Instruction;
        
        [XmlIgnore()]
        public string Instruction {
            get {
                return this.__Instruction;
            }
            set {
                this.__Instruction = value;
            }
        }
    }
}
