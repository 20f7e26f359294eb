/*
 * Describes a type and version pair: AssayType as a string attribute, Major and Minor as int
 * attributes, and a catch-all XML element. Major and Minor each have a Specified flag that the
 * serializer checks by name. The property setters raise these flags, so an unset number is left
 * out of the XML rather than written as 0. CWellAnalysisSetup derives from this class, and
 * CWellAnalysisMethodResult nests it.
 */
namespace TypeAndVersion {
    using System.Xml.Serialization;
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [XmlType(TypeName="CTypeAndVersion", Namespace="TypeAndVersion")]
    public class CTypeAndVersion {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="AssayType", DataType="string")]
        public string __AssayType;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Minor", DataType="int")]
        public int __Minor;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MinorSpecified;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttributeAttribute(AttributeName="Major", DataType="int")]
        public int __Major;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlIgnoreAttribute()]
        public bool __MajorSpecified;

        /// <summary>
        /// Receives a child element that no other member maps, so it can be written back out. Being
        /// a single XmlElement, it holds one such element.
        /// </summary>
        [XmlAnyElementAttribute()]
        public System.Xml.XmlElement Any;



        [XmlIgnore()]
        public string AssayType {
            get {
                return this.__AssayType;
            }
            set {
                this.__AssayType = value;
            }
        }

        [XmlIgnore()]
        public int Minor {
            get {
                return this.__Minor;
            }
            set {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }

        [XmlIgnore()]
        public int Major {
            get {
                return this.__Major;
            }
            set {
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }
    }
}
