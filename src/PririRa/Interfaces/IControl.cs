using System;
namespace PririRa.Interfaces
{
    /// <summary>
    /// The control owns its document, so Dispose is expected to release it.
    /// </summary>
    public interface IControl : IDisposable
    {

        /// <summary>
        /// Access to the run Document
        /// </summary>
        IPyroSmartBO Document
        {
            // Read-only here; the document comes in when the control is created.
            get;
        }


        /// <summary>
        /// Name of control according to document.
        /// </summary>
        string Name
        {
            // Kept in step with the document name.
            get;
            set;
        }


        /// <summary>
        /// Saves to the given path, which becomes the document file.
        /// </summary>
        void Save(string file_name);
        /// <summary>
        /// Saves to the current file.
        /// </summary>
        void Save();
    }
}
