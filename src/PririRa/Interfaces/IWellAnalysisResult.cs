using PririRa.Utils;
using System.Xml;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Interface that implements all of the method required to access 
    /// the well result as the WellSetup object.
    /// </summary>
    public interface IWellAnalysisResult
    {

        /// <summary>
        /// The Method fields give the analysis method and its version.
        /// </summary>
        string MethodName
        {
            get;
            set;
        }
        /// <summary>
        /// Method major version.
        /// </summary>
        int MethodMajorVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Method minor version.
        /// </summary>
        int MethodMinorVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Method build number.
        /// </summary>
        int MethodBuildVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Method revision number.
        /// </summary>
        int MethodRevisionVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Assay type the result belongs to.
        /// </summary>
        string Type
        {
            get;
        }

        /// <summary>
        /// MajorVersion and MinorVersion are used with Type to find results.
        /// </summary>
        int MajorVersion
        {
            get;
        }

        /// <summary>
        /// Minor version of the result.
        /// </summary>
        int MinorVersion
        {
            get;
        }
        /// <summary>
        /// The Application fields record the software that made the result.
        /// </summary>
        int ApplicationMajorVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Application minor version.
        /// </summary>
        int ApplicationMinorVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Application build number.
        /// </summary>
        int ApplicationBuildVersion
        {
            get;
            set;
        }
        /// <summary>
        /// Application revision number.
        /// </summary>
        int ApplicationRevisionVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Name of the application that made the result.
        /// </summary>
        string ApplicationName
        {
            get;
            set;
        }
        /// <summary>
        /// XML namespace of the serialized result.
        /// </summary>
        string Namespace
        {
            get;
        }

        /// <summary>
        /// Method to know if there are any changes to AnalysisSetup.
        /// </summary>
        /// <returns></returns>
        bool IsEdited();


        /// <summary>
        /// Gets the overall quality of the template
        /// </summary>
        /// <returns>The overall quality of the template</returns>
        Quality GetOverallQuality();

        /// <summary>
        /// Adds a warning with no region index, for use with whole-well warnings.
        /// </summary>
        void AddWarning(string message, int messageId, WarningSeverity severity, WarningType type);
        /// <summary>
        /// Counts every warning, repeats included.
        /// </summary>
        int NrWarnings();
        /// <summary>
        /// Counts the warnings at the given severity or above.
        /// </summary>
        int NrWarningsEqualOrHigher(WarningSeverity warningSeverity);
        /// <summary>
        /// Distinct by content; the BasedOnIds forms are distinct by MessageId only.
        /// </summary>
        IRegionWarning[] GetAllWarningsDistinctly();
        /// <summary>
        /// Distinct by MessageId.
        /// </summary>
        IRegionWarning[] GetAllWarningsBasedOnIdsDistinctly();
        /// <summary>
        /// Distinct warnings at or above the severity.
        /// </summary>
        IRegionWarning[] GetAllWarningsDistinctlyEqualOrHigher(WarningSeverity warningSeverity);
        /// <summary>
        /// Distinct by MessageId, at or above the severity.
        /// </summary>
        IRegionWarning[] GetAllWarningsBasedOnIdsDistinctlyEqualOrHigher(WarningSeverity warningSeverity);
        /// <summary>
        /// All warnings, with repeats.
        /// </summary>
        IRegionWarning[] GetWarnings();


        /// <summary>
        /// implement caller to get the setup that is associated with the results
        /// object
        /// </summary>
        /// <returns>Analysis setup</returns>
        IWellAnalysisSetup GetSetup();


        /// <summary>
        /// Gets the major.minor version
        /// </summary>
        /// <returns></returns>
        string GetMethodVersion();

        /// <summary>
        /// Gets the result as an XML element
        /// </summary>
        XmlElement ToXMLElement();


        /// <summary>
        /// When the result was created.
        /// </summary>
        System.DateTime CreatedDate
        {
            get;
        }
        /// <summary>
        /// Who created the result.
        /// </summary>
        string CreatedBy
        {
            get;
        }
    }
}
