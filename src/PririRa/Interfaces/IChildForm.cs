using System;
using System.Windows.Forms;

namespace PririRa.Interfaces
{

    /// <summary>
    /// Encapsulated a child form toward the mdi form and bessically every application
    /// involved with the childform.
    /// </summary>
    public interface IChildForm
    {

        /// <summary>
        /// This event is fired when columns or minor/major is changed for a document
        /// the user view accepts to change the settings and
        /// the document is dirty but not saved.Possible to listen to event. Can exist
        /// on any form that has the document in focus and can it dirty.
        /// </summary>
        event EventHandler OnDirtyChanged;

        /// <summary>
        /// Saves the document to the specified file.
        /// The first time it ask for a filename
        /// </summary>
        bool Save();

        /// <summary>
        /// Asks the user for a filename and saves
        /// </summary>
        bool SaveAs();

        /// <summary>
        /// Property that indicates the non-saved status for a document
        /// </summary>
        bool Dirty
        {
            // Read-only here; only the owning controller changes it.
            get;
        }

        /// <summary>
        /// Gets the filename the document is open (and saved) in
        /// </summary>
        string FileName
        {
            // Empty or null until the first Save or SaveAs, so Save then asks for a name.
            get;
        }

        /// <summary>
        /// Gets the tag of the document 
        /// </summary>
        string ChildType
        {
            // Tag telling which kind of document the child holds, so the host can act on it.
            get;
        }


        /// <summary>
        /// Gets the specific toolbar for the document - sort of the specific menus
        /// for the document
        /// </summary>
        ToolStrip ToolStrip
        {
            // Toolbar merged into the main window while this child is active.
            get;
        }

        /// <summary>
        /// Gets the specific menubar for the document - sort of the specific menus
        /// for the document
        /// </summary>
        MenuStrip MenuStrip
        {
            // Menu merged into the main window while this child is active.
            get;
        }
    }
}
