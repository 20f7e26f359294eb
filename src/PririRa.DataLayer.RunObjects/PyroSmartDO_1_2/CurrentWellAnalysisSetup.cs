/*
 * Groups the analysis setups of one well for XML serialization. The well number is a WellNr
 * attribute, and each CWellAnalysisSetup item is written as a WellAnalysisSetup element directly
 * inside this element, with no wrapping element. The enumerator, indexer, Count, Add, Clear and
 * both Remove overloads delegate to the WellAnalysisSetupCollection property, which creates an
 * empty collection on first use and keeps it.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 { 
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CurrentWellAnalysisSetup", Namespace="PyroSmartDO_1_2.xsd")]
    public class CurrentWellAnalysisSetup {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute("WellNr", DataType = "string")]
        public string __WellNr;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(CWellAnalysisSetup), ElementName = "WellAnalysisSetup", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
        public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;

        /// <summary>
        /// DispId -4 marks this as the COM enumerator. The public GetEnumerator also lets foreach
        /// iterate the setups without the class implementing IEnumerable.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
          return WellAnalysisSetupCollection.GetEnumerator();
        }

        public CWellAnalysisSetup Add(CWellAnalysisSetup obj)
        {
            return WellAnalysisSetupCollection.Add(obj);
        }

        [System.Xml.Serialization.XmlIgnore()]
        public CWellAnalysisSetup this[int index]
        {
            get
            {
                return WellAnalysisSetupCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public int Count {
            get
            {
                return WellAnalysisSetupCollection.Count;
            }
        }

        public void Clear()
        {
            WellAnalysisSetupCollection.Clear();
        }

        public CWellAnalysisSetup Remove( int index)
        {
            // Index-based removal first fetches the item, then removes it through the collection's
            // object-based Remove and hands it back.
            CWellAnalysisSetup value = WellAnalysisSetupCollection[index];
            WellAnalysisSetupCollection.Remove(value);
            return(value);
        }

        /// <summary>
        /// Takes object rather than CWellAnalysisSetup and passes it unchanged to the collection's
        /// Remove.
        /// </summary>
        public void Remove( object obj)
        {
            WellAnalysisSetupCollection.Remove(obj);
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string WellNr {
            // A string attribute with no Specified flag, so a null WellNr is left out of the XML.
            get {
            return this.__WellNr;
        }
        set {
            this.__WellNr = value;
            }
        }

        /// <remarks/>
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
