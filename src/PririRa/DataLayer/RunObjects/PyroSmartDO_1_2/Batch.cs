/*
 * Holds a batch's Name and RunNr as two XML attributes. The public fields carry the serializer
 * mapping, and the XmlIgnore properties only pass values through, so a rename must keep the
 * attribute names.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [XmlType(TypeName="Batch", Namespace="PyroSmartDO_1_2.xsd")]
    public class Batch {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;
        
        /// <summary>
        /// RunNr is declared as nonNegativeInteger in the XML but kept as a string here, so this
        /// class does no numeric conversion or range check.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="RunNr", DataType = "nonNegativeInteger")]
        public string __RunNr;


        [XmlIgnore()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }

        [XmlIgnore()]
        public string RunNr {
            get {
                return this.__RunNr;
            }
            set {
                this.__RunNr = value;
            }
        }
    }
}
