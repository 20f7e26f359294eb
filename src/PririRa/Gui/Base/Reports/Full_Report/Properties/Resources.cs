/*
 * Gives typed read-only access to named strings in the assembly's embedded resources. The
 * ResourceManager is built on first use and then shared by every property. Each string property
 * looks up its key through that manager, using Culture when it is set.
 */
namespace PririRa.Gui.Base.Reports.Full_Report.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strings of this part, read from Resources.resx.
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is created only on the first access; later reads reuse the stored
                // instance.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PririRa.Gui.Base.Reports.Full_Report.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// This is null until assigned, and GetString then follows the thread's current UI culture.
        /// Assigning a culture pins every lookup below to it.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string GTFullReportClockish
        {
            // GetString returns null when the key is in neither this culture's resources nor any
            // fallback culture's.
            get { return ResourceManager.GetString("GTFullReportClockish", resourceCulture); }
        }

        public static string GTFullReportPos
        {
            get { return ResourceManager.GetString("GTFullReportPos", resourceCulture); }
        }

        public static string GTFullReportQuality
        {
            get { return ResourceManager.GetString("GTFullReportQuality", resourceCulture); }
        }

        public static string GTFullReportGenotype
        {
            get { return ResourceManager.GetString("GTFullReportGenotype", resourceCulture); }
        }

        public static string AssayTitle
        {
            get { return ResourceManager.GetString("AssayTitle", resourceCulture); }
        }

        public static string WellNoteTitle
        {
            get { return ResourceManager.GetString("WellNoteTitle", resourceCulture); }
        }

        public static string AnalysisSetupVersion
        {
            get { return ResourceManager.GetString("AnalysisSetupVersion", resourceCulture); }
        }

        public static string NotAnalyzed
        {
            get { return ResourceManager.GetString("NotAnalyzed", resourceCulture); }
        }
    }
}
