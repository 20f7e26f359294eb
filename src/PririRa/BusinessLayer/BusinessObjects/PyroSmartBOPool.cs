using System;
using System.Collections.Generic;
using System.Linq;
using PririRa.Interfaces;
using System.IO;
using System.Threading;

namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// This pool implements a weak collection of IPyroSmartBOs.
    /// Add() adds a reference to the collection.
    /// Find() returns the objects that are still alive and share the given source.
    /// With every Add and Find call, the collection tries to clean up all dead references.
    /// </summary>
    /// 
	/// <remarks>
    /// In most cases, FIND is only called if we don't hold a hard reference. In such cases there should be only one match.
    /// To avoid the memory overhead of a hard reference, references are stored as weak references.
    /// </remarks>
    class PyroSmartBoPool
    {
        /// <summary>
        /// Holds an IPyroSmartBO without keeping it alive, so a business object can be collected
        /// once no one else references it.
        /// </summary>
        public class WeakIPyroSmartBOReference : WeakReference
        {
            public WeakIPyroSmartBOReference(IPyroSmartBO pyroSmartBO) : base(pyroSmartBO) { }

            public string GetSource()
            {
                // Target can become null between the IsAlive check and its use, so both are
                // tested; a dead reference reports an empty source.
                if (!IsAlive || Target == null)
                    return string.Empty;

                return ((IPyroSmartBO)Target).Source;
            }

            public IPyroSmartBO GetPyroSmartBO()
            {
                if (!IsAlive || Target == null)
                    return null;
                else
                    return (IPyroSmartBO)Target;
            }
        }

        private List<WeakIPyroSmartBOReference> _references;
        private string _objectFilter;

        // Singleton items
        private static PyroSmartBoPool _instance = null;
        private static readonly Mutex _mutex = new Mutex();

        /// <summary>
        /// Every Add also prunes collected entries, so the list does not grow with dead references.
        /// </summary>
        public void Add(IPyroSmartBO pyroSmartBO)
        {
            lock (_references)
            {
                _references.Add(new WeakIPyroSmartBOReference(pyroSmartBO));
                ClearDeadReferences();
            }
        }

        private void ClearDeadReferences()
		{
            _references.RemoveAll(reference => !reference.IsAlive);
        }

        private PyroSmartBoPool()
        {
            _references = new List<WeakIPyroSmartBOReference>(1000); // random initial size
        }

        public static PyroSmartBoPool Instance()
        {
            try
            {
                // The mutex serialises the first creation so concurrent callers get the same
                // instance.
                _mutex.WaitOne();
                if (_instance == null)
                    _instance = new PyroSmartBoPool();
                _mutex.ReleaseMutex();
            }
            catch (Exception)
            {
                _mutex.ReleaseMutex();
            }
            return _instance;
        }

        /// <summary>
        /// Find looks for all items with the same source.
        /// </summary>
        public IPyroSmartBO[] Find(string source)
        {
            lock (_references)
            {
                ClearDeadReferences();
                // The source is kept in a field because the FindAll predicate takes only the
                // reference; the lock keeps concurrent Find calls from sharing this field.
                _objectFilter = source;
                return _references.FindAll(FindObjectsWithMatchingSource).ConvertAll(ConvertToIPyroSmartBO).ToArray();
            }
        }

        private bool FindObjectsWithMatchingSource(WeakIPyroSmartBOReference w)
        {
            // Sources are compared as full paths, so a relative and an absolute path to the same
            // file match; an empty source or filter never matches.
            return w.IsAlive && !String.IsNullOrEmpty(w.GetSource()) && !String.IsNullOrEmpty(_objectFilter) && (String.Compare(Path.GetFullPath(w.GetSource()), Path.GetFullPath(_objectFilter)) == 0);
        }

        private static IPyroSmartBO ConvertToIPyroSmartBO(WeakIPyroSmartBOReference w)
        {
            // This can return null if the object was collected after the filter ran.
            return (IPyroSmartBO)w.Target;
        }
    }
}
