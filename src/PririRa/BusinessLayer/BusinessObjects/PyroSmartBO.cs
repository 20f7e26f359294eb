using System;
using System.Linq;
using System.Xml.Serialization;

using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer.FileAccessor;
using PririRa.Interfaces;
using PririRa.Utils;


namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// The base class for all Business objects. It contains all methods that are
    /// common to all business objects.
    /// </summary>
    public abstract class PyroSmartBO : IPyroSmartBO, IDisposable
    {
        #region -- Fields -------------------------------------------------
        /// <summary>
        /// The PyroSmartFA for the PyroSmartBO
        /// </summary>
        private PyroSmartFA _fa;
        #endregion

        #region -- Properties ---------------------------------------------

        /// <summary>
        /// Allows to a PyroSmartBO object's to act as a Factory for creating a true object of the same type
        /// </summary>
        /// <param name="smartObj">The smart object.</param>
        /// <returns></returns>
        public abstract PyroSmartBO CreateFromDataObject(
            PyroSmartDO smartObj);

        #endregion

        #region -- Internal constructors ----------------------------------

        /// <summary>
        /// Base clase for all business objects
        /// </summary>
        public PyroSmartBO()
            : this(new PyroSmartFA())
        {
        }

        /// <summary>
        /// Base constructor for other PyroSmartBOs.
        /// </summary>
        /// <param name="smartObj">The smart obj to modify.</param>
        internal PyroSmartBO(PyroSmartDO smartObj)
            : this(new PyroSmartFA(smartObj))
        {
        }

        /// <summary>
        /// Base constructor for business objects
        /// </summary>
        /// <param name="fa">PyroSmartFA object.</param>
        public PyroSmartBO(PyroSmartFA fa)
        {
            // Every constructor chain ends here, so each business object is registered in the pool
            // before _fa is set. The pool keeps only a weak reference, so registration does not
            // keep the object alive. While construction runs, Source is empty, and Find never
            // matches an empty source.
            PyroSmartBoPool.Instance().Add(this);
            _fa = fa;
        }
        #endregion

        #region -- Properties ---------------------------------------------

        /// <summary>
        /// Internal access the PyroSmartDO object.
        /// </summary>
        internal PyroSmartDO PyroSmartDO
        {
            // After Dispose, FA is null. This member and the others that use FA without a check
            // then throw NullReferenceException. Only Close and Source allow for a null FA.
            get { return FA.PyroSmartDO; }
        }

        /// <summary>
        /// The data object behind this business object (not a copy).
        /// </summary>
        public PyroSmartDO ToPyroSmartDO()
        {
            return PyroSmartDO;
        }
        #endregion

        #region -- IPyroSmartBO implementaion -----------------------------

        /// <summary>
        /// Load a a file from the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public virtual bool Load(string path)
        {
            return FA.Load(path);
        }

        /// <summary>
        /// XMLs the serialize.
        /// </summary>
        /// <returns></returns>
        public string XMLSerialize()
        {
            return FA.XMLSerialize();
        }

        /// <summary>
        /// XMLs the deserialize.
        /// </summary>
        /// <param name="pyroSmartDOXML">The pyro smart DOXML.</param>
        public void XMLDeserialize(string pyroSmartDOXML)
        {
            FA.XMLDeserialize(pyroSmartDOXML);
        }

        /// <summary>
        /// Save the PyroSmartBO to the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public bool Save(string path)
        {
            return FA.Save(path);
        }

        /// <summary>
        /// Save the file to it's current location.
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            return FA.Save();
        }

        /// <summary>
        /// Close the current DataObject.
        /// </summary>
        public void Close()
        {
            // FA is null after Dispose(true), so a later Close does nothing.
            if (FA != null)
            {
                FA.Close();
            }
        }

        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>The source.</value>
        public string Source
        {
            get
            {
                // A disposed object reports an empty source instead of null, and the pool treats
                // an empty source as matching nothing.
                if (FA == null)
                {
                    return string.Empty;
                }
                else
                {
                    return FA.FilePath;
                }
            }
        }


        #endregion

        #region -- Protected Helper methods --------------------------------
        /// <summary>
        /// Gets the PyroSmartFA object.
        /// </summary>
        protected PyroSmartFA FA
        {
            get { return _fa; }
        }

        /// <summary>
        /// Returns true if there is a this.PyroSmartObject object
        /// </summary>
        /// <returns></returns>
        protected bool HasData()
        {
            // This throws if called after Dispose, because FA is not checked for null here.
            if (FA.PyroSmartDO != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region -- IDataObject Members ------------------------------------

        /// <summary>Gets a value indicating whether this instance is read only.</summary>
        /// <value>
        ///     <c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public bool IsReadOnly
        {
            get { return FA.IsReadOnly; }
        }
        #endregion

        #region -- IDispose Members ------------------------------------
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Once managed cleanup has run, the finalizer's Dispose(false) pass is not needed, so
            // it is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        ///     <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // _fa is released only on the disposing path. From the finalizer, disposing is false
            // and _fa is not touched.
            if (disposing && _fa != null)
            {
                _fa.Dispose();
                // Clearing _fa makes a repeated Dispose, Close or Source read see null instead of
                // a disposed accessor.
                _fa = null;
            }

            // ok to call again.
            this.Close();
        }

        /// <summary>
        /// Deconstructter
        /// </summary>
        ~PyroSmartBO()
        {
            // On this path disposing is false, so only Close runs, against whatever FA still
            // holds.
            Dispose(false);
        }

        #endregion

        #region -- Shared Properties --------------------------------------
        /// <summary>Gets or sets the version major.</summary>
        /// <value>The version major.</value>
        public int Major
        {
            // The version fields read and write FA.PyroSmartDO directly. When HasData is false
            // they throw.
            get { return FA.PyroSmartDO.Major; }
            set { FA.PyroSmartDO.Major = value; }
        }
        /// <summary>Gets or sets the version minor.</summary>
        /// <value>The version minor.</value>
        public int Minor
        {
            get { return FA.PyroSmartDO.Minor; }
            set { FA.PyroSmartDO.Minor = value; }
        }
        /// <summary>Gets or sets the version build.</summary>
        /// <value>The version build.</value>
        public int Build
        {
            get { return FA.PyroSmartDO.Build; }
            set { FA.PyroSmartDO.Build = value; }
        }
        /// <summary>Gets or sets the version revision.</summary>
        /// <value>The version revision.</value>
        public int Revision
        {
            get { return FA.PyroSmartDO.Revision; }
            set { FA.PyroSmartDO.Revision = value; }
        }

        #endregion

        #region -- ChangeLog Stuff -------------------------------------
        /// <summary>
        /// Adds new change log item with info about the change
        /// </summary>
        /// <param name="description">
        /// Description of what was changed
        /// </param>
        public void AddChangeLogItem(string description)
        {
            // Create new log entry
            CChange change = new CChange();
            // The user name comes from the current user singleton at the moment of the change. The
            // time is local time, not UTC.
            change.ChangedBy = PyroSmartUser.Instance().Name;
            change.ChangedDate = DateTime.Now;
            change.Description = description;
            // Index is the count before the add, so entries are numbered from zero in insertion
            // order: the first gets 0, the third 2. This holds only while entries are appended
            // through these methods.
            change.Index = PyroSmartDO.Changelog.Count;

            // Add to log
            this.PyroSmartDO.Changelog.Add(change);
        }

        /// <summary>
        /// Adds new change log item with info about the change
        /// </summary>
        /// <param name="description">
        /// Description of what was changed
        /// </param>
        /// <param name="source">
        /// What type of tag was changed
        /// </param>
        /// <param name="fromValue">
        /// Value before the change
        /// </param>
        /// <param name="toValue">
        /// Value after the change
        /// </param>
        /// <param name="type">
        /// The analysis type that the change is for
        /// </param>
        public void AddChangeLogItem(
            string description,
            string source,
            string fromValue,
            string toValue,
            string type)
        {
            // Create new log entry
            CChange change = new CChange();
            change.ChangedBy = PyroSmartUser.Instance().Name;
            change.ChangedDate = DateTime.Now;
            change.Description = description;
            // Same zero-based numbering as the overload above.
            change.Index = PyroSmartDO.Changelog.Count;

            change.Source = source;
            change.FromValue = fromValue;
            change.ToValue = toValue;
            // The enum is stored as its name text, so renaming an AssayType member changes what
            // new entries record.
            change.Type = type.ToString();

            // Add to log
            this.PyroSmartDO.Changelog.Add(change);
        }

        /// <summary>
        /// Adds new change log item with info about the change
        /// </summary>
        /// <param name="description">
        /// Description of what was changed
        /// </param>
        /// <param name="source">
        /// What type of tag was changed
        /// </param>
        /// <param name="fromValue">
        /// Value before the change
        /// </param>
        /// <param name="toValue">
        /// Value after the change
        /// </param>
        /// <param name="wellID">
        /// The well that was changed
        /// </param>
        /// <param name="type">
        /// The analysis type that the change is for
        /// </param>
        public void AddChangeLogItem(
            string description,
            string source, 
            string fromValue,
            string toValue,
            string wellID,
            string type)
        {
            // Create new log entry
            CChange change = new CChange();
            change.ChangedBy = PyroSmartUser.Instance().Name;
            change.ChangedDate = DateTime.Now;
            change.Description = description;
            change.Index = PyroSmartDO.Changelog.Count;

            change.Source = source;
            change.FromValue = fromValue;
            change.ToValue = toValue;
            // Only this overload records a well. The other overloads leave Well unset.
            change.Well = wellID;
            change.Type = type.ToString();

            // Add to log
            this.PyroSmartDO.Changelog.Add(change);
        }

        /// <summary>
        /// gets the entire change log
        /// </summary>
        /// <returns>
        /// A CChangelog object with all changes
        /// </returns>
        public CChangelog GetChangeLog()
        {
            return this.PyroSmartDO.Changelog;
        }
        #endregion
    }//class PyroSmartBO
}//namespace PririRa.BusinessLayer.BusinessObjects
