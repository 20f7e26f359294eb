using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2
{
#if DATALAYER_DUPLICATE_COPY // one copy built: the fuller CRunData (with RawData) stands in PririRa.DataLayer.RunObjects/PyroSmartDO_1_2/PyroSmartDO_1_2.RunDataAndWellInfo.cs
		/// <summary>
		/// Root object of a run file. Its XML type lives in the "PyroSmartDO_1_2.xsd" namespace,
		/// and every child element is namespace-qualified with the same string. Changing either
		/// breaks loading of files already written.
		/// </summary>
		[Serializable]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlType(TypeName ="CRunData", Namespace="PyroSmartDO_1_2.xsd")]
		public class CRunData{
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlAttribute(AttributeName="Major", DataType="int")]
			public  int __Major; 

			/// <summary>
			/// XmlSerializer pairs a bool field named "&lt;member&gt;Specified" with the member of
			/// the same name, so this flag decides whether the Major attribute is written at all.
			/// When false, the attribute is left out even if __Major holds a value. On load, the
			/// serializer sets it to true only when the attribute is present.
			/// </summary>
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlIgnore]
			public  bool __MajorSpecified;
	
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlAttribute(AttributeName="Minor", DataType="int")]
			public  int __Minor; 

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlIgnore]
			public  bool __MinorSpecified;
	
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlAttribute(AttributeName="Build", DataType="int")]
			public  int __Build; 

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlIgnore]
			public  bool __BuildSpecified;
	
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlAttribute(AttributeName="Revision", DataType="int")]
			public  int __Revision; 

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlIgnore]
			public  bool __RevisionSpecified;
	
			/// <summary>
			/// An enum attribute is written as its member name. A value that is not a named member
			/// of TerminationST makes serialization fail. Like the version numbers, it is written
			/// only when __TerminationSpecified is true.
			/// </summary>
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlAttribute(AttributeName="Termination")]
			public TerminationST  __Termination; 

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlIgnore]
			public  bool __TerminationSpecified;
	
			[XmlElement(Type = typeof(WellDatas), ElementName="WellDatas", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public WellDatas  __WellDatas;

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(Type = typeof(EnvironmentData), ElementName="EnvironmentData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public  EnvironmentData __EnvironmentData;
	
			[XmlElement(Type = typeof(CInstrument), ElementName="Instrument", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public  CInstrument __Instrument;

			/// <summary>
			/// Plain string with no Specified flag. A null value is simply omitted, and
			/// IsNullable=false means no xsi:nil element is produced. An empty string is still
			/// written as an empty element.
			/// </summary>
			[XmlElement(ElementName="TimeStamps", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public string __TimeStamps;
	
			[XmlElement(Type = typeof(RunEvents), ElementName="RunEvents", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public  RunEvents __RunEvents;

			/// <summary>
			/// Dates are kept as strings and are never parsed or validated here, so any text
			/// round-trips unchanged.
			/// </summary>
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="StartDate", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public string __StartDate;
	
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="EndDate", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public string __EndDate;

			[XmlIgnore]
			public int Major
			{
				get { return this.__Major; }
				// Setting the value through the property marks it as present. No public path ever
				// sets the flag back to false, so to drop the attribute again, clear
				// __MajorSpecified by hand.
				set
				{
					this.__Major = value;
					this.__MajorSpecified = true;
				}
			}
			[XmlIgnore]
			public int Minor
			{
				get { return this.__Minor; }
				set
				{
					this.__Minor = value;
					this.__MinorSpecified = true;
				}
			}
			[XmlIgnore]
			public int Build
			{
				get { return this.__Build; }
				set
				{
					this.__Build = value;
					this.__BuildSpecified = true;
				}
			}
			[XmlIgnore]
			public int Revision
			{
				get { return this.__Revision; }
				set
				{
					this.__Revision = value;
					this.__RevisionSpecified = true;
				}
			}
			[XmlIgnore]
			public TerminationST Termination
			{
				get { return this.__Termination; }
				set
				{
					this.__Termination = value;
					this.__TerminationSpecified = true;
				}
			}
			[XmlIgnore]
			public WellDatas WellDatas
			{
				// This getter creates an empty WellDatas on first read. Because the field is then
				// non-null, the next save writes an empty WellDatas element where none would have
				// appeared before. Merely reading the property therefore changes the output.
				get
				{
					if ( this.__WellDatas == null )
					{
						this.__WellDatas = new WellDatas();
					}
					return this.__WellDatas;
				}
				set { this.__WellDatas = value; }
			}
			[XmlIgnore]
			public EnvironmentData EnvironmentData
			{
				// Lazy creation here has the same side effect: after a read, an empty
				// EnvironmentData element is written.
				get
				{
					if ( this.__EnvironmentData == null )
					{
						this.__EnvironmentData = new EnvironmentData();
					}
					return this.__EnvironmentData;
				}
				set { this.__EnvironmentData = value; }
			}
			[XmlIgnore]
			public CInstrument Instrument
			{
				// Lazy creation here has the same side effect: after a read, an empty Instrument
				// element is written.
				get
				{
					if ( this.__Instrument == null )
					{
						this.__Instrument = new CInstrument();
					}
					return this.__Instrument;
				}
				set { this.__Instrument = value; }
			}
			[XmlIgnore]
			public string TimeStamps
			{
				get { return this.__TimeStamps; }
				set { this.__TimeStamps = value; }
			}
			[XmlIgnore]
			public RunEvents RunEvents
			{
				// Lazy creation here has the same side effect: after a read, an empty RunEvents
				// element is written.
				get
				{
					if ( this.__RunEvents == null )
					{
						this.__RunEvents = new RunEvents();
					}
					return this.__RunEvents;
				}
				set { this.__RunEvents = value; }
			}
			[XmlIgnore]
			public string StartDate
			{
				get { return this.__StartDate; }
				set { this.__StartDate = value; }
			}
			[XmlIgnore]
			public string EndDate
			{
				get { return this.__EndDate; }
				set { this.__EndDate = value; }
			}
		}// CRunData
#endif

				/// <summary>
				/// Wrapper that serializes as a WellDatas element. Each item appears directly
				/// inside it as a repeated WellData child, with no extra list element.
				/// </summary>
				[Serializable]
		[XmlType(TypeName ="WellDatas", Namespace="PyroSmartDO_1_2.xsd")]
		public class WellDatas{
			/// <summary>
			/// Because XmlElement sits on the collection field, XmlSerializer writes one WellData
			/// element per item rather than a nested array element. Type=CWellData means every item
			/// must be a CWellData.
			/// </summary>
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(Type = typeof(CWellData), ElementName="WellData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public CWellDataCollection __WellDataCollection;

			/// <summary>
			/// DispId -4 is the COM enumerator id, so COM clients can iterate this object with
			/// for-each.
			/// </summary>
			[System.Runtime.InteropServices.DispId(-4)]
			public IEnumerator GetEnumerator()
			{
				return this.WellDataCollection.GetEnumerator();
			}
			public CWellData Add(CWellData obj)
			{
				return this.WellDataCollection.Add(obj);
			}
			[XmlIgnore]
			public CWellData this[int index]
			{
				get { return this.WellDataCollection[index]; }              
			}
			[XmlIgnore]
			public int Count
			{
				get { return this.WellDataCollection.Count;	}
			}


			public void Clear()
			{
				this.WellDataCollection.Clear();
			}
			/// <summary>
			/// The item is looked up by position but removed by value. If the same object occurs
			/// more than once, the first occurrence is removed, which may not be the one at index.
			/// An out-of-range index throws from the indexer before anything is removed.
			/// </summary>
			public CWellData Remove(int index)
			{
				CWellData obj = this.WellDataCollection[index];
				this.WellDataCollection.Remove(obj);
				return obj;
			}
			/// <summary>
			/// This cast relies on CWellDataCollection being an ArrayList and throws
			/// InvalidCastException otherwise. An object not in the list is ignored.
			/// </summary>
			public void Remove(object obj)
			{
				((ArrayList)this.WellDataCollection).Remove(obj);
			}
			[XmlIgnore]
			public CWellDataCollection WellDataCollection
			{
				// Lazy creation means Count, Add, Clear and enumeration never see a null
				// collection, even on an object just loaded from XML that had no WellData
				// children.
				get
				{
					if ( this.__WellDataCollection == null )
					{
						this.__WellDataCollection = new CWellDataCollection();
					}
					return this.__WellDataCollection;
				}
				set { this.__WellDataCollection = value; }
			}
		}// WellDatas

				/// <summary>
				/// Every reading is stored as text with no unit or number format applied. Each one
				/// is written only when non-null, so missing readings leave no element.
				/// </summary>
				[Serializable]
		[XmlType(TypeName ="EnvironmentData", Namespace="PyroSmartDO_1_2.xsd")]
		public class EnvironmentData{
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="BlockTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public string __BlockTemperature;

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="ProcessChamberLidTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public string __ProcessChamberLidTemperature;

			[XmlElement(ElementName="CoolerTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public string __CoolerTemperature;

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="EnvironmentTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public string __EnvironmentTemperature;

			[XmlElement(ElementName="MixerSpeed", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public string __MixerSpeed;

			[XmlElement(ElementName="TopPlateTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public string __TopPlateTemperature;

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="BasePlateTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public string __BasePlateTemperature;

			[XmlElement(ElementName="ChamberTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public string __ChamberTemperature;

			[XmlElement(ElementName="DiscHeaterTemperature", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public string __DiscHeaterTemperature;

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(ElementName="Pressure", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public string __Pressure;

			[XmlElement(ElementName="ChamberHumidity", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public string __ChamberHumidity;


			[XmlIgnore]
			public string BlockTemperature
			{
				get { return this.__BlockTemperature; }
				set { this.__BlockTemperature = value; }
			}
			[XmlIgnore]
			public string ProcessChamberLidTemperature
			{
				get { return this.__ProcessChamberLidTemperature; }
				set { this.__ProcessChamberLidTemperature = value; }
			}
			[XmlIgnore]
			public string CoolerTemperature
			{
				get { return this.__CoolerTemperature; }
				set { this.__CoolerTemperature = value; }
			}
			[XmlIgnore]
			public string EnvironmentTemperature
			{
				get { return this.__EnvironmentTemperature; }
				set { this.__EnvironmentTemperature = value; }
			}
			[XmlIgnore]
			public string MixerSpeed
			{
				get { return this.__MixerSpeed; }
				set { this.__MixerSpeed = value; }
			}
			[XmlIgnore]
			public string TopPlateTemperature
			{
				get { return this.__TopPlateTemperature; }
				set { this.__TopPlateTemperature = value; }
			}
			[XmlIgnore]
			public string BasePlateTemperature
			{
				get { return this.__BasePlateTemperature; }
				set { this.__BasePlateTemperature = value; }
			}
			[XmlIgnore]
			public string ChamberTemperature
			{
				get { return this.__ChamberTemperature; }
				set { this.__ChamberTemperature = value; }
			}
			[XmlIgnore]
			public string DiscHeaterTemperature
			{
				get { return this.__DiscHeaterTemperature; }
				set { this.__DiscHeaterTemperature = value; }
			}
			[XmlIgnore]
			public string Pressure
			{
				get { return this.__Pressure; }
				set { this.__Pressure = value; }
			}
			[XmlIgnore]
			public string ChamberHumidity
			{
				get { return this.__ChamberHumidity; }
				set { this.__ChamberHumidity = value; }
			}
		}// EnvironmentData

				/// <summary>
				/// Same pattern as WellDatas: RunEvent items are written as repeated RunEvent
				/// children of the RunEvents element.
				/// </summary>
				[Serializable]
		[XmlType(TypeName ="RunEvents", Namespace="PyroSmartDO_1_2.xsd")]
		public class RunEvents{
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlElement(Type = typeof(RunEvent), ElementName="RunEvent", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_2.xsd")]
			public RunEventCollection __RunEventCollection;

			/// <summary>
			/// DispId -4 exposes this enumerator to COM for-each.
			/// </summary>
			[System.Runtime.InteropServices.DispId(-4)]
			public IEnumerator GetEnumerator()
			{
				return this.RunEventCollection.GetEnumerator();
			}
			public RunEvent Add(RunEvent obj)
			{
				return this.RunEventCollection.Add( obj );
			}
			[XmlIgnore]
			public RunEvent this[int index]
			{
				get { return this.RunEventCollection[index]; }              
			}
			[XmlIgnore]
			public int Count
			{
				get { return this.RunEventCollection.Count;	}
			}


			public void Clear()
			{
				this.RunEventCollection.Clear();
			}
			/// <summary>
			/// Removal is by value after an index lookup, so duplicate references remove the first
			/// match. A bad index throws before any change.
			/// </summary>
			public RunEvent Remove(int index)
			{
				RunEvent obj = this.RunEventCollection[index];
				this.RunEventCollection.Remove(obj);
				return obj;
			}
			/// <summary>
			/// This cast requires RunEventCollection to be an ArrayList. Removing an object that is
			/// not present does nothing.
			/// </summary>
			public  void Remove(object obj)
			{
				((ArrayList)this.RunEventCollection).Remove(obj);
			}
			[XmlIgnore]
			public RunEventCollection RunEventCollection
			{
				get
				{
					if ( this.__RunEventCollection == null )
					{
						this.__RunEventCollection = new RunEventCollection();
					}
					return this.__RunEventCollection;
				}
				set { this.__RunEventCollection = value; }
			}
		}// RunEvents

				/// <summary>
				/// One logged event. Every field is an XML attribute, and each value-type attribute
				/// is written only when its Specified flag is true, so an event built without the
				/// properties may be saved with no attributes at all.
				/// </summary>
				[Serializable]
		[XmlType(TypeName ="RunEvent", Namespace="PyroSmartDO_1_2.xsd")]
		public class RunEvent{
			/// <summary>
			/// Written as an xs:long attribute. Its unit and epoch are not defined in this file, so
			/// keep whatever the writer used.
			/// </summary>
			[XmlAttribute(AttributeName="Timestamp", DataType="long")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public long __Timestamp; 

			[XmlIgnore]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public bool __TimestampSpecified;
	
			[XmlAttribute(AttributeName="Severity")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public RunEventSeverityST  __Severity; 

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlIgnore]
			public  bool __SeveritySpecified;
	
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlAttribute(AttributeName="Type")]
			public RunEventTypeST  __Type; 

			[XmlIgnore]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public bool __TypeSpecified;
	
			/// <summary>
			/// Reference type with no Specified flag: a null message omits the attribute, while an
			/// empty string writes Message="".
			/// </summary>
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlAttribute(AttributeName="Message", DataType="string")]
			public  string __Message; 
	
			/// <summary>
			/// ID and Index are separate attributes, and nothing here checks that either is unique
			/// or ordered within RunEvents.
			/// </summary>
			[XmlAttribute(AttributeName="ID", DataType="int")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public  int __ID; 

			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			[XmlIgnore]
			public  bool __IDSpecified;
	
			[XmlAttribute(AttributeName="Index", DataType="int")]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public  int __Index; 

			[XmlIgnore]
			[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
			public  bool __IndexSpecified;
	

			[XmlIgnore]
			public  long Timestamp
			{
				get { return this.__Timestamp;}
				// Setting through the property marks the attribute as present. Writing __Timestamp
				// directly does not.
				set
				{
					this.__Timestamp = value;
					this.__TimestampSpecified = true;
				}
			}
			[XmlIgnore]
			public RunEventSeverityST Severity
			{
				get { return this.__Severity; }
				set
				{
					this.__Severity = value;
					this.__SeveritySpecified = true;
				}
			}
			[XmlIgnore]
			public RunEventTypeST Type
			{
				get { return this.__Type; }
				set
				{
					this.__Type = value;
					this.__TypeSpecified = true;
				}
			}
			[XmlIgnore]
			public string Message
			{
				get { return this.__Message; }
				set { this.__Message = value; }
			}
			[XmlIgnore]
			public int ID
			{
				get { return this.__ID; }
				set
				{
					this.__ID = value;
					this.__IDSpecified = true;
				}
			}
			[XmlIgnore]
			public int Index
			{
				get { return this.__Index; }
				set
				{
					this.__Index = value;
					this.__IndexSpecified = true;
				}
			}
		}// RunEvent
}// namespace PyroSmartDO_1_2
