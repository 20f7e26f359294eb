/*
 * Describes the XML shape of a run's analysis data and of a single well's information. Several
 * types map to XmlSerializer elements and attributes in the PyroSmartDO_1_1.xsd namespace.
 * CRunAnalysis holds a note plus two lists: per-well analysis results, and per-well lists of
 * analysis setups. WellAnalysis, CurrentWellSetup and CurrentWellAnalysisSetup each wrap a typed
 * collection and forward enumeration, add, index, count, clear and remove to it. Child objects and
 * collections are created on first property read, so reading a property can turn an absent element
 * into an empty one on the next serialization. CWellInfo pairs a well number and name with a note
 * and a sample.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1 {
    /// <summary>
    /// Null child fields are left out of the output because IsNullable=false suppresses the xsi:nil
    /// form. An absent element stays null after deserialization until a property read creates it.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunAnalysis", Namespace="PyroSmartDO_1_1.xsd")]
    public class CRunAnalysis {
        
        [System.Xml.Serialization.XmlElementAttribute("WellAnalysis", typeof(WellAnalysis), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellAnalysis __WellAnalysis;
        
        [System.Xml.Serialization.XmlElementAttribute("Note", typeof(string), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute("CurrentWellSetup", typeof(CurrentWellSetup), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CurrentWellSetup __CurrentWellSetup;
        
        /// <summary>
        /// The getter creates and stores an empty WellAnalysis when none exists. After a read, even
        /// one made only to inspect Count, the next serialization writes an empty WellAnalysis
        /// element instead of omitting it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WellAnalysis WellAnalysis {
            get {
                if ((this.__WellAnalysis == null)) {
                    this.__WellAnalysis = new WellAnalysis();
                }
                return this.__WellAnalysis;
            }
            // Assigning null is allowed. The next get replaces it with a new empty instance, so
            // the getter never returns null.
            set {
                this.__WellAnalysis = value;
            }
        }
        
        /// <summary>
        /// Unlike the other members, Note is not created on demand. It stays null until set, and
        /// while it is null no Note element is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// The collection field carries XmlElement rather than XmlArray, so each item is written
    /// directly inside this element as a repeated WellAnalysisMethodResults element, with no extra
    /// wrapper. An empty list writes no child elements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellAnalysis", Namespace="PyroSmartDO_1_1.xsd")]
    public class WellAnalysis {
        
        [System.Xml.Serialization.XmlElementAttribute("WellAnalysisMethodResults", typeof(WellAnalysisMethodResults), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellAnalysisMethodResultsCollection __WellAnalysisMethodResultsCollection;
        
        /// <summary>
        /// DispId(-4) is the COM DISPID_NEWENUM, which lets COM clients enumerate this object with
        /// for-each. Enumeration goes through the lazy property, so it works on a fresh instance
        /// and yields nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.WellAnalysisMethodResultsCollection.GetEnumerator();
        }
        
        /// <summary>
        /// Returns whatever the typed collection's Add returns.
        /// </summary>
        public WellAnalysisMethodResults Add(WellAnalysisMethodResults obj) {
            return this.WellAnalysisMethodResultsCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WellAnalysisMethodResults this[int index] {
            get {
                return this.WellAnalysisMethodResultsCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.WellAnalysisMethodResultsCollection.Count;
            }
        }
        
        public void Clear() {
            this.WellAnalysisMethodResultsCollection.Clear();
        }
        
        /// <summary>
        /// Looks the item up by position, then removes it by value through the collection's Remove.
        /// If the indexer rejects the index, nothing is removed.
        /// </summary>
        public WellAnalysisMethodResults Remove(int index) {
            WellAnalysisMethodResults temp = this.WellAnalysisMethodResultsCollection[index];
            this.WellAnalysisMethodResultsCollection.Remove(temp);
            return temp;
        }
        
        /// <summary>
        /// Goes through ArrayList.Remove, which removes only the first element equal to obj and
        /// leaves the list unchanged, without reporting it, when there is no match.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.WellAnalysisMethodResultsCollection)).Remove(obj);
        }
        
        /// <summary>
        /// Every member of this class reaches the list through this getter, so each of them creates
        /// the empty collection on first use. Setting it to null is undone by the next get.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Results for one well. The well number is written as an XML attribute, and two lists of the
    /// same CWellAnalysisMethodResult type are told apart only by element name:
    /// WellAnalysisMethodResult versus UserWellAnalysisMethodResult.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellAnalysisMethodResults", Namespace="PyroSmartDO_1_1.xsd")]
    public class WellAnalysisMethodResults {
        
        /// <summary>
        /// XmlAttribute maps this string to a WellNr attribute on the enclosing element. A null
        /// value leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        [System.Xml.Serialization.XmlElementAttribute("WellAnalysisMethodResult", typeof(CWellAnalysisMethodResult), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisMethodResultCollection __WellAnalysisMethodResultCollection;
        
        /// <summary>
        /// On read, items are routed to this list solely by the UserWellAnalysisMethodResult
        /// element name. Renaming either element in the mapping would send items to the other list
        /// or drop them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UserWellAnalysisMethodResult", typeof(CWellAnalysisMethodResult), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisMethodResultCollection __UserWellAnalysisMethodResultCollection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WellNr {
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        
        /// <summary>
        /// Same lazy pattern as the other collections: the first read creates and stores an empty
        /// list, and null assignments are replaced on the next get.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Wraps the per-well setup groups with the same forwarding members as WellAnalysis. The groups
    /// are written as repeated CurrentWellAnalysisSetup elements without a wrapper.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CurrentWellSetup", Namespace="PyroSmartDO_1_1.xsd")]
    public class CurrentWellSetup {
        
        [System.Xml.Serialization.XmlElementAttribute("CurrentWellAnalysisSetup", typeof(CurrentWellAnalysisSetup), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CurrentWellAnalysisSetupCollection __CurrentWellAnalysisSetupCollection;
        
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.CurrentWellAnalysisSetupCollection.GetEnumerator();
        }
        
        public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj) {
            return this.CurrentWellAnalysisSetupCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CurrentWellAnalysisSetup this[int index] {
            get {
                return this.CurrentWellAnalysisSetupCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.CurrentWellAnalysisSetupCollection.Count;
            }
        }
        
        public void Clear() {
            this.CurrentWellAnalysisSetupCollection.Clear();
        }
        
        /// <summary>
        /// Removes by the value found at the index rather than by position. The item that was
        /// looked up is returned to the caller.
        /// </summary>
        public CurrentWellAnalysisSetup Remove(int index) {
            CurrentWellAnalysisSetup temp = this.CurrentWellAnalysisSetupCollection[index];
            this.CurrentWellAnalysisSetupCollection.Remove(temp);
            return temp;
        }
        
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.CurrentWellAnalysisSetupCollection)).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// One well's setup group. It carries a WellNr attribute and the list of CWellAnalysisSetup
    /// items for that well, and it exposes the same forwarding collection members as its container.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CurrentWellAnalysisSetup", Namespace="PyroSmartDO_1_1.xsd")]
    public class CurrentWellAnalysisSetup {
        
        [System.Xml.Serialization.XmlAttributeAttribute("WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        [System.Xml.Serialization.XmlElementAttribute("WellAnalysisSetup", typeof(CWellAnalysisSetup), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;
        
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return this.WellAnalysisSetupCollection.GetEnumerator();
        }
        
        public CWellAnalysisSetup Add(CWellAnalysisSetup obj) {
            return this.WellAnalysisSetupCollection.Add(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellAnalysisSetup this[int index] {
            get {
                return this.WellAnalysisSetupCollection[index];
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count {
            get {
                return this.WellAnalysisSetupCollection.Count;
            }
        }
        
        public void Clear() {
            this.WellAnalysisSetupCollection.Clear();
        }
        
        public CWellAnalysisSetup Remove(int index) {
            CWellAnalysisSetup temp = this.WellAnalysisSetupCollection[index];
            this.WellAnalysisSetupCollection.Remove(temp);
            return temp;
        }
        
        /// <summary>
        /// ArrayList.Remove compares with Equals and removes at most one match. Passing an object
        /// that is not in the list has no effect.
        /// </summary>
        public void Remove(object obj) {
            ((System.Collections.ArrayList)(this.WellAnalysisSetupCollection)).Remove(obj);
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WellNr {
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        
        /// <summary>
        /// Lazily created like the other collections. Forwarding members such as Count create it as
        /// a side effect.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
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
    
    /// <summary>
    /// Information about a single well. WellNr and Name are attributes, Note is an element omitted
    /// while null, and Sample is a child element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellInfo", Namespace="PyroSmartDO_1_1.xsd")]
    public class CWellInfo {
        
        [System.Xml.Serialization.XmlAttributeAttribute("WellNr", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __WellNr;
        
        [System.Xml.Serialization.XmlAttributeAttribute("Name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlElementAttribute("Note", typeof(string), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute("Sample", typeof(CSample), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CSample __Sample;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string WellNr {
            get {
                return this.__WellNr;
            }
            set {
                this.__WellNr = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name {
            get {
                return this.__Name;
            }
            set {
                this.__Name = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note {
            get {
                return this.__Note;
            }
            set {
                this.__Note = value;
            }
        }
        
        /// <summary>
        /// The sample is created empty on first read, so reading Sample on a well without one
        /// causes an empty Sample element to be written afterward.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CSample Sample {
            get {
                if ((this.__Sample == null)) {
                    this.__Sample = new CSample();
                }
                return this.__Sample;
            }
            set {
                this.__Sample = value;
            }
        }
    }
}
