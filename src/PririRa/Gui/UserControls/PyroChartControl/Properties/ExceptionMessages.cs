/*
 * Provides localized exception texts for the chart controls: missing axes, timestamp and intensity
 * arrays that are null or differ in length, and an index out of range when an intensity pair is
 * set. Each property asks a lazily created ResourceManager for one named entry of the embedded
 * ExceptionMessages resources, in the Culture set here or in the current UI culture when that is
 * null.
 */
namespace PririRa.Gui.UserControls.PyroChartControl.Properties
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
                // Only the first access builds the manager; later ones reuse the static instance.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("PririRa.Gui.UserControls.PyroChartControl.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string IndexOutOfRangeInSetIntensityPair
        {
            get { return ResourceManager.GetString("IndexOutOfRangeInSetIntensityPair", resourceCulture); }
        }

        internal static string NoXAxis
        {
            get { return ResourceManager.GetString("NoXAxis", resourceCulture); }
        }

        internal static string NoYAxis
        {
            get { return ResourceManager.GetString("NoYAxis", resourceCulture); }
        }

        internal static string TimestampsAndIntensitiesLengthDiffer
        {
            get { return ResourceManager.GetString("TimestampsAndIntensitiesLengthDiffer", resourceCulture); }
        }

        /// <summary>
        /// The key string must match the resource entry exactly; a key with no entry gives null.
        /// </summary>
        internal static string TimstampsAndIntensitiesAreNull
        {
            get { return ResourceManager.GetString("TimstampsAndIntensitiesAreNull", resourceCulture); }
        }

        internal static string TimstampsIntensitiesAndStartPositionsAreNull
        {
            get { return ResourceManager.GetString("TimstampsIntensitiesAndStartPositionsAreNull", resourceCulture); }
        }
    }
}
