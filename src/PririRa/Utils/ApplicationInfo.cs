using System;
using System.Reflection;

namespace PririRa.Utils
{
    /// <summary>
    /// Name and version of the running program, set once at start-up by Instance; until then the
    /// name and version of this assembly.
    /// </summary>
    public static class ApplicationInfo
    {
        static ApplicationInfo()
        {
            AssemblyName name = typeof(ApplicationInfo).Assembly.GetName();
            Instance(name.Name, name.Version.Major, name.Version.Minor, name.Version.Build, name.Version.Revision);
            object[] company = typeof(ApplicationInfo).Assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            Manufacturer = company.Length > 0 ? ((AssemblyCompanyAttribute)company[0]).Company : string.Empty;
        }

        public static void Instance(string productName, int majorVersion, int minorVersion, int buildVersion, int revisionVersion)
        {
            ProductName = productName;
            MajorVersion = majorVersion;
            MinorVersion = minorVersion;
            BuildVersion = buildVersion;
            RevisionVersion = revisionVersion;
        }

        public static string ProductName { get; private set; }

        public static string Manufacturer { get; private set; }

        public static int MajorVersion { get; private set; }

        public static int MinorVersion { get; private set; }

        public static int BuildVersion { get; private set; }

        public static int RevisionVersion { get; private set; }

        public static string VersionString
        {
            get { return MajorVersion + "." + MinorVersion + "." + BuildVersion; }
        }

        public static string ProductNameAndVersionString
        {
            get { return ProductName + " " + VersionString; }
        }

        /// <summary>Names used in change-log entries for edited results.</summary>
        public static string QualityName
        {
            get { return "Quality"; }
        }

        public static string SequenceVariationName
        {
            get { return "Sequence variation"; }
        }

        public static string VariationTypeName
        {
            get { return "Variation type"; }
        }

        /// <summary>The folder the program runs from, where its data files lie.</summary>
        public static string GetResourceDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
