using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using PririRa.DataLayer.Services;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
// using Sellezo.PyroSmart.DataLayer.RunObjects.CommonDO_1_0; (stands nowhere; nothing here uses it)

using PririRa.DataLayer.Properties;
using PririRa.Exceptions;
using PririRa.Utils;

namespace PririRa.DataLayer.FileAccessor
{
    /// <summary>
    /// FileAccessor object to PyroSmart
    /// </summary>
    public class PyroSmartFA: IDisposable
    {
        #region Members

        /// <summary>
        /// Load a PSDO
        /// </summary>
        PyroSmartDOLoader loader = new PyroSmartDOLoader();

        #endregion

        #region Private Members
        private PyroSmartDO _smartDO;

        private bool _disposed;

        private FileStream _fstream;

        #endregion

        #region Constructors

        /// <summary>
        /// The default constructor
        /// </summary>
        public PyroSmartFA()
        {
            // Starts with empty run data, so Save and XMLSerialize have an object to write before
            // anything is loaded.
            _smartDO = new PyroSmartDO();
        }

        /// <summary>
        /// Creates a <see cref="PyroSmartFA"></see> instance with passed in <see cref="PyroSmartDO"></see>
        /// </summary>
        /// <param name="smartDO"></param>
        public PyroSmartFA(PyroSmartDO smartDO)
        {
            _smartDO = smartDO;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the file path of the opened PSDO object, or <c>string.Empty</c>
        /// if no PSDO is currently opened or loaded.
        /// </summary>
        public string FilePath
        {
            get
            {
                // Returns an empty path when no file is held. Save() then passes that empty path
                // on.
                if (this.FStream == null)
                    return string.Empty;

                return FStream.Name;
            }
        }

        /// <summary>
        /// Gets whether the current PSDO file, if any, is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get
            { 
                // With no file held this reports false, the same as a file that is writable.
                if (this.FStream == null)
                    return false;

                return FStream.CanWrite == false;
            }
        }

        /// <summary>
        /// Internal relay for the <see cref="PyroSmartDO"/> file stream.
        /// </summary>
        private FileStream FStream
        {
            get { return _fstream; }
            // Assigning here always closes and drops any file held before, so assigning null is
            // how Close() releases the file, and a newly opened file replaces the old one without
            // leaking its handle.
            set
            {
                if (_fstream != null)
                {
                    // Close and dispose of the old PSD filestream, if any.
                    _fstream.Close();
                    _fstream.Dispose();
                    _fstream = null;
                }
                _fstream = value;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Loads a PSD file into the <see cref="PyroSmartDO"/> class.
        /// The opened PSD file is left open for later modifications and saves.
        /// </summary>
        /// <param name="path">Path to the PSD file.</param>
        /// <returns>Returns false if the file couldn't be read.</returns>
        public bool Load(string path)
        {
            // Open the file pointed to by the path argument
            if (!File.Exists(path))
            {
                return false;
            }

            // Open the file for editing (this allows us to save the file back)
            bool rtn;
            // Opening for edit takes read/write access and lets others only read. Any exception
            // from it counts as a failed attempt rather than ending the load.
            try
            {
                rtn = OpenFileEdit(path);
            }
            catch
            {
                rtn = false;
            }

            try
            {
                // If the file failed to open for editing, try again for read only
                if (!rtn)
                {
                    // The fallback shares the file for reading and writing with others. The held
                    // stream then cannot write, so IsReadOnly reports true and Save returns false.
                    rtn = OpenFileRead(path);
                }
            }
            catch
            {
                return false;
            }

            if (!rtn)
            {
                return false;
            }

            // Any errors opening the PSD should have already been thrown,
            //  so report null errors here.
            if (FStream == null)
            {
                throw new Exception(ExceptionMessages.FA_NoFStreamObject);
            }

            if (!FStream.CanRead)
            {
                throw new Exception(ExceptionMessages.CantReadFromFstream);
            }

            // De-serialize the PSD .SMART file and store it in the FileAccessor
            _smartDO = loader.XmlDeserialize(FStream);

            // Trap for bad XML that couldn't deserialize properly
            if (PyroSmartDO == null)
            {
                // The file is closed, but _smartDO stays null because the loader's result has
                // already replaced the previous data.
                Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads a PSD file into the <see cref="PyroSmartDO"/> class, 
        /// and doesn't leave the PSD file open for later modifications and saves.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool LoadReadOnly(string path)
        {
            // Open the file pointed to by the path argument
            if (!File.Exists(path))
            {
                return false;
            }

            // Open the file in read only mode
            try
            {
                // Shares the file for reading and writing, so other processes can keep editing it
                // while it is loaded here.
                if (!OpenFileRead(path))
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }            


            // Any errors opening the PSD should have already been thrown,
            //  so report null errors here.
            if (FStream == null)
            {
                throw new Exception(ExceptionMessages.FA_NoFStreamObject);
            }

            if (!FStream.CanRead)
            {
                throw new Exception(ExceptionMessages.CantReadFromFstream);
            }

            // De-serialize the PSD .SMART file and store it in the FileAccessor
            _smartDO = loader.XmlDeserialize(FStream);

            // Trap for bad XML that couldn't deserialize properly
            if (PyroSmartDO == null)
            {
                Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads a PSD in XML format into the PyroSmartFA.
        /// The PSD in XML form is not saved to the filesystem.
        /// If Save() is called, the PSD file saved will reflect the changes 
        /// applied to the PyroSmartDO from deserializing the PSD-XML, but
        /// the PSD file won't match the PSD-XML for the changed data.
        /// </summary>
        /// <param name="pyroSmartDOXML"></param>
        /// <returns></returns>
        public bool XMLDeserialize(string pyroSmartDOXML)
        {
            // Load the PyroSmartDO XML into the PyroSmartFA
            byte[] byteArray = Encoding.UTF8.GetBytes(pyroSmartDOXML);
            MemoryStream ms = null;

            try
            {
                ms = new MemoryStream(byteArray);

                // The previous data is replaced even when the result is null, so a false return
                // leaves PyroSmartDO null.
                _smartDO = loader.XmlDeserialize(ms);

                // Trap for bad XML that couldn't deserialize properly
                if (PyroSmartDO == null)
                {
                    return false;
                }

                return true;
            }
            finally
            {
                // Manual garbage collection
                byteArray = null;
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                    ms = null;
                }
            }
        }

        /// <summary>
        /// Serializes a PSD file to XML format.
        /// The PSD file saved isn't changed, and can be opened
        /// afterward without the changed data saved in the XML
        /// from this serialization.
        /// </summary>
        /// <returns></returns>
        public string XMLSerialize()
        {
            MemoryStream ms = null;
            StreamReader sr = null;
            try
            {
                ms = PyroSmartDOServices.XMLSerialize(PyroSmartDO);
                // The reader starts from the stream's current position, so the stream is moved
                // back to the start before the text is read.
                ms.Position = 0;
                sr = new StreamReader(ms, System.Text.Encoding.UTF8);
                return sr.ReadToEnd();
            }
            finally
            {
                // Manual garbage collection
                if (ms != null)
                {
                    ms.Close();
                    ms.Dispose();
                    ms = null;
                }
                if (sr != null)
                {
                    sr.Close();
                    sr.Dispose();
                    sr = null;
                }
            }
        }

        #endregion

        #region Private Methods

        private bool OpenFileRead(string path)
        {
            FileStream fStream;

            // Open the file in read only mode, encapsulated in a FileStream Object
            var opened = OpenFileRead(path, out fStream);

            // FStream changes only on success, so a failed attempt leaves any file already held
            // open.
            if (opened)
                FStream = fStream;
            else if (fStream != null)
            {
                fStream.Close();
                fStream.Dispose();
            }

            return opened;
        }

        private bool OpenFileEdit(string path)
        {
            FileStream fStream;

            // Open the file for editing and saving, encapsulated in a FileStream Object
            var opened = OpenFileEdit(path, out fStream);

            if (opened)
                FStream = fStream;
            else if (fStream != null)
            {
                fStream.Close();
                fStream.Dispose();
            }

            return opened;
        }

        private bool OpenFileOverWrite(string path)
        {
            FileStream fStream;

            // Open the file for edit, creates a file if the specified path doesn't exist, 
            // and overwrites the file if it exists
            var opened = OpenFileOverWrite(path, out fStream);

            if (opened)
                FStream = fStream;
            else if (fStream != null)
            {
                fStream.Close();
                fStream.Dispose();
            }

            return opened;
        }

        private static bool OpenFileRead(string path, out FileStream fStream)
        {
            fStream = null;
            try
            {
                // Only UnauthorizedAccessException becomes false. A missing file, a sharing
                // conflict or any other IOException propagates to the caller.
                fStream = new FileStream(
                    path,
                    FileMode.Open, 
                    FileAccess.Read, 
                    FileShare.ReadWrite, 
                    1000);

                return true;
            }
            catch (UnauthorizedAccessException)
            {
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                }
                fStream = null;
                return false;
            }
        }

        private static bool OpenFileEdit(string path, out FileStream fStream)
        {
            return OpenFile(path, out fStream, 
                FileAccess.ReadWrite, 
                FileMode.Open, 
                FileShare.Read);
        }

        private static bool OpenFileOverWrite(string path, out FileStream fStream)
        {
            return OpenFile(path, out fStream, 
                FileAccess.ReadWrite, 
                FileMode.Create, 
                FileShare.Read);
        }

        private static bool OpenFile(
            string path, 
            out FileStream fStream, 
            FileAccess fAccess, 
            FileMode fMode, 
            FileShare fShare
            )
        {
            fStream = null;
            try
            {
                // As in the read-only open, only access-denied errors become false, and every
                // other exception propagates.
                fStream = new FileStream(path, fMode, fAccess, fShare);
            }
            catch (UnauthorizedAccessException)
            {
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                }
                fStream = null;
                return false;
            }

            return true;
        }

        #endregion

        #region Public Methods - PSD opened/saved/closed state
        #region Save methods
        /// <summary>
        /// Saves a PSD file to the specified path.
        /// </summary>
        /// <param name="path">The path to save the PSD file to.</param>
        /// <returns>Returns false if the PSD couldn't be saved to the path specified.</returns>
        public bool Save(string path)
        {
            // Make sure we have enough space on disk to save this in the specified path.
            if (!CheckDiskSpace(path))
            {
                // Running out of space raises an exception, while other failures return false.
                throw new DiskFullException("Not enough space on disk.");
            }

            // Store in the file loaded
            if (path != FilePath)
            {
                // open the file for edit, overwrite the file if it exists, create it if it 
                // doesn't exist, and set the FStream member accordingly
                var isOpen = OpenFileOverWrite(path);

                if (!isOpen)
                {
                    return false;
                }
            }
            // A file that fell back to read-only in Load cannot be saved over and returns false
            // here.
            if (FStream != null && FStream.CanWrite)
            {
                // Truncating before writing stops a shorter XML from leaving old trailing bytes at
                // the end of the file.
                FStream.SetLength(0);
                FStream.Position = 0;

                // Serialize the PyroSmartDO object into a XML - PSD structured file
                PyroSmartDOServices.XMLSerialize(PyroSmartDO, path, FStream);
            }
            else
            {
                return false;
            }

            if (!File.Exists(path))
            {
                // the file didn't save to the path for some unexpected reason.
                throw new FileOperationException(FormattedMessages.FA_PathDoesntExistAfterSave(path));
            }
            if (FStream == null)
            {
                // the fstream is null for some unexpected reason.
                throw new FileOperationException(FormattedMessages.FA_EmptyStreamAfterSave(path));
            }
            if (!FStream.CanWrite)
            {
                // the fstream is readonly for some unexpected reason.
                throw new FileOperationException(FormattedMessages.FA_CannotWriteAfterSave(path));
            }

            return true;
        }

        private bool CheckDiskSpace(string path)
        {
            bool bHaveEnoughSpace;

            // serialize the PyroSmartDO and save it to a MemoryStream to find the file length.
            XmlSerializer serializer = new XmlSerializer(typeof(PyroSmartDO));
            MemoryStream memoryStream = new MemoryStream();
            // The data is serialized only to measure its size. The stream is discarded and the
            // file is written later.
            serializer.Serialize(memoryStream, PyroSmartDO);

            long lFreeSpace = 0;            
            string sDrive = string.IsNullOrEmpty(path) ? string.Empty : Path.GetPathRoot(path);

            if (string.IsNullOrEmpty(sDrive))
            {
                // No drive root to query, so the size test is skipped.
                lFreeSpace = -1;
            }
            else
            {
                // Remove the trailing '\' from the drive root
                sDrive = sDrive.Remove(sDrive.Length - 1);

                lFreeSpace = DiskSpace.GetFreeDiskSpace(sDrive);
            }

            // A result of -1 skips the size test, so the save goes ahead as if space were enough.
            if (lFreeSpace != -1)
            {
                // Overwriting the held file frees its old length, so only the growth counts. For
                // example, 12,000 new bytes over a 10,000-byte file need 2,000 free. A smaller
                // result needs nothing.
                if (path == FilePath)
                {
                    // If we're overwriting the current PyroSmartDO, we need to know the 
                    //  current file size, as it will affect the total disk space required.
                    FileInfo info = new FileInfo(FilePath);

                    // If the lFreeSpace + the size of the PyroSmartDO file 
                    // is larger than the length of the memoryStream, return true;
                    if ((memoryStream.Length - info.Length) > lFreeSpace)
                    {
                        // return False - 
                        // Not enough space on disk to complete the save operation
                        memoryStream.Close();
                        return false;
                    }
                }
                else
                {
                    if (memoryStream.Length > lFreeSpace)
                    {
                        // return False - 
                        // Not enough space on disk to complete the save operation
                        memoryStream.Close();
                        return false;
                    }
                }

            }

            // Cleanup memoryStream
            memoryStream.Close();

            // return True - 
            // Enough space to perform a save operation 
	        bHaveEnoughSpace = true;
			return bHaveEnoughSpace;
        }

        /// <summary>
        /// Saves the PyroSmartDO to the path originating from
        /// the original Load or LoadReadOnly path, if any.
        /// </summary>
        /// <returns>Returns false if the PSD couldn't be saved.</returns>
        public bool Save()
        {
            // Uses the path of whichever file is held, which may be a file opened by an earlier
            // Save(path).
            return Save(FilePath);
        }

        #endregion

        #region Close methods
        /// <summary>
        /// Closes the file stream of any loaded PSD file.
        /// The <see cref="PyroSmartDO"/> itself is kept.
        /// </summary>
        public void Close()
        {
            // The loaded data stays in memory and can still be serialized or saved to a new path.
            FStream = null;
        }

        #endregion

        #endregion

        #region Public Static Utility Methods
        #region Static methods
        /// <summary>
        /// Gets the type of the current PyroSmartDO object.
        /// </summary>
        public PyroSmartDOServices.PyroSmartDOType PyroSmartDOType
        {
            get
            {
                // PyroSmartDO is null after a failed load or after Dispose.
                return PyroSmartDOServices.GetPyroSmartDOType(PyroSmartDO);
            }
        }
        #endregion
        #endregion

        #region Accessor Methods
        /// <summary>
        /// Relays the PyroSmartDO
        /// </summary>
        public PyroSmartDO PyroSmartDO
        {
            get 
            {
                return _smartDO;
            }
        }
        #endregion

        #region Finalize / IDispose

        /// <summary>
        /// Manual garbage collection
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Manual garbage collection
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls and the finalizer after Dispose do nothing.
            if (!this._disposed)
            {
                if (disposing)
                {
                    // explicit dispose
                    _smartDO = null;
                }

                // This runs on both the explicit and the finalizer paths. It closes the field
                // directly and skips the property setter.
                if (_fstream != null)
                {
                    _fstream.Close();
                    _fstream = null;
                }
            }

            _disposed = true;
        }

        /// <summary>
        /// Manual garbage collection
        /// </summary>
        ~PyroSmartFA()
        {
            Dispose(false);
        }
        #endregion
    }
}
