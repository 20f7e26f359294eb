namespace Sellezo.PyroSmart.BusinessLayer.BusinessObjects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using System.IO;
    using System.Threading;

    /// <summary>
    /// Object that holds and references to all PyroSmartBOs that have not been freed be garbage collector.
    /// </summary>
    internal class PyroSmartBoPool
    {
        #region -- Singleton -------------
        /// <summary>Single instance of this object.</summary>
        private static PyroSmartBoPool _instance = null;

        /// <summary>synchronize the creation of the instance.</summary>
        private static Mutex _mutex = new Mutex();

        /// <summary>A reference object needed to detect if an object is still stroed in the pool</summary>
        public class WeakIPyroSmartBOReference : WeakReference
        {
            /// <summary>Construct a new Weak reference.</summary>
            /// <param name="pyroSmartBO">The pyro smart BO.</param>
            public WeakIPyroSmartBOReference(IPyroSmartBO pyroSmartBO)
            : base(pyroSmartBO, false)
            {
            }

            /// <summary>Gets the source.</summary>
            /// <value>The source.</value>
            public string Source
            {
                get
                {
                    // The object can be collected after IsAlive is read, so Target is checked as
                    // well. The reference is short, so it reads as dead once the object is only
                    // awaiting finalization.
                    if (!IsAlive || Target == null)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return ((IPyroSmartBO)Target).Source;
                    }
                }
            }

            /// <summary>Gets the IPyroSmartBO.</summary>
            /// <value>The IPyroSmartBO.</value>
            public IPyroSmartBO IPyroSmartBO
            {
                get
                {
                    if (!IsAlive || Target == null)
                    {
                        return null;
                    }
                    else
                    {
                        return (IPyroSmartBO)Target;
                    }
                }
            }
        }

        /// <summary>Gets the instance.</summary>
        public static PyroSmartBoPool Instance()
        {
            try
            {
                // The mutex guards only the creation of the instance. Later list operations are
                // not covered by it.
                _mutex.WaitOne();

                if (_instance == null)
                {
                    _instance = new PyroSmartBoPool();
                }

                _mutex.ReleaseMutex();
            }
            catch (Exception)
            {
                _mutex.ReleaseMutex();
            }

            return _instance;
        }
        #endregion

        #region -- Fileds ----------------
        /// <summary>
        /// Holds weak references only, so the pool never keeps a business object alive. 1000 is an
        /// initial capacity, not a limit.
        /// </summary>
        private List<WeakIPyroSmartBOReference> _weakIPyroSmartBOReferenceList = new List<WeakIPyroSmartBOReference>(1000);
        private string _matchString;
        #endregion

        #region -- Construction and Dispose ----
        /// <summary>
        /// disallow user to create a PyroSmartBoPool object
        /// </summary>
        private PyroSmartBoPool()
        {
        }
        #endregion

        #region -- Public methods ----------------
        /// <summary>Adds the specified pyro smart BO.</summary>
        /// <param name="pyroSmartBO">The pyro smart BO.</param>
        public void Add(IPyroSmartBO pyroSmartBO)
        {
            lock (_weakIPyroSmartBOReferenceList)
            {
                _weakIPyroSmartBOReferenceList.Add(new WeakIPyroSmartBOReference(pyroSmartBO));
            }

            // by calling ClearDeadReferences occasionally the poll will
            // not get stale.
            Random random = new Random();
            // Next(0, 10) returns 0 to 9, so about one Add in ten prunes dead entries. This stops
            // collected objects from piling up in the list.
            int num = random.Next(0, 10);
            
            if (num == 0)
            {
                this.ClearDeadReferences();
            }
        }
       
        /// <summary> Private method for ClearDeadReferences</summary>
        /// <remarks>Remove all dead references from the list</remarks>
        private void ClearDeadReferences()
        {
            lock (_weakIPyroSmartBOReferenceList)
            {
                _weakIPyroSmartBOReferenceList.RemoveAll( (pyroSmartBO) => !pyroSmartBO.IsAlive );
            }
        }
    
        /// <summary>Searches for matching source.</summary>
        /// <param name="source">The source.</param>
        /// <returns></returns>
        public IPyroSmartBO[] Find(string source)
        {
            // Dead entries are pruned first, so the search skips references that are already known
            // to be collected.
            ClearDeadReferences();

            WeakIPyroSmartBOReference[] references;
            lock (_weakIPyroSmartBOReferenceList)
            {
                // The predicate is a one-parameter method group, so the value to match is passed
                // through this field.
                _matchString = source;

                references = _weakIPyroSmartBOReferenceList.FindAll(FindObjectsWithMatchingSource).ToArray();
            }

            List<IPyroSmartBO> ret  = references.ToList().ConvertAll(w => ConvertToIPyroSmartBO(w));

            return ret.ToArray();
        }

        /// <summary>Finds the objects with matching source.</summary>
        /// <param name="w">The w.</param>
        /// <returns></returns>
        private bool FindObjectsWithMatchingSource(WeakIPyroSmartBOReference w)
        {
            // Both paths are made absolute, so relative and absolute forms of the same file match.
            // The comparison is case-sensitive. An empty source or an empty query never matches.
            return w.IsAlive
                && !string.IsNullOrEmpty(w.Source)
                && !string.IsNullOrEmpty(_matchString)
                && string.Compare(Path.GetFullPath(w.Source), Path.GetFullPath(_matchString)) == 0;
        }

        /// <summary>Converts to ipyrosmartbo.</summary>
        /// <param name="w">The w.</param>
        /// <returns></returns>
        private IPyroSmartBO ConvertToIPyroSmartBO(WeakIPyroSmartBOReference w)
        {
            // The object can be collected between the filter and this cast, so entries in the
            // returned array may be null.
            return (IPyroSmartBO)w.Target;
        }
        #endregion
    }
}
