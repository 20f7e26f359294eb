/*
 * Creates, loads, copies and saves the application's document business objects through one shared
 * instance. New runs, instrument setups and well setups are stamped with a creation change-log
 * entry, a name, the creation time, the current user and the application version. Loading and
 * deserialising both go through a PyroSmartFA file accessor. Its detected document type picks the
 * concrete business object in CreatePyroSmartObj, which also names the object after its source
 * file. A document already open in PyroSmartBoPool is copied by serialising it to XML and
 * deserialising it again; an unopened file is loaded fresh and closed.
 */
using System;
using System.IO;
using System.Windows.Forms; // for Clipboard methods

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.DataLayer.FileAccessor;
using Sellezo.PyroSmart.DataLayer.Services;
using Sellezo.PyroSmart.BusinessLayer.Properties;

namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    public class PyroSmartBOFactory
    {
        #region privat data
        /// <summary>
        /// The lazily created single instance, guarded by _mutex in Instance.
        /// </summary>
        private static PyroSmartBOFactory   _instance = null;
        private static System.Threading.Mutex _mutex = new System.Threading.Mutex();
        #endregion

        #region Constructors including Singleton

        /// <summary>
        /// Singleton.
        /// </summary>
        private PyroSmartBOFactory()
        {
        }

        /// <summary>
        /// Creates the instance on first call while holding the mutex, so concurrent first callers
        /// get the same object. The mutex is released on both the normal path and the exception
        /// path.
        /// </summary>
        public static PyroSmartBOFactory Instance()
        {
            try
            {
                _mutex.WaitOne();
                if (_instance == null)
                {
                    _instance = new PyroSmartBOFactory();
                }

                _mutex.ReleaseMutex();
            }
            catch (Exception err)
            {
                _mutex.ReleaseMutex();
            }

            return _instance;
        }
        #endregion

        #region MajorDuties
        /// <summary>
        /// Counters start at 1, so the first generated name ends in 1.
        /// </summary>
        private int _nrNewRunsCreatedCounter = 1;

        private int NrNewRunsCreated
        {
            get { return _nrNewRunsCreatedCounter; }
            set { _nrNewRunsCreatedCounter = value; }
        }

        private int _nrNewWellSetupsCreatedCounter = 1;

        private int NrNewWellSetupsCreated
        {
            get { return _nrNewWellSetupsCreatedCounter; }
            set { _nrNewWellSetupsCreatedCounter = value; }
        }

        private int _nrNewInstrumentSetupsCreatedCounter = 1;

        private int NrNewInstrumentSetupsCreated
        {
            get { return _nrNewInstrumentSetupsCreatedCounter; }
            set { _nrNewInstrumentSetupsCreatedCounter = value; }
        }

        /// <summary>
        /// Runs default to the 96-well plate format.
        /// </summary>
        public IRun CreateRun()
        {
            return CreateRun(PlateFormats.Plate96);
        }

        /// <summary>
        /// The change-log entry is added through the concrete RunBO, and the remaining fields
        /// through IRun, before the run is handed out.
        /// </summary>
        public IRun CreateRun(PlateFormats plateFormats)
        {
            RunBO newRun = new RunBO(plateFormats);
            IRun iNewRun = (IRun)newRun;
            newRun.AddChangeLogItem(Properties.Resources.ChangelogMessageWhenCreating);
            iNewRun.Name         = "[Untitled]";
            iNewRun.CreatedDate  = System.DateTime.Now;
            iNewRun.CreatedBy    = PyroSmartUser.Instance().Name;
            iNewRun.Major        = Utils.ApplicationInfo.MajorVersion;
            iNewRun.Minor        = Utils.ApplicationInfo.MinorVersion;
            iNewRun.Build        = Utils.ApplicationInfo.BuildVersion;
            iNewRun.Revision     = Utils.ApplicationInfo.RevisionVersion;
            return iNewRun;
        }

        public IInstrumentSetup CreateInstrumentSetup()
        {
            InstrumentSetupBO newInstrumentSetup = new InstrumentSetupBO();
            IInstrumentSetup iNewInstrumentSetup     = (IInstrumentSetup)newInstrumentSetup;
            newInstrumentSetup.AddChangeLogItem(Properties.Resources.ChangelogMessageWhenCreating);
            // The post-increment names setups "Instrument Setup 1", "Instrument Setup 2" and so
            // on. The counter lives in the singleton, so numbering continues across the whole
            // process.
            iNewInstrumentSetup.Name                 = "Instrument Setup " + NrNewInstrumentSetupsCreated++;
            iNewInstrumentSetup.CreatedDate          = System.DateTime.Now;
            iNewInstrumentSetup.CreatedBy            = PyroSmartUser.Instance().Name;
            iNewInstrumentSetup.Major                = Utils.ApplicationInfo.MajorVersion;
            iNewInstrumentSetup.Minor                = Utils.ApplicationInfo.MinorVersion;
            iNewInstrumentSetup.Build                = Utils.ApplicationInfo.BuildVersion;
            iNewInstrumentSetup.Revision             = Utils.ApplicationInfo.RevisionVersion;
            return iNewInstrumentSetup;
        }

        public IWellSetup CreateWellSetup()
        {
            WellSetupBO newWellSetup = new WellSetupBO();
            IWellSetup iNewWellSetup     = (IWellSetup)newWellSetup;
            newWellSetup.AddChangeLogItem(Properties.Resources.ChangelogMessageWhenCreating);
            iNewWellSetup.Name           = "[Untitled]";
            iNewWellSetup.CreatedDate    = System.DateTime.Now;
            iNewWellSetup.CreatedBy      = PyroSmartUser.Instance().Name;
            iNewWellSetup.Major          = Utils.ApplicationInfo.MajorVersion;
            iNewWellSetup.Minor          = Utils.ApplicationInfo.MinorVersion;
            iNewWellSetup.Build          = Utils.ApplicationInfo.BuildVersion;
            iNewWellSetup.Revision       = Utils.ApplicationInfo.RevisionVersion;
            return iNewWellSetup;
        }

        /// <summary>
        /// Reads xml data plus meta info we stored to represent a pyrosmart document as as string.
        /// The data is not read from a file but from the input data.
        /// The type of object is deducted.
        /// </summary>
        public IPyroSmartBO XMLDeserialize(string pyroSmartDOXML)
        {
            // Stays null when the XML holds no recognised document type.
            IPyroSmartBO deserializedObj = null;

            PyroSmartFA fa = new PyroSmartFA();
            fa.XMLDeserialize(pyroSmartDOXML);

            if (fa.PyroSmartDOType == PyroSmartDOServices.PyroSmartDOType.NONE)
            {
                return deserializedObj;
            }

            deserializedObj = CreatePyroSmartObj(fa);

            return deserializedObj;
        }

        /// <summary>
        /// Only PyroSmartBO instances can serialise themselves; any other implementation gives
        /// null.
        /// </summary>
        public string XMLSerialize(IPyroSmartBO obj)
        {
            if (obj is PyroSmartBO)
            {
                PyroSmartBO boObj = (PyroSmartBO)obj;
                return boObj.XMLSerialize();
            }

            return null;
        }

        /// <summary>
        /// Copies the document stored at path. More than one open instance of that file is an
        /// error. With none open, the file is loaded from disk and closed before it is returned.
        /// With one open, the in-memory object is copied, so unsaved edits are included.
        /// </summary>
        public IPyroSmartBO Copy(string path)
        {
            // first check if the file is one of the documents already opened
            IPyroSmartBO[] boFiles = PyroSmartBoPool.Instance().Find(path);

            if (boFiles.Length > 1)
            {
                throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.MaximunOfOneInstanceFromEachFile);
            }
            else if (boFiles.Length == 0)
            {
                IPyroSmartBO foundObj = Load(path);
                if(foundObj != null) 
                {
                    foundObj.Close();
                }
                return foundObj;
            }
            
            return Copy(boFiles[0]);
            
        }

        /// <summary>
        /// Builds a new run holding only the run setup and run info of the run at path, using the
        /// same pool lookup as Copy. The copy gets a fresh unsaved name, the current time and user,
        /// and keeps the source run's note. A file that is missing or is not a run gives null.
        /// </summary>
        public IRun CopyRunInfoAndRunSetupFromRun(string path)
        {
            // first check if the file is one of the documents already opened
            IPyroSmartBO[]  boFiles = PyroSmartBoPool.Instance().Find(path);
            IRun            iRun    = null;

            if (boFiles.Length > 1)
            {
                throw new Exceptions.UnsupportedStateException(Properties.ExceptionMessages.MaximunOfOneInstanceFromEachFile);
            }
            
            IPyroSmartBO foundObj;
            if (boFiles.Length == 0)
            {
                foundObj = Load(path);
                if (foundObj != null)
                {
                    foundObj.Close();
                }
            }
            else
            {
                foundObj = boFiles[0];
            }

            if (foundObj is IRun)
            {
                iRun = (IRun)foundObj;
            }

            if (iRun != null)
            {
                IRun docCopy                = iRun.CopyRunSetupAndRunInfoToNewRun();
                docCopy.Name                = LocalizedUserMessages.NewUnsavedFileNamed;
                docCopy.CreatedDate         = System.DateTime.Now;
                docCopy.Note                = iRun.Note;
                docCopy.CreatedBy           = PyroSmartUser.Instance().Name;
                return docCopy;
            }
            
            return null;
        }

        /// <summary>
        /// The XML round trip through this factory yields an independent object of the type
        /// recorded in the XML.
        /// </summary>
        public IPyroSmartBO Copy(IPyroSmartBO pyroSmartBO)
        {
            return XMLDeserialize(XMLSerialize(pyroSmartBO));
        }

        /// <summary>
        /// Returns null for a missing file or an unrecognised document type. Otherwise it returns
        /// the business object built by CreatePyroSmartObj.
        /// </summary>
        public IPyroSmartBO Load(String path)
        {
            IPyroSmartBO pyroSmartObj = null;

            if (!File.Exists(path))
            {
                return pyroSmartObj;
            }

            PyroSmartFA fa = new PyroSmartFA();
            fa.Load(path);

            if (fa.PyroSmartDOType == PyroSmartDOServices.PyroSmartDOType.NONE)
            {
                return pyroSmartObj;
            }

            pyroSmartObj = CreatePyroSmartObj(fa);

            return pyroSmartObj;
        }

        /// <summary>
        /// Same as Load, except the accessor loads the file through LoadReadOnly.
        /// </summary>
        public IPyroSmartBO LoadReadOnly(string path)
        {
            IPyroSmartBO pyroSmartObj = null;

            if (!File.Exists(path))
            {
                return pyroSmartObj;
            }
            
            PyroSmartFA fa = new PyroSmartFA();
            fa.LoadReadOnly(path);

            if (fa.PyroSmartDOType == PyroSmartDOServices.PyroSmartDOType.NONE)
            {
                return pyroSmartObj;
            }

            pyroSmartObj = CreatePyroSmartObj(fa);

            return pyroSmartObj;
        }

        /// <summary>
        /// Maps the accessor's document type to a business object; an unknown type gives null. For
        /// IPyroSmart objects with a non-empty Source, the name becomes the file name without
        /// extension. If the name is still null or empty after that, a PyroSmartException is
        /// thrown.
        /// </summary>
        private static IPyroSmartBO CreatePyroSmartObj(PyroSmartFA fa)
        {
            IPyroSmartBO pyroSmartObj = null;
            
            switch (fa.PyroSmartDOType)
            {
                case PyroSmartDOServices.PyroSmartDOType.INSTRUMENTSETUP:
                    pyroSmartObj = new InstrumentSetupBO(fa);
                    break;
                case PyroSmartDOServices.PyroSmartDOType.RUN:
                    pyroSmartObj = new RunBO(fa);
                    break;
                case PyroSmartDOServices.PyroSmartDOType.RUNINFO:
                    pyroSmartObj = new RunInfoBO(fa);
                    break;
                case PyroSmartDOServices.PyroSmartDOType.RUNSETUP:
                    pyroSmartObj = new RunSetupBO(fa);
                    break;
                case PyroSmartDOServices.PyroSmartDOType.WELLSETUP:
                    pyroSmartObj = new WellSetupBO(fa);
                    break;
                default:
                    pyroSmartObj = null;
                    break;
            }

            if (pyroSmartObj is IPyroSmart)
            {
                if (pyroSmartObj != null)
                {
                    if (pyroSmartObj.Source != null && pyroSmartObj.Source != string.Empty)
                    {
                        ((IPyroSmart)pyroSmartObj).Name = System.IO.Path.GetFileNameWithoutExtension(pyroSmartObj.Source);
                    }
                }

                if (pyroSmartObj != null && ((IPyroSmart)pyroSmartObj).Name == null || ((IPyroSmart)pyroSmartObj).Name == string.Empty)
                {
                    // this is an empty document, treat as if load was unsuccessful.
                    pyroSmartObj = null;
                    throw new PyroSmartException(Properties.ExceptionMessages.UnnamedPyroSmartObject);
                }
            }

            return pyroSmartObj;
        }

        /// <summary>
        /// Read-only documents are rejected before any write; otherwise the object is saved to its
        /// own Source path.
        /// </summary>
        public void Save(IPyroSmartBO obj)
        {
            bool readOnly = obj.IsReadOnly;

            if (readOnly)
            {
                throw new FileOperationException(Properties.ExceptionMessages.FailedToSaveDocumentReadOnly);
            }

            Save(obj, obj.Source);
        }

        /// <summary>
        /// A change-log entry is added before writing, so the saved file contains it. A read-only
        /// existing file, a failed save or an object that is not a PyroSmartBO each throw. After
        /// success, the object's name is reset from its Source file name.
        /// </summary>
        public void Save(IPyroSmartBO obj, string path)
        {
            if (obj is PyroSmartBO)
            {
                PyroSmartBO    osObj    = (PyroSmartBO)obj;
                FileInfo fi    = new FileInfo(path);

                if (fi.Exists && fi.IsReadOnly)
                {
                    throw new FileOperationException(Properties.FormattedMessages.CannotSaveFileIsReadOnly(path));
                }

                osObj.AddChangeLogItem(Properties.Resources.ChangelogMessageWhenSaving);
                
                bool saveSucceded = osObj.Save(path);
                if (!saveSucceded)
                {
                    throw new FileOperationException(Properties.FormattedMessages.FailedToSave(path));
                }

                if (saveSucceded && obj is IPyroSmart)
                {
                    ((IPyroSmart)osObj).Name = System.IO.Path.GetFileNameWithoutExtension(osObj.Source);
                }
            }
            else
            {
                throw new ArgumentException(Properties.ExceptionMessages.InputParameterIsOfWrongType, "obj");
            }
            
        }
               
        /// <summary>
        /// Verifies a save by reloading the file and checking that a document type is recognised.
        /// The outcome text is returned through message.
        /// </summary>
        private bool CheckThatSaveSucceeded(string path, out string message)
        {
            if (!File.Exists(path))
            {
                message = Properties.ExceptionMessages.FailedToSaveDocumentNoPath;
                return false;
            }

            PyroSmartFA fa = new PyroSmartFA();
            fa.Load(path);
            if (fa.PyroSmartDOType == PyroSmartDOServices.PyroSmartDOType.NONE)
            {
                message = Properties.ExceptionMessages.FailedToSaveFailedVerification;
                return false;
            }

            message = Properties.LocalizedUserMessages.SaveSucceeded;
            return true;
        }

        #endregion

        #region MinorDuties

        /// <summary>
        /// Puts the XML of the document at fileName on the clipboard as a string, then disposes the
        /// temporary copy. Nothing is placed on the clipboard when the copy is null.
        /// Clipboard.SetDataObject needs an STA thread.
        /// </summary>
        public void CopyPyroSmartObjectToClipboardAsString(string fileName)
        {
            IPyroSmartBO docCopy = this.Copy(fileName);
            if (docCopy != null)
            {
                String docCopyXML = String.Empty;
                docCopyXML        = this.XMLSerialize(docCopy);
                Clipboard.SetDataObject(docCopyXML);
                docCopy.Dispose();
            }
        }
        #endregion
    }
}
