/*
 * Holds one well analysis result as an XML element, together with its assay type, format version,
 * namespace and provenance. The provenance is the version of the analysis method that produced it,
 * the application name and version, and who created it and when. The full constructor builds a new
 * result and stamps the current application info, the current user and the local time. The
 * data-object constructor restores a stored result, keeping its saved provenance and taking a deep
 * copy of its XML. Type, format version, namespace, creator and date are read-only afterwards,
 * while the method name and the method and application version fields have setters.
 */
using System;
using System.Xml;
using PririRa.Utils;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.BusinessObjects
{
	public class WellAnalysisResult : IWellAnalysisResult
	{
        /// <summary>
        /// The full constructor stores the caller's element as passed, while the data-object
        /// constructor stores a deep clone. In both cases ToXMLElement hands out this same
        /// reference.
        /// </summary>
        private XmlElement _wellAnalysisResultXML;
        private readonly string _type;
        private readonly int _majorVersion;
        private readonly int _minorVersion;
        private string _methodName;
        private int _methodMajorVersion;
        private int _methodMinorVersion;
        private int _methodBuildVersion;
        private int _methodRevisionVersion;
        private string _applicationName;
        private int _applicationMajorVersion;
        private int _applicationMinorVersion;
        private int _applicationRevisionVersion;
        private int _applicationBuildVersion;
        /// <summary>
        /// The full constructor receives this separately, so it need not match the element's own
        /// NamespaceURI. The data-object constructor reads it from the cloned element.
        /// </summary>
        private readonly string _namespace;
        private readonly DateTime _createdDate;
        private readonly string _createdBy;

        /// <summary>
        /// Leaves every field at its default: null strings, zero versions, DateTime.MinValue and no
        /// XML element.
        /// </summary>
        public WellAnalysisResult()
        {
        }

        /// <summary>
        /// type, major and minor describe the result format, and the four method numbers describe
        /// the method that produced it. The application fields are read from ApplicationInfo at
        /// this moment, and the creator name from PyroSmartUser.Instance(), so both must be
        /// available when a new result is built.
        /// </summary>
        public WellAnalysisResult(string type, int major, int minor, string nameSpace,
            string methodName, int methodMajorVersion, int methodMinorVersion, int methodBuildVersion, int methodRevisionVersion,
            XmlElement wellAnalysisResultXML)
        {
            _type = type;
            _majorVersion = major;
            _minorVersion = minor;
            _namespace = nameSpace;

            _methodMajorVersion = methodMajorVersion; // these are the major and minor versions of the DLL that was used to create this result
            _methodMinorVersion = methodMinorVersion;
            _methodBuildVersion = methodBuildVersion;
            _methodRevisionVersion = methodRevisionVersion;


            _applicationName = ApplicationInfo.ProductName;
            _applicationMajorVersion = ApplicationInfo.MajorVersion;
            _applicationMinorVersion = ApplicationInfo.MinorVersion;
            _applicationRevisionVersion = ApplicationInfo.RevisionVersion;
            _applicationBuildVersion = ApplicationInfo.BuildVersion;

            _methodName = methodName;

            _wellAnalysisResultXML = wellAnalysisResultXML;
            // DateTime.Now is local time, and no time zone is stored with it.
            _createdDate = DateTime.Now;
            _createdBy = PyroSmartUser.Instance().Name;
        }

        /// <summary>
        /// Every provenance value here, including creator and created date, comes from the data
        /// object. A reloaded result therefore keeps its original values instead of being stamped
        /// anew.
        /// </summary>
        public WellAnalysisResult(
            PririRa.DataLayer.RunObjects.PyroSmartDO_1_2.CWellAnalysisMethodResult wellAnalysisMethodResultDO)
        {
            _type = wellAnalysisMethodResultDO.WellAnalysisResult.AssayType;
            _majorVersion = wellAnalysisMethodResultDO.WellAnalysisResult.Major;
            _minorVersion = wellAnalysisMethodResultDO.WellAnalysisResult.Minor;
            _methodName = wellAnalysisMethodResultDO.AnalysisMethodName;


            _methodMajorVersion = wellAnalysisMethodResultDO.Major; // these are the major and minor versions of the DLL that was used to create this result
            _methodMinorVersion = wellAnalysisMethodResultDO.Minor;
            _methodBuildVersion = wellAnalysisMethodResultDO.Build;
            _methodRevisionVersion = wellAnalysisMethodResultDO.Revision;

            _applicationName = wellAnalysisMethodResultDO.AppName;
            _applicationMajorVersion = wellAnalysisMethodResultDO.AppMajor;
            _applicationMinorVersion = wellAnalysisMethodResultDO.AppMinor;
            _applicationRevisionVersion = wellAnalysisMethodResultDO.AppRevision;
            _applicationBuildVersion = wellAnalysisMethodResultDO.AppBuild;


            // CloneNode(true) copies the whole subtree, so edits made through ToXMLElement do not
            // reach the data object. The clone must be an XmlElement, or the cast throws
            // InvalidCastException.
            _wellAnalysisResultXML = (XmlElement)wellAnalysisMethodResultDO.WellAnalysisResult.Any.CloneNode(true);
            _namespace = _wellAnalysisResultXML.NamespaceURI;
            _createdDate = wellAnalysisMethodResultDO.CreatedDate;
            _createdBy = wellAnalysisMethodResultDO.CreatedBy;
        }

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
        /// Returns the held element itself rather than a copy, so a caller that modifies it
        /// modifies this result.
        /// </summary>
        public XmlElement ToXMLElement()
        {
            return _wellAnalysisResultXML;
        }

        public string MethodName
        {
            get
            {
                return _methodName;
            }
            set
            {
                _methodName = value;
            }
        }

        public bool IsEdited()
        {
            throw new NotImplementedException();
        }

        public bool IsEdited(int index)
        {
            throw new NotImplementedException();
        }

        public Quality GetOverallQuality()
        {
            throw new NotImplementedException();
        }

        public void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type)
        {
            throw new NotImplementedException();
        }

        public int NrWarningsEqualOrHigher(WarningSeverity warningSeverity)
        {
            throw new NotImplementedException();
        }

        public IRegionWarning[] GetAllWarningsDistinctly()
        {
            throw new NotImplementedException();
        }

        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctly()
        {
            throw new NotImplementedException();
        }

        public IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            throw new NotImplementedException();
        }

        public IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity)
        {
            throw new NotImplementedException();
        }

        public int NrWarnings()
        {
            throw new NotImplementedException();
        }

        public IRegionWarning[] GetWarnings()
        {
            throw new NotImplementedException();
        }

        public IWellAnalysisSetup GetSetup()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Joins major, minor and build with dots and leaves out the revision. Major 2, minor 1,
        /// build 7 and revision 3 give "2.1.7".
        /// </summary>
        public string GetMethodVersion()
        {
            return
                _methodMajorVersion.ToString() + "." +
                _methodMinorVersion.ToString() + "." +
                _methodBuildVersion.ToString();
        }

        /// <summary>
        /// These setters change only this object's field. Nothing else is recalculated, but
        /// GetMethodVersion reflects the new value on its next call.
        /// </summary>
        public int MethodMajorVersion
        {
            get
            {
                return _methodMajorVersion;
            }
            set
            {
                _methodMajorVersion = value;
            }
        }

        public int MethodMinorVersion
        {
            get
            {
                return _methodMinorVersion;
            }
            set
            {
                _methodMinorVersion = value;
            }
        }

        public int MethodBuildVersion
        {
            get
            {
                return _methodBuildVersion;
            }
            set
            {
                _methodBuildVersion = value;
            }
        }

        public int MethodRevisionVersion
        {
            get
            {
                return _methodRevisionVersion;
            }
            set
            {
                _methodRevisionVersion = value;
            }
        }

        public int ApplicationMajorVersion
        {
            get
            {
                return _applicationMajorVersion;
            }
            set
            {
                _applicationMajorVersion = value;
            }
        }

        public int ApplicationMinorVersion
        {
            get
            {
                return _applicationMinorVersion;
            }
            set
            {
                _applicationMinorVersion = value;
            }
        }

        public int ApplicationBuildVersion
        {
            get
            {
                return _applicationBuildVersion;
            }
            set
            {
                _applicationBuildVersion = value;
            }
        }

        public int ApplicationRevisionVersion
        {
            get
            {
                return _applicationRevisionVersion;
            }
            set
            {
                _applicationRevisionVersion = value;
            }
        }

        /// <summary>
        /// Filled from ApplicationInfo.ProductName for a new result and from the stored AppName for
        /// a restored one.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return _applicationName;
            }
            set
            {
                _applicationName = value;
            }
        }

        #region ICreatedDate Members

        /// <summary>
        /// Fixed at construction: the time of creation for a new result and the stored value for a
        /// restored one.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return _createdDate;
            }
        }

        #endregion

        #region ICreatedBy Members

        /// <summary>
        /// Fixed at construction: the current user's name for a new result and the stored CreatedBy
        /// for a restored one.
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }
        }

        #endregion
    }
}
