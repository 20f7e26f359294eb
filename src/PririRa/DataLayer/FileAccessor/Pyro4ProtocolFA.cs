/*
 * Holds one CPyro4Protocol in memory and moves it between XML files or strings and that object.
 * Load reads a file through Pyro4ProtocolLoader and records its path and read-only state, and Save
 * writes the object back with XmlSerializer. XMLDeserialize and XMLSerialize do the same with
 * strings and leave the path alone. Close forgets the path, and Dispose also drops the protocol.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;

namespace PririRa.DataLayer.FileAccessor
{
    /// <summary>
    /// File accessor for a Pyro4 protocol file (a CPyro4Protocol document), used by the
    /// Pyro4ProtocolBO as PyroSmartFA is by the run objects. No file held this class; it takes
    /// only the members its callers use. Failures throw.
    /// </summary>
    public class Pyro4ProtocolFA : IDisposable
    {
        private CPyro4Protocol _protocol;
        private string _filePath = string.Empty;
        /// <summary>
        /// Load sets this from the file's ReadOnly attribute, and LoadReadOnly forces it true. It
        /// only blocks Save to the path currently held.
        /// </summary>
        private bool _readOnly;

        public Pyro4ProtocolFA() : this(new CPyro4Protocol())
        {
        }

        public Pyro4ProtocolFA(CPyro4Protocol protocol)
        {
            _protocol = protocol;
        }

        public CPyro4Protocol Protocol
        {
            get { return _protocol; }
        }

        public string FilePath
        {
            get { return _filePath; }
        }

        public bool IsReadOnly
        {
            get { return _readOnly; }
        }

        public bool Load(string path)
        {
            // FileShare.ReadWrite lets the file be read even while another process has it open for
            // writing.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                _protocol = new Pyro4ProtocolLoader().XmlDeserialize(fs);
            }
            // If deserializing throws, the path and read-only flag keep their earlier values.
            _filePath = path;
            _readOnly = (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0;
            return _protocol != null;
        }

        public bool LoadReadOnly(string path)
        {
            bool loaded = Load(path);
            // This applies even to a writable file. For example, after LoadReadOnly("a.xml"),
            // Save("b.xml") succeeds and moves the path to b.xml. The flag stays true, so a later
            // Save() returns false.
            _readOnly = true;
            return loaded;
        }

        public bool XMLDeserialize(string pyro4ProtocolXML)
        {
            // The string is encoded as UTF-8 bytes before the loader reads it.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(pyro4ProtocolXML)))
            {
                _protocol = new Pyro4ProtocolLoader().XmlDeserialize(ms);
            }
            return _protocol != null;
        }

        public string XMLSerialize()
        {
            using (StringWriter sw = new StringWriter())
            {
                new XmlSerializer(typeof(CPyro4Protocol)).Serialize(sw, _protocol);
                return sw.ToString();
            }
        }

        public bool Save(string path)
        {
            // An exact, case-sensitive string comparison.
            if (_readOnly && path == _filePath)
            {
                return false;
            }
            // FileMode.Create replaces any existing file of that name.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(CPyro4Protocol)).Serialize(fs, _protocol);
            }
            _filePath = path;
            return true;
        }

        public bool Save()
        {
            // After Close, or on an instance that never loaded, the path is empty and FileStream
            // throws ArgumentException.
            return Save(FilePath);
        }

        public void Close()
        {
            _filePath = string.Empty;
        }

        public void Dispose()
        {
            Close();
            _protocol = null;
        }
    }
}
