using System;
namespace PririRa.Interfaces
{

    /// <summary>
    /// Base interface that will be implemented by PyroSmart file - DO objects.
    /// </summary>
    public interface IPyroSmart
    {
        /// <summary>
        /// Gets and sets the name of the creator of the file
        /// </summary>
        string CreatedBy
        {
            // The same five metadata fields are shared by every saved document type.
            get;
            set;
        }

        /// <summary>
        /// Gets and sets teh date for the creation
        /// </summary>
        DateTime CreatedDate
        {
            // When the document was created.
            get;
            set;
        }

        /// <summary>
        /// Gets and sets name of the file
        /// </summary>
        string Name
        {
            // Document name.
            get;
            set;
        }



        /// <summary>
        /// Gets or sets note about the file
        /// </summary>
        string Note
        {
            // Free-text note.
            get;
            set;
        }
        /// <summary>
        /// Gets and sets the major pyrosmart version of the file
        /// </summary>
        int Major
        {
            // Major, Minor, Build and Revision record the version that wrote the file; setups are
            // matched on major and minor.
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the minor pyrosmart version of the file
        /// </summary>
        int Minor
        {
            // Minor version.
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the build pyrosmart version of the file
        /// </summary>
        int Build
        {
            // Build number.
            get;
            set;
        }

        /// <summary>
        /// Gets and sets the revision pyrosmart version of the file
        /// </summary>
        int Revision
        {
            // Revision number.
            get;
            set;
        }
    }

}
