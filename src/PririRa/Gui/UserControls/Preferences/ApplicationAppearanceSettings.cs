/*
 * Stores user-scoped appearance preferences through the .NET settings system, saved in a local
 * user config file under the group "ApplicationAppearances". Value lazily creates one shared
 * instance, and each property reads or writes the base class's name-keyed store, which falls back
 * to the declared default when nothing was saved.
 */
namespace PririRa.Gui.UserControls.Preferences {
    
    
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    [global::System.Configuration.SettingsGroupNameAttribute("ApplicationAppearances")]
    public class ApplicationAppearanceSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static ApplicationAppearanceSettings _value = null;

        private static object _syncObject = new object();

        public ApplicationAppearanceSettings()
        {
        }

        public static ApplicationAppearanceSettings Value
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test stops two
                // threads that both passed the outer test from each creating one.
                if (_value == null) {
                    lock(_syncObject) {
                        if (_value == null) {
                            _value = new ApplicationAppearanceSettings();                            
                        }
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// The default is XML for a one-element string array holding "Example Files", so the
        /// getter's cast expects string[].
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfString><string>Example Files</string></ArrayOfString>")]
        public string[] FolderShortcuts
        {
            get
            {
                return ((string[])(this["FolderShortcuts"]));
            }
            set
            {
                this["FolderShortcuts"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DoPyro4CrosstalkReduction
        {
            get
            {
                return ((bool)(this["DoPyro4CrosstalkReduction"]));
            }
            set
            {
                this["DoPyro4CrosstalkReduction"] = value;
            }
        }
    }
}
