/*
 * Holds the per-well result groups of an analysis as a list of WellAnalysisMethodResults.
 * XmlSerializer writes the list as repeated WellAnalysisMethodResults elements directly inside
 * this element, with no wrapper. The list-style members all forward to the
 * WellAnalysisMethodResultsCollection property, whose getter creates an empty collection on first
 * use. Callers can therefore Add, index or count without checking for null.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 {
    using System.Collections;
    using System.Xml.Serialization;
    using System.ComponentModel;

    
    [System.Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellAnalysis", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute()]
    public class WellAnalysis {
        
        /// <summary>
        /// The field name differs from the element name; the XML uses WellAnalysisMethodResults for
        /// each item, written in collection order, and an empty or null collection writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(WellAnalysisMethodResults), ElementName="WellAnalysisMethodResults", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellAnalysisMethodResultsCollection __WellAnalysisMethodResultsCollection;
        /// <summary>
        /// DispId -4 marks this as the COM DISPID_NEWENUM enumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.WellAnalysisMethodResultsCollection.GetEnumerator();
        }
        
        public WellAnalysisMethodResults Add(WellAnalysisMethodResults obj) {
            return this.WellAnalysisMethodResultsCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public WellAnalysisMethodResults this[int index] {
            get {
                return this.WellAnalysisMethodResultsCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get {
                return this.WellAnalysisMethodResultsCollection.Count;
            }
        }
        
        public void Clear() {
            this.WellAnalysisMethodResultsCollection.Clear();
        }
        
        /// <summary>
        /// Takes the item at index first so it can be returned, then removes it by value through
        /// the collection.
        /// </summary>
        public WellAnalysisMethodResults Remove(int index) {
            WellAnalysisMethodResults obj = this.WellAnalysisMethodResultsCollection[index];
            this.WellAnalysisMethodResultsCollection.Remove(obj);
            return obj;
        }
        
        /// <summary>
        /// Calls Remove through the ArrayList view of the collection, so the argument's type is not
        /// checked.
        /// </summary>
        public void Remove(object obj) {
            ((ArrayList)(this.WellAnalysisMethodResultsCollection)).Remove(obj);
        }
        /// <summary>
        /// Assigning null is allowed, because the next read builds a new empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public WellAnalysisMethodResultsCollection WellAnalysisMethodResultsCollection {
            get {
                if ((this.__WellAnalysisMethodResultsCollection == null)) {
                    this.__WellAnalysisMethodResultsCollection = new WellAnalysisMethodResultsCollection();
                }
                return this.__WellAnalysisMethodResultsCollection;
            }
            set {
                this.__WellAnalysisMethodResultsCollection = value;
            }
        }
    }
}
