/*
 * Holds instrument preferences in row 0 of a PreferencesDS dataset. At construction they come from
 * the user folder, else the application folder, else a blank default row. Save always writes them
 * back to the user folder.
 */
using System;
using System.IO;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.BusinessLayer.Preferences
{
    public class Preferences : IInstrumentPreferences
    {
        PreferencesDS     _preferences_ds = new PreferencesDS();
        string          _user_path      = "";

        /// <summary>
        /// path is used as a folder; Preferences.xml is appended to it with a backslash.
        /// </summary>
        public Preferences(string path)
        {
            _user_path  = path;

            if (File.Exists(path + @"\Preferences.xml"))
            {
                // this is the primary preferences folder
                _preferences_ds.ReadXml(_user_path + @"\Preferences.xml");
            }
            else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Preferences.xml"))
            {
                // this is the "interactive" preferences folder
                _preferences_ds.ReadXml(AppDomain.CurrentDomain.BaseDirectory + @"Preferences.xml");
            }
            else  // hardcoded preferences
            {
                // Without any file, one row with empty strings and type 0 is added, so the
                // properties below have a row 0 to read and write.
                _preferences_ds.InstrumentPreferences.AddInstrumentPreferencesRow("", "", "", 0);
            }
        }

        #region IInstrumentPreferences Members

        /// <summary>
        /// Writes to the user folder even when the values came from the application folder, so the
        /// next construction reads the user copy first.
        /// </summary>
        public void Save()
        {
            _preferences_ds.WriteXml(_user_path + @"\Preferences.xml");
        }

        public string Name
        {
            get
            {
                return _preferences_ds.InstrumentPreferences[0].Name;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].Name = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _preferences_ds.InstrumentPreferences[0].SerialNumber;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].SerialNumber = value;
            }
        }

        public string Url
        {
            get
            {
                return _preferences_ds.InstrumentPreferences[0].Url;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].Url = value;
            }
        }

        /// <summary>
        /// The stored int is cast to and from Instrument.SystemType without range checking.
        /// </summary>
        public Instrument.SystemType Type
        {
            get
            {
                return (Instrument.SystemType)_preferences_ds.InstrumentPreferences[0].Type;
            }
            set
            {
                _preferences_ds.InstrumentPreferences[0].Type = (int)value;
            }
        }
        #endregion
    }
}
