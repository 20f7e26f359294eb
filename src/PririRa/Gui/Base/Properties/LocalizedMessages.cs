namespace PririRa.Gui.Base.Properties
{
    /// <summary>
    ///   Messages looked up by number; their texts stand in Resources.resx under the same key.
    /// </summary>
    public static class LocalizedMessages
    {
        /// <summary>
        ///   Copying the plate to the clipboard failed.
        /// </summary>
        public static string MF0082 {
            get {
                return Resources.ResourceManager.GetString("MF0082", Resources.Culture);
            }
        }
    }
}
