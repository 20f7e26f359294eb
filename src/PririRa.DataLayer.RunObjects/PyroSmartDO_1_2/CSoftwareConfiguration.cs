/*
 * Holds a list of CComponent items that XmlSerializer writes as repeated Component elements
 * directly inside this element. XmlElementAttribute on a collection field produces no wrapping
 * element. The enumerator, indexer, Count, Add, Clear and Remove members all go through the
 * ComponentCollection property, which creates and keeps an empty collection the first time any of
 * them runs.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 { 
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CSoftwareConfiguration", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CSoftwareConfiguration {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CComponent), ElementName = "Component", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
        public CComponentCollection __ComponentCollection;

        /// <summary>
        /// DispId -4 is the COM identifier for a new enumerator. A public GetEnumerator lets
        /// foreach walk this wrapper even though the class does not implement IEnumerable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
          return ComponentCollection.GetEnumerator();
        }

        public CComponent Add(CComponent obj)
        {
            return ComponentCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public CComponent this[int index]
        {
            get
            {
                return ComponentCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get
            {
                return ComponentCollection.Count;
            }
        }

        public void Clear()
        {
            ComponentCollection.Clear();
        }

        public CComponent Remove( int index)
        {
            // Looks up the item at the given index, removes that same object through the
            // collection's Remove, then returns it to the caller.
            CComponent value = ComponentCollection[index];
            ComponentCollection.Remove(value);
            return(value);
        }

        public void Remove( object obj)
        {
            ComponentCollection.Remove(obj);
        }
    
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CComponentCollection ComponentCollection {
            get {
                if ((this.__ComponentCollection == null)) {
                    this.__ComponentCollection = new CComponentCollection();
                }
                return this.__ComponentCollection;
            }
            set {
                this.__ComponentCollection = value;
            }
        }
    }
}
