/*
 * Groups well analysis setups into two lists. Both hold CWellAnalysisSetup items but are written
 * under different element names, WellAnalysisSetup and UserWellAnalysisSetup. Because the
 * collections carry XmlElement, their items appear as repeated elements directly inside
 * WellAnalysisSetups, with no extra wrapper per list. On read, the element name decides which list
 * an item joins.
 */
using System.Xml.Serialization;

namespace PririRa.DataLayer.RunObjects.PyroSmartDO_1_1
{
	[System.Serializable()]
	[XmlType(TypeName = "WellAnalysisSetups", Namespace = "PyroSmartDO_1_1.xsd")]
	public class WellAnalysisSetups 
	{
		/// <summary>
		/// Items here are written as WellAnalysisSetup elements. An empty or null collection writes
		/// none, so the two cases look the same after a round trip.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "WellAnalysisSetup", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CWellAnalysisSetup), Namespace = "PyroSmartDO_1_1.xsd")]
		public CWellAnalysisSetupCollection __WellAnalysisSetupCollection;

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		[XmlElement(ElementName = "UserWellAnalysisSetup", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, Type = typeof(CWellAnalysisSetup), Namespace = "PyroSmartDO_1_1.xsd")]
		public CWellAnalysisSetupCollection __UserWellAnalysisSetupCollection;

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellAnalysisSetupCollection WellAnalysisSetupCollection
		{
			get
			{
				// Created on demand so callers can add items without a null check. Reading the
				// property therefore never returns null unless null was just assigned and not yet
				// read back.
				if(this.__WellAnalysisSetupCollection == null)
				{
					this.__WellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
				}
				return this.__WellAnalysisSetupCollection;
			}
			set
			{
				this.__WellAnalysisSetupCollection = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public CWellAnalysisSetupCollection UserWellAnalysisSetupCollection
		{
			get
			{
				if(this.__UserWellAnalysisSetupCollection == null)
				{
					this.__UserWellAnalysisSetupCollection = new CWellAnalysisSetupCollection();
				}
				return this.__UserWellAnalysisSetupCollection;
			}
			set
			{
				this.__UserWellAnalysisSetupCollection = value;
			}
		}
	}
}
