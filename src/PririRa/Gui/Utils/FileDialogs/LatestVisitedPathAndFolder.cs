using PririRa.Exceptions;
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace PririRa.Gui.Utils.FileDialogs
{
    /// <summary>
    /// Class designed to keep track of the last path and folder visited for opening and saving(Projects), exporting,
    /// assay editor, sequence editor, importing.
    /// </summary>
    class LatestVisitedPathAndFolder
    {
        /// <summary>
        /// This is static, so every instance shares one last path, while defaultLocation belongs to
        /// each instance.
        /// </summary>
        static string path;
        /// <summary>
        /// This will check whether a valid path has been given to the path field and return the same.
        /// </summary>
        public string Path
        {
            get
            {
                // The stored path is re-validated on each read, in case the folder has gone since
                // it was set. A null path falls back to defaultLocation.
                Path = GetValidPath(path);
                return path;
            }
            set
            {
                // Relative paths are ignored, and the stored path stays as it was.
                if (!(System.IO.Path.IsPathRooted(value)))
                {
                    return;
                }
                string validPath = GetValidPath(value);
                path = validPath;
            }
        }

        public string DefaultLocation { get { return defaultLocation;} }

        public string getPath()
        {
            return Path;
        }

        public void save(string fileName)
        {
            Path = fileName;
        }

        /// <summary>
        /// return a valid path if a path is not valid otherwise return the path itself.
        /// </summary>
        private string GetValidPath(string reportPath)
        {
           
                // Walks up to the nearest existing folder. For "C:\data\run1\plate.xml" with only
                // C:\data present, it strips to "C:\data" and returns that.
                string directory = System.IO.Path.GetDirectoryName(reportPath);
                if (string.IsNullOrEmpty(directory) && Directory.Exists(reportPath))
                {
                    return reportPath;
                }
                else if ((string.IsNullOrEmpty(directory)))
                {
                    return defaultLocation;
                }
                // A directory ending in the volume separator, such as a bare drive, falls back to
                // defaultLocation.
                string lastCharacter = directory.Substring(directory.Length - 1);
                if (string.Equals(lastCharacter, System.IO.Path.VolumeSeparatorChar.ToString()))
                {
                    return defaultLocation;
                }
                if (Directory.Exists(reportPath))
                {
                    return reportPath;
                }
                if (Directory.Exists(directory))
                {
                    return directory;
                }
                int index = directory.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                directory = directory.Remove(index);
                return GetValidPath(directory);
            
        }

        /// <summary>
        /// Stores some path that is valid
        /// </summary>
        string defaultLocation = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
    }
}
