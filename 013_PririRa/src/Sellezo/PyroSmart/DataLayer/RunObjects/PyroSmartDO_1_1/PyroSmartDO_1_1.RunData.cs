/*
 * Holds one run record as an object tree that XmlSerializer reads and writes in the
 * PyroSmartDO_1_1.xsd namespace, with CRunData at the root and WellDatas, EnvironmentData,
 * CInstrument, RunEvents and CRawData below it. The public double-underscore fields carry all the
 * XML mapping, while the same-named properties are marked XmlIgnore and only wrap those fields for
 * code. Setters of value-type attributes also raise a matching Specified flag, so such a value
 * reaches the XML only once it is assigned or read in. Getters of child objects create an empty
 * child on first read. WellDatas and RunEvents route their list operations through one lazily
 * created collection.
 */
namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1
{
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <remarks>
    /// <para xml:lang="en">The CRunData element.</para>
    /// </remarks>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CRunData")]
    [System.SerializableAttribute()]
    public class CRunData 
    {

        #region Fields

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Major attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        public int __Major;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Major attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MajorSpecified;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Minor attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        public int __Minor;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Minor attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __MinorSpecified;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Build attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Build", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        public int __Build;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Build attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __BuildSpecified;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Revision attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Revision", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        public int __Revision;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Revision attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __RevisionSpecified;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Termination attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Termination")]
        public TerminationST __Termination;

        /// <remarks>
        /// <para xml:lang="en">The CRunData element's Termination attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TerminationSpecified;

        /// <remarks>
        /// <para xml:lang="en">The WellDatas element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(WellDatas), ElementName="WellDatas", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public WellDatas __WellDatas;

        /// <remarks>
        /// <para xml:lang="en">The EnvironmentData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(EnvironmentData), ElementName="EnvironmentData", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public EnvironmentData __EnvironmentData;

        /// <remarks>
        /// <para xml:lang="en">The Instrument element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CInstrument), ElementName="Instrument", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CInstrument __Instrument;

        /// <remarks>
        /// <para xml:lang="en">The TimeStamps element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="TimeStamps", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __TimeStamps;

        /// <remarks>
        /// <para xml:lang="en">The RunEvents element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RunEvents), ElementName="RunEvents", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEvents __RunEvents;

        /// <remarks>
        /// <para xml:lang="en">The StartDate element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="StartDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __StartDate;

        /// <remarks>
        /// <para xml:lang="en">The EndDate element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="EndDate", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __EndDate;

        /// <remarks>
        /// <para xml:lang="en">The RawData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CRawData), ElementName="RawData", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CRawData __RawData;
        #endregion

        #region Properties
        /// <remarks>
        /// <para xml:lang="en">The Major attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Major
        {
            // Returns the stored number even when __MajorSpecified is false, so 0 here can mean an
            // explicit 0 or an attribute that was never set or was absent from the XML; only the
            // flag tells them apart.
            get
            {
                return this.__Major;
            }
            // This setter is the only place in the class that marks Major for output; writing
            // __Major directly leaves the flag as it was.
            set
            {
                this.__Major = value;
                // XmlSerializer pairs __MajorSpecified with __Major and skips the Major attribute
                // while the flag is false, so without this line an assigned Major would be lost on
                // save; assigning 0 still counts and writes Major="0".
                this.__MajorSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Minor attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Minor
        {
            // As with Major, a missing Minor attribute reads back as the int default 0;
            // __MinorSpecified records whether the attribute was really present.
            get
            {
                return this.__Minor;
            }
            // Every assignment, even of the value already stored, marks the attribute for output.
            set
            {
                this.__Minor = value;
                // Nothing in the class lowers this flag again, so once set the Minor attribute
                // stays in the output until __MinorSpecified is set back to false directly.
                this.__MinorSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Build attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Build
        {
            // Same pairing as Major: read __BuildSpecified before trusting a 0 from this getter.
            get
            {
                return this.__Build;
            }
            set
            {
                this.__Build = value;
                // Raising the flag is what makes Build appear when the object is serialized;
                // without it the attribute is omitted.
                this.__BuildSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Revision attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Revision
        {
            // A Revision of 0 is indistinguishable from an absent one here; __RevisionSpecified
            // carries that difference.
            get
            {
                return this.__Revision;
            }
            set
            {
                this.__Revision = value;
                // Keeps __Revision and its flag in step so an assigned revision is written on
                // save.
                this.__RevisionSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Termination attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public TerminationST Termination
        {
            // An unassigned Termination reads as default(TerminationST), the enum's zero value,
            // and __TerminationSpecified stays false in that case.
            get
            {
                return this.__Termination;
            }
            set
            {
                // XmlSerializer writes an enum attribute as the text of the matching member rather
                // than as a number.
                this.__Termination = value;
                // Without this flag the Termination attribute is left out of the output even after
                // a value has been assigned.
                this.__TerminationSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The WellDatas element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public WellDatas WellDatas
        {
            // Never returns null: a missing WellDatas element, or one cleared by assigning null,
            // is replaced by an empty WellDatas the first time the property is read.
            get
            {
                if ((this.__WellDatas == null))
                {
                    // The new object is stored in the field rather than only returned, so later
                    // reads see the same instance and items added through it are kept; as a side
                    // effect the field is non-null afterwards and XmlSerializer writes an empty
                    // WellDatas element.
                    this.__WellDatas = new WellDatas();
                }
                return this.__WellDatas;
            }
            set
            {
                // Assigning null drops the element from the output, since IsNullable=false means
                // no nil marker is written, but the next read of the property recreates an empty
                // one.
                this.__WellDatas = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The EnvironmentData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public EnvironmentData EnvironmentData
        {
            // Same lazy pattern as WellDatas: the getter guarantees a usable EnvironmentData
            // object for callers that set its readings.
            get
            {
                if ((this.__EnvironmentData == null))
                {
                    // Storing the new instance means readings set through it persist; merely
                    // reading this property also makes an empty EnvironmentData element appear on
                    // the next save.
                    this.__EnvironmentData = new EnvironmentData();
                }
                return this.__EnvironmentData;
            }
            set
            {
                // A null assigned here removes the element from output until the getter recreates
                // it.
                this.__EnvironmentData = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Instrument element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CInstrument Instrument
        {
            // Returns the stored CInstrument or, when none is held, creates and keeps an empty
            // one.
            get
            {
                if ((this.__Instrument == null))
                {
                    // After this first read the Instrument element is present in any later
                    // serialization, even if nothing on it was set.
                    this.__Instrument = new CInstrument();
                }
                return this.__Instrument;
            }
            set
            {
                // Replaces the whole instrument object; callers keeping a reference to the old one
                // no longer affect the serialized run.
                this.__Instrument = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The TimeStamps element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String TimeStamps
        {
            // Unlike the child-object properties this one has no lazy default, so it returns null
            // when the TimeStamps element was absent, and a null value keeps the element out of
            // the output.
            get
            {
                return this.__TimeStamps;
            }
            set
            {
                // Any text is accepted; nothing in this class checks the format or ordering of the
                // stored timestamps.
                this.__TimeStamps = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The RunEvents element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEvents RunEvents
        {
            // Returns the stored RunEvents or an empty one created on first read, so callers can
            // call Add without a null check.
            get
            {
                if ((this.__RunEvents == null))
                {
                    // Kept in the field so events added through the returned object are
                    // serialized; the side effect is an empty RunEvents element once this has run.
                    this.__RunEvents = new RunEvents();
                }
                return this.__RunEvents;
            }
            set
            {
                // Setting null removes the RunEvents element from output, and the getter will
                // recreate an empty one on the next read.
                this.__RunEvents = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The StartDate element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String StartDate
        {
            // Held as plain text rather than a DateTime, so parsing and formatting are left to the
            // caller and the XML carries whatever string is stored.
            get
            {
                return this.__StartDate;
            }
            set
            {
                // No validation: an empty string is written as an empty StartDate element, while
                // null omits the element.
                this.__StartDate = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The EndDate element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String EndDate
        {
            get
            {
                // Nothing ties EndDate to StartDate; an end earlier than the start, or an end
                // without a start, is stored as given.
                return this.__EndDate;
            }
            set
            {
                // Like StartDate, the value is written verbatim and null leaves the element out.
                this.__EndDate = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The RawData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CRawData RawData
        {
            // Returns a CRawData that is never null, creating an empty one when the RawData
            // element is missing.
            get
            {
                if ((this.__RawData == null))
                {
                    // The created object is kept, so a later save writes a RawData element even if
                    // it holds no data.
                    this.__RawData = new CRawData();
                }
                return this.__RawData;
            }
            set
            {
                // Replacing or clearing RawData here takes effect on the next serialization; null
                // omits the element.
                this.__RawData = value;
            }
        }
        #endregion
    }

    /// <remarks>
    /// <para xml:lang="en">The WellDatas element.</para>
    /// </remarks>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="WellDatas", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="WellDatas")]
    [System.SerializableAttribute()]
    public class WellDatas 
    {

        #region Fields

        /// <remarks>
        /// <para xml:lang="en">The WellData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CWellData), ElementName="WellData", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CWellDataCollection __WellDataCollection;
        #endregion

        #region Methods
        /// <remarks>
        /// <para xml:lang="en">Creates an IEnumerator object that enumerates the elements of WellData object.</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public IEnumerator GetEnumerator()
        {
            // Lets a WellDatas be used directly in foreach; it reads through the
            // WellDataCollection property, so enumerating an object with no items creates an empty
            // collection rather than failing on null. DispId -4 is the COM id for a new
            // enumerator.
            return this.WellDataCollection.GetEnumerator();
        }

        /// <remarks>
        /// <para xml:lang="en">Adds the object referenced by the obj parameter to the current collection.</para>
        /// </remarks>
        public CWellData Add(CWellData obj)
        {
            // Goes through the lazy property, so the first Add on a fresh WellDatas allocates the
            // list; each added item becomes a WellData child element on the next serialization.
            return WellDataCollection.Add(obj);
        }
        #endregion

        #region Properties

        /// <remarks>
        /// <para xml:lang="en">Gets a reference to a CWellData in the collection specified by its index.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellData this[int index]
        {
            get
            {
                // Read-only access: replacing an item at a position has to go through
                // WellDataCollection directly, and index bounds are left to the collection's
                // indexer.
                return WellDataCollection[index];
            }
        }

        /// <remarks>
        /// <para xml:lang="en">Gets the number of objects in the current collection.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                // Reading Count on an empty WellDatas creates the collection, so the field is
                // non-null afterwards; with zero items no WellData elements are written either
                // way.
                return WellDataCollection.Count;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">Removes all objects currently in the collection.</para>
        /// </remarks>
        public void Clear()
        {
            // Empties the existing list in place rather than dropping it, so a reference to
            // WellDataCollection held elsewhere also becomes empty.
            WellDataCollection.Clear();
        }

        /// <remarks>
        /// <para xml:lang="en">Removes a specific CWellData from the current collection.</para>
        /// </remarks>
        public CWellData Remove(int index)
        {
            // The item is looked up first so it can be returned after removal; whatever the
            // indexer does with an out-of-range index happens before the collection changes.
            CWellData c = WellDataCollection[index];
            // Removal is by the fetched reference, not by position.
            WellDataCollection.Remove(c);
            // Returning the removed item lets a caller move it to another WellDatas without a
            // separate lookup.
            return c;
        }

        /// <remarks>
        /// <para xml:lang="en">Removes a specific CWellData from the current collection.</para>
        /// </remarks>
        public void Remove(object obj)
        {
            ((ArrayList)WellDataCollection).Remove(obj);
        }

        /// <remarks>
        /// <para xml:lang="en">The WellData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CWellDataCollection WellDataCollection
        {
            // Every wrapper member above reads through this getter, which is what keeps them all
            // null-safe.
            get
            {
                if ((this.__WellDataCollection == null))
                {
                    // Created only when first needed, so a deserialized WellDatas with no WellData
                    // children still works with Add, Count and Clear.
                    this.__WellDataCollection = new CWellDataCollection();
                }
                return this.__WellDataCollection;
            }
            set
            {
                // Swaps in a whole list; all wrapper methods act on whichever collection is stored
                // at the moment they run, and a null here is replaced again on the next read.
                this.__WellDataCollection = value;
            }
        }
        #endregion
    }

    /// <remarks>
    /// <para xml:lang="en">The EnvironmentData element.</para>
    /// </remarks>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="EnvironmentData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="EnvironmentData")]
    [System.SerializableAttribute()]
    public class EnvironmentData 
    {

        #region Fields

        /// <remarks>
        /// <para xml:lang="en">The BlockTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="BlockTemperature", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __BlockTemperature;

        /// <remarks>
        /// <para xml:lang="en">The ProcessChamberLidTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="ProcessChamberLidTemperature", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __ProcessChamberLidTemperature;

        /// <remarks>
        /// <para xml:lang="en">The CoolerTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="CoolerTemperature", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __CoolerTemperature;

        /// <remarks>
        /// <para xml:lang="en">The EnvironmentTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="EnvironmentTemperature", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __EnvironmentTemperature;

        /// <remarks>
        /// <para xml:lang="en">The MixerSpeed element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="MixerSpeed", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __MixerSpeed;

        /// <remarks>
        /// <para xml:lang="en">The Pressure element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="Pressure", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Pressure;
        #endregion

        #region Properties

        /// <remarks>
        /// <para xml:lang="en">The BlockTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String BlockTemperature
        {
            // Stored as text, so units and number format are whatever the producer wrote; a value
            // such as "25.0" comes back as that string, not a number.
            get
            {
                return this.__BlockTemperature;
            }
            set
            {
                // Null leaves the BlockTemperature element out of the output; no range or format
                // check is made.
                this.__BlockTemperature = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The ProcessChamberLidTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String ProcessChamberLidTemperature
        {
            get
            {
                // Returns null when the element was absent, since this class has no default for
                // plain string fields.
                return this.__ProcessChamberLidTemperature;
            }
            set
            {
                // The text is written verbatim on save, so callers must format it as the consumer
                // of the XML expects.
                this.__ProcessChamberLidTemperature = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The CoolerTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String CoolerTemperature
        {
            get
            {
                // Like the other readings, this is text; converting it to a number is up to the
                // caller.
                return this.__CoolerTemperature;
            }
            set
            {
                // Assigning null omits the CoolerTemperature element rather than writing an empty
                // one.
                this.__CoolerTemperature = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The EnvironmentTemperature element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String EnvironmentTemperature
        {
            get
            {
                // Null means the EnvironmentTemperature element was missing or never set.
                return this.__EnvironmentTemperature;
            }
            set
            {
                // Stored as given; nothing here compares it with the other temperature readings.
                this.__EnvironmentTemperature = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The MixerSpeed element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String MixerSpeed
        {
            get
            {
                // Returned as text, even though it names a speed; parsing and units are left to
                // the caller.
                return this.__MixerSpeed;
            }
            set
            {
                // Null keeps MixerSpeed out of the XML; an empty string writes an empty element.
                this.__MixerSpeed = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Pressure element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String Pressure
        {
            get
            {
                // Returns the stored text or null when Pressure was never supplied.
                return this.__Pressure;
            }
            set
            {
                // No conversion or check is applied before the value is serialized.
                this.__Pressure = value;
            }
        }
        #endregion
    }

    /// <remarks>
    /// <para xml:lang="en">The RunEvents element.</para>
    /// </remarks>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvents", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RunEvents")]
    [System.SerializableAttribute()]
    public class RunEvents 
    {

        #region Fields

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RunEvent), ElementName="RunEvent", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public RunEventCollection __RunEventCollection;
        #endregion

        #region Methods
        /// <remarks>
        /// <para xml:lang="en">Creates an IEnumerator object that enumerates the elements of RunEvent object.</para>
        /// </remarks>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        public IEnumerator GetEnumerator()
        {
            // Makes RunEvents usable in foreach over its RunEvent items; the lazy property means
            // an empty or freshly read object yields an empty enumeration instead of a null error.
            return this.RunEventCollection.GetEnumerator();
        }

        /// <remarks>
        /// <para xml:lang="en">Adds the object referenced by the obj parameter to the current collection.</para>
        /// </remarks>
        public RunEvent Add(RunEvent obj)
        {
            // Adding goes through the lazy collection, so the first event allocates it; each event
            // becomes a RunEvent child element in the order of the collection.
            return this.RunEventCollection.Add(obj);
        }
        #endregion

        #region Properties

        /// <remarks>
        /// <para xml:lang="en">Gets a reference to a RunEvent in the collection specified by its index.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEvent this[int index]
        {
            get
            {
                // Read-only indexer; replacing an event at a position requires RunEventCollection
                // directly.
                return this.RunEventCollection[index];
            }
        }

        /// <remarks>
        /// <para xml:lang="en">Gets the number of objects in the current collection.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Count
        {
            get
            {
                // Asking for Count allocates an empty collection when none exists, which does not
                // change the serialized output because an empty list writes no RunEvent elements.
                return this.RunEventCollection.Count;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">Removes all objects currently in the collection.</para>
        /// </remarks>
        public void Clear()
        {
            // Clears the existing list in place, so other holders of the same RunEventCollection
            // see it emptied too.
            this.RunEventCollection.Clear();
        }

        /// <remarks>
        /// <para xml:lang="en">Removes a specific RunEvent from the current collection.</para>
        /// </remarks>
        public RunEvent Remove(int index)
        {
            // Fetching the event first lets it be returned after removal, and any failure from a
            // bad index happens before the list is touched.
            RunEvent c = this.RunEventCollection[index];
            // Removal uses the event reference just fetched rather than the index.
            this.RunEventCollection.Remove(c);
            // The caller gets back the removed event, for example to log it or add it elsewhere.
            return c;
        }

        /// <remarks>
        /// <para xml:lang="en">Removes a specific RunEvent from the current collection.</para>
        /// </remarks>
        public void Remove(object obj)
        {
            ((ArrayList)this.RunEventCollection).Remove(obj);
        }

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEventCollection RunEventCollection
        {
            // All wrapper members of RunEvents depend on this getter never returning null.
            get
            {
                if ((this.__RunEventCollection == null))
                {
                    // Created lazily so a RunEvents read from XML without any RunEvent children
                    // still supports Add and Count.
                    this.__RunEventCollection = new RunEventCollection();
                }
                return this.__RunEventCollection;
            }
            set
            {
                // Replacing the collection redirects every wrapper member to the new list; null is
                // replaced on the next read.
                this.__RunEventCollection = value;
            }
        }
        #endregion
    }

    /// <remarks>
    /// <para xml:lang="en">The RunEvent element.</para>
    /// </remarks>
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RunEvent", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RunEvent")]
    [System.SerializableAttribute()]
    public class RunEvent 
    {

        #region Fields

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Timestamp attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Timestamp", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="long", Namespace="PyroSmartDO_1_1.xsd")]
        public long __Timestamp;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Timestamp attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TimestampSpecified;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Severity attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Severity")]
        public RunEventSeverityST __Severity;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Severity attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __SeveritySpecified;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Type attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type")]
        public RunEventTypeST __Type;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Type attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __TypeSpecified;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Message attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Message", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="PyroSmartDO_1_1.xsd")]
        public System.String __Message;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's ID attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="ID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        public int __ID;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's ID attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __IDSpecified;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Index attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Index", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="int", Namespace="PyroSmartDO_1_1.xsd")]
        public int __Index;

        /// <remarks>
        /// <para xml:lang="en">The RunEvent element's Index attribute.</para>
        /// </remarks>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool __IndexSpecified;
        #endregion

        #region Properties

        /// <remarks>
        /// <para xml:lang="en">The Timestamp attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public long Timestamp
        {
            get
            {
                // A Timestamp of 0 may be unset; __TimestampSpecified says whether it was assigned
                // or present in the XML.
                return this.__Timestamp;
            }
            set
            {
                // Stored as a 64-bit value, so large counts that would overflow an int fit here.
                this.__Timestamp = value;
                // Without this flag the Timestamp attribute would be skipped on save even after
                // assignment.
                this.__TimestampSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Severity attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEventSeverityST Severity
        {
            get
            {
                // Reads as default(RunEventSeverityST) when no Severity was set; check
                // __SeveritySpecified before relying on it.
                return this.__Severity;
            }
            set
            {
                this.__Severity = value;
                // Marks Severity for output; the flag is never cleared by this class.
                this.__SeveritySpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Type attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RunEventTypeST Type
        {
            get
            {
                // Same default behaviour as Severity: the zero value of RunEventTypeST is returned
                // when nothing was set.
                return this.__Type;
            }
            set
            {
                this.__Type = value;
                // Only after this line does XmlSerializer write the Type attribute.
                this.__TypeSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Message attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String Message
        {
            get
            {
                // Message has no Specified flag because it is a reference type: null simply omits
                // the attribute.
                return this.__Message;
            }
            set
            {
                // An empty string still writes an empty Message attribute, unlike null.
                this.__Message = value;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The ID attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int ID
        {
            get
            {
                // An ID of 0 is ambiguous without __IDSpecified.
                return this.__ID;
            }
            set
            {
                this.__ID = value;
                // Raising the flag ensures the ID attribute is written; the class does not check
                // IDs for uniqueness across events.
                this.__IDSpecified = true;
            }
        }

        /// <remarks>
        /// <para xml:lang="en">The Index attribute.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int Index
        {
            get
            {
                // Returns 0 when Index was never given; __IndexSpecified separates that from a
                // real 0.
                return this.__Index;
            }
            set
            {
                this.__Index = value;
                // Marks Index for output; nothing here ties it to the event's actual position in
                // RunEvents.
                this.__IndexSpecified = true;
            }
        }
        #endregion
    }

    /// <remarks>
    /// <para xml:lang="en">The CPyretRawData element.</para>
    /// </remarks>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CPyretRawData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CPyretRawData")]
    [System.SerializableAttribute()]
    public class CPyretRawData 
    {

        #region Fields

        /// <remarks>
        /// <para xml:lang="en">The Data element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(System.String), ElementName="Data", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.String __Data;
        #endregion

        #region Properties

        /// <remarks>
        /// <para xml:lang="en">The Data element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.String Data
        {
            get
            {
                // Returns the raw Data text, or null when the Data element was absent.
                return this.__Data;
            }
            set
            {
                // The string is written as the Data element content unchanged; null omits the
                // element.
                this.__Data = value;
            }
        }
        #endregion
    }

    /// <remarks>
    /// <para xml:lang="en">The RawData element.</para>
    /// </remarks>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CRawData", Namespace="PyroSmartDO_1_1.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CRawData")]
    [System.SerializableAttribute()]
    public class CRawData 
    {

        #region Fields

        /// <remarks>
        /// <para xml:lang="en">The RyretRawData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CPyretRawData), ElementName="RyretRawData", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_1.xsd", IsNullable=false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CPyretRawData __RyretRawData;
        #endregion

        #region Properties

        /// <remarks>
        /// <para xml:lang="en">The RyretRawData element.</para>
        /// </remarks>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CPyretRawData RyretRawData
        {
            get
            {
                // Guarantees a CPyretRawData object so callers can set Data without a null check.
                if ((this.__RyretRawData == null))
                {
                    // Keeping the created object means an empty RyretRawData element is written on
                    // the next save even if Data stays null.
                    this.__RyretRawData = new CPyretRawData();
                }
                return this.__RyretRawData;
            }
            set
            {
                // Assigning null removes the RyretRawData element from output until the getter
                // recreates it.
                this.__RyretRawData = value;
            }
        }
        #endregion
    }
}
