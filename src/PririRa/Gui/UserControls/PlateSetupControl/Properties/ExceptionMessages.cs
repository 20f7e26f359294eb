/*
 * Supplies localized exception texts for the plate setup control: a ResourceManager, created on
 * first use, reads each named string from the embedded ExceptionMessages resources in the culture
 * set through Culture, or in the current UI culture while Culture is null.
 */
namespace PririRa.Gui.UserControls.PlateSetupControl.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strings of this part, read from ExceptionMessages.resx.
    /// </summary>
    internal class ExceptionMessages
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access and kept in the static field; the base name
                // must match the embedded resource's full name or every lookup fails.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PririRa.Gui.UserControls.PlateSetupControl.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string PlateControllerNotInitialized
        {
            // Returns null when the resources hold no entry of this name.
            get { return ResourceManager.GetString("PlateControllerNotInitialized", resourceCulture); }
        }

        internal static string UnsupportedQualityValue
        {
            get { return ResourceManager.GetString("UnsupportedQualityValue", resourceCulture); }
        }
    }
}
