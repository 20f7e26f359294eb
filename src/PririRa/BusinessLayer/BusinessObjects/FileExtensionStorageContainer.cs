using System.Collections.Generic;
// using PririRa.Analysis.Facade; (nothing here uses it)

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Single application-wide store for file-dialog filters, file suffixes and analysis modes;
    /// every member is null until Initialize has been called.
    /// </summary>
    public class FileExtensionStorageContainer
    {
        #region Fields

        /// <summary>
        /// The filter that is used to display all compatible PyroMark files
        /// (like Run-files and Assay Setup Files) in a FileDialog.
        /// </summary>
        private string m_allPyroFilesFilter;

        /// <summary>
        /// The filter that is used to display all compatible Run-Files
        /// (as written by every PyroMark plugin) in a FileDialog.
        /// </summary>
        private string m_runFilesFilter;

        /// <summary>
        /// The filter that is used to display all compatible Assay Setup Files
        /// (or "information", as known to the user) in a FileDialog.
        /// </summary>
        private string m_assaySetupFilesFilter;

        /// <summary>
        /// The default file suffix ("*" by default) (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.FileExtension and
        /// FileAccessorChosenByUser.InformationFileExtension).
        /// </summary>
        private IDictionary<string, string> m_allPyroFileSuffixes;

        /// <summary>
        /// The file suffixes for Run-Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.FileExtension.
        /// </summary>
        private IDictionary<string, string> m_runFileSuffixes;

        /// <summary>
        /// The file filters for Run-Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.FileExtension.
        /// </summary>
        private IDictionary<string, string> m_pluginRunFileFilters;

        /// <summary>
        /// The file suffixes for Assay Setup Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.InformationFileExtension.
        /// </summary>
        private IDictionary<string, string> m_assaySetupFileSuffixes;

        /// <summary>
        /// The file filters for Assay Setup Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.InformationFileExtension.
        /// </summary>
        private IDictionary<string, string> m_assaySetupFileFilters;

        /// <summary>
        /// Set only by Initialize; null before that.
        /// </summary>
        private IList<string> m_allAnalysisModes;

        /// <summary>
        /// The only instance of this class.
        /// </summary>
        private static readonly FileExtensionStorageContainer _instance = new FileExtensionStorageContainer();

        #endregion

        #region Constructors

        /// <summary>
        /// Private constructor to hold the class-logic.
        /// </summary>
        private FileExtensionStorageContainer()
        {
        }

        #endregion

		#region Instance

        /// <summary>
        /// Gets the only instance of this class.
        /// </summary>
		public static FileExtensionStorageContainer Instance
		{
			// The instance is created by the static initializer, so it always exists, but its
			// contents stay empty until Initialize runs.
			get
			{
				return _instance;
			}
		}

		#endregion

		#region Methods

        /// <summary>
        /// Initializes this FileExtensionStorageContainer.
        /// </summary>
		public void Initialize( string allPyroFilesFilterParam, 
            string runFilesFilterParam, string assaySetupFilesFilterParam, 
            IDictionary<string,string> allPyroFileSuffixesParam, 
            IDictionary<string,string> runFileSuffixesParam,
            IDictionary<string, string> pluginRunFileFiltersParam,
            IDictionary<string,string> assaySetupFileSuffixesParam,
            IDictionary<string, string> assaySetupFileFiltersParam,
            IEnumerable<string> allAnalysisModesParam)
		{
			// Filter strings are stored by reference; strings cannot be changed, so no copy is
			// needed.
			m_allPyroFilesFilter = allPyroFilesFilterParam;
			m_runFilesFilter = runFilesFilterParam;
            m_assaySetupFilesFilter = assaySetupFilesFilterParam;
            // Dictionaries are copied so that later changes to the caller's collections do not
            // affect this container; a null argument makes the copy constructor throw.
            m_allPyroFileSuffixes = new Dictionary<string, string>(allPyroFileSuffixesParam);
            m_runFileSuffixes = new Dictionary<string, string>(runFileSuffixesParam);
            m_pluginRunFileFilters = new Dictionary<string, string>(pluginRunFileFiltersParam);
            m_assaySetupFileSuffixes = new Dictionary<string, string>(assaySetupFileSuffixesParam);
            m_assaySetupFileFilters = new Dictionary<string, string>(assaySetupFileFiltersParam);
            // The mode sequence is enumerated once here, so a lazy sequence is evaluated when
            // Initialize runs and not later.
            m_allAnalysisModes = new List<string>(allAnalysisModesParam);
		}

		#endregion

        #region Properties

        /// <summary>
        /// Gets the filter that is used to display all compatible PyroMark files
        /// (like Run-files and Assay Setup Files) in a FileDialog.
        /// </summary>
        public string AllPyroFilesFilter
        {
            // Returns null until Initialize has run.
            get
            {
                return m_allPyroFilesFilter;
            }
        }

        /// <summary>
        /// Gets the filter that is used to display all compatible Run-Files
        /// (as written by every PyroMark plugin) in a FileDialog.
        /// </summary>
        public string RunFilesFilter
        {
            get
            {
                return m_runFilesFilter;
            }
        }

        /// <summary>
        /// Gets the filter that is used to display all compatible Assay Setup Files
        /// (or "information", as known to the user) in a FileDialog.
        /// </summary>
        public string AssaySetupFilesFilter
        {
            get
            {
                return m_assaySetupFilesFilter;
            }
        }

        /// <summary>
        /// Gets the default file suffix ("*" by default) (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.FileExtension and
        /// FileAccessorChosenByUser.InformationFileExtension).
        /// </summary>
        public IDictionary<string, string> AllPyroFileSuffixes
        {
            // Returns the stored dictionary itself, so a caller that edits it changes the shared
            // copy for the whole application.
            get
            {
                return m_allPyroFileSuffixes;
            }
        }

        /// <summary>
        /// Gets the file suffixes for Run-Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.FileExtension.
        /// </summary>
        public IDictionary<string, string> RunFileSuffixes
        {
            get
            {
                return m_runFileSuffixes;
            }
        }

        /// <summary>
        /// Gets the file filters for Run-Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.FileExtension.
        /// </summary>
        public IDictionary<string, string> PluginRunFileFilters
        {
            get
            {
                return m_pluginRunFileFilters;
            }
        }

        /// <summary>
        /// Gets the file suffixes for Assay Setup Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.InformationFileExtension.
        /// </summary>
        public IDictionary<string, string> AssaySetupFileSuffixes
        {
            get
            {
                return m_assaySetupFileSuffixes;
            }
        }

        /// <summary>
        /// Gets the file filters for Assay Setup Files (as returned by 
        /// FileAccessorChosenByUser.DefaultFileSuffix) that are used for every known
        /// file extension (as returned by FileAccessorChosenByUser.InformationFileExtension.
        /// </summary>
        public IDictionary<string, string> AssaySetupFileFilters
        {
            get
            {
                return m_assaySetupFileFilters;
            }
        }

        /// <summary>
        /// Returned list is the stored one; callers can add or remove modes application-wide
        /// through it.
        /// </summary>
        public IList<string> AllAnalysisModes
        {
            get
            {
                return m_allAnalysisModes;
            }
        }

        #endregion
    }
}
