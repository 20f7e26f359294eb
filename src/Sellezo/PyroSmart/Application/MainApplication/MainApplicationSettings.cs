using System.Configuration;

namespace Sellezo.PyroSmart.MainApplication
{
    /// <summary>
    /// User settings of the main application: the name of the culture the user interface is shown in.
    /// </summary>
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    [SettingsGroupName("MainApplicationSettings")]
    public class MainApplicationSettings : ApplicationSettingsBase
    {
        private static readonly MainApplicationSettings instance = new MainApplicationSettings();

        public static MainApplicationSettings Value
        {
            get { return instance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("en-US")]
        public string CurrentUICulture
        {
            get { return (string)this["CurrentUICulture"]; }
            set { this["CurrentUICulture"] = value; }
        }
    }
}
