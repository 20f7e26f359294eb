namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
#if DATALAYER_DUPLICATE_COPY // one copy built: these collections stand in PririRa/DataLayer/RunObjects/PyroSmartDO_1_1/PyroSmartDO_1_1.designer.cs
    /// <summary>
    /// CWellDataCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellDataCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the same object it was given, so a caller can add an entry and keep filling it
        /// in. Null is accepted and stored as it is.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellData Add(DataLayer.RunObjects.PyroSmartDO_1_1.CWellData obj)
        {
            base.Add((object)obj);
            return obj;
        }

        /// <summary>
        /// Appends a new, default CWellData and returns it for the caller to fill in.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellData Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CWellData());
        }

        /// <summary>
        /// The index must be between 0 and Count. Any other value makes ArrayList throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CWellData obj)
        {
            base.Insert(index, (object)obj);
        }

        /// <summary>
        /// Removes only the first entry equal to obj. Nothing happens if obj is not in the list.
        /// </summary>
        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CWellData obj)
        {
            base.Remove((object)obj);
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellData this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if something other than a CWellData was
                // stored through the untyped ArrayList members.
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CWellData)base[index];
            }
            set
            {
                // Only the getter casts, so the setter stores whatever value it receives.
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// CWellAnalysisMethodResultCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellAnalysisMethodResultCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in, so the caller can add it and then keep filling it
        /// in.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult Add(DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult());
        }

        /// <summary>
        /// The index must be between 0 and Count, or ArrayList throws.
        /// </summary>
        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult obj)
        {
            base.Insert(index, (object)obj);
        }

        /// <summary>
        /// Removes the first equal entry only, and does nothing if obj is absent.
        /// </summary>
        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult obj)
        {
            base.Remove((object)obj);
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult this[int index]
        {
            get
            {
                // The cast fails if an entry of another type was added through the base ArrayList.
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisMethodResult)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// CWellAnalysisSetupCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellAnalysisSetupCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in, so the caller can chain further setup on it.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup Add(DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CWellAnalysisSetup)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }
#endif

    /// <summary>
    /// CWellInfoCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellInfoCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in, so the caller can chain further setup on it.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo Add(DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CWellInfo)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

#if DATALAYER_DUPLICATE_COPY // one copy built: these collections stand in PririRa/DataLayer/RunObjects/PyroSmartDO_1_1/PyroSmartDO_1_1.designer.cs
    /// <summary>
    /// CWellSetupCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CWellSetupCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in, so the caller can chain further setup on it.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup Add(DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CWellSetup)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// CurrentWellAnalysisSetupCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CurrentWellAnalysisSetupCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in, so the caller can chain further setup on it.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup Add(DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CurrentWellAnalysisSetup)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }
#endif

    /// <summary>
    /// CChangeCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CChangeCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in. Entries keep the order in which they were added
        /// or inserted.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CChange Add(DataLayer.RunObjects.PyroSmartDO_1_1.CChange obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CChange Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CChange());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CChange obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CChange obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CChange this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CChange)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

#if DATALAYER_DUPLICATE_COPY // one copy built: these types stand fuller in PririRa/DataLayer/RunObjects/PyroSmartDO_1_1 (designer, CSample, DataLayer1_1, C24/C96WellPlateLayout, CWellAnalysisSetup, CWellAnalysisMethodResult)
    /// <summary>
    /// DispensationCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class DispensationCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in. Entries keep the order in which they were added
        /// or inserted.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation Add(DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.Dispensation)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// WellAnalysisMethodResultsCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class WellAnalysisMethodResultsCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in, so the caller can chain further setup on it.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults Add(DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.WellAnalysisMethodResults)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// RunEventCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RunEventCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in. Entries keep the order in which they were added
        /// or inserted.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent Add(DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.RunEvent)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// CComponentCollection
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CComponentCollection : System.Collections.ArrayList
    {

        /// <summary>
        /// Returns the object that was passed in, so the caller can chain further setup on it.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CComponent Add(DataLayer.RunObjects.PyroSmartDO_1_1.CComponent obj)
        {
            base.Add((object)obj);
            return obj;
        }

        public DataLayer.RunObjects.PyroSmartDO_1_1.CComponent Add()
        {
            return this.Add(new DataLayer.RunObjects.PyroSmartDO_1_1.CComponent());
        }

        public void Insert(int index, DataLayer.RunObjects.PyroSmartDO_1_1.CComponent obj)
        {
            base.Insert(index, (object)obj);
        }

        public void Remove(DataLayer.RunObjects.PyroSmartDO_1_1.CComponent obj)
        {
            base.Remove((object)obj);
        }

        /// <summary>
        /// The cast fails if an entry of another type was added through the base ArrayList.
        /// </summary>
        public DataLayer.RunObjects.PyroSmartDO_1_1.CComponent this[int index]
        {
            get
            {
                return (DataLayer.RunObjects.PyroSmartDO_1_1.CComponent)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    /// <summary>
    /// CSample
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "CSample", Namespace = "PyroSmartDO_1_1.xsd")]
    public class CSample
    {

        /// <summary>
        /// Name has no Specified flag, so a null Name simply leaves out the attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Name", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <summary>
        /// CreatedDate is written only while __CreatedDateSpecified is true. The date set in the
        /// constructor alone is therefore not saved.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "CreatedDate", DataType = "dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;

        /// <summary>
        /// The serializer sets this flag when it reads a CreatedDate attribute. If the attribute is
        /// missing, the flag stays false and the field keeps the constructor's current-time value.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "CreatedBy", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;

        /// <summary>
        /// A null Note writes no Note element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Note", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd", DataType = "string", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;

        #region Implementation of property __Name
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name
        {
            get
            {
                return this.__Name;
            }
            set
            {
                this.__Name = value;
            }
        }

        #endregion

        #region Implementation of property __CreatedDate
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDate
        {
            get
            {
                return this.__CreatedDate;
            }
            set
            {
                this.__CreatedDate = value;
                // Setting the date through this property is what gets it written. The
                // constructor's default alone would not be saved.
                this.__CreatedDateSpecified = true;
            }
        }

        #endregion

        #region Implementation of converted property __CreatedDate
        
        /// <summary>
        /// UTC CreatedDate of Sample
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDateUtc
        {
            get
            {
                // A value of Local or Unspecified kind is treated as local time. For example,
                // 10:00 local in a UTC+1 zone returns 09:00 UTC.
                return this.__CreatedDate.ToUniversalTime();
            }
            set
            {
                // The value is stored as local time, and an Unspecified kind is treated as UTC
                // here. For example, 09:00 becomes 10:00 in a UTC+1 zone.
                this.__CreatedDate = value.ToLocalTime();
                // The flag is set here as well, so a date given in UTC is also written.
                this.__CreatedDateSpecified = true;
            }
        }
        #endregion


        #region Implementation of property __CreatedBy
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string CreatedBy
        {
            get
            {
                return this.__CreatedBy;
            }
            set
            {
                this.__CreatedBy = value;
            }
        }

        #endregion

        #region Implementation of property __Note
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note
        {
            get
            {
                return this.__Note;
            }
            set
            {
                this.__Note = value;
            }
        }

        #endregion

        /// <summary>
        /// CSample ctor
        /// </summary>
        public CSample()
        {
            // The default is the local time at construction. The Specified flag is left false, so
            // this value is not serialized unless it is assigned again.
            this.__CreatedDate = System.DateTime.Now;
        }
    }

    /// <summary>
    /// CRunInstruction
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "CRunInstruction", Namespace = "PyroSmartDO_1_1.xsd")]
    public class CRunInstruction
    {

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_1.CPyretRunInstruction), ElementName = "PyretRunInstruction", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_1.CPyretRunInstruction __PyretRunInstruction;

        #region Implementation of property __PyretRunInstruction
        /// <summary>
        /// The getter never returns null. Reading it creates an empty instance, which is then
        /// written as a PyretRunInstruction element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_1.CPyretRunInstruction PyretRunInstruction
        {
            get
            {
                if (this.__PyretRunInstruction == null)
                {
                    this.__PyretRunInstruction = new DataLayer.RunObjects.PyroSmartDO_1_1.CPyretRunInstruction();
                }
                return this.__PyretRunInstruction;
            }
            set
            {
                this.__PyretRunInstruction = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// C96WellPlateLayout
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "C96WellPlateLayout", Namespace = "PyroSmartDO_1_1.xsd")]
    public class C96WellPlateLayout
    {

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rows", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Rows;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RowsSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Columns", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Columns;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ColumnsSpecified;

        #region Implementation of property __Rows
        /// <summary>
        /// Rows is written only after a value has been assigned through this setter or read from a
        /// file. Assigning 0 still writes Rows="0".
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Rows
        {
            get
            {
                return this.__Rows;
            }
            set
            {
                this.__Rows = value;
                this.__RowsSpecified = true;
            }
        }

        #endregion

        #region Implementation of property __Columns
        /// <summary>
        /// Columns follows the same rule as Rows: it is written only once the setter or the reader
        /// has marked it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Columns
        {
            get
            {
                return this.__Columns;
            }
            set
            {
                this.__Columns = value;
                this.__ColumnsSpecified = true;
            }
        }

        #endregion
    }

    /// <summary>
    /// CWellAnalysisSetup
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "CWellAnalysisSetup", Namespace = "PyroSmartDO_1_1.xsd")]
    public class CWellAnalysisSetup : TypeAndVersion.CTypeAndVersion
    {

        /// <summary>
        /// A null Note writes no element. The members inherited from the base type are serialized
        /// alongside this one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Note", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd", DataType = "string", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;

        #region Implementation of property __Note
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Note
        {
            get
            {
                return this.__Note;
            }
            set
            {
                this.__Note = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// CPlateLayout
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "CPlateLayout", Namespace = "PyroSmartDO_1_1.xsd")]
    public class CPlateLayout
    {

        /// <summary>
        /// The 24-well and 96-well layouts are separate elements, and nothing here stops both from
        /// being present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_1.C24WellPlateLayout), ElementName = "PlateLayout_24Wells", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_1.C24WellPlateLayout __PlateLayout_24Wells;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_1.C96WellPlateLayout), ElementName = "PlateLayout_96Wells", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_1.C96WellPlateLayout __PlateLayout_96Wells;

        #region Implementation of property __PlateLayout_24Wells
        /// <summary>
        /// Reading this property creates an empty 24-well layout, which then appears in the output.
        /// Check the field instead to test whether the layout exists.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_1.C24WellPlateLayout PlateLayout_24Wells
        {
            get
            {
                if (this.__PlateLayout_24Wells == null)
                {
                    this.__PlateLayout_24Wells = new DataLayer.RunObjects.PyroSmartDO_1_1.C24WellPlateLayout();
                }
                return this.__PlateLayout_24Wells;
            }
            set
            {
                this.__PlateLayout_24Wells = value;
            }
        }

        #endregion

        #region Implementation of property __PlateLayout_96Wells
        /// <summary>
        /// Reading this property creates an empty 96-well layout, which then appears in the output.
        /// Check the field instead to test whether the layout exists.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_1.C96WellPlateLayout PlateLayout_96Wells
        {
            get
            {
                if (this.__PlateLayout_96Wells == null)
                {
                    this.__PlateLayout_96Wells = new DataLayer.RunObjects.PyroSmartDO_1_1.C96WellPlateLayout();
                }
                return this.__PlateLayout_96Wells;
            }
            set
            {
                this.__PlateLayout_96Wells = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// C24WellPlateLayout
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "C24WellPlateLayout", Namespace = "PyroSmartDO_1_1.xsd")]
    public class C24WellPlateLayout
    {

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Rows", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Rows;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RowsSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Columns", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Columns;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __ColumnsSpecified;

        #region Implementation of property __Rows
        /// <summary>
        /// Rows is written only after a value has been assigned through this setter or read from a
        /// file.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Rows
        {
            get
            {
                return this.__Rows;
            }
            set
            {
                this.__Rows = value;
                this.__RowsSpecified = true;
            }
        }

        #endregion

        #region Implementation of property __Columns
        /// <summary>
        /// Columns is written only after a value has been assigned through this setter or read from
        /// a file.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Columns
        {
            get
            {
                return this.__Columns;
            }
            set
            {
                this.__Columns = value;
                this.__ColumnsSpecified = true;
            }
        }

        #endregion
    }

    /// <summary>
    /// CComponent
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlType(TypeName = "CComponent", Namespace = "PyroSmartDO_1_1.xsd")]
    public class CComponent
    {

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Name", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        /// <summary>
        /// Version is kept as free text, with no parsing or range check. A null Version writes no
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Version", DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Version;

        #region Implementation of property __Name
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Name
        {
            get
            {
                return this.__Name;
            }
            set
            {
                this.__Name = value;
            }
        }

        #endregion

        #region Implementation of property __Version
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Version
        {
            get
            {
                return this.__Version;
            }
            set
            {
                this.__Version = value;
            }
        }

        #endregion
    }
#endif
}
