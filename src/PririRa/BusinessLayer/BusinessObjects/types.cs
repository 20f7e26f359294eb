namespace PririRa.BusinessLayer.BusinessObjects
{
    /// <summary>
    /// Texts the Pyret import stores as the serial number and IP number of the instrument of an
    /// imported run (the data file names neither).
    /// </summary>
    internal static class types
    {
        internal const string files_file2 = "Imported from Pyret data file";

        internal const string files_file3 = "Imported from Pyret data file";
    }
}
