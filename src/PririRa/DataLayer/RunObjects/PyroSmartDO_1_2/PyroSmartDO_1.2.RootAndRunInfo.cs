/*
 * Defines the XML object model for the root document of the "PyroSmartDO_1_2.xsd" namespace and
 * for its run-information, instrument-setup, changelog and well-info sections. Each class keeps
 * its serialized state in public double-underscore fields that XmlSerializer reads and writes,
 * while same-named properties marked XmlIgnore are the programming surface over them. Value-type
 * setters also raise a matching Specified flag, so optional attributes are written only after code
 * sets them. Object-typed getters create an empty child the first time they are read, so callers
 * never get null from them. CChangelog and WellInfos wrap a typed collection and forward list
 * operations to it, creating the collection on demand.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    /// <summary>
    /// Serializes as the changelog section, holding its entries as repeated "Change" elements
    /// directly under it rather than inside an extra wrapper element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CChangelog", Namespace="PyroSmartDO_1_2.xsd")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class CChangelog
    {
        /// <summary>
        /// This field, not the ChangeCollection property, is what XmlSerializer fills and writes:
        /// each item becomes one "Change" element. It stays null until something reads
        /// ChangeCollection or deserialization finds a "Change" element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Change", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CChange), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]        
        public CChangeCollection __ChangeCollection;
        
        /// <summary>
        /// DispId -4 marks this as the COM enumerator member, and the public GetEnumerator also
        /// lets C# foreach walk the changes through the pattern-based lookup. Calling it creates an
        /// empty collection if none exists yet.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.ChangeCollection.GetEnumerator();
        }
        /// <summary>
        /// Forwards to the collection's Add and returns whatever that call returns, so the caller
        /// can chain on the added entry.
        /// </summary>
        public CChange Add(CChange obj)
        {
            return this.ChangeCollection.Add(obj);
        }
        /// <summary>
        /// Read-only, zero-based access forwarded to the collection's indexer; there is no setter
        /// here, so entries are replaced through ChangeCollection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CChange this[int index]
        {
            get
            {
                return this.ChangeCollection[index];
            }
        }

        /// <summary>
        /// Forwarding to ChangeCollection means that asking for the count of an empty changelog
        /// also creates its empty collection, which is then emitted as an empty section on the next
        /// serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.ChangeCollection.Count;
            }
        }

        /// <summary>
        /// Empties the existing collection in place instead of nulling the field, so references
        /// already handed out by ChangeCollection stay valid and see the cleared list.
        /// </summary>
        public void Clear()
        {
            this.ChangeCollection.Clear();
        }

        /// <summary>
        /// Removes by position and returns the removed change.
        /// </summary>
        public CChange Remove(int index)
        {
            // The lookup happens before any removal, so an index that the indexer rejects leaves
            // the collection unchanged.
            CChange obj = this.ChangeCollection[index];
            // Removal is by the object itself, not by the index, so the entry taken out is
            // whichever one the collection's Remove matches for this object.
            this.ChangeCollection.Remove(obj);
            return obj;
        }

        /// <summary>
        /// Untyped removal that goes through the collection as an ArrayList, so it depends on
        /// CChangeCollection being usable as one; an object not in the list is simply not found.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)this.ChangeCollection).Remove(obj);
        }

        /// <summary>
        /// Lazily creating getter: reading it always yields a non-null collection, and the setter
        /// may store null, which the next read replaces with a new empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public CChangeCollection ChangeCollection
        {
            get
            {
                // The null check is what lets a freshly constructed or deserialized changelog
                // without any "Change" elements still be used without a null test.
                if ((this.__ChangeCollection == null))
                {
                    this.__ChangeCollection = new CChangeCollection();
                }
                return this.__ChangeCollection;
            }
            set
            {
                this.__ChangeCollection = value;
            }
        }
    }

    /// <summary>
    /// Document root serialized as the "PyroSmartDO" element. Four optional integer attributes
    /// carry a version number, and six child elements hold the run, the well, instrument and run
    /// setups, the run information and the changelog.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName="PyroSmartDO", Namespace="PyroSmartDO_1_2.xsd", IsNullable=false)]
    [System.SerializableAttribute()]
    public class PyroSmartDO
    {
        
        /// <summary>
        /// XmlSerializer pairs this field with __MajorSpecified by name, so the "Major" attribute
        /// is written only while that flag is true, and reading a document that contains the
        /// attribute sets the flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;
        
        /// <summary>
        /// Defaults to false, so a new root omits "Major" even though __Major holds 0; the same
        /// rule applies to the Minor, Build and Revision pairs below.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MajorSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Build", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Build;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Revision", DataType="int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Revision;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;
        
        /// <summary>
        /// A child field left null is not written at all, because IsNullable=false means no nil
        /// marker is produced; the same holds for the other five child fields.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Run", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CRun), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRun __Run;
        
        [System.Xml.Serialization.XmlElementAttribute("WellSetup", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CWellSetup), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellSetup __WellSetup;
        
        [System.Xml.Serialization.XmlElementAttribute("InstrumentSetup", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CInstrumentSetup), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CInstrumentSetup __InstrumentSetup;
        
        [System.Xml.Serialization.XmlElementAttribute("RunSetup", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CRunSetup), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRunSetup __RunSetup;
        
        [System.Xml.Serialization.XmlElementAttribute("RunInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CRunInfo), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRunInfo __RunInfo;
        
        [System.Xml.Serialization.XmlElementAttribute("Changelog", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CChangelog), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CChangelog __Changelog;
        
        /// <summary>
        /// Integer version parts default to 0; the getter cannot tell an unset value from an
        /// explicit 0, only __MajorSpecified can.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Major
        {
            get
            {
                return this.__Major;
            }
            set
            {
                // Writing through the field rather than the property keeps the setter from
                // recursing.
                this.__Major = value;
                // Setting the flag here is what makes any assigned value, including 0, appear in
                // the output; writing __Major directly skips this and leaves the attribute
                // omitted.
                this.__MajorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Minor
        {
            get
            {
                return this.__Minor;
            }
            set
            {
                this.__Minor = value;
                this.__MinorSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Build
        {
            get
            {
                return this.__Build;
            }
            set
            {
                this.__Build = value;
                this.__BuildSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Revision
        {
            get
            {
                return this.__Revision;
            }
            set
            {
                this.__Revision = value;
                this.__RevisionSpecified = true;
            }
        }

        /// <summary>
        /// Reading this property, even only to inspect it, creates an empty CRun that the next
        /// serialization writes as a "Run" element. The other five child getters behave the same
        /// way, so code that must leave a section out has to read the underscore field instead.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRun Run
        {
            get
            {
                // Assigning null through the setter is allowed; the next read replaces it with a
                // new empty instance.
                if ((this.__Run == null))
                {
                    this.__Run = new CRun();
                }
                return this.__Run;
            }
            set
            {
                this.__Run = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellSetup WellSetup
        {
            get
            {
                if ((this.__WellSetup == null))
                {
                    this.__WellSetup = new CWellSetup();
                }
                return this.__WellSetup;
            }
            set
            {
                this.__WellSetup = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CInstrumentSetup InstrumentSetup
        {
            get
            {
                if ((this.__InstrumentSetup == null))
                {
                    this.__InstrumentSetup = new CInstrumentSetup();
                }
                return this.__InstrumentSetup;
            }
            set
            {
                this.__InstrumentSetup = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRunSetup RunSetup
        {
            get
            {
                if ((this.__RunSetup == null))
                {
                    this.__RunSetup = new CRunSetup();
                }
                return this.__RunSetup;
            }
            set
            {
                this.__RunSetup = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRunInfo RunInfo
        {
            get
            {
                if ((this.__RunInfo == null))
                {
                    this.__RunInfo = new CRunInfo();
                }
                return this.__RunInfo;
            }
            set
            {
                this.__RunInfo = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CChangelog Changelog
        {
            get
            {
                if ((this.__Changelog == null))
                {
                    this.__Changelog = new CChangelog();
                }
                return this.__Changelog;
            }
            set
            {
                this.__Changelog = value;
            }
        }
    }    
    
    
    /// <summary>
    /// Instrument setup section: a name and creator, an optional creation timestamp, a free-text
    /// note, and up to three instrument-parameter children, all independent of one another with no
    /// check that only one is present.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CInstrumentSetup", Namespace="PyroSmartDO_1_2.xsd")]
    public class CInstrumentSetup
    {
        
        /// <summary>
        /// Written as the "Name" attribute whenever it is non-null; a null string attribute is left
        /// out of the output.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        /// <summary>
        /// Has no effect on output unless __CreatedDateSpecified is true, even though the
        /// constructor always fills it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;
        
        /// <summary>
        /// Stays false after construction, so the timestamp taken by the constructor is not written
        /// until CreatedDate or CreatedDateUtc is assigned or a document with the attribute is
        /// read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        
        /// <summary>
        /// The three parameter fields are separate optional elements; any that is null is simply
        /// not written.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("PyroMarkIDInstrumentParameters", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CPyroMarkIDInstrumentParameters), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPyroMarkIDInstrumentParameters __PyroMarkIDInstrumentParameters;
        
        [System.Xml.Serialization.XmlElementAttribute("PyroMarkMDInstrumentParameters", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CPyroMarkMDInstrumentParameters), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPyroMarkMDInstrumentParameters __PyroMarkMDInstrumentParameters;
        
        [System.Xml.Serialization.XmlElementAttribute("PyretInstrumentParameters", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CPyretInstrumentParameters), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPyretInstrumentParameters __PyretInstrumentParameters;
        
        /// <summary>
        /// Written as a child "Note" element rather than an attribute; a null note produces no
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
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
        
        /// <summary>
        /// Stores the value as given, with whatever DateTimeKind it carries, and marks the
        /// attribute as present.
        /// </summary>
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
                // Without this flag the assignment would have no effect on the XML written.
                this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// UTC view over the same stored field; there is no separate UTC storage, so both date
        /// properties always agree.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDateUtc
        {
            get
            {
                // ToUniversalTime treats Local and Unspecified values as local time; in a UTC+2
                // time zone a stored 12:00 reads back as 10:00 UTC.
                return this.__CreatedDate.ToUniversalTime();
            }
            set
            {
                // Stores local time: assigning 10:00 with Kind Utc in a UTC+2 time zone stores
                // 12:00 Local, and an Unspecified value is treated as UTC before conversion.
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPyroMarkIDInstrumentParameters PyroMarkIDInstrumentParameters
        {
            get
            {
                if ((this.__PyroMarkIDInstrumentParameters == null))
                {
                    this.__PyroMarkIDInstrumentParameters = new CPyroMarkIDInstrumentParameters();
                }
                return this.__PyroMarkIDInstrumentParameters;
            }
            set
            {
                this.__PyroMarkIDInstrumentParameters = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPyroMarkMDInstrumentParameters PyroMarkMDInstrumentParameters
        {
            get
            {
                if ((this.__PyroMarkMDInstrumentParameters == null))
                {
                    this.__PyroMarkMDInstrumentParameters = new CPyroMarkMDInstrumentParameters();
                }
                return this.__PyroMarkMDInstrumentParameters;
            }
            set
            {
                this.__PyroMarkMDInstrumentParameters = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPyretInstrumentParameters PyretInstrumentParameters
        {
            get
            {
                if ((this.__PyretInstrumentParameters == null))
                {
                    this.__PyretInstrumentParameters = new CPyretInstrumentParameters();
                }
                return this.__PyretInstrumentParameters;
            }
            set
            {
                this.__PyretInstrumentParameters = value;
            }
        }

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
        
        /// <summary>
        /// The only construction-time work is stamping the creation date; no child object is
        /// created here, so those stay null until first read.
        /// </summary>
        public CInstrumentSetup()
        {
            // Captures local clock time at construction, including each time XmlSerializer builds
            // the object; a "CreatedDate" attribute in the document then overwrites it.
            this.__CreatedDate = System.DateTime.Now;
        }
    }

    /// <summary>
    /// Run information section: name, creator and optional creation time as attributes, then well
    /// infos and several free-text child elements such as note, cassette, reagent lot, plate id and
    /// barcode.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunInfo", Namespace="PyroSmartDO_1_2.xsd")]
    public class CRunInfo
    {
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        /// <summary>
        /// Same pattern as in CInstrumentSetup: always filled by the constructor, but written only
        /// when the matching Specified flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime __CreatedDate;

        /// <summary>
        /// False on construction, so a new CRunInfo omits "CreatedDate" until one of the date
        /// setters runs.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CreatedBy;
        
        /// <summary>
        /// The element is named "WellInfos" and holds a WellInfos object, whose own items are
        /// written as repeated "WellInfo" elements inside it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WellInfos", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(WellInfos), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellInfos __WellInfos;
        
        [System.Xml.Serialization.XmlElementAttribute("Note", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Note;
        
        [System.Xml.Serialization.XmlElementAttribute("Cassette", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Cassette;
        
        [System.Xml.Serialization.XmlElementAttribute("ReagentLotNumber", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ReagentLotNumber;
        
        [System.Xml.Serialization.XmlElementAttribute("PlateId", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __PlateId;
        
        [System.Xml.Serialization.XmlElementAttribute("Barcode", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", DataType="string", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Barcode;
        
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
        
        /// <summary>
        /// Assigning here, like assigning CreatedDateUtc, raises __CreatedDateSpecified; no other
        /// member of this class sets it.
        /// </summary>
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
                this.__CreatedDateSpecified = true;
            }
        }

        /// <summary>
        /// Converts on every read and write as in CInstrumentSetup: the field holds local time, and
        /// this view returns it converted to UTC.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.DateTime CreatedDateUtc
        {
            get
            {
                return this.__CreatedDate.ToUniversalTime();
            }
            set
            {
                this.__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
        }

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

        /// <summary>
        /// Reading this creates an empty WellInfos, which the next serialization then writes as an
        /// empty "WellInfos" element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WellInfos WellInfos
        {
            get
            {
                // Guarantees a non-null container, so callers can call Add on it directly after
                // construction or after reading a document without wells.
                if ((this.__WellInfos == null))
                {
                    this.__WellInfos = new WellInfos();
                }
                return this.__WellInfos;
            }
            set
            {
                this.__WellInfos = value;
            }
        }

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

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Cassette
        {
            get
            {
                return this.__Cassette;
            }
            set
            {
                this.__Cassette = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string ReagentLotNumber
        {
            get
            {
                return this.__ReagentLotNumber;
            }
            set
            {
                this.__ReagentLotNumber = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string PlateId
        {
            get
            {
                return this.__PlateId;
            }
            set
            {
                this.__PlateId = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Barcode
        {
            get
            {
                return this.__Barcode;
            }
            set
            {
                this.__Barcode = value;
            }
        }
        /// <summary>
        /// Like CInstrumentSetup, creates no child objects; WellInfos is created only through its
        /// getter or by deserialization.
        /// </summary>
        public CRunInfo()
        {
            // Local time of construction; it is replaced by the document value when deserialized
            // and is not written unless a date setter runs.
            this.__CreatedDate = System.DateTime.Now;
        }
    }
    
    /// <summary>
    /// Container for per-well entries with the same forwarding shape as CChangelog: list operations
    /// go to a lazily created typed collection whose items serialize as "WellInfo" elements.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellInfos", Namespace="PyroSmartDO_1_2.xsd")]
    [System.SerializableAttribute()]
    public class WellInfos
    {
        /// <summary>
        /// The serialized field; items appear as repeated "WellInfo" elements directly inside the
        /// "WellInfos" element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("WellInfo", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd", Type=typeof(CWellInfo), IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]        
        public CWellInfoCollection __WellInfoCollection;
        
        /// <summary>
        /// COM enumerator member (DispId -4) that also lets foreach iterate the wells; it creates
        /// an empty collection if the field is still null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.WellInfoCollection.GetEnumerator();
        }
        public CWellInfo Add(CWellInfo obj)
        {
            return this.WellInfoCollection.Add(obj);
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellInfo this[int index]
        {
            get
            {
                return this.WellInfoCollection[index];
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                return this.WellInfoCollection.Count;
            }
        }

        public void Clear()
        {
            this.WellInfoCollection.Clear();
        }

        /// <summary>
        /// Looks the item up by position before removing it by reference, so an index the indexer
        /// rejects leaves the list unchanged, and the removed entry is the one the collection's
        /// Remove matches for that object.
        /// </summary>
        public CWellInfo Remove(int index)
        {
            CWellInfo obj = this.WellInfoCollection[index];
            this.WellInfoCollection.Remove(obj);
            return obj;
        }

        /// <summary>
        /// Goes through the collection as an ArrayList, so it relies on CWellInfoCollection being
        /// usable as one.
        /// </summary>
        public void Remove(object obj)
        {
            ((System.Collections.ArrayList)this.WellInfoCollection).Remove(obj);
        }

        /// <summary>
        /// Never returns null, even after the setter is given null, because the next read creates a
        /// new empty collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellInfoCollection WellInfoCollection
        {
            get
            {
                if ((this.__WellInfoCollection == null))
                {
                    this.__WellInfoCollection = new CWellInfoCollection();
                }
                return this.__WellInfoCollection;
            }
            set
            {
                this.__WellInfoCollection = value;
            }
        }
    }
}
