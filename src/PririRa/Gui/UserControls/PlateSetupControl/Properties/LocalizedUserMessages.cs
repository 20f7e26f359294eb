/*
 * Supplies localized prompt texts asking for the entry, note and sample IDs of a run setup. A
 * static ResourceManager, made on first use, reads them from the embedded LocalizedUserMessages
 * resources. Setting Culture picks the language, while null leaves it to the current UI culture.
 */
namespace PririRa.Gui.UserControls.PlateSetupControl.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strings of this part, read from LocalizedUserMessages.resx.
    /// </summary>
    internal class LocalizedUserMessages
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Built lazily once and shared by every property below; the base name has to equal
                // the resource's full manifest name.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PririRa.Gui.UserControls.PlateSetupControl.Properties.LocalizedUserMessages", typeof(LocalizedUserMessages).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Culture is shared static state: setting it changes the language of every later lookup in
        /// this class.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string EnterRunSetupEntryIDString
        {
            get { return ResourceManager.GetString("EnterRunSetupEntryIDString", resourceCulture); }
        }

        internal static string EnterRunSetupNoteIDString
        {
            get { return ResourceManager.GetString("EnterRunSetupNoteIDString", resourceCulture); }
        }

        internal static string EnterRunSetupSampleIDString
        {
            get { return ResourceManager.GetString("EnterRunSetupSampleIDString", resourceCulture); }
        }
    }
}
