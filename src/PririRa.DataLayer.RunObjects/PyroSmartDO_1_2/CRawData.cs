/*
 * Wraps one optional CPyretRawData block, written as the RyretRawData element in the
 * PyroSmartDO_1_2.xsd namespace. The serialized field and its XmlIgnore-marked property share that
 * value. The getter creates and keeps an empty block on first read, which makes the element appear
 * in later serialized output.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 { 
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRawData", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRawData {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CPyretRawData), ElementName = "RyretRawData", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CPyretRawData __RyretRawData;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CPyretRawData RyretRawData {
            get {
                if ((this.__RyretRawData == null))
                {
                    this.__RyretRawData = new CPyretRawData();
                    }
                return this.__RyretRawData;
            }
            set {
                this.__RyretRawData = value;
            }
        }
    }
}
