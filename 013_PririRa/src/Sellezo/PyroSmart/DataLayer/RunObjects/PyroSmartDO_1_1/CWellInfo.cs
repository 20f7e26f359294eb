/*
 * Describes one well for XML serialization. Well number and name are attributes, and a note and a
 * sample are child elements. Values sit in the mapped double-underscore fields behind XmlIgnore
 * properties, and Sample is created the first time it is read.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[XmlType(TypeName="CWellInfo", Namespace="PyroSmartDO_1_1.xsd")]
	[XmlRoot]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CWellInfo {

        #region Private member
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "WellNr", DataType = "string")]
        public string __WellNr;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "Name", Form = XmlSchemaForm.Unqualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
        public string __Name;
        /// <summary>
        /// Because IsNullable is false, a null note is left out of the XML rather than written as a
        /// nil element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "Note", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
        public string __Note;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "Sample", Type = typeof(CSample), IsNullable = false, Form = XmlSchemaForm.Qualified, Namespace = "PyroSmartDO_1_1.xsd")]
        public CSample __Sample;
        #endregion

		[XmlIgnore()]
		public string WellNr
		{
			set
			{
				__WellNr = value;
			}
			get
			{
				return __WellNr;
			}
		}
		
		[XmlIgnore()]
		public string Name
		{
			set
			{
				__Name = value;
			}
			get
			{
				return __Name;
			}
		}
		
		[XmlIgnore()]
		public string Note
		{
			set
			{
				__Note = value;
			}
			get
			{
				return __Note;
			}
		}
		
		[XmlIgnore()]
		public CSample Sample
		{
			set
			{
				__Sample = value;
			}
			// Reading a well that has no sample creates one stamped with the current time. That
			// sample is then written as a Sample element.
			get
			{
				if (__Sample == null) 
				{
					__Sample = new CSample();
				}
				return __Sample;
			}
		}
	}
}
