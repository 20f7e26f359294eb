/*
 * Holds the well setups that CRunSetup references, as repeated WellSetup elements inside this
 * element with no wrapper. List operations all delegate to WellSetupCollection. That property
 * builds an empty CWellSetupCollection whenever the field is null, so Count returns 0 instead of
 * throwing on an object read from XML with no WellSetup elements.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
    using System.Xml.Serialization;


    [System.SerializableAttribute()]
    [XmlType(TypeName="WellSetups", Namespace="PyroSmartDO_1_2.xsd")]
    public class WellSetups {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElementAttribute(Type=typeof(CWellSetup), ElementName="WellSetup", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
        
        public CWellSetupCollection __WellSetupCollection;

        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator() {
            return WellSetupCollection.GetEnumerator();
        }

        public CWellSetup Add(CWellSetup obj) {
            return WellSetupCollection.Add(obj);
        }

        [XmlIgnore()]
        public CWellSetup this[int index] {
            get {
                return WellSetupCollection[index];
            }
        }

        [XmlIgnore()]
        public int Count {
            get {
                return WellSetupCollection.Count;
            }
        }

        public void Clear() {
            WellSetupCollection.Clear();
        }

        /// <summary>
        /// The index is resolved through the collection's indexer before removal; the object is
        /// then removed by value and returned.
        /// </summary>
        public CWellSetup Remove(int index) {
            CWellSetup tempObj = WellSetupCollection[index];
            WellSetupCollection.Remove(tempObj);
            return tempObj;
        }

        public void Remove(object obj) {
            WellSetupCollection.Remove(obj);
        }

        [XmlIgnore()]
        public CWellSetupCollection WellSetupCollection {
            get {
                if ((this.__WellSetupCollection == null)) {
                    this.__WellSetupCollection = new CWellSetupCollection();
                }
                return this.__WellSetupCollection;
            }
            // Setting null is allowed; the getter recreates an empty list on the next access.
            set {
                this.__WellSetupCollection = value;
            }
        }
    }
}
