/*
 * Wraps a CInjectorContentsCollection so XmlSerializer writes each CInjectorContents as a repeated
 * Content element directly inside this element, with no wrapper. All list members go through
 * ContentCollection, which allocates the list on first access. Counting, adding or enumerating
 * therefore works on a freshly created or empty deserialized object without null checks; only the
 * public field itself can still be null.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [XmlType(TypeName="CartridgeContents", Namespace="PyroSmartDO_1_2.xsd")]
    public class CartridgeContents {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CInjectorContents), ElementName="Content", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        public CInjectorContentsCollection __ContentCollection;
        
        /// <summary>
        /// DispId -4 exposes this to COM clients as the standard enumerator, and the public method
        /// lets C# foreach walk the wrapper directly.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return ContentCollection.GetEnumerator();
        }

        public CInjectorContents Add(CInjectorContents obj) {
            return ContentCollection.Add(obj);
        }

        [XmlIgnore()]
        public CInjectorContents this[int index] {
            get {
                return ContentCollection[index];
            }
        }

        [XmlIgnore()]
        public int Count {
            get {
                return ContentCollection.Count;
            }
        }

        public void Clear() {
            ContentCollection.Clear();
        }

        /// <summary>
        /// Fetches the item by position first, then removes it by value and returns the removed
        /// item to the caller.
        /// </summary>
        public CInjectorContents Remove(int index) {
            CInjectorContents tempObj = ContentCollection[index];
            ContentCollection.Remove(tempObj);
            return tempObj;
        }

        public void Remove(object obj) {
            ContentCollection.Remove(obj);
        }

        //*************************************************************************************
        //***            All Defined Custom properties must be XmlIgnore()                  ***
        //*************************************************************************************
        [XmlIgnore()]
        public CInjectorContentsCollection ContentCollection {
            get {
                if ((this.__ContentCollection == null)) {
                    this.__ContentCollection = new CInjectorContentsCollection();
                }
                return this.__ContentCollection;
            }
            // Assigning null is allowed; the next read of the property replaces it with an empty
            // list.
            set {
                this.__ContentCollection = value;
            }
        }
    }
}
