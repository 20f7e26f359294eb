/*
 * Declares three typed ArrayList collections and the calibration record used by the 1_2 run
 * objects. Each collection's Add returns the item it was given. Each indexer casts on get, so an
 * element of the wrong type added through the base ArrayList only fails, with
 * InvalidCastException, when read through the typed indexer. CPyro4Calibration serializes its five
 * members as XML elements in Order 0 to 4.
 */
using System.ComponentModel;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_2 {
// The 1_2 run objects name these types but no 1_2 file holds them (their 1_1 forms stand in
// PyroSmartDO_1_1/PyroSmartDO_1_1.designer.cs); written here in the 1_2 namespace and style.

[System.Serializable]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public class CAssayPrimerCollection : System.Collections.ArrayList
{
public CAssayPrimer Add(CAssayPrimer obj) { base.Add(obj); return obj; }
/// <summary>
/// The new keyword hides the ArrayList indexer, so code holding the object as an ArrayList gets
/// untyped elements.
/// </summary>
public new CAssayPrimer this[int index] { get { return (CAssayPrimer) base[index];} set { base[index]= value;} }
}

[System.Serializable]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public class CInjectorContentsCollection : System.Collections.ArrayList
{
public CInjectorContents Add(CInjectorContents obj) { base.Add(obj); return obj; }
public new CInjectorContents this[int index] { get { return (CInjectorContents) base[index];} set { base[index]= value;} }
}

[System.Serializable]
[EditorBrowsable(EditorBrowsableState.Advanced)]
public class ReagentDispensationCollection : System.Collections.ArrayList
{
public ReagentDispensation Add(ReagentDispensation obj) { base.Add(obj); return obj; }
public new ReagentDispensation this[int index] { get { return (ReagentDispensation) base[index];} set { base[index]= value;} }
}

[System.Serializable]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="PyroSmartDO_1_2.xsd")]
public class CPyro4Calibration
{
[System.Xml.Serialization.XmlElementAttribute(Order=0)] public CPyro4RotorCalibration Rotor { get; set; }
/// <summary>
/// With IsNullable=true, a null Heater or Pressure is written as an element marked xsi:nil, while a
/// null Rotor or PMT is simply omitted.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)] public CPyro4HeaterCalibration Heater { get; set; }
[System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)] public CPyro4PressureCalibration Pressure { get; set; }
[System.Xml.Serialization.XmlElementAttribute(Order=3)] public CPyro4PMTCalibration PMT { get; set; }
/// <summary>
/// Written last because of Order=4; the order must match the schema sequence when read back.
/// </summary>
[System.Xml.Serialization.XmlElementAttribute(Order=4)] public string CalibrationData { get; set; }
}
}
