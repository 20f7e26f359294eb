/*
 * Turns protocol files and XML text into business objects that wrap a Pyro4ProtocolFA data object,
 * and writes them back. Pyro4ProtocolBOFactory is the entry point: loading and deserializing both
 * go through CreatePyro4Protocol. Copying by path first asks Pyro4ProtocolBoPool whether an object
 * for that file is already in memory, so the copy includes in-memory edits. The pool holds only
 * weak references, so being listed there does not keep an object alive, and its lookups compare
 * full paths. Dispensation is a plain pair of nucleotide and volume factor.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Threading;
using System.Xml.Serialization;

using PririRa.BusinessLayer.Properties;
using PririRa.DataLayer.FileAccessor;
using PririRa.Exceptions;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Only the constructor sets the nucleotide and the volume factor; neither can change
    /// afterwards.
    /// </summary>
    internal class Dispensation : IDispensation
    {
        private char _substance = ' ';


        public Dispensation(char substance, double volume)
        {
            _substance = substance;
            _volume = volume;
        }

        public char Nucleotide
        {
            get { return _substance; }

        }

        private Double _volume;

        public Double VolumeFactor
        {
            get { return _volume; }

        }
    }
}

//---
namespace PririRa.BusinessLayer.BusinessObjects
{  
    public class Pyro4ProtocolBOFactory
    {
        private static Pyro4ProtocolBOFactory _instance = null;
        /// <summary>
        /// An unnamed Mutex guards only this process; it serializes the first creation of the
        /// single factory.
        /// </summary>
        private static Mutex _mutex = new Mutex();

        private Pyro4ProtocolBOFactory()
        {
        }

        public static Pyro4ProtocolBOFactory Instance()
        {
            try
            {
                _mutex.WaitOne();
                if (_instance == null)
                {
                    _instance = new Pyro4ProtocolBOFactory();
                }
                _mutex.ReleaseMutex();
            }
            catch (Exception)
            {
                _mutex.ReleaseMutex();
            }
            return _instance;
        }

        /// <summary>
        /// The result is named after its source when the XML gives it no name.
        /// </summary>
        public IPyro4ProtocolBO XMLDeserialize(string pyro4ProtocolXML)
        {
            // deserialization returns only data layer object, then it must create a new business object to wrap it
            IPyro4ProtocolBO retVal = null;
            Pyro4ProtocolFA deserializedFA = new Pyro4ProtocolFA();
            deserializedFA.XMLDeserialize(pyro4ProtocolXML); // when it fails it throws exception
            retVal = CreatePyro4Protocol(deserializedFA);
            return retVal;
        }

        /// <summary>
        /// Only the concrete Pyro4ProtocolBO type can be serialized; any other implementation of
        /// the interface yields null.
        /// </summary>
        public string XMLSerialize(IPyro4ProtocolBO obj) // when it fails it throws exception
        {
            if (obj is Pyro4ProtocolBO)
            {
                Pyro4ProtocolBO myObj = (Pyro4ProtocolBO)obj;
                return myObj.XMLSerialize();
            }
            return null;
        }

        /// <summary>
        /// Gives a separate copy of the protocol in the file at path. When one in-memory object has
        /// that file as its source, the copy is an XML round trip of that object, so unsaved edits
        /// are included. When none is open, the file is loaded fresh and closed before it is
        /// returned. More than one open object for the same file throws, and a missing file with
        /// nothing open returns null.
        /// </summary>
        public IPyro4ProtocolBO Copy(string path)
        {
            IPyro4ProtocolBO[] pyroSmartBOList = Pyro4ProtocolBoPool.Instance().Find(path);
            if(pyroSmartBOList.Length > 1)
            {
                throw new PririRa.Exceptions.UnsupportedStateException(ExceptionMessages.MaximunOfOneInstanceFromEachFile);
            }
            if( pyroSmartBOList.Length == 0 )
            {
                IPyro4ProtocolBO pyro4ProtocolBO = Load(path);
                if(pyro4ProtocolBO != null)
                {
                    pyro4ProtocolBO.Close();
                }
                return pyro4ProtocolBO;
            }
            else
            {
                return Copy(pyroSmartBOList[0]);
            }
        }

        /// <summary>
        /// Copying through serialize and deserialize builds a new data object rather than sharing
        /// the input's.
        /// </summary>
        public IPyro4ProtocolBO Copy(IPyro4ProtocolBO Pyro4ProtocolBO)
        {
            // serialization returns a string object, then it must create a XML to wrap some information to approatied this object
            
            return XMLDeserialize(XMLSerialize(Pyro4ProtocolBO));
        }

        /// <summary>
        /// A missing file gives null rather than an exception; a file that exists but cannot be
        /// read throws from the data layer.
        /// </summary>
        public IPyro4ProtocolBO Load(string path)
        {
            // load returns only data layer object, then it must create a new business object to wrap it
            IPyro4ProtocolBO retVal = null;
            if (!File.Exists(path))
            {
                return retVal;
            }
            Pyro4ProtocolFA loadedFA = new Pyro4ProtocolFA();
            loadedFA.Load(path); // when it fails it throws exception
            retVal = CreatePyro4Protocol(loadedFA);            
            return retVal;
        }

        /// <summary>
        /// Works like Load but opens the file through the data layer's read-only load; the other
        /// steps are the same.
        /// </summary>
        public IPyro4ProtocolBO LoadReadOnly(string path)
        {
            // load returns only data layer object, then it must create a new business object to wrap it
            IPyro4ProtocolBO retVal = null;
            if (!File.Exists(path))
            {
                return retVal;
            }
            Pyro4ProtocolFA loadedFA = new Pyro4ProtocolFA();
            loadedFA.LoadReadOnly(path); // when it fails it throws exception
            retVal = CreatePyro4Protocol(loadedFA);

            return retVal;
        }

        /// <summary>
        /// Names an unnamed protocol after its file: a Source of C:\runs\setupA.xml with an empty
        /// Name gives the Name setupA.
        /// </summary>
        private static IPyro4ProtocolBO CreatePyro4Protocol(Pyro4ProtocolFA fa)
        {
            IPyro4ProtocolBO retVal= new Pyro4ProtocolBO(fa);
            if (retVal != null && string.IsNullOrEmpty(retVal.Name) && !string.IsNullOrEmpty(retVal.Source))
            {
                retVal.Name = Path.GetFileNameWithoutExtension(retVal.Source);
            }
            return retVal;

        }

        /// <summary>
        /// Saves back to the object's own source file; a read-only object is refused before any
        /// file is touched.
        /// </summary>
        public void Save(IPyro4ProtocolBO obj)
        {
            if (obj.IsReadOnly)
            {
                throw new FileOperationException(ExceptionMessages.FailedToSaveDocumentReadOnly);
            }
            Save(obj, obj.Source);
        }

        /// <summary>
        /// Never clears a read-only flag on the target file, so saving over such a file throws.
        /// </summary>
        public void Save(IPyro4ProtocolBO obj, string path)
        {
            Save(obj, path, false);

        }


        public void Save(IPyro4ProtocolBO obj, string path, bool bOverride)
        {
            
            Pyro4ProtocolBO pyroSmartBO = obj as Pyro4ProtocolBO;
            
            if (pyroSmartBO != null)
            {
                FileInfo pyrosmartFile = new FileInfo(path);
                // Only an existing file with the read-only attribute needs special handling; a new
                // path goes straight to the save.
                if (pyrosmartFile.Exists && pyrosmartFile.IsReadOnly)
                {
                    if (bOverride)
                    {
                        // XOR toggles the flag, and because IsReadOnly was just seen to be true,
                        // this clears it.
                        pyrosmartFile.Attributes ^= FileAttributes.ReadOnly;
                    }
                    else
                    {
                        throw new FileOperationException(FormattedMessages.CannotSaveFileIsReadOnly(path));
                    }
                }

                // The business object reports failure by returning false, which is turned into an
                // exception here.
                bool saveResult = pyroSmartBO.Save(path);
                if (!saveResult)
                {
                    throw new FileOperationException(FormattedMessages.FailedToSave(path));
                }

                // For objects that also implement IPyroSmart, the name is reset after a successful
                // save to the base name of the object's Source.
                if (saveResult && obj is IPyroSmart)
                {
                    ((IPyroSmart)pyroSmartBO).Name = System.IO.Path.GetFileNameWithoutExtension(pyroSmartBO.Source);
                }
            }
            else
            {
                throw new ArgumentException(ExceptionMessages.InputParameterIsOfWrongType, "obj");
            }
        }

        private bool CheckThatSaveSucceeded(string path, out string message)
        {
            if (!File.Exists(path))
            {
                message = ExceptionMessages.FailedToSaveDocumentNoPath;
                return false;
            }
            Pyro4ProtocolFA b = new Pyro4ProtocolFA();
            b.Load(path);
            message = LocalizedUserMessages.SaveSucceeded;
            return true;
        }

        /// <summary>
        /// Puts the XML of the protocol at fileName on the clipboard, including in-memory edits of
        /// an open instance through Copy, and then disposes the temporary copy. Windows Forms
        /// clipboard calls need an STA thread.
        /// </summary>
        public void CopyPyroSmartObjectToClipboardAsString(string fileName)
        {
            IPyro4ProtocolBO o1 = Copy(fileName); // delivery a object in current application memory based on the file on hdd
            if(null != o1)
            {
                string data = string.Empty;
                data = XMLSerialize(o1);
                System.Windows.Forms.Clipboard.SetDataObject(data);
                o1.Dispose();
            }
        }
    }

    /// <summary>
    /// Registry of the protocol objects in memory, looked up by source path; weak references let
    /// the garbage collector reclaim objects that nothing else holds.
    /// </summary>
    internal class Pyro4ProtocolBoPool 
    {
        public class WeakIPyro4ProtocolBOReference : WeakReference
        {
            public WeakIPyro4ProtocolBOReference(IPyro4ProtocolBO pyroSmartBO) : base(pyroSmartBO)
            {
            }

            public string Source
            {
                // An object that has already been collected reads as an empty source, which the
                // match predicate rejects.
                get { return IsAlive == false || Target == null ? string.Empty : ((IPyro4ProtocolBO)Target).Source; }
            }

            public IPyro4ProtocolBO IPyro4ProtocolBO
            {
                get { return IsAlive == false || Target == null ? null : (IPyro4ProtocolBO)Target; }
            }
        }

        private static Pyro4ProtocolBoPool _instance = null;
        private static Mutex _mutex = new Mutex();
        private string _matchString = null;
        /// <summary>
        /// Add and Find guard every access to this list by locking on the list itself.
        /// </summary>
        private List<WeakIPyro4ProtocolBOReference> _weakIPyro4ProtocolBOReferenceList = new List<WeakIPyro4ProtocolBOReference>(1000);

        private Pyro4ProtocolBoPool()
        {
        }

        public static Pyro4ProtocolBoPool Instance()
        {
            try
            {
                _mutex.WaitOne();
                if (_instance == null)
                {
                    _instance = new Pyro4ProtocolBoPool();
                }
                _mutex.ReleaseMutex();
            }
            catch (Exception)
            {
                _mutex.ReleaseMutex();
            }
            return _instance;
        }


        public void Add(IPyro4ProtocolBO pyroSmartBO)
        {
            lock (_weakIPyro4ProtocolBOReferenceList)
            {
                _weakIPyro4ProtocolBOReferenceList.Add( new WeakIPyro4ProtocolBOReference(pyroSmartBO) );

                // Next(0, 10) returns 0 to 9, so about one Add in ten prunes collected entries;
                // Find prunes on every call anyway.
                Random r = new Random();
                int number = r.Next(0, 10);
                if( number == 0 )
                {
                    ClearDeadReferences();
                }
            }
        }



        private void ClearDeadReferences()
        {
            _weakIPyro4ProtocolBOReferenceList.RemoveAll(pyroSmartBO => !pyroSmartBO.IsAlive);
        }

        public IPyro4ProtocolBO[] Find(string source)
        {
            lock (_weakIPyro4ProtocolBOReferenceList)
            {
                ClearDeadReferences();

                // The source is kept in a field because the match predicate takes only the list
                // element; the lock keeps concurrent Find calls from sharing this field.
                _matchString = source;
                return _weakIPyro4ProtocolBOReferenceList.FindAll(FindObjectsWithMatchingSource).ConvertAll(ConvertToIPyro4ProtocolBO).ToArray();
            }
        }

        private bool FindObjectsWithMatchingSource(WeakIPyro4ProtocolBOReference w)
        {
            // Both paths pass through GetFullPath, so relative and absolute forms match: with the
            // current directory C:\work, setup.xml and C:\work\setup.xml compare equal.
            // String.Compare is case-sensitive, so paths that differ only in letter case do not
            // match.
            return w.IsAlive && !String.IsNullOrEmpty(w.Source) && !String.IsNullOrEmpty(_matchString) && (String.Compare(Path.GetFullPath(w.Source), Path.GetFullPath(_matchString)) == 0);
        }

        private IPyro4ProtocolBO ConvertToIPyro4ProtocolBO(WeakIPyro4ProtocolBOReference w)
        {
            return (IPyro4ProtocolBO)w.Target;
        }
    }
}
