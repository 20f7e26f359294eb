using System;
using System.Collections.Generic;
using System.IO;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Properties;
using PririRa.GlobalResources.FileExtensions;
using PririRa.Gui.Utils;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Utils.Instrument;

namespace PririRa.Gui.InstrumentMethodManagement
{
    /// <summary>
    /// Class that serves as the control for all interactions with the instrument parameters.
    /// </summary>
    public class InstrumentMethodManagementController
    {
        /// <summary>
        /// Holds the instrument method
        /// </summary>
        private IInstrumentSetup _pyroMarkIVInstrumentParameters;

        /// <summary>
        /// Holds if something has changed since load or last save
        /// </summary>
        private bool _dirty;

        /// <summary>
        /// Cached directory of the default instrument parameters.
        /// </summary>
        private static string defaultDirectoryName;

        /// <summary>
        /// Cached directory of the user defined instrument parameters.
        /// </summary>
        private static string commonDirectoryName;

        /// <summary>
        /// Indicates whether something has changed since load or last save.
        /// </summary>
        public bool Dirty
        {
            set { _dirty = value; }
            get { return _dirty; }
        }

        /// <summary>
        /// Method that will open an instrument parameters file.
        /// </summary>
        /// <param name="name">file name of the instrument parameters.</param>
        /// <returns>If the instrument parameters have been open, returns boolean true.</returns>
        public bool OpenInstrumentParameters(string name)
        {

            string documentfileName = GetDocumentFileNameAndFullPath(name);

            var success = false;
            var instrumentParametersBoFactory = PyroSmartBOFactory.Instance();
            // The found path is handed to the factory as is; an empty path means the name was not
            // found in either folder.
            var loadedfile = (IInstrumentSetup)instrumentParametersBoFactory.Copy(documentfileName);

            _pyroMarkIVInstrumentParameters = loadedfile;
            // Cleared whether or not the load succeeded.
            Dirty = false;
            // A null from the factory means the load failed; the controller then holds no
            // parameters and the property accessors must not be used.
            if (null != _pyroMarkIVInstrumentParameters)
                success = true;

            return success;
        }

        /// <summary>
        /// Method for loading the instrument parameters from a file with a specific path.
        /// </summary>
        /// <param name="path">The complete path from which to load the instrument parameters</param>
        /// <returns>boolean regarding the success of the operation.</returns>
        public bool LoadInstrumentParameters(string path)
        {
            var success = false;
            var instrumentParametersBoFactory = PyroSmartBOFactory.Instance();
            var loadedfile = (IInstrumentSetup)instrumentParametersBoFactory.Copy(path);

            _pyroMarkIVInstrumentParameters = loadedfile;

            if (null == _pyroMarkIVInstrumentParameters)
                success = false;
            else
                success = true;
            // Cleared even when loading failed and no parameters are held.
            Dirty = false;

            return success;
        }

        /// <summary>
        /// Checks whether or not a file with the given name exists
        /// in the IPP file directories.
        /// </summary>
        /// <param name="name">the file to check for existence</param>
        /// <returns>true if name exists</returns>
        public static Boolean ExistsInUserFolder(String name)
        {
            // The user folder is checked first, then the factory default folder; a match in either
            // counts, so a new name cannot shadow a default.
            return ExistsInFolder(name, GetCommonInstrumentParametersDirectoryName())
                || ExistsInFolder(name, GetDefaultInstrumentParametersDirectoryName());
        }

        /// <summary>
        /// Checks whether an instrument parameters file with the given name exists in the given folder.
        /// </summary>
        /// <param name="name">the name of the instrument parameters</param>
        /// <param name="folder">the folder to look in</param>
        /// <returns>true if the file exists</returns>
        private static bool ExistsInFolder(string name, string folder)
        {
            string fileName = name + "." + FileExtensions.FileExtension_InstrumentParametersSuffix;
            string fullPath = Path.Combine(folder, fileName);
            return File.Exists(fullPath);
        }

        /// <summary>
        /// Copy to a new unused user name. If every try already exists do nothing.
        /// </summary>
        /// <returns>The new save name</returns>
        public String CopyToNewMethod()
        {
            string sCommonInstrumentParametersDirectoryName = GetCommonInstrumentParametersDirectoryName();
            // Builds a "Name-copy" based name whose "name.suffix" file does not yet exist in the
            // user folder; the free file name comes back with that extension, which is cut off.
            string sExtension = "." + FileExtensions.FileExtension_InstrumentParametersSuffix;
            string sNewFileToCreate = FileOperations.GetNewUnusedFileName(
                sCommonInstrumentParametersDirectoryName,
                Name + "-" + "copy",
                sExtension);
            sNewFileToCreate = sNewFileToCreate.Substring(0, sNewFileToCreate.Length - sExtension.Length);

            // The suffix is appended again with a dot, so the saved file follows the same
            // "name.suffix" pattern that ExistsInFolder and GetDocumentFileName expect.
            string sNewFilePath =
                Path.Combine(sCommonInstrumentParametersDirectoryName, sNewFileToCreate) + "." +
                FileExtensions.FileExtension_InstrumentParametersSuffix;

            SaveDocumentAs(sNewFilePath);
            // Returns the name without folder or suffix, ready to be used as the new parameter
            // name.
            return sNewFileToCreate;
        }

        /// <summary>
        /// Return instrument system type
        /// </summary>
        public SystemType InstrumentType
        {
            get
            {
                // Throws if no parameters are loaded, as do all accessors that read the held
                // object.
                return _pyroMarkIVInstrumentParameters.InstrumentType;				
            }
        }

        #region Instrument IV parameters

        /// <summary>
        /// Processing pressure of the PyroMark IV instrument.
        /// </summary>
        public decimal ReagentPressure
        {
            get { return _pyroMarkIVInstrumentParameters.ReagentPressure; }
            set
            {
                Dirty = true;
                // The decimal is truncated toward zero by the int cast, so 400.9 is stored as 400;
                // the priming pressure is always set to the same value as the processing pressure.
                _pyroMarkIVInstrumentParameters.ReagentPressure = (int) value;
                _pyroMarkIVInstrumentParameters.ReagentPrimingPressure = (int) value;
            }
        }

        /// <summary>
        /// Processing pressure of the PyroMark IV instrument.
        /// </summary>
        public decimal NucleotidePressure
        {
            get { return _pyroMarkIVInstrumentParameters.NucleotidePressure; }
            set
            {
                Dirty = true;
                // Same truncation as the reagent pressure: 625.7 becomes 625, and the nucleotide
                // priming pressure is kept equal to the processing pressure.
                _pyroMarkIVInstrumentParameters.NucleotidePressure = (int) value;
                _pyroMarkIVInstrumentParameters.NucleotidePrimingPressure = (int) value;
            }
        }

        /// <summary>
        /// Dispensation time of nucleotides in milliseconds.
        /// </summary>
        public decimal NucleotidePulseTime
        {
            get { return (decimal) _pyroMarkIVInstrumentParameters.NucleotidePulseTime; }
            set
            {
                Dirty = true;
                // Stored as float, so reading back through the decimal getter may not return
                // exactly the value set; 4.3 can come back with float rounding digits.
                _pyroMarkIVInstrumentParameters.NucleotidePulseTime = (float) value;
            }
        }

        /// <summary>
        /// Dispensation time of substrate in milliseconds.
        /// </summary>
        public decimal SubstratePulseTime
        {
            get { return (decimal) _pyroMarkIVInstrumentParameters.SubstratePulseTime; }
            set
            {
                Dirty = true;
                _pyroMarkIVInstrumentParameters.SubstratePulseTime = (float) value;
            }
        }

        /// <summary>
        /// Dispensation time of enzymemix in milliseconds.
        /// </summary>
        public decimal EnzymePulseTime
        {
            get { return (decimal) _pyroMarkIVInstrumentParameters.EnzymemixPulseTime; }
            set
            {
                Dirty = true;
                _pyroMarkIVInstrumentParameters.EnzymemixPulseTime = (float) value;
            }
        }

        #endregion

        /// <summary>
        /// Instrument parameters note.
        /// </summary>
        public string Note
        {
            get { return ((IPyroSmart) _pyroMarkIVInstrumentParameters).Note; }
            // Setting the note does not mark the parameters as dirty.
            set { ((IPyroSmart) _pyroMarkIVInstrumentParameters).Note = value; }
        }

        /// <summary>
        /// Gets all the known instrument parameters indicated by the flag.
        /// </summary>
        /// <param name="fromDefaultLocation">Specifies if the default folder or the user folder is searched.</param>
        /// <param name="systemType">Only instrument parameters of this system type are returned; None returns all.</param>
        /// <returns>returns an array with all unique instrument parameter names found. If no
        /// instrument parameter are found, an empty array is returned.</returns>
        public static string[] GetInstrumentParameters(bool fromDefaultLocation, SystemType systemType)
        {          
            var instrumentParameters = new List<string>();
            try
            {
                // Get the instrument parameter file names without the extension.                
                var instrumentParamsDirectory = fromDefaultLocation ? GetDefaultInstrumentParametersDirectoryName() : GetCommonInstrumentParametersDirectoryName();                
                // The pattern is "*" followed by the suffix with no dot, so any file whose name
                // merely ends in the suffix is also returned.
                string[] instrumentParametersPath1 = Directory.GetFiles(instrumentParamsDirectory, "*" + FileExtensions.FileExtension_InstrumentParametersSuffix);
                for (var i = 0; i < instrumentParametersPath1.Length; i++)
                {
                    // We check the system type. If the user gives the PyroMark 24, don't show
                    // the PyroMark 96 instrument parameters, and vice versa.
                    var instrumentSystemtype = GetSystemType(Path.GetFileNameWithoutExtension(instrumentParametersPath1[i]));
                    if (systemType == SystemType.None || instrumentSystemtype == systemType)
                    {
                        instrumentParameters.Add(Path.GetFileNameWithoutExtension(instrumentParametersPath1[i]));
                    }
                }
            }
            catch (Exception)
            {
                PyroSmartMessageBox.Show(LocalizedUserMessages.InstrumentMethodController_FileAccessError);
            }
            return instrumentParameters.ToArray();
        }

        /// <summary>
        /// Gets all the known instrument parameters and method groups.
        /// </summary>
        /// <returns>returns an array with all unique instrument parameter and method group names found.
        /// If no instrument parameter or method group are found, an empty array is returned.</returns>
        public static string[] GetInstrumentParameters()
        {
            // SystemType.None lists the files of every type.
            return GetInstrumentParameters(SystemType.None);
        }

        /// <summary>
        /// Gets all the known instrument parameters and method groups.
        /// </summary>
        /// <returns>returns an array with all unique instrument parameter and method group names found.
        /// If no instrument parameter or method group are found, an empty array is returned.</returns>
        public static string[] GetInstrumentParameters(SystemType systemType)
        {
            // We will only show unique file names. However, user can create his own instrument parameters
            // meaning the file names will not be unique, which will give a potential problem when listing the
            // instrument parameters available for each system type. Therefore we put an extra check to make
            // sure if there are any duplicated entries.
            string[] instrumentParametersDefault = GetInstrumentParameters(true, systemType);
            string[] instrumentParameters = GetInstrumentParameters(false, systemType);
            
            List<String> uniqueSetOfInstrumentParameters = new List<string>();
            foreach (String instrumentDefault in instrumentParametersDefault)
            {
                if (!uniqueSetOfInstrumentParameters.Contains(instrumentDefault))
                {
                    uniqueSetOfInstrumentParameters.Add(instrumentDefault);
                }
            }

            foreach (String instrument in instrumentParameters)
            {
                if (!uniqueSetOfInstrumentParameters.Contains(instrument))
                {
                    uniqueSetOfInstrumentParameters.Add(instrument);
                }
            }
            return uniqueSetOfInstrumentParameters.ToArray();            
        }

        /// <summary>
        /// Returns the system type of a specified instrument parameter name.
        /// </summary>
        private static SystemType GetSystemType(string str)
        {
            string documentfileName = GetDocumentFileNameAndFullPath(str);
       
            // No file with this name in either folder, so the type is reported as None.
            if (string.IsNullOrEmpty(documentfileName))
            {
                return SystemType.None;
            }

            var instrumentParametersBoFactory = PyroSmartBOFactory.Instance();
            var loadedfile = (IInstrumentSetup)instrumentParametersBoFactory.Copy(documentfileName);

            if (loadedfile == null)
            {
                return SystemType.None;
            }
            return loadedfile.InstrumentType;
        }

        /// <summary>
        /// Common directory name for all PyroMark Q24 files.
        /// </summary>
        public static String GetDefaultInstrumentParametersDirectoryName()
        {
            // Cached for the lifetime of the process; built from the program's base directory.
            if (String.IsNullOrEmpty(defaultDirectoryName))
            {
                defaultDirectoryName = Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory,
                    Resources.InstrumentParameterFolder);
            }

            return defaultDirectoryName;
        }

        /// <summary>
        /// Common directory name for all user defined PyroMark Q24 files.
        /// </summary>
        public static String GetCommonInstrumentParametersDirectoryName()
        {
            if (String.IsNullOrEmpty(commonDirectoryName))
            {
                // The user folder is keyed by manufacturer, product and version string, so user
                // files from another version are not seen here.
                string path = System.Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData) + 
                    @"\" + ApplicationInfo.Manufacturer + @"\" + 
                    ApplicationInfo.ProductName + @"\" +
                    ApplicationInfo.VersionString;

                commonDirectoryName = Path.Combine(
                    path,
                    Resources.InstrumentParameterFolder);

                // Created on first use so that listing, saving and copying never fail on a missing
                // user folder.
                if (!Directory.Exists(commonDirectoryName))
                {
                    Directory.CreateDirectory(commonDirectoryName);
                }
            }

            return commonDirectoryName;
        }

        /// <summary>
        /// Returns the file name of the instrument parameter object that has been loaded.
        /// </summary>
        /// <param name="name">The name (title) of the instrument parameters</param>
        private static string GetDocumentFileName(string name)
        {
            string documentFile = name + "." + FileExtensions.FileExtension_InstrumentParametersSuffix;
            return documentFile;
        }

        /// <summary>
        /// Returns the complete path of the file specified by the name.
        /// </summary>
        /// <param name="name">The name of the instrument parameters (equal to file name)</param>
        public static string GetDocumentFileNameAndFullPath(string name)
        {
            string filename = GetDocumentFileName(name);
            // The default folder is searched first, so a user file with the same name as a factory
            // default is never found here; open, delete and rename then act on the default file.
            string completedocumentFile = Path.Combine(GetDefaultInstrumentParametersDirectoryName(), filename);

            if (File.Exists(completedocumentFile))
            {
                return completedocumentFile;
            }

            completedocumentFile = Path.Combine(GetCommonInstrumentParametersDirectoryName(), filename);

            if (File.Exists(completedocumentFile))
            {
                return completedocumentFile;
            }
            // An empty string means the name exists in neither folder; callers pass this straight
            // on to the factory or to File.Delete and File.Move.
            return string.Empty;
        }

        /// <summary>
        /// Method for saving the instrument parameters in its own folder in application data.
        /// </summary>
        public void SaveDocument()
        {
            // Always saves into the user folder under the current name, even when the parameters
            // were loaded from the default folder.
            var docFileName = Path.Combine(GetCommonInstrumentParametersDirectoryName(),
                                           (GetDocumentFileName(((IPyroSmart)(_pyroMarkIVInstrumentParameters)).Name)));
            SaveDocumentAs(docFileName);
            // Cleared only after the save returns; if saving throws, the changes stay marked as
            // unsaved.
            _dirty = false;
        }

        /// <summary>
        /// Method for saving the instrument parameters to the file system, with a specified file name.
        /// </summary>
        /// <param name="fullPath">The file name that the instrument parameters</param>
        public void SaveDocumentAs(string fullPath)
        {
            ((IPyroSmart)_pyroMarkIVInstrumentParameters).CreatedBy = PyroSmartUser.Instance().Name;
            // The user name is written into CreatedBy on every save, not only on the first one.
            PyroSmartBOFactory.Instance().Save((IPyroSmartBO)_pyroMarkIVInstrumentParameters, fullPath);
            ((IPyroSmartBO)_pyroMarkIVInstrumentParameters).Close();
        }

        /// <summary>
        /// Saves the instrument parameter file as an IPP, so that it is found in the common application data folder
        /// with all other user defined IPP files.
        /// </summary>
        public void CopyToUserParameters()
        {
            var docFileName = Path.Combine(GetCommonInstrumentParametersDirectoryName(),
                                           (GetDocumentFileName(((IPyroSmart)(_pyroMarkIVInstrumentParameters)).Name)));
            // Unlike SaveDocument, this neither stamps CreatedBy nor clears the dirty flag.
            PyroSmartBOFactory.Instance().Save((IPyroSmartBO)_pyroMarkIVInstrumentParameters, docFileName);
            ((IPyroSmartBO)_pyroMarkIVInstrumentParameters).Close();
        }

        /// <summary>
        /// Method for deleting the instrument setup in its own folder in application data.
        /// </summary>
        public void DeleteDocument()
        {
            // Resolves through the same default-first lookup, so if a default file has this name
            // it is the one deleted.
            File.Delete(GetDocumentFileNameAndFullPath(Name));            
        }

        /// <summary>
        /// Method for renaming the document file from oldName to newName.
        /// </summary>
        /// <param name="oldName">The original name of the machine setup</param>
        /// <param name="newName">The new name of the method</param>
        public void Rename(string oldName, string newName)
        {
            string oldPath = GetDocumentFileNameAndFullPath(oldName);
            // The renamed file stays in whichever folder the old one was found in, and the
            // in-memory name changes only after the move succeeds.
            File.Move(oldPath, Path.Combine(Path.GetDirectoryName(oldPath), GetDocumentFileName(newName)));
            ((IPyroSmart)(_pyroMarkIVInstrumentParameters)).Name = newName;            
        }
        
        /// <summary>
        /// File name of the instrument parameters that is used to store them on the machine
        /// </summary>
        public string Name
        {
            get { return ((IPyroSmart) (_pyroMarkIVInstrumentParameters)).Name; }
            // Changes only the in-memory name; the file on disk keeps its old name until saved or
            // renamed.
            set { ((IPyroSmart) (_pyroMarkIVInstrumentParameters)).Name = value; }
        }

        /// <summary>
        /// Reverts the instrument parameters back to the saved values.
        /// </summary>
        public void Revert()
        {
            SubstratePulseTime = 54;
            EnzymePulseTime = 60;
            // Stored as float, so 4.3 ms is kept only to float precision.
            NucleotidePulseTime = 4.3M;
            NucleotidePressure = 625;
            ReagentPressure = 400;
            // The note is cleared but the name and instrument type are left as they are.
            Note = string.Empty;
        }    
    }
}
