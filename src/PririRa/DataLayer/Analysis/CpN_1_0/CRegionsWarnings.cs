namespace PririRa.DataLayer.Analysis.CpN_1_0
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [Serializable, XmlType(Namespace="CpN_1_0", TypeName="CRegionsWarnings")]
    public class CRegionsWarnings
    {
        /// <summary>
        /// Each entry is written as its own "Warning" element directly under this type, with no
        /// wrapper element; the public field is what XmlSerializer reads and writes.
        /// </summary>
        [XmlElement(typeof(CWarning), IsNullable=false, ElementName="Warning", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="CpN_1_0"), EditorBrowsable(EditorBrowsableState.Advanced)]
        public CWarningCollection __WarningCollection;

        [System.Runtime.InteropServices.DispId(-4)]
        public IEnumerator GetEnumerator()
        {
            return this.WarningCollection.GetEnumerator();
        }
        public CWarning Add(CWarning obj)
        {
            return this.WarningCollection.Add(obj);
        }

		/// <summary>
        /// Gets the element at the selected index, into the collection
        /// </summary>
		[XmlIgnore]
        public CWarning this[int index]
        {
            get { return this.WarningCollection[index]; }
        }
        /// <summary>
        /// Gets the number of elements into the collection
        /// </summary>
		[XmlIgnore]
        public int Count
        {
            get { return this.WarningCollection.Count; }
        }
		/// <summary>
        /// Clear the collection
        /// </summary>
        public void Clear()
        {
            this.WarningCollection.Clear();
        }
        /// <summary>
        /// Remove the object at the specified index, from the collection
        /// </summary>
        public CWarning Remove(int index)
        {
			// Looks the item up first so it can be returned; an index out of range fails here
			// before anything is removed.
			CWarning retValue = this.WarningCollection[index];
			this.WarningCollection.Remove(retValue);
			return retValue;
        }
        public void Remove(Object obj)
        {
            this.WarningCollection.Remove(obj);
        }


		/// <summary>
		/// Get or set the Inner Collection
		/// </summary>
		[XmlIgnore]
		public CWarningCollection WarningCollection
		{
			get 
			{ 
			    // Created on first access, so callers never see null even after deserialization
			    // left the field unset or the setter was given null.
			    if (this.__WarningCollection == null)
				    this.__WarningCollection = new CWarningCollection();

				return this.__WarningCollection;
			}
			// Assigning null is allowed; the getter then replaces it with an empty collection.
			set { this.__WarningCollection = value; }
		}



    }
}
