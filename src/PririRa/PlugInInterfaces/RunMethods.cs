namespace PririRa.PlugInInterfaces {
    /// <summary>
    /// The assay types of the built-in analyses, as the assay type strings name them.
    /// </summary>
    public static class RunMethods {
        public const string AQ = "AQ";
        public const string GT = "GT";
        public const string CpG = "CpG";
        public const string SQA = "SQA";
    }
}
