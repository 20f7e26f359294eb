/*
 * Keeps instrument settings (name, serial number, URL and system type) in one row of a typed
 * dataset. The row is loaded from and saved to an XML backup file in the given directory. Each
 * property reads or writes that first row straight away, so changes stay in memory until Save
 * writes them.
 */
using PririRa.Interfaces;
using PririRa.Utils.Instrument;

namespace PririRa.BusinessLayer.Preferences
{
    public class Preferences : IInstrumentPreferences
    {
        /// <summary>
        /// Every property uses row 0 of InstrumentPreferences, so the table must hold at least one
        /// row: either the one read from the file or the empty one made by the constructor.
        /// </summary>
        private PreferencesDS _preferencesDS;
        private string _preferencesDir;

        /// <summary>
        /// Reads the preferences back from the directory's backup file; without one, a single
        /// empty row (type 0) is made so the properties can be read.
        /// </summary>
        public Preferences(string preferencesDir)
        {
            _preferencesDir = preferencesDir;
            _preferencesDS = new PreferencesDS();
            if (System.IO.File.Exists(_preferencesDir + @"\instrument_preferences_backup.xml"))
            {
                _preferencesDS.ReadXml(_preferencesDir + @"\instrument_preferences_backup.xml");
            }
            else
            {
                _preferencesDS.InstrumentPreferences.AddInstrumentPreferencesRow("", "", "", 0);
            }
        }

        /// <summary>
        /// Writes to the same path the constructor reads, so the next Preferences built on this
        /// directory picks up the saved values.
        /// </summary>
        public void Save()
        {
            _preferencesDS.WriteXml(_preferencesDir + @"\instrument_preferences_backup.xml");
        }

        public string Name
        {
            get
            {
                return _preferencesDS.InstrumentPreferences[0].Name;
            }

            set
            {
                _preferencesDS.InstrumentPreferences[0].Name = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _preferencesDS.InstrumentPreferences[0].SerialNumber;
            }

            set
            {
                _preferencesDS.InstrumentPreferences[0].SerialNumber = value;
            }
        }

        public string Url
        {
            get
            {
                return _preferencesDS.InstrumentPreferences[0].Url;
            }

            set 
            { 
                _preferencesDS.InstrumentPreferences[0].Url = value; 
            }
        }

        public SystemType Type
        {
            get
            {
                // The row stores the type as an int, 0 for a new row. Casting it to the enum does
                // no range check, so a stored number with no matching name comes back as an
                // unnamed SystemType.
                return (SystemType)_preferencesDS.InstrumentPreferences[0].Type;
            }
            set
            {
                _preferencesDS.InstrumentPreferences[0].Type = (int)value;
            }
        }
    }
}
