/*
 * Disposable protocol object that loads and saves by path, converts to and from XML strings, and
 * reports its source and read-only state.
 */
using System;

namespace PririRa.Interfaces
{
    public interface IPyro4ProtocolBO : IDisposable
    {
        string Name { get; set; }
        bool Load(string path);
        bool Save(string path);
        bool Save();
        void Close();

        string XMLSerialize();
        void XMLDeserialize(string pyroSmartDOXML);

        string Source { get; }
        bool IsReadOnly { get; }
    }
}
