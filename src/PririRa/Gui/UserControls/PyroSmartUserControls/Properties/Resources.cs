/*
 * Loads the user controls' warning icon from the embedded resources, through a ResourceManager
 * that is created the first time it is needed.
 */
namespace PririRa.Gui.UserControls.PyroSmartUserControls.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Images of the user controls (blank placeholders: the art is not at hand).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PririRa.Gui.UserControls.PyroSmartUserControls.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap ic_warning_B20H20
        {
            // Each access asks the manager again, in the current UI culture, and casts the result
            // to Bitmap. A missing key gives null.
            get { return (Bitmap)ResourceManager.GetObject("ic_warning_B20H20", CultureInfo.CurrentUICulture); }
        }
    }
}
