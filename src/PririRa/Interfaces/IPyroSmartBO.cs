using System;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Encapsulates the PyroSmartDO and expose the persistance methods,
    /// State and SourcePath properties
    /// </summary>
    public interface IPyroSmartBO : IDisposable
    {
        /// <summary>
        /// Method to load a file as a PyroSmartDO and deserialize it
        /// </summary>
        /// <param name="path">The filepath to the file to load</param>
        /// <returns>True if load was succeseful - otherwise false</returns>
        bool Load(string path);

        /// <summary>
        /// Method to save the PyroSmartBo as a PyroSmartDO in XMLformat
        /// </summary>
        /// <param name="path">The filepath to the file save</param>
        /// <returns>True if save was succeseful - otherwise false</returns>
        bool Save(string path);

        /// <summary>
        /// Method to do cleanup in preparation for destruction of the object/instance 
        /// </summary>
        void Close();

        /// <summary>
        /// Method to serialize the the PyroSmartDO to XMLformat
        /// </summary>
        /// <returns>The PyroSmartDO in XMLformat</returns>
        string XMLSerialize();

        /// <summary>
        /// Method to deserialize the PyroSmartDO from XMLformat
        /// </summary>
        /// <param name="pyroSmartDOXML">The PyroSmartDO in XMLformat</param>
        void XMLDeserialize(string pyroSmartDOXML);

        /// <summary>
        /// Accessor for the filepath on disk where the document is located
        /// </summary>
        string Source
        {
            // Empty until the document has been loaded from or saved to a file.
            get;
        }

        /// <summary>
        /// Accessor for if this is a read only PyroSmartBO instance
        /// </summary>
        bool IsReadOnly
        {
            // A read-only instance must not be saved over its source.
            get;
        }

        /// <summary>
        /// Method to Add items to the changelog
        /// </summary>
        /// <param name="description">Free text describing the change made</param>
        void AddChangeLogItem(string description);

        /// <summary>
        /// Method to Add items to the changelog
        /// </summary>
        /// <param name="description">Free text describing the change made</param>
        /// <param name="source">Place in the file where the change was made for instance Instrument Settings/endTemperature</param>
        /// <param name="fromValue">Value the item was changed from, if any</param>
        /// <param name="toValue">Value the item was changed to, if any</param>
        /// <param name="type">Is this a protocol or wellsetup change</param>
        void AddChangeLogItem(string description, string source, string fromValue, string toValue, string type);

        /// <summary>
        /// Method to Add items to the changelog
        /// </summary>
        /// <param name="description">Free text describing the change made</param>
        /// <param name="source">Place in the file where the change was made for instance Instrument Settings/endTemperature</param>
        /// <param name="fromValue">Value the item was changed from, if any</param>
        /// <param name="toValue">Value the item was changed to, if any</param>
        /// <param name="wellID">If the change uses the wellnumber in the items id
        /// the cid.id attribute will be used to store the this in the change log</param>
        /// <param name="type">Is this a protocol or wellsetup change</param>
        void AddChangeLogItem(string description, string source, string fromValue, string toValue, string wellID, string type);

        /// <summary>
        /// Method to retrieve the changelogobject from the pyrosmartdo
        /// </summary>
        /// <returns>The run changelog stored in the PyroSmartDO</returns>
        CChangelog GetChangeLog();
    }
}
