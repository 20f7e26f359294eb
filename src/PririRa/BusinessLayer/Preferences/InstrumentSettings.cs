/*
 * Keeps the instrument the user last chose as four user-scoped settings, each read and written by
 * name through ApplicationSettingsBase. A single shared instance comes from Value, and each
 * property casts the stored value to its type.
 */
using System;
using System.Configuration;
using PririRa.Interfaces;
using PririRa.Utils.Instrument;

namespace PririRa.BusinessLayer.Preferences {
    /// <summary>
    /// The user's instrument preference: name, serial number, address and type of the instrument
    /// the program talks to. Saved per user; the address starts as 127.0.0.1, where the instrument
    /// stand-in listens.
    /// </summary>
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    [SettingsGroupName("InstrumentSettings")]
    public class InstrumentSettings : ApplicationSettingsBase, IInstrumentPreferences {

        private static InstrumentSettings _value;
        private static object _syncObject = new object();

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two first callers from both creating it.
        /// </summary>
        public static InstrumentSettings Value {
            get {
                if (_value == null) {
                    lock (_syncObject) {
                        if (_value == null) {
                            _value = new InstrumentSettings();
                        }
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Setting a value changes it only in memory; it is persisted only when
        /// ApplicationSettingsBase.Save is called.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Name {
            get { return (string)this["Name"]; }
            set { this["Name"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SerialNumber {
            get { return (string)this["SerialNumber"]; }
            set { this["SerialNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string Url {
            get { return (string)this["Url"]; }
            set { this["Url"] = value; }
        }

        /// <summary>
        /// Until a value is saved, the default text is converted to the SystemType member of that
        /// name.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("PyroMarkID")]
        public SystemType Type {
            get { return (SystemType)this["Type"]; }
            set { this["Type"] = value; }
        }
    }
}
