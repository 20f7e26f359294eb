/*
 * Holds one document mapped by XmlSerializer to the "PyroSmartDO" root element in the
 * "PyroSmartDO_1_2.xsd" namespace. The serializer reads and writes only the public
 * double-underscore fields: four integer version attributes, each paired with a "Specified" flag,
 * and six child elements. The public properties carry XmlIgnore and wrap those fields for code.
 * Setting a version property also raises its flag, so the value is written. Reading a child
 * property creates an empty child object when none is present.
 */
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
    /// <summary>
    /// PyroSmartDO
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "PyroSmartDO", Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
    [System.Serializable()]
    public class PyroSmartDO
    {

        /// <summary>
        /// XmlSerializer pairs this field with the bool member named __MajorSpecified. On writing,
        /// the Major attribute appears only when that flag is true. On reading, the flag is set
        /// when the attribute is present.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Major", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Major;

        /// <summary>
        /// Stays false after a read if the Major attribute was absent. In that case __Major keeps
        /// its default 0, so a read value of 0 can mean either absent or zero; check this flag to
        /// tell them apart.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MajorSpecified;

        /// <summary>
        /// Same field-and-flag pattern as Major, for the Minor attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Minor", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Minor;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __MinorSpecified;

        /// <summary>
        /// Same pattern for the Build attribute. Assigning __Build directly leaves __BuildSpecified
        /// unchanged, so a new value may not be written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Build", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Build;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __BuildSpecified;

        /// <summary>
        /// Same pattern for the Revision attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName = "Revision", DataType = "int")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int __Revision;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool __RevisionSpecified;

        /// <summary>
        /// With IsNullable false, a null field produces no Run element when written, and the field
        /// stays null after reading a document without one. The other five child fields below
        /// follow the same rule.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_2.CRun), ElementName = "Run", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CRun __Run;

        /// <summary>
        /// Stays null until a WellSetup element is read or the WellSetup property getter is called.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_2.CWellSetup), ElementName = "WellSetup", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CWellSetup __WellSetup;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_2.CInstrumentSetup), ElementName = "InstrumentSetup", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CInstrumentSetup __InstrumentSetup;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_2.CRunSetup), ElementName = "RunSetup", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CRunSetup __RunSetup;

        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_2.CRunInfo), ElementName = "RunInfo", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CRunInfo __RunInfo;

        /// <summary>
        /// Changelog is the last child field, so under the serializer's default ordering it is
        /// written last, after RunInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(DataLayer.RunObjects.PyroSmartDO_1_2.CChangelog), ElementName = "Changelog", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd", IsNullable = false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CChangelog __Changelog;

        #region Implementation of property __Major
        /// <summary>
        /// XmlIgnore keeps the serializer off this property, so the attribute is written once
        /// through __Major, and the flag, not the property, decides whether it appears.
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
                // Stores the value before raising the flag. Example: Major = 1 leaves __Major 1
                // and __MajorSpecified true, so the output carries Major="1". Writing __Major = 1
                // directly would leave the flag false, and the attribute would be omitted.
                this.__Major = value;
                this.__MajorSpecified = true;
            }
        }

        #endregion

        #region Implementation of property __Minor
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
                // Every assignment raises the flag, including 0, so Minor = 0 writes Minor="0"
                // rather than omitting it.
                this.__MinorSpecified = true;
            }
        }

        #endregion

        #region Implementation of property __Build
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
                // The flag is never cleared here; to drop Build from the output, set
                // __BuildSpecified back to false.
                this.__BuildSpecified = true;
            }
        }

        #endregion

        #region Implementation of property __Revision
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

        #endregion

        #region Implementation of property __Run
        /// <summary>
        /// Ignored by the serializer, so the lazy creation in the getter never runs during
        /// serialization itself.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CRun Run
        {
            get
            {
                // Creates an empty CRun on first read and keeps it. A Run element is then written
                // even if nothing inside it was set, because the field is no longer null.
                if (this.__Run == null)
                {
                    this.__Run = new DataLayer.RunObjects.PyroSmartDO_1_2.CRun();
                }
                return this.__Run;
            }
            // Accepts null. Null omits the element on write, and the next get replaces it with a
            // new empty CRun.
            set
            {
                this.__Run = value;
            }
        }

        #endregion

        #region Implementation of property __WellSetup
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CWellSetup WellSetup
        {
            get
            {
                // Same lazy creation as Run. Merely reading WellSetup, for example to test a
                // member, makes a WellSetup element appear in later output.
                if (this.__WellSetup == null)
                {
                    this.__WellSetup = new DataLayer.RunObjects.PyroSmartDO_1_2.CWellSetup();
                }
                return this.__WellSetup;
            }
            set
            {
                // The assigned instance is stored as is, so later changes through the caller's
                // reference show up in this document.
                this.__WellSetup = value;
            }
        }

        #endregion

        #region Implementation of property __InstrumentSetup
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CInstrumentSetup InstrumentSetup
        {
            get
            {
                // Lazily creates CInstrumentSetup, as for Run.
                if (this.__InstrumentSetup == null)
                {
                    this.__InstrumentSetup = new DataLayer.RunObjects.PyroSmartDO_1_2.CInstrumentSetup();
                }
                return this.__InstrumentSetup;
            }
            set
            {
                this.__InstrumentSetup = value;
            }
        }

        #endregion

        #region Implementation of property __RunSetup
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CRunSetup RunSetup
        {
            get
            {
                // Lazily creates CRunSetup; after the first get, this property never returns null
                // until null is assigned again.
                if (this.__RunSetup == null)
                {
                    this.__RunSetup = new DataLayer.RunObjects.PyroSmartDO_1_2.CRunSetup();
                }
                return this.__RunSetup;
            }
            set
            {
                this.__RunSetup = value;
            }
        }

        #endregion

        #region Implementation of property __RunInfo
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CRunInfo RunInfo
        {
            get
            {
                // Lazily creates CRunInfo in the same way.
                if (this.__RunInfo == null)
                {
                    this.__RunInfo = new DataLayer.RunObjects.PyroSmartDO_1_2.CRunInfo();
                }
                return this.__RunInfo;
            }
            set
            {
                this.__RunInfo = value;
            }
        }

        #endregion

        #region Implementation of property __Changelog
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DataLayer.RunObjects.PyroSmartDO_1_2.CChangelog Changelog
        {
            get
            {
                // Lazily creates CChangelog. To test whether a read document held a Changelog,
                // inspect __Changelog for null, since this getter fills it in.
                if (this.__Changelog == null)
                {
                    this.__Changelog = new DataLayer.RunObjects.PyroSmartDO_1_2.CChangelog();
                }
                return this.__Changelog;
            }
            set
            {
                // Assigning null here is the only way, besides touching __Changelog directly, to
                // drop the Changelog element from later output.
                this.__Changelog = value;
            }
        }

        #endregion
    }
}
