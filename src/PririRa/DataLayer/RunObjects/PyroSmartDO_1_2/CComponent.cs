/*
 * Stores a component's Name and Version as XML attributes through two public fields, with plain
 * pass-through properties for code use.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;


    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [XmlType(TypeName="CComponent", Namespace="PyroSmartDO_1_2.xsd")]
    public class CComponent {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        public string __Name;

        /// <summary>
        /// Version is a free string, so any format is written back unchanged and nothing here
        /// parses or compares it; a null value leaves the attribute out.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Version", DataType="string")]
        public string __Version;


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
        public string Version {
            get {
                return this.__Version;
            }
            set {
                this.__Version = value;
            }
        }
    }
}
