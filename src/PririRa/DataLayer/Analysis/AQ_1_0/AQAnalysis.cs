/*
 * Root of the AQ result XML. XmlSerializer reads and writes the single AQ_1_0 child element
 * through the public field, while other code uses the lazily filled property.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PririRa.DataLayer.Analysis.AQ_1_0;

namespace PririRa.DataLayer.Analysis.AQ_1_0
{
    /// <summary>
    /// The root node of the result file
    /// </summary>
    [Serializable]
    [XmlRoot("AQAnalysis", Namespace = "AQ_1_0", IsNullable=false)]
    public class AQAnalysis
    {
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement( Type = typeof(CAQ_1_0), ElementName="AQ_1_0", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="AQ_1_0")]
        public CAQ_1_0 __AQ_1_0;

        /// <summary>
        /// The first read creates an empty CAQ_1_0, so once the property has been read the element
        /// is written on save instead of being left out.
        /// </summary>
        [XmlIgnore]
        public CAQ_1_0 AQ_1_0
        {
            get
            {
                if (__AQ_1_0 == null)
                {
                    __AQ_1_0 = new CAQ_1_0();
                }
                return __AQ_1_0;
            }
            set
            {
                __AQ_1_0 = value;
            }
        }
    }
}
