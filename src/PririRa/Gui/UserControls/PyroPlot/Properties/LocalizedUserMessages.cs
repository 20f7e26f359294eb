/*
 * Gives typed access to two user-facing texts kept in an embedded resource. Both properties go
 * through one ResourceManager that is created on first use, and both use the culture held in
 * Culture.
 */
namespace PririRa.Gui.UserControls.PyroPlot.Properties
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
                // Created once and kept; every later lookup in this class goes through the same
                // manager.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PririRa.Gui.UserControls.PyroPlot.Properties.LocalizedUserMessages", typeof(LocalizedUserMessages).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// Shared by both properties, so setting it changes every later lookup in this class. Null
        /// leaves the choice to the current UI culture.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ClickToEditPeakHeight
        {
            get { return ResourceManager.GetString("ClickToEditPeakHeight", resourceCulture); }
        }

        internal static string PeakPosition
        {
            get { return ResourceManager.GetString("PeakPosition", resourceCulture); }
        }
    }
}
