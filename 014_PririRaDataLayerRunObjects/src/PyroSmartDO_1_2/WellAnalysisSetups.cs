/*
 * Groups two lists of CWellAnalysisSetup entries under one WellAnalysisSetups element, one written
 * as WellAnalysisSetup children and the other as UserWellAnalysisSetup children. Each list has a
 * property that creates an empty collection on first read, so callers can add entries without
 * checking for null.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellAnalysisSetups", Namespace="PyroSmartDO_1_2.xsd")]
    [System.Serializable()]
    public class WellAnalysisSetups {
        
        /// <summary>
        /// XmlElement on the collection field, with Type naming the item type, puts each entry
        /// directly under the parent with no wrapper element. The two lists are told apart only by
        /// element name.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WellAnalysisSetup", Type=typeof(CWellAnalysisSetup), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;

        [System.Xml.Serialization.XmlElementAttribute("UserWellAnalysisSetup", Type=typeof(CWellAnalysisSetup), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __UserWellAnalysisSetupCollection;


        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetupCollection WellAnalysisSetupCollection
        {
            // Reading this makes the field non-null; if null is assigned, the next read replaces
            // it with a new empty collection.
            get
            {
                if ((this.__WellAnalysisSetupCollection == null))
                {
                    this.__WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return this.__WellAnalysisSetupCollection;
            }
            set
            {
                this.__WellAnalysisSetupCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetupCollection UserWellAnalysisSetupCollection
        {
            get
            {
                if ((this.__UserWellAnalysisSetupCollection == null))
                {
                    this.__UserWellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return this.__UserWellAnalysisSetupCollection;
            }
            set
            {
                this.__UserWellAnalysisSetupCollection = value;
            }
        }
    }
}
