namespace PririRa.Analysis.Structures.PyroGram
{
    /// <summary>
    /// Texts shared by the pyrogram views and overviews.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Shown in a well's overview information when the run's dispensation order is not the
        /// one of the well's assay setup.
        /// </summary>
        public const string DISPENSE_ORDER_MISMATCH_MESSAGE = "The dispensation order of the run differs from the one of the assay setup.";
    }
}
