namespace PririRa.Interfaces
{
    /// <summary>
    /// Interface for WellSetup, which will inturn hold one to many
    /// WellAnalysisSetups. Each setup will be of different assaytype,
    /// where this setup will hold the corresponding setup.
    /// </summary>
    public interface IWellSetup : IPyroSmart
    {

        /// <summary>
        /// Gets or sets the DispensationOrder for the setup
        /// </summary>
        string DispensationOrder
        {
            // Changing it makes the per-dispensation arrays in the analysis setups the wrong
            // length.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Multishot dispensationOrder which is used when doing multi serie run analysis
        /// </summary>
        string MultiShotDispensationOrder
        {
            // Used instead of DispensationOrder for multi-series analysis.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if this is allowed to edit or is it locked for user editing. If it is locked, additional
        /// measuring can be done towards mispension by use of the QCKit.
        /// </summary>
        bool Locked
        {
            // Locked setups may not be edited by the user.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the assaytype of the setup
        /// </summary>
        string AssayType
        {
            // Assay type of the setup.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the setup
        /// </summary>
        string Type
        {
            // Type of the setup.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the subtype of the setup
        /// </summary>
        string SubType
        {
            // Subtype of the setup.
            get;
            set;
        }

        /// <summary>
        /// Method to retrieve the well analysis setup in the index position
        /// </summary>
        /// <param name="index">The zero based index of the setup to retrieve</param>
        /// <returns>A IWellAnalysisSetup interface of the setup in the specified index position</returns>
        IWellAnalysisSetup GetWellAnalysisSetup(int index);

        /// <summary>
        /// Method to retrieve the well analysis setup in the index position
        /// </summary>
        /// <param name="assayType">The assay type of the setup in question</param>
        /// <param name="majorVersion">The nr of the major version</param>
        /// <param name="minorVersion">The nr of the minor version</param>
        /// <returns>A IWellAnalysisSetup interface of the setup matching the information given</returns>
        IWellAnalysisSetup GetWellAnalysisSetup(string assayType, int majorVersion, int minorVersion);


        /// <summary>
        /// Method to get the Nr of well analysis setups on this object
        /// </summary>
        /// <returns>The Nr of well analysis setups on this object</returns>
        int NrWellAnalysisSetups();


        /// <summary>
        /// Method to remove a setup of a specific assayType and version
        /// </summary>
        /// <param name="assayType">The unique assayType of the setup to be deleted</param>
        /// <param name="majorVersion">The full major version of the setup to be deleted</param>
        /// <param name="minorVersion">The full minor version of the setup to be deleted</param>
        void RemoveWellAnalysisSetup(string assayType, int majorVersion, int minorVersion);


        /// <summary>
        /// Method to add new or replace WellAnalysisSetup of the same assayType and version
        /// </summary>
        /// <param name="wellAnalysisSetup">The wellAnalysisSetup to add or replace</param>
        void AddOrReplaceWellAnalysisSetup(IWellAnalysisSetup wellAnalysisSetup);

        /// <summary>
        /// Method to remove all the WellAnalysisSetups
        /// </summary>
        void RemoveAllWellAnalysisSetups();
    }
}
