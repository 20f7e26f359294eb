using System;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
/// <summary>
/// This is a typed wrapper over ArrayList. Anything added through a plain ArrayList reference
/// bypasses the typed methods, and the typed indexer then throws InvalidCastException when it reads
/// such an item.
/// </summary>
[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CWellDataCollection : System.Collections.ArrayList
{
/// <summary>
/// Duplicates and null are accepted, because ArrayList does not check either.
/// </summary>
public CWellData Add(CWellData obj) { base.Add(obj); return obj; }
/// <summary>
/// The parameterless Add appends a fresh default item and returns it, so the caller can fill the
/// item in place after it is already in the list.
/// </summary>
public CWellData Add() { return Add(new CWellData()); }
public void Insert(int index, CWellData obj) { base.Insert( index, obj); }
/// <summary>
/// This inherits ArrayList.Remove, which removes only the first equal item and does nothing if the
/// item is absent.
/// </summary>
public void Remove(CWellData obj) { base.Remove(obj); }
/// <summary>
/// The new indexer hides the object indexer only at compile time. Code holding an ArrayList
/// reference still reaches the untyped one.
/// </summary>
public new CWellData this[int index] { get { return (CWellData) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CWellAnalysisMethodResultCollection : System.Collections.ArrayList
{
public CWellAnalysisMethodResult Add(CWellAnalysisMethodResult obj) { base.Add(obj); return obj; }
public CWellAnalysisMethodResult Add() { return Add(new CWellAnalysisMethodResult()); }
public void Insert(int index, CWellAnalysisMethodResult obj) { base.Insert( index, obj); }
public void Remove(CWellAnalysisMethodResult obj) { base.Remove(obj); }
public new CWellAnalysisMethodResult this[int index] { get { return (CWellAnalysisMethodResult) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CWellAnalysisSetupCollection : System.Collections.ArrayList
{
public CWellAnalysisSetup Add(CWellAnalysisSetup obj) { base.Add(obj); return obj; }
public CWellAnalysisSetup Add() { return Add(new CWellAnalysisSetup()); }
public void Insert(int index, CWellAnalysisSetup obj) { base.Insert( index, obj); }
public void Remove(CWellAnalysisSetup obj) { base.Remove(obj); }
public new CWellAnalysisSetup this[int index] { get { return (CWellAnalysisSetup) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CWellInfoCollection : System.Collections.ArrayList
{
public CWellInfo Add(CWellInfo obj) { base.Add(obj); return obj; }
public CWellInfo Add() { return Add(new CWellInfo()); }
public void Insert(int index, CWellInfo obj) { base.Insert( index, obj); }
public void Remove(CWellInfo obj) { base.Remove(obj); }
public new CWellInfo this[int index] { get { return (CWellInfo) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CWellSetupCollection : System.Collections.ArrayList
{
public CWellSetup Add(CWellSetup obj) { base.Add(obj); return obj; }
public CWellSetup Add() { return Add(new CWellSetup()); }
public void Insert(int index, CWellSetup obj) { base.Insert( index, obj); }
public void Remove(CWellSetup obj) { base.Remove(obj); }
public new CWellSetup this[int index] { get { return (CWellSetup) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CurrentWellAnalysisSetupCollection : System.Collections.ArrayList
{
public CurrentWellAnalysisSetup Add(CurrentWellAnalysisSetup obj) { base.Add(obj); return obj; }
public CurrentWellAnalysisSetup Add() { return Add(new CurrentWellAnalysisSetup()); }
public void Insert(int index, CurrentWellAnalysisSetup obj) { base.Insert( index, obj); }
public void Remove(CurrentWellAnalysisSetup obj) { base.Remove(obj); }
public new CurrentWellAnalysisSetup this[int index] { get { return (CurrentWellAnalysisSetup) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CChangeCollection : System.Collections.ArrayList
{
public CChange Add(CChange obj) { base.Add(obj); return obj; }
public CChange Add() { return Add(new CChange()); }
public void Insert(int index, CChange obj) { base.Insert( index, obj); }
public void Remove(CChange obj) { base.Remove(obj); }
public new CChange this[int index] { get { return (CChange) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class DispensationCollection : System.Collections.ArrayList
{
public Dispensation Add(Dispensation obj) { base.Add(obj); return obj; }
public Dispensation Add() { return Add(new Dispensation()); }
public void Insert(int index, Dispensation obj) { base.Insert( index, obj); }
public void Remove(Dispensation obj) { base.Remove(obj); }
public new Dispensation this[int index] { get { return (Dispensation) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class WellAnalysisMethodResultsCollection : System.Collections.ArrayList
{
public WellAnalysisMethodResults Add(WellAnalysisMethodResults obj) { base.Add(obj); return obj; }
public WellAnalysisMethodResults Add() { return Add(new WellAnalysisMethodResults()); }
public void Insert(int index, WellAnalysisMethodResults obj) { base.Insert( index, obj); }
public void Remove(WellAnalysisMethodResults obj) { base.Remove(obj); }
public new WellAnalysisMethodResults this[int index] { get { return (WellAnalysisMethodResults) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class RunEventCollection : System.Collections.ArrayList
{
public RunEvent Add(RunEvent obj) { base.Add(obj); return obj; }
public RunEvent Add() { return Add(new RunEvent()); }
public void Insert(int index, RunEvent obj) { base.Insert( index, obj); }
public void Remove(RunEvent obj) { base.Remove(obj); }
public new RunEvent this[int index] { get { return (RunEvent) base[index];} set { base[index]= value;} }
}


[System.Serializable]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CComponentCollection : System.Collections.ArrayList
{
public CComponent Add(CComponent obj) { base.Add(obj); return obj; }
public CComponent Add() { return Add(new CComponent()); }
public void Insert(int index, CComponent obj) { base.Insert( index, obj); }
public void Remove(CComponent obj) { base.Remove(obj); }
public new CComponent this[int index] { get { return (CComponent) base[index];} set { base[index]= value;} }
}


#if DATALAYER_DUPLICATE_COPY // one copy built: this type stands in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2 (VirtualPyroSmartDO_1_2V.Designer.cs)
/// <summary>
/// Name and CreatedBy are attributes and are omitted when null. Note is a qualified child element.
/// </summary>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CSample", Namespace="PyroSmartDO_1_2.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CSample
{
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public string __Name;
[System.Xml.Serialization.XmlIgnoreAttribute]
public string Name
{
get { return __Name; }
set { __Name = value; }
}
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedDate", DataType="dateTime")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.DateTime __CreatedDate;
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.DateTime CreatedDate
{
get { return __CreatedDate; }
set { __CreatedDate = value; __CreatedDateSpecified = true; }
}
/// <summary>
/// The stored value is treated as local time. ToUniversalTime treats an unspecified Kind as local,
/// and the setter converts back to local before storing. For example, at UTC+1, assigning 12:00 UTC
/// stores 13:00 local.
/// </summary>
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.DateTime CreatedDateUtc {
get { return __CreatedDate.ToUniversalTime(); }
set { __CreatedDate = value.ToLocalTime();  __CreatedDateSpecified = true; }
}
[System.Xml.Serialization.XmlIgnoreAttribute] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public bool __CreatedDateSpecified;
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="CreatedBy", DataType="string")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public string __CreatedBy;
[System.Xml.Serialization.XmlIgnoreAttribute]
public string CreatedBy
{
get { return __CreatedBy; }
set { __CreatedBy = value; }
}
/// <summary>
/// A null Note omits the element. An empty string still writes an empty Note element.
/// </summary>
[XmlElement(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace="PyroSmartDO_1_2.xsd")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public string __Note;

[System.Xml.Serialization.XmlIgnoreAttribute]
public string Note
{
get { return __Note; }
set { __Note = value; }
}
/// <summary>
/// The constructor stamps the field with the current local time but leaves __CreatedDateSpecified
/// false, so CreatedDate is written only once a caller assigns it through a property.
/// </summary>
public CSample() { __CreatedDate = System.DateTime.Now; }
}
#endif


[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CRunInstruction", Namespace="PyroSmartDO_1_2.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CRunInstruction

{
/// <summary>
/// The element is qualified in the PyroSmartDO_1_2.xsd namespace and is omitted while the field is
/// null.
/// </summary>
[XmlElement(Type=typeof(CPyretRunInstruction), ElementName="PyretRunInstruction", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public CPyretRunInstruction __PyretRunInstruction;

[System.Xml.Serialization.XmlIgnoreAttribute]
public CPyretRunInstruction PyretRunInstruction
{
// Reading this property creates an empty instance when none is set. After that the field is
// non-null, so an empty PyretRunInstruction element is written. Read the field instead if the
// element must stay absent.
get { if (__PyretRunInstruction == null) { __PyretRunInstruction = new CPyretRunInstruction();} return __PyretRunInstruction; }
set { __PyretRunInstruction = value; }
}
}


#if DATALAYER_DUPLICATE_COPY // one copy built: this type stands in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2 (VirtualPyroSmartDO_1_2V.Designer.cs)
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="C96WellPlateLayout", Namespace="PyroSmartDO_1_2.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class C96WellPlateLayout
{
/// <summary>
/// Rows and Columns are ints, so an unset value reads as 0. The Specified flags separate 0 that was
/// assigned, which is written, from 0 that was never set, which is omitted. On read, the serializer
/// raises the flag when the attribute is present.
/// </summary>
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Rows", DataType="int")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.Int32 __Rows;
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.Int32 Rows
{
get { return __Rows; }
set { __Rows = value; __RowsSpecified = true; }
}
[System.Xml.Serialization.XmlIgnoreAttribute] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public bool __RowsSpecified;
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.Int32 __Columns;

[System.Xml.Serialization.XmlIgnoreAttribute]
public System.Int32 Columns
{
get { return __Columns; }
set { __Columns = value; __ColumnsSpecified = true; }
}
[System.Xml.Serialization.XmlIgnoreAttribute] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public bool __ColumnsSpecified;
}
#endif
}


#if DATALAYER_DUPLICATE_COPY // one copy built: CTypeAndVersion stands in TypeAndVersion/CTypeAndVersion.cs
namespace TypeAndVersion {


[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CTypeAndVersion", Namespace="TypeAndVersion")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CTypeAndVersion
{
/// <summary>
/// A null AssayType is left out of the output, because the serializer omits null string attributes.
/// </summary>
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="AssayType", DataType="string")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.String __AssayType;
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.String AssayType
{
get { return __AssayType; }
set { __AssayType = value; }
}
/// <summary>
/// Minor and Major are written only after their setters run or after they are read from XML. A zero
/// version that was never assigned is left out.
/// </summary>
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Minor", DataType="int")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.Int32 __Minor;
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.Int32 Minor
{
get { return __Minor; }
set { __Minor = value; __MinorSpecified = true; }
}
[System.Xml.Serialization.XmlIgnoreAttribute] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public bool __MinorSpecified;
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Major", DataType="int")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.Int32 __Major;
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.Int32 Major
{
get { return __Major; }
set { __Major = value; __MajorSpecified = true; }
}
[System.Xml.Serialization.XmlIgnoreAttribute] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public bool __MajorSpecified;

/// <summary>
/// An unrecognised child element on read is kept here rather than dropped, so it can be written
/// back out.
/// </summary>
[XmlAnyElement] public System.Xml.XmlElement Any;
}
}
#endif


namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {

#if DATALAYER_DUPLICATE_COPY // one copy built: this type stands in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2 (CWellAnalysisSetup.cs)
/// <summary>
/// The base class lives in the TypeAndVersion XML namespace, while Note here is qualified with
/// PyroSmartDO_1_2.xsd. Renaming either namespace changes what existing files can be read.
/// </summary>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CWellAnalysisSetup", Namespace="PyroSmartDO_1_2.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CWellAnalysisSetup : TypeAndVersion.CTypeAndVersion
{
[XmlElement(ElementName="Note", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string", Namespace="PyroSmartDO_1_2.xsd")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public string __Note;
[System.Xml.Serialization.XmlIgnoreAttribute]
public string Note
{
get { return __Note; }
set { __Note = value; }
}
}
#endif


[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CPlateLayout", Namespace="PyroSmartDO_1_2.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CPlateLayout
{
/// <summary>
/// IsNullable=false means a null field is omitted rather than written with xsi:nil.
/// </summary>
[XmlElement(Type=typeof(C24WellPlateLayout), ElementName="PlateLayout_24Wells", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public C24WellPlateLayout __PlateLayout_24Wells;
[XmlElement(Type=typeof(C96WellPlateLayout), ElementName="PlateLayout_96Wells", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="PyroSmartDO_1_2.xsd")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public C96WellPlateLayout __PlateLayout_96Wells;

/// <summary>
/// Reading either layout property creates that layout. Touching both makes both elements appear in
/// the output, even when only one was meant to be present.
/// </summary>
[System.Xml.Serialization.XmlIgnoreAttribute]
public C24WellPlateLayout PlateLayout_24Wells
{
get { if (__PlateLayout_24Wells == null) { __PlateLayout_24Wells = new C24WellPlateLayout();} return __PlateLayout_24Wells; }
set { __PlateLayout_24Wells = value; }
}

[System.Xml.Serialization.XmlIgnoreAttribute]
public C96WellPlateLayout PlateLayout_96Wells
{
get { if (__PlateLayout_96Wells == null) { __PlateLayout_96Wells = new C96WellPlateLayout();} return __PlateLayout_96Wells; }
set { __PlateLayout_96Wells = value; }
}
}


#if DATALAYER_DUPLICATE_COPY // one copy built: this type stands in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2 (VirtualPyroSmartDO_1_2V.Designer.cs)
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="C24WellPlateLayout", Namespace="PyroSmartDO_1_2.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class C24WellPlateLayout
{
/// <summary>
/// This follows the same Specified rule as the 96-well layout. An unset Rows or Columns is omitted,
/// not written as 0.
/// </summary>
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Rows", DataType="int")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.Int32 __Rows;
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.Int32 Rows
{
get { return __Rows; }
set { __Rows = value; __RowsSpecified = true; }
}
[System.Xml.Serialization.XmlIgnoreAttribute] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public bool __RowsSpecified;
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Columns", DataType="int")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public System.Int32 __Columns;
[System.Xml.Serialization.XmlIgnoreAttribute]
public System.Int32 Columns
{
get { return __Columns; }
set { __Columns = value; __ColumnsSpecified = true; }
}
[System.Xml.Serialization.XmlIgnoreAttribute] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public bool __ColumnsSpecified;
}
#endif


#if DATALAYER_DUPLICATE_COPY // one copy built: this type stands in PririRa/DataLayer/RunObjects/PyroSmartDO_1_2 (CComponent.cs)
/// <summary>
/// Name and Version are plain strings without Specified flags, so null is the only way to leave
/// either one out.
/// </summary>
[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="CComponent", Namespace="PyroSmartDO_1_2.xsd")]
[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public class CComponent
{
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Name", DataType="string")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public string __Name;
[System.Xml.Serialization.XmlIgnoreAttribute]
public string Name
{
get { return __Name; }
set { __Name = value; }
}
[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Version", DataType="string")] [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
public string __Version;
[System.Xml.Serialization.XmlIgnoreAttribute]
public string Version
{
get { return __Version; }
set { __Version = value; }
}
}
#endif
}
