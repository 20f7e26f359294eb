/*
 * Holds a well analysis setup as an XML element, together with its assay type, format version,
 * namespace and creation time. Both filled constructors store a deep copy of the given element,
 * and ToXMLElement returns that copy itself. Changes made through it therefore affect this object
 * and never the caller's original element. Type, version, namespace and date are fixed once the
 * object is constructed.
 */
using System;
using PririRa.Interfaces;
using System.Xml;


namespace PririRa.BusinessLayer.BusinessObjects
{
	public class WellAnalysisSetup :     IWellAnalysisSetup, IWellAnalysisSetupParameters
    {
        /// <summary>
        /// Both filled constructors make this a deep copy with CloneNode(true), so later edits to
        /// the element that was passed in do not show here.
        /// </summary>
        private XmlElement _analysisSetupXML;
        private readonly string _type;
        private readonly int _majorVersion;
        private readonly int _minorVersion;
        /// <summary>
        /// The explicit constructor takes this from its caller, where it may differ from the
        /// element's NamespaceURI. The record-based constructor reads it from the cloned element.
        /// </summary>
        private readonly string _namespace;
        /// <summary>
        /// Set to DateTime.Now by both filled constructors, including when the setup is built from
        /// stored data. A reloaded setup therefore carries the time it was loaded, not any earlier
        /// date.
        /// </summary>
        private readonly DateTime _createdDate;

        /// <summary>
        /// Leaves the XML element null and every other field at its default, so ToXMLElement
        /// returns null and CreatedDate returns DateTime.MinValue.
        /// </summary>
        public WellAnalysisSetup()
        {
        }

        public WellAnalysisSetup(string type, int major, int minor, string nameSpace, XmlElement analysisSetupXML)
        {
            _type = type;
            _majorVersion = major;
            _minorVersion = minor;
            _namespace = nameSpace;
            // analysisSetupXML must not be null, because calling CloneNode on it would throw
            // NullReferenceException.
            _analysisSetupXML = (XmlElement)analysisSetupXML.CloneNode(true);
            _createdDate = DateTime.Now;
        }

        /// <summary>
        /// Builds the setup from a stored type-and-version record. The assay type and version come
        /// from the record, and the namespace is taken from the cloned Any element rather than
        /// passed in.
        /// </summary>
        public WellAnalysisSetup(TypeAndVersion.CTypeAndVersion wellAnalysisSetup)
        {
            _type = wellAnalysisSetup.AssayType;
            _majorVersion = wellAnalysisSetup.Major;
            _minorVersion = wellAnalysisSetup.Minor;
            // The cast needs the clone of Any to be an XmlElement; any other kind of node throws
            // InvalidCastException.
            _analysisSetupXML = (XmlElement)wellAnalysisSetup.Any.CloneNode(true);
            _namespace = _analysisSetupXML.NamespaceURI;
            _createdDate = DateTime.Now;
        }
        #region IWellAnalysisSetupParameters Members

        public bool[] ReferencePeaks
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public bool[] NormalizationPeaks
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public decimal[] NonSpecificSignalSubtraction
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public bool[] BlankFail
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public bool[] BlankCheck
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public bool[] QualityPeak
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public void ToDefault()
        {
            throw new NotImplementedException();
        }

        public virtual void SetDispOrder(string dispOrder)
        {
            throw new NotImplementedException();
        }

        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            throw new NotImplementedException();
        }

        public virtual string GetDispOrder()
        {
            throw new NotImplementedException();
        }

        public string GetMultiShotDispensationOrder()
        {
            throw new NotImplementedException();
        }

        public string Note
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool SaveIgnoredWarnings
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public virtual decimal APeakReductionFactor
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public decimal RLUCutOffCheckValue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public decimal RLUCutOffFailedValue
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        #endregion

        #region IPyroSmartFileVersion Members

        public string Type
        {
            get
            {
                return _type;
            }
        }

        public int MajorVersion
        {
            get
            {
                return _majorVersion;
            }
        }

        public int MinorVersion
        {
            get
            {
                return _minorVersion;
            }
        }

        public string Namespace
        {
            get
            {
                return _namespace;
            }
        }
        #endregion

        /// <summary>
        /// Returns the held clone itself, so a caller that changes it changes this setup's XML.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return _analysisSetupXML;
        }

        public virtual bool Equal(IWellAnalysisSetup wellSetup, bool includeDispOrder)
        {
            throw new NotImplementedException();
        }

        #region ICreatedDate Members

        /// <summary>
        /// Local time of construction for either filled constructor.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
        }

        #endregion
    }
}
