/*
 * Defines the XML-bound types for plate layouts and the change log in the PyroSmartDO_1_1.xsd
 * namespace, following the same pattern as the root object. XmlSerializer works on the
 * double-underscore fields, and XmlIgnore properties wrap them for code. Value attributes are
 * paired with ...Specified flags that the setters raise, and child objects are created on first
 * read by their getters. CPlateLayout holds up to two layout objects that share the same Rows and
 * Columns shape. CChangelog wraps a CChangeCollection of CChange entries and routes every list
 * operation through its lazily created ChangeCollection property, so callers can add, index, count
 * and remove changes without creating the collection first.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CPlateLayout", Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute]
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class CPlateLayout {

		/// <summary>
		/// Both layout elements are optional, and a null field writes nothing. The getters below
		/// create a layout on read, so reading both properties puts both elements into the output.
		/// </summary>
		[XmlElement(ElementName="PlateLayout_24Wells", Type=typeof(C24WellPlateLayout), Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public C24WellPlateLayout __PlateLayout_24Wells;
		[System.Xml.Serialization.XmlElementAttribute(ElementName="PlateLayout_96Wells", Type=typeof(C96WellPlateLayout), Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public C96WellPlateLayout __PlateLayout_96Wells;

        /// <summary>
        /// Never returns null. An empty C24WellPlateLayout created here still has both flags false,
        /// so it serializes as an element with no attributes.
        /// </summary>
        [XmlIgnore]
        public C24WellPlateLayout PlateLayout_24Wells
        {
            get
            {
                if (__PlateLayout_24Wells == null)
                {
                    __PlateLayout_24Wells = new C24WellPlateLayout();
                }
                return __PlateLayout_24Wells;
            }
            set
            {
                __PlateLayout_24Wells = value;
            }
        }
        [XmlIgnore]
        public C96WellPlateLayout PlateLayout_96Wells
        {
            get
            {
                if (__PlateLayout_96Wells == null)
                {
                    __PlateLayout_96Wells = new C96WellPlateLayout();
                }
                return __PlateLayout_96Wells;
            }
            set
            {
                __PlateLayout_96Wells = value;
            }
        }
	}
	
	/// <summary>
	/// Rows and Columns are stored as unqualified XML attributes. Nothing here ties them to a
	/// particular well count, so any integers, including 0 or negative values, are kept and
	/// serialized.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="C24WellPlateLayout", Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute]
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class C24WellPlateLayout {
		
		/// <summary>
		/// Rows is written only while __RowsSpecified is true. Reading Rows on a new object returns
		/// 0 whether or not the flag is set.
		/// </summary>
		[XmlAttribute(AttributeName="Rows", DataType="int", Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Rows;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __RowsSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int", Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Columns;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ColumnsSpecified;

        [XmlIgnore]
        public int Rows
        {
            get
            {
                return __Rows;
            }
            // The setter raises the flag, so even an assigned 0 is emitted as Rows="0".
            set
            {
                __Rows = value;
                __RowsSpecified = true;
            }
        }
        [XmlIgnore]
        public int Columns
        {
            get
            {
                return __Columns;
            }
            // Like Rows, the setter marks Columns as present, so it is serialized from then on.
            set
            {
                __Columns = value;
                __ColumnsSpecified = true;
            }
        }
	}
	
	/// <summary>
	/// Same shape and rules as C24WellPlateLayout, but it is a separate type so that it maps to its
	/// own schema type name and element.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="C96WellPlateLayout", Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute]
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class C96WellPlateLayout {
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Rows", DataType="int", Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Rows;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __RowsSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int", Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Columns;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ColumnsSpecified;

        [XmlIgnore]
        public int Rows
        {
            get
            {
                return __Rows;
            }
            set
            {
                __Rows = value;
                __RowsSpecified = true;
            }
        }
        [XmlIgnore]
        public int Columns
        {
            get
            {
                return __Columns;
            }
            set
            {
                __Columns = value;
                __ColumnsSpecified = true;
            }
        }
	}
	
	/// <summary>
	/// One change-log entry. Index, ChangedBy, ChangedDate and Well are XML attributes, and the
	/// remaining strings are child elements. Only Index and ChangedDate have Specified flags. The
	/// string members are left out of the output when null, because XmlSerializer skips null
	/// attributes and null IsNullable=false elements.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CChange", Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute]
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class CChange {
		
		/// <summary>
		/// The entry's position number is not assigned automatically; the caller chooses it, and it
		/// is written only once Index has been set.
		/// </summary>
		[XmlAttribute(AttributeName="Index", DataType="int", Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public int __Index;
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __IndexSpecified;
		
		/// <summary>
		/// Declared without Namespace or Form, so the serializer uses its default attribute form,
		/// which is unqualified.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ChangedBy", DataType="string")]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __ChangedBy;
		
		/// <summary>
		/// Holds local time when filled by the constructor or by the ChangedDateUtc setter. The
		/// ChangedDate setter stores whatever DateTimeKind it is given.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ChangedDate", DataType="dateTime", Namespace="PyroSmartDO_1_1.xsd", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public System.DateTime __ChangedDate;
		/// <summary>
		/// The constructor does not set this flag. The default timestamp is therefore kept in
		/// memory but not written to XML until ChangedDate or ChangedDateUtc is assigned.
		/// </summary>
		[XmlIgnore]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __ChangedDateSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Well", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="PyroSmartDO_1_1.xsd")]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Well;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Description", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Description;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Source", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Source;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="FromValue", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __FromValue;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="ToValue", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __ToValue;
		
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Type", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Type;

        [XmlIgnore]
        public int Index
        {
            get
            {
                return __Index;
            }
            set
            {
                __Index = value;
                __IndexSpecified = true;
            }
        }
        [XmlIgnore]
        public string ChangedBy
        {
            get
            {
                return __ChangedBy;
            }
            set
            {
                __ChangedBy = value;
            }
        }
        [XmlIgnore]
        public System.DateTime ChangedDate
        {
            get
            {
                return __ChangedDate;
            }
            set
            {
                __ChangedDate = value;
                __ChangedDateSpecified = true;
            }
        }
        /// <summary>
        /// UTC view over the same stored field. The getter's ToUniversalTime treats a Local or
        /// Unspecified value as local time and leaves a Utc value unchanged. The setter's
        /// ToLocalTime treats an Unspecified value as UTC. Example at UTC+2: setting 10:00 UTC
        /// stores 12:00 local, and reading back gives 10:00 UTC.
        /// </summary>
        [XmlIgnore]
        public System.DateTime ChangedDateUtc
        {
            get
            {
                return __ChangedDate.ToUniversalTime();
            }
            set
            {
                // Also raises the Specified flag, so either date setter makes the date
                // serializable.
                __ChangedDate = value.ToLocalTime();
                __ChangedDateSpecified = true;
            }
        }
        [XmlIgnore]
        public string Well
        {
            get
            {
                return __Well;
            }
            set
            {
                __Well = value;
            }
        }
        [XmlIgnore]
        public string Description
        {
            get
            {
                return __Description;
            }
            set
            {
                __Description = value;
            }
        }
        [XmlIgnore]
        public string Source
        {
            get
            {
                return __Source;
            }
            set
            {
                __Source = value;
            }
        }
        [XmlIgnore]
        public string FromValue
        {
            get
            {
                return __FromValue;
            }
            set
            {
                __FromValue = value;
            }
        }
        [XmlIgnore]
        public string ToValue
        {
            get
            {
                return __ToValue;
            }
            set
            {
                __ToValue = value;
            }
        }
        [XmlIgnore]
        public string Type
        {
            get
            {
                return __Type;
            }
            set
            {
                __Type = value;
            }
        }

        /// <summary>
        /// New entries start stamped with the current local time. XmlSerializer also runs this
        /// constructor before filling fields, so a document without ChangedDate leaves this time in
        /// the field while the flag stays false.
        /// </summary>
        public CChange()
        {
            __ChangedDate = System.DateTime.Now;

        }
	}
	
	/// <summary>
	/// Changelog element that exposes list-style methods over a single CChangeCollection field.
	/// </summary>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CChangelog", Namespace="PyroSmartDO_1_1.xsd")]
	[System.Xml.Serialization.XmlRootAttribute]
	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	[System.Serializable()]
	public class CChangelog {
		
		/// <summary>
		/// Each entry is serialized as a Change element of type CChange. A null field means no
		/// entries are written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(ElementName="Change", Type=typeof(CChange), Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
		public CChangeCollection __ChangeCollection;

        /// <summary>
        /// DispId -4 is the standard COM enumerator id, which lets COM clients iterate the
        /// changelog. The call goes through ChangeCollection, so it never sees a null collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ChangeCollection.GetEnumerator();
        }

        /// <summary>
        /// Forwards to the collection and returns whatever its Add returns.
        /// </summary>
        public CChange Add(CChange obj)
        {
            return ChangeCollection.Add(obj);
        }
        [XmlIgnore]
        public CChange this[int index]
        {
            get
            {
                return ChangeCollection[index];
            }
        }
        [XmlIgnore]
        public int Count
        {
            get
            {
                return ChangeCollection.Count;
            }
        }
        public void Clear()
        {
            ChangeCollection.Clear();
        }
        /// <summary>
        /// Looks the entry up by position, removes that same object by reference, and hands it back
        /// so the caller keeps the removed entry.
        /// </summary>
        public CChange Remove(int index)
        {
            CChange obj = ChangeCollection[index];
            ChangeCollection.Remove(obj);
            return obj;
        }
        /// <summary>
        /// Removes by object, not by position. A plain int argument binds to the int overload
        /// above, so an index reaches this overload only when it is passed as object.
        /// </summary>
        public void Remove(object obj)
        {
            ChangeCollection.Remove(obj);
        }
        /// <summary>
        /// Never returns null: a missing or null-assigned collection is replaced by a new empty one
        /// on the next read. Every member above goes through this property.
        /// </summary>
        [XmlIgnore]
        public CChangeCollection ChangeCollection
        {
            get
            {
                if (__ChangeCollection == null)
                {
                    __ChangeCollection = new CChangeCollection();
                }
                return __ChangeCollection;
            }
            set
            {
                __ChangeCollection = value;
            }
        }
	}
}
