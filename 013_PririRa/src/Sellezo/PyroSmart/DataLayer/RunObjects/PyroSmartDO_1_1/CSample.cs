/*
 * Describes a sample for XML serialization: its name, creator, creation time and note. Values are
 * kept in the mapped double-underscore fields behind XmlIgnore properties. The creation time
 * starts as the moment of construction, but it is written only after one of its setters raises the
 * Specified flag.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1 
{
	[Serializable()]
	[XmlType(TypeName="CSample", Namespace="PyroSmartDO_1_1.xsd")]
	[XmlRoot]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public class CSample {

        #region Private Member
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "Name", Form = XmlSchemaForm.Unqualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
        public string __Name;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "CreatedDate", Form = XmlSchemaForm.Unqualified, DataType = "dateTime", Namespace = "PyroSmartDO_1_1.xsd")]
        public System.DateTime __CreatedDate;
        /// <summary>
        /// Controls whether the CreatedDate attribute is written. The default set by the
        /// constructor leaves it false, so that time alone is never serialized.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __CreatedDateSpecified;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlAttribute(AttributeName = "CreatedBy", DataType = "string")]
        public string __CreatedBy;
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "Note", IsNullable = false, Form = XmlSchemaForm.Qualified, DataType = "string", Namespace = "PyroSmartDO_1_1.xsd")]
        public string __Note;
        #endregion

		public CSample() : base()
		{
			__CreatedDate = System.DateTime.Now;
		}

		#region XML helper methods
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
		public System.DateTime CreatedDate
		{
			set
			{
				__CreatedDate = value;
				this.__CreatedDateSpecified = true;
			}
			get
			{
				return __CreatedDate;
			}
		}
		
		/// <summary>
		/// Keeps the stored value in local time: the setter converts to local and the getter
		/// converts back. For example, in a UTC+2 zone, setting 10:00 UTC stores 12:00, and reading
		/// gives 10:00 again. On set, a value of unspecified kind is treated as UTC.
		/// </summary>
		[XmlIgnore()]
		public System.DateTime CreatedDateUtc
		{
			set
			{
				__CreatedDate = value.ToLocalTime();
                this.__CreatedDateSpecified = true;
            }
			get
			{
				return __CreatedDate.ToUniversalTime();
			}
		}
		
		[XmlIgnore()]
		public string CreatedBy
		{
			set
			{
				__CreatedBy = value;
			}
			get
			{
				return __CreatedBy;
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
		#endregion
	}
}
