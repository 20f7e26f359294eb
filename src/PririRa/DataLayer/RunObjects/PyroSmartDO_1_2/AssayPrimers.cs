/*
 * Wraps a list of CAssayPrimer items so XmlSerializer writes them as repeated Assay elements
 * directly inside this type's element, with no wrapper element. Callers use list-style members,
 * and every one of them goes through the AssayCollection property. That property creates the
 * backing list on first use, so Add, Count, Clear and enumeration work on a fresh or deserialized
 * object without a null check.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [XmlType(TypeName="AssayPrimers", Namespace="PyroSmartDO_1_2.xsd")]
    public class AssayPrimers {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CAssayPrimer), ElementName="Assay", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CAssayPrimerCollection __AssayCollection;
        
        /// <summary>
        /// DispId -4 marks this method as the enumerator for COM clients, and a public
        /// GetEnumerator also lets C# foreach run over the wrapper itself.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return AssayCollection.GetEnumerator();
        }

        public CAssayPrimer Add(CAssayPrimer obj) {
            return AssayCollection.Add(obj);
        }

        [XmlIgnore()]
        public CAssayPrimer this[int index] {
            get {
                return AssayCollection[index];
            }
        }

        [XmlIgnore()]
        public int Count {
            get {
                return AssayCollection.Count;
            }
        }

        public void Clear() {
            AssayCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by position, then removes it by value through the list's own Remove
        /// and returns it.
        /// </summary>
        public CAssayPrimer Remove(int index) {
            CAssayPrimer tempObj = AssayCollection[index];
            AssayCollection.Remove(tempObj);
            return tempObj;
        }

        public void Remove(object obj) {
            AssayCollection.Remove(obj);
        }

        [XmlIgnore()]
        public CAssayPrimerCollection AssayCollection {
            get {
                if (this.__AssayCollection == null) {
                    this.__AssayCollection = new CAssayPrimerCollection();
                }
                return this.__AssayCollection;
            }
            set {
                this.__AssayCollection = value;
            }
        }
    }
}
