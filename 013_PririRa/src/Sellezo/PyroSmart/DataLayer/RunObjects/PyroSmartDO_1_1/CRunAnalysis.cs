/*
 * Holds the analysis part of a run for XmlSerializer: a WellAnalysis child, a Note text element
 * and a CurrentWellSetup child, all qualified elements in the PyroSmartDO_1_1.xsd namespace. The
 * public fields carry the XML mapping, and the XmlIgnore properties wrap them. Both object
 * properties create an empty child on first read, so reading one is enough to make its element
 * appear when the analysis is next serialized. Note stays null, and is left out, until it is set.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunAnalysis", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CRunAnalysis {
        
        /// <summary>
        /// IsNullable=false means a null field writes no element rather than an xsi:nil one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(WellAnalysis), ElementName="WellAnalysis", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellAnalysis __WellAnalysis;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute(typeof(CurrentWellSetup), ElementName="CurrentWellSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CurrentWellSetup __CurrentWellSetup;
        /// <summary>
        /// This getter never returns null; a null assigned here is replaced by a new empty
        /// WellAnalysis on the next read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public WellAnalysis WellAnalysis {
            get {
                if ((this.__WellAnalysis == null)) {
                    this.__WellAnalysis = new WellAnalysis();
                }
                return this.__WellAnalysis;
            }
            set {
                this.__WellAnalysis = value;
            }
        }
        
        /// <summary>
        /// Note has no lazy default, so this returns null until it is set or read from XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        /// <summary>
        /// Uses the same lazy creation as WellAnalysis, so reading this adds a CurrentWellSetup
        /// element to later output.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CurrentWellSetup CurrentWellSetup {
            get {
                if ((this.__CurrentWellSetup == null)) {
                    this.__CurrentWellSetup = new CurrentWellSetup();
                }
                return this.__CurrentWellSetup;
            }
            set {
                this.__CurrentWellSetup = value;
            }
        }
    }
}
