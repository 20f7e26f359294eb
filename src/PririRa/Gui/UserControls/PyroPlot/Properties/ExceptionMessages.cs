/*
 * Gives typed access to two exception message strings kept in an embedded resource. Each property
 * looks its key up through one ResourceManager that is built on first use, in the culture stored
 * in Culture; while Culture is null, the lookup uses the current UI culture.
 */
namespace PririRa.Gui.UserControls.PyroPlot.Properties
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
                // Built on first access and reused for every later lookup. The base name must
                // match the embedded resource's full name, or the lookups cannot find their
                // resource set.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PririRa.Gui.UserControls.PyroPlot.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string RefPeaksAndPeakLengthDiffers
        {
            // A key that is absent from the resources gives null here, not an exception.
            get { return ResourceManager.GetString("RefPeaksAndPeakLengthDiffers", resourceCulture); }
        }

        internal static string TimeStampsAndIntensitiesAreOfDifferentLength
        {
            get { return ResourceManager.GetString("TimeStampsAndIntensitiesAreOfDifferentLength", resourceCulture); }
        }
    }
}
