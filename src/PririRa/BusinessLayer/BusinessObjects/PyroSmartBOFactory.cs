using System;
using System.IO;
using System.Threading;

using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.DataLayer.RunObjects;
using PririRa.Interfaces;
using PririRa.DataLayer.FileAccessor;
using PririRa.DataLayer.Services;
using PririRa.BusinessLayer.Properties;
using PyroSmartDOType = PririRa.DataLayer.Services.PyroSmartDOServices.PyroSmartDOType;

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// This class is a factory class for creaging PyroSmartBusinessObjects.
    /// 
    /// PyroSmartBusinessObjects items created are : Run, InstrumentSetup, RunInfo,RunSetup and WellSetup
    /// </summary>  
    public class PyroSmartBOFactory
    {
        // Objects in the business layer
        private static PyroSmartBOFactory factoryInstance = null;

        /// <summary>
        /// Guards only the lazy creation of the singleton; the counters below are not protected by
        /// it.
        /// </summary>
        private static Mutex syncMutex = new Mutex();

        /// <summary>
        /// The counters start at 1 and live for the whole process, so numbering is per session, not
        /// per file on disk.
        /// </summary>
        private int runNameCounter;

        private int wellSetupNumberCounter;

        private int instrumentSetupNumberCounter;

        /// <summary>
        /// Method for creating a new instance of  <see cref="PyroSmartBOFactory"/>
        /// </summary>
        private PyroSmartBOFactory()
        {
            runNameCounter = 1;
            wellSetupNumberCounter = 1;
            instrumentSetupNumberCounter = 1;
        }

        /// <summary>
        /// Singleton method to get a PyroSmartBOFactory instance.
        /// </summary>
        /// <returns></returns>
        public static PyroSmartBOFactory Instance()
        {
            try
            {
                // The catch below releases the mutex again, so an exception after ReleaseMutex
                // would release it a second time and throw from the catch.
                syncMutex.WaitOne();
                if (factoryInstance == null)
                {
                    factoryInstance = new PyroSmartBOFactory();
                }
                syncMutex.ReleaseMutex();
            }
            catch (Exception)
            {
                syncMutex.ReleaseMutex();
            }
            // Returned outside the lock; after the first call the field never changes, so later
            // readers see the same instance.
            return factoryInstance;
        }

        private int RunNameCounter
        {
            get
            {
                return runNameCounter;
            }
            set
            {
                runNameCounter = value;
            }
        }

        private int WellSetupNumberCounter
        {
            get
            {
                return wellSetupNumberCounter;
            }
            set
            {
                wellSetupNumberCounter = value;
            }
        }

        private int InstrumentSetupNumberCounter
        {
            get
            {
                return instrumentSetupNumberCounter;
            }
            set
            {
                instrumentSetupNumberCounter = value;
            }
        }

        /// <summary>
        /// Create a new Run Q24 object
        /// </summary>
        /// <param name="type">The type of the run.</param>
        /// <param name="runType">The run type.</param>
        /// <returns></returns>	
        public IRun CreateRunQ24(string type, string runType = "Q24Run")
        {
            IRun runQ24 = CreateRun(PlateFormats.Q24, type, runType);
            return runQ24;
        }

        /// <summary>
        /// Create a new Run Q96 object
        /// </summary>
        /// <param name="type">The type of the run.</param>
        /// <param name="runType">The run type.</param>
        /// <returns></returns>
        public IRun CreateRunQ96(string type, string runType = "Q96Run")
        {
            IRun runQ96 = CreateRun(PlateFormats.Q96, type, runType);
            return runQ96;
        }

        /// <summary>
        /// Type and runType are stored as given; the Q24 and Q96 helpers only differ in plate
        /// format and default run type.
        /// </summary>
        public IRun CreateRun(PlateFormats plateFormats, string type, string runType)
        {
            RunBO runBO = new RunBO(plateFormats);
            IRun run = (IRun)runBO;
            // The change log entry is added before any property is set, so it is always the first
            // entry of a new run.
            runBO.AddChangeLogItem(Resources.ChangelogMessageWhenCreating);
            run.Name = LocalizedUserMessages.NewFileName;
            run.CreatedDate = System.DateTime.Now;
            run.CreatedBy = PyroSmartUser.Instance().Name;
            run.Major = ApplicationInfo.MajorVersion;
            run.Minor = ApplicationInfo.MinorVersion;
            run.Build = ApplicationInfo.BuildVersion;
            run.Revision = ApplicationInfo.RevisionVersion;
            run.Type = type;
            run.RunType = runType;
            return run;
        }
        /// <summary>
        /// Create a new InstrumentSetup object
        /// </summary>
        /// <returns></returns>
        public IInstrumentSetup CreateInstrumentSetup()
        {
            InstrumentSetupBO instrumentSetupBO = new InstrumentSetupBO();
            IInstrumentSetup instrumentSetup = (IInstrumentSetup)instrumentSetupBO;
            instrumentSetupBO.AddChangeLogItem(Resources.ChangelogMessageWhenCreating);
            // Post-increment: the first setup is named "Instrument Setup 1", the next "Instrument
            // Setup 2", and so on.
            instrumentSetup.Name = "Instrument Setup " + this.InstrumentSetupNumberCounter++;
            instrumentSetup.CreatedDate = System.DateTime.Now;
            instrumentSetup.CreatedBy = PyroSmartUser.Instance().Name;
            instrumentSetup.Major = ApplicationInfo.MajorVersion;
            instrumentSetup.Minor = ApplicationInfo.MinorVersion;
            instrumentSetup.Build = ApplicationInfo.BuildVersion;
            instrumentSetup.Revision = ApplicationInfo.RevisionVersion;
            return instrumentSetup;
        }



        /// <summary>
        /// Create a new WellSetup object
        /// </summary>
        /// <returns></returns>
        public IWellSetup CreateWellSetup()
        {
            WellSetupBO wellSetupBO = new WellSetupBO();
            IWellSetup wellSetup = (IWellSetup)wellSetupBO;
            wellSetupBO.AddChangeLogItem(Resources.ChangelogMessageWhenCreating);
            // Unlike instrument setups, well setups and runs get the same localized name every
            // time, with no counter.
            wellSetup.Name = LocalizedUserMessages.NewFileName;
            wellSetup.CreatedDate = System.DateTime.Now;
            wellSetup.CreatedBy = PyroSmartUser.Instance().Name;
            wellSetup.Major = ApplicationInfo.MajorVersion;
            wellSetup.Minor = ApplicationInfo.MinorVersion;
            wellSetup.Build = ApplicationInfo.BuildVersion;
            wellSetup.Revision = ApplicationInfo.RevisionVersion;
            return wellSetup;
        }

        /// <summary>
        /// Create a business object from a XmlDO stored as an XML (string).
        /// </summary>
        /// <param name="pyroSmartDOXML">A 'PyroSmartDO' as XML.</param>
        /// <returns><see cref="PyroSmartBO"/></returns>
        public IPyroSmartBO XMLDeserialize(string pyroSmartDOXML)
        {
            IPyroSmartBO pyroSmartBO = null;
            PyroSmartFA fa = new PyroSmartFA();
            // Returns null rather than throwing when the text parses to no known document type.
            fa.XMLDeserialize(pyroSmartDOXML);

            // If DOType is none nothing was read parsed
            if (fa.PyroSmartDOType == PyroSmartDOType.None)
            {
                return pyroSmartBO;
            }
            pyroSmartBO = CreatePyroSmartObj(fa);
            return pyroSmartBO;
        }

        public string XMLSerialize(IPyroSmartBO obj)
        {
            // Objects that implement IPyroSmartBO but are not PyroSmartBO give null, and Copy then
            // passes null on to XMLDeserialize.
            if (obj is PyroSmartBO)
            {
                PyroSmartBO bo = (PyroSmartBO)obj;
                return bo.XMLSerialize();
            }
            return null;
        }

        /// <summary>
        /// Copy a file and open it as a business object.
        /// This method will not create a new file, but make a copy in memory only. 
        /// </summary>
        /// <param name="path">Path of the file to copy.</param>
        /// <returns>A <see cref="IPyroSmartBO"/> object or <c>null</c> if the file does not exist.</returns>
        public IPyroSmartBO Copy(string path)
        {
            IPyroSmartBO[] hits = PyroSmartBoPool.Instance().Find(path);

            // The pool is expected to hold at most one open object per file; more than one is
            // treated as an invalid state.
            if (hits.Length > 1)
            {
                throw new UnsupportedStateException(ExceptionMessages.MaximunOfOneInstanceFromEachFile);
            }

            if (hits.Length == 0)
            {
                // A file that is not open is loaded fresh and closed at once, so the returned
                // object is not kept open.
                IPyroSmartBO pyroSmartBO = Load(path);
                /// Is only a copy it is not deafult to be open threfore we need to close it again.
                if (pyroSmartBO != null)
                {
                    pyroSmartBO.Close();
                }
                return pyroSmartBO;
            }
            // An open instance is copied through XML so that the caller never gets the shared open
            // object.
            return Copy(hits[0]);
        }

        /// <summary>
        /// Copies the RunInformation and RunSetup from a Run.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public IRun CopyRunInfoAndRunSetupFromRun(string path)
        {
            /// Get a readonly instance of the run not a copy
            IPyroSmartBO pyroSmartBO = null;
            IPyroSmartBO[] hits = PyroSmartBoPool.Instance().Find(path);
            IRun run = null;
            if (hits.Length > 1)
            {
                throw new UnsupportedStateException(ExceptionMessages.MaximunOfOneInstanceFromEachFile);
            }

            if (hits.Length == 0)
            {
                pyroSmartBO = Load(path);
                /// Is only a copy it is not deafult to be open threfore we need to close it again.
                if (pyroSmartBO != null)
                {
                    pyroSmartBO.Close();
                }
            }
            else
            {
                // For an already open file the shared instance itself is read; only the new run
                // made from it is handed back.
                pyroSmartBO = hits[0];
            }

            if (pyroSmartBO is IRun)
            {
                run = (IRun)pyroSmartBO;
            }

            if (run != null)
            {
                // The copy takes name, date and creator from the current session, and keeps only
                // the note from the source run.
                IRun newRun = run.CopyRunSetupAndRunInfoToNewRun();
                newRun.Name = LocalizedUserMessages.NewFileName;
                newRun.CreatedDate = System.DateTime.Now;
                newRun.Note = run.Note;
                newRun.CreatedBy = PyroSmartUser.Instance().Name;
                return (IRun)newRun;
            }
            // Null when the path is missing, not parseable, or holds a document that is not a run.
            return null;
        }

        /// <summary>
        /// Copy a <see cref="IPyroSmartBO"/>.
        /// This method will not create a new file, but make a copy in memory only. 
        /// </summary>
        /// <param name="pyroSmartBO">The business object to copy.</param>
        /// <returns>A <see cref="IPyroSmartBO"/> object.</returns>
        public IPyroSmartBO Copy(IPyroSmartBO pyroSmartBO)
        {
            // Serialize then deserialize gives a deep copy with no file behind it, so its Source
            // is empty and it keeps its stored name.
            return XMLDeserialize(XMLSerialize(pyroSmartBO));
        }

        /// <summary>
        /// Loads a file and create a new Business Object.
        /// Each file can only be loaded once.
        /// </summary>
        /// <param name="path">Path of the file to load.</param>
        /// <returns>A <see cref="IPyroSmartBO"/> object or <c>null</c> if the file does not exist.</returns>
        public IPyroSmartBO Load(string path)
        {

            IPyroSmartBO pyroSmartBO = null;

            // Check if file exist
            if (File.Exists(path) == false)
            {
                return pyroSmartBO;
            }

            PyroSmartFA fa = new PyroSmartFA();
            fa.Load(path);

            // If DOType is none nothing was read parsed
            if (fa.PyroSmartDOType == PyroSmartDOType.None)
            {
                return pyroSmartBO;
            }
            pyroSmartBO = CreatePyroSmartObj(fa);

            return pyroSmartBO;
        }

        /// <summary>
        /// Loads a file and create a new Business Object marked as Read-Only.
        /// </summary>
        /// <param name="path">Path of the file to load.</param>
        /// <returns>A <see cref="IPyroSmartBO"/> marked as ReadOnly object or <c>null</c> if the file does not exist.</returns>
        public IPyroSmartBO LoadReadOnly(string path)
        {

            IPyroSmartBO pyroSmartBO = null;

            // Check if file exist
            if (File.Exists(path) == false)
            {
                return pyroSmartBO;
            }

            PyroSmartFA fa = new PyroSmartFA();
            // Same as Load except for the read-only load, so the returned object's read-only flag
            // comes from the accessor.
            fa.LoadReadOnly(path);

            // If DOType is none nothing was read parsed
            if (fa.PyroSmartDOType == PyroSmartDOType.None)
            {
                return pyroSmartBO;
            }
            pyroSmartBO = CreatePyroSmartObj(fa);

            return pyroSmartBO;
        }

        private static IPyroSmartBO CreatePyroSmartObj(PyroSmartFA fa)
        {
            IPyroSmartBO pyroSmartBO = null;
            // Unknown and None types both give null, so callers must check the result.
            switch (fa.PyroSmartDOType)
            {
                case PyroSmartDOType.InstrumentSetup:
                    pyroSmartBO = new InstrumentSetupBO(fa);
                    break;
                case PyroSmartDOType.Run:
                    pyroSmartBO = new RunBO(fa);
                    break;
                case PyroSmartDOType.RunInfo:
                    pyroSmartBO = new RunInfoBO(fa);
                    break;
                case PyroSmartDOType.RunSetup:
                    pyroSmartBO = new RunSetupBO(fa);
                    break;
                case PyroSmartDOType.WellSetup:
                    pyroSmartBO = new WellSetupBO(fa);
                    break;
                case PyroSmartDOType.None:
                    pyroSmartBO = null;
                    break;
                default:
                    pyroSmartBO = null;
                    break;
            }

            // In case this file is an IPyroSmart file it is making sure that it has a name.
            // for each file.
            if (pyroSmartBO is IPyroSmart)
            {
                // The name always follows the file name, so a file renamed on disk loads under its
                // new name, e.g. "C:\\runs\\A1.pyrorun" gives "A1".
                if (pyroSmartBO != null )
                {
                    /// In memory it is allowed to have a BO without a string path.
                    if (!string.IsNullOrEmpty(pyroSmartBO.Source))
                    {
                        ((IPyroSmart)pyroSmartBO).Name = Path.GetFileNameWithoutExtension(pyroSmartBO.Source);
                    }
                }

                // An object with no source path and no stored name is rejected, because every
                // IPyroSmart document must be named.
                if (pyroSmartBO != null && (((IPyroSmart)pyroSmartBO).Name == null || ((IPyroSmart)pyroSmartBO).Name == string.Empty))
                {
                    pyroSmartBO = null;
                    throw new PyroSmartException(ExceptionMessages.UnnamedPyroSmartObject);
                }
            }

            return pyroSmartBO;
        }

        /// <summary>
        /// Saves the Business object to its source path
        /// </summary>
        /// <param name="obj">The business object to save</param>
        public void Save(IPyroSmartBO obj)
        {
            // Only this overload checks the object's read-only flag; saving to an explicit path
            // does not.
            bool isReadOnly = obj.IsReadOnly;
            if (isReadOnly == true)
            {
                throw new FileOperationException(ExceptionMessages.FailedToSaveDocumentReadOnly);
            }

            this.Save(obj, obj.Source);

        }

        /// <summary>
        /// Saves the Business object to as the path suggest
        /// </summary>
        /// <param name="path">Path to save the file</param>
        public void Save(IPyroSmartBO obj, string path)
        {
            this.Save(obj, path, false);
        }

        /// <summary>
        /// Saves the Business object to as the path suggest
        /// </summary>
        /// <param name="path">Path to save the file</param>
        public void Save(IPyroSmartBO obj, string path, bool bOverride)
        {

            PyroSmartBO pyroSmartBO = obj as PyroSmartBO;
            if (pyroSmartBO != null)
            {
                // The path must contain a directory separator, since an index of -1 makes Substring throw.
                int indexNameStart = path.LastIndexOf(Path.DirectorySeparatorChar);
                string pathDir = path.Substring(0, indexNameStart);
                // The limits 247 for the folder and 259 for the full path match the classic
                // Windows MAX_PATH rule.
                if (pathDir.Length > 247 || path.Length > 259)
                {
                    throw new FileOperationException(string.Format(ExceptionMessages.FileOp_PathTooLong, path));
                }

                int indexNameEnd = path.LastIndexOf('.');
                // Takes the text between the last backslash and the last dot, e.g.
                // "C:\\r\\abc.run" gives "abc"; a path with no dot after the last backslash makes
                // the length negative and Substring throws.
                string pyroSmartFileName = path.Substring(indexNameStart + 1, indexNameEnd - indexNameStart - 1);

                if (String.IsNullOrWhiteSpace(pyroSmartFileName))
                {
                    throw new FileOperationException(string.Format(ExceptionMessages.FileOp_NoNameSpecified, path));
                }

                if (FileOperations.ContainsInvalidCharacters(pyroSmartFileName))
                {
                    throw new FileOperationException(string.Format(ExceptionMessages.FileOp_NotAllowedCharacters, path));
                }

                if (FileOperations.ContainsReservedDeviceNames(pyroSmartFileName))
                {
                    throw new FileOperationException(string.Format(ExceptionMessages.FileOp_ReservedFilename, path));
                }

                FileInfo info = new FileInfo(path);
                if (info.Exists == true && info.IsReadOnly == true)
                {
                    //
                    // Reset Attributes in case we want to override the file
                    // forcing a save of the file. 
                    //
                    if (bOverride == true)
                    {
                        // XOR clears the read-only bit here only because the check above proves it
                        // is set.
                        info.Attributes ^= FileAttributes.ReadOnly;
                    }
                    else
                    {
                        //
                        // If the file attributes is set to ReadOnly
                        // Then the file cannot and should not be saved.
                        // Thefore an Exception is thrown.
                        //
                        throw new FileOperationException(FormattedMessages.CannotSaveFileIsReadOnly(path));
                    }
                }

                // Force to add a change log item even if the object is
                // is the same as before this is due to a different path.
                pyroSmartBO.AddChangeLogItem(Resources.ChangelogMessageWhenSaving);

                // Chnage the file name in the internal reperestation
                // this is done due to that the file could have been
                // renamed or different path then before.
                if (obj is IPyroSmart)
                {
                    ((IPyroSmart)pyroSmartBO).Name = Path.GetFileNameWithoutExtension(path);
                }
                bool isSave = pyroSmartBO.Save(path);

                // A false result from the object is turned into an exception, so callers only see
                // success or a throw.
                if (isSave == false)
                {
                    throw new FileOperationException(FormattedMessages.FailedToSave(path));
                }
            }
            else
            {
                // Only PyroSmartBO objects can be saved, because the checks and the write use its
                // members.
                throw new System.ArgumentException(ExceptionMessages.InputParameterIsOfWrongType, "IPyroSmartBO");
            }
        }

        /// <summary>
        /// Copies a PyroSmartObject as a serialized string to the clipboard.
        /// </summary>
        /// <param name="fileName"></param>
        public void CopyPyroSmartObjectToClipboardAsString(string fileName)
        {
            // Works from a copy, so an open instance of the file is left unchanged and open.
            IPyroSmartBO pyroSmartBO = this.Copy(fileName);
            if (pyroSmartBO != null)
            {
                string pyroSmartDoAsXmlString = string.Empty;

                pyroSmartDoAsXmlString = this.XMLSerialize(pyroSmartBO);
                // Only plain text is put on the clipboard, so the receiver must deserialize it
                // again.
                System.Windows.Forms.Clipboard.SetDataObject(pyroSmartDoAsXmlString);

                // Close pyroSmart
                ((IDisposable)pyroSmartBO).Dispose();
            }
        }


    }
}
