/*
 * Keeps one user-scoped setting in the group named above and stores it through the .NET local file
 * settings provider. The Value getter creates a single shared instance the first time it is read.
 * It uses a null check, then takes the lock on _syncObject and checks again. FolderShortcuts reads
 * and writes a string array through the base class indexer.
 */
namespace Sellezo.PyroSmart.Gui.UserControls.Preferences
{
    /// <summary>
    /// General Application Settings not tied directly to the User Settings or the Lab Settings.
    /// e.g. the Main Form Layout.
    /// </summary>
    [global::System.Configuration.SettingsGroupName("ApplicationAppearances")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class ApplicationAppearanceSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static ApplicationAppearanceSettings _value;
        
        private static object _syncObject = new object();
        
        public static ApplicationAppearanceSettings Value {
            get {
                if ((_value == null)) {
                    global::System.Threading.Monitor.Enter(_syncObject);
                    // This second check runs under the lock, so two threads that both passed the
                    // first check still create only one instance.
                    if ((_value == null)) {
                        try {
                            _value = new ApplicationAppearanceSettings();
                        }
                        finally {
                            global::System.Threading.Monitor.Exit(_syncObject);
                        }
                    } else {
                        // Another thread created the instance while this one waited, so the lock
                        // is released without replacing it.
                        global::System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfString><string>Example Files</string></ArrayOfString>")]
        public string[] FolderShortcuts {
            get {
                // The cast assumes the stored value deserializes as a string array. When nothing
                // is stored, the value comes from the default above, an array with one entry.
                return ((string[])(this["FolderShortcuts"]));
            }
            set {
                this["FolderShortcuts"] = value;
            }
        }
    }
}
