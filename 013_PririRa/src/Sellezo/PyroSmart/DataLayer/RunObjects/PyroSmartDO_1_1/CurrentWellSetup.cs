/*
 * Holds a list of CurrentWellAnalysisSetup entries, which XmlSerializer writes as repeated
 * CurrentWellAnalysisSetup elements directly inside this element, with no wrapper. The Add,
 * indexer, Count, Clear, Remove and enumerator members forward to the
 * CurrentWellAnalysisSetupCollection property. Because that getter creates the collection on first
 * use, these members work on a newly constructed object that has no entries yet.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CurrentWellSetup", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class CurrentWellSetup {
        
        /// <summary>
        /// The items are written in collection order. A null or empty collection writes no child
        /// elements, and IsNullable=false rules out xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(CurrentWellAnalysisSetup), ElementName="CurrentWellAnalysisSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CurrentWellAnalysisSetupCollection __CurrentWellAnalysisSetupCollection;
        /// <summary>
        /// DispId -4 is the COM DISPID_NEWENUM slot, which exposes this enumerator to COM For Each.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.CurrentWellAnalysisSetupCollection.GetEnumerator();
        }
        
        public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj) {
            return this.CurrentWellAnalysisSetupCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public CurrentWellAnalysisSetup this[int index] {
            get {
                return this.CurrentWellAnalysisSetupCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.CurrentWellAnalysisSetupCollection.Count;
            }
        }
        
        public void Clear() {
            this.CurrentWellAnalysisSetupCollection.Clear();
        }
        
        /// <summary>
        /// Reads the entry at index before removing it by value, so the removed entry can be
        /// returned to the caller.
        /// </summary>
        public CurrentWellAnalysisSetup Remove(int index) {
            CurrentWellAnalysisSetup obj = this.CurrentWellAnalysisSetupCollection[index];
            this.CurrentWellAnalysisSetupCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Calls Remove through the ArrayList view of the collection, so any object type can be
        /// passed.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)(this.CurrentWellAnalysisSetupCollection)).Remove(obj);
        }
        /// <summary>
        /// A null set here is replaced by a new empty collection on the next access.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CurrentWellAnalysisSetupCollection CurrentWellAnalysisSetupCollection {
            get {
                if ((this.__CurrentWellAnalysisSetupCollection == null)) {
                    this.__CurrentWellAnalysisSetupCollection = new CurrentWellAnalysisSetupCollection();
                }
                return this.__CurrentWellAnalysisSetupCollection;
            }
            set {
                this.__CurrentWellAnalysisSetupCollection = value;
            }
        }
    }
}
