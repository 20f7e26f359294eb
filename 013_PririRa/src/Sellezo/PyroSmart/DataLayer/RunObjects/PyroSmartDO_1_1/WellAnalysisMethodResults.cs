/*
 * Holds the analysis method results of one well, named by the WellNr attribute, in two separate
 * lists of CWellAnalysisMethodResult. One list is written as repeated WellAnalysisMethodResult
 * elements and the other as repeated UserWellAnalysisMethodResult elements. Since both hold the
 * same item type, XmlSerializer tells them apart only by element name on read. Each list property
 * creates an empty collection on first read, so callers can add without a null check, and an empty
 * list writes no elements.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellAnalysisMethodResults", Namespace="PyroSmartDO_1_1.xsd")]
    public class WellAnalysisMethodResults {
        
        /// <summary>
        /// WellNr is a plain string attribute, and null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        /// <summary>
        /// The items are written directly under this element, not inside a wrapper, each as a
        /// WellAnalysisMethodResult element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CWellAnalysisMethodResult), ElementName="WellAnalysisMethodResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisMethodResultCollection __WellAnalysisMethodResultCollection;
        
        /// <summary>
        /// Holds the same item type under a different element name. Moving an item from one
        /// collection to the other changes the element name it is written under, and so the list it
        /// is read back into.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CWellAnalysisMethodResult), ElementName="UserWellAnalysisMethodResult", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisMethodResultCollection __UserWellAnalysisMethodResultCollection;
        [System.Xml.Serialization.XmlIgnore()]
        public string WellNr {
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        
        /// <summary>
        /// Never returns null; an assigned null is replaced by a new empty collection on the next
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisMethodResultCollection WellAnalysisMethodResultCollection {
            get {
                if ((this.__WellAnalysisMethodResultCollection == null)) {
                    this.__WellAnalysisMethodResultCollection = new CWellAnalysisMethodResultCollection();
                }
                return this.__WellAnalysisMethodResultCollection;
            }
            set {
                this.__WellAnalysisMethodResultCollection = value;
            }
        }
        
        /// <summary>
        /// Uses the same lazy creation as WellAnalysisMethodResultCollection, but keeps its own
        /// separate instance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisMethodResultCollection UserWellAnalysisMethodResultCollection {
            get {
                if ((this.__UserWellAnalysisMethodResultCollection == null)) {
                    this.__UserWellAnalysisMethodResultCollection = new CWellAnalysisMethodResultCollection();
                }
                return this.__UserWellAnalysisMethodResultCollection;
            }
            set {
                this.__UserWellAnalysisMethodResultCollection = value;
            }
        }
    }
}
