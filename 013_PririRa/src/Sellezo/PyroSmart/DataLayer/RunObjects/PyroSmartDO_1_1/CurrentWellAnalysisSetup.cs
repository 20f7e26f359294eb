/*
 * Groups analysis setups under one WellNr attribute. It holds a collection of CWellAnalysisSetup
 * items that XmlSerializer writes as repeated WellAnalysisSetup elements directly inside this
 * element, with no wrapper element. The enumerator, Add, indexer, Count, Clear and Remove members
 * all go through the WellAnalysisSetupCollection property. Because that getter creates an empty
 * collection on first use, none of these members meets a null field.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CurrentWellAnalysisSetup", Namespace="PyroSmartDO_1_1.xsd")]
    public class CurrentWellAnalysisSetup {
        
        /// <summary>
        /// WellNr is a string attribute with the default unqualified form, and null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        /// <summary>
        /// XmlElement on a collection field flattens it, so each item is written as its own
        /// WellAnalysisSetup element, in collection order. A null or empty collection writes no
        /// elements.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CWellAnalysisSetup), ElementName="WellAnalysisSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;
        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot, which lets COM clients enumerate the items
        /// with For Each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.WellAnalysisSetupCollection.GetEnumerator();
        }
        
        public CWellAnalysisSetup Add(CWellAnalysisSetup obj) {
            return this.WellAnalysisSetupCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetup this[int index] {
            get {
                return this.WellAnalysisSetupCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.WellAnalysisSetupCollection.Count;
            }
        }
        
        public void Clear() {
            this.WellAnalysisSetupCollection.Clear();
        }
        
        /// <summary>
        /// Fetches the item at index before removing it, so that it can be returned. The removal
        /// itself is by value, through the collection's Remove.
        /// </summary>
        public CWellAnalysisSetup Remove(int index) {
            CWellAnalysisSetup obj = this.WellAnalysisSetupCollection[index];
            this.WellAnalysisSetupCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Goes through the ArrayList Remove of the collection, so the argument is not checked
        /// against the CWellAnalysisSetup type.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)(this.WellAnalysisSetupCollection)).Remove(obj);
        }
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
        /// Assigning null is allowed; the next access through any forwarding member creates a new
        /// empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetupCollection WellAnalysisSetupCollection {
            get {
                if ((this.__WellAnalysisSetupCollection == null)) {
                    this.__WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
                }
                return this.__WellAnalysisSetupCollection;
            }
            set {
                this.__WellAnalysisSetupCollection = value;
            }
        }
    }
}
