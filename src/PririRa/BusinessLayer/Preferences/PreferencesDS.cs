/*
 * Builds the typed data set by hand: the constructor adds one InstrumentPreferences table whose
 * four columns, Name, SerialNumber, Url and Type, are defined in that order. The table hands out
 * InstrumentPreferencesRow objects, so values are read by property instead of by column name.
 * DataTable creates its rows through the row builder, which is why the table overrides both row
 * hooks.
 */
using System.Data;

namespace PririRa.BusinessLayer.Preferences
{
    /// <summary>
    /// Typed data set of the instrument preferences: one table, InstrumentPreferences, whose
    /// first row the <see cref="Preferences"/> class reads and writes.
    /// </summary>
    public class PreferencesDS : DataSet
    {
        /// <summary>
        /// Created with the data set and added to Tables in the constructor, so this property and
        /// Tables refer to the same table.
        /// </summary>
        private InstrumentPreferencesDataTable _instrumentPreferences = new InstrumentPreferencesDataTable();

        public PreferencesDS()
        {
            DataSetName = "PreferencesDS";
            Tables.Add(_instrumentPreferences);
        }

        public InstrumentPreferencesDataTable InstrumentPreferences
        {
            get { return _instrumentPreferences; }
        }

        public class InstrumentPreferencesDataTable : DataTable
        {
            public InstrumentPreferencesDataTable()
                : base("InstrumentPreferences")
            {
                Columns.Add("Name", typeof(string));
                Columns.Add("SerialNumber", typeof(string));
                Columns.Add("Url", typeof(string));
                Columns.Add("Type", typeof(int));
            }

            public InstrumentPreferencesRow this[int index]
            {
                get { return (InstrumentPreferencesRow)Rows[index]; }
            }

            /// <summary>
            /// ItemArray places values by position, so their order must match the column order
            /// above: name, serial number, url, then type.
            /// </summary>
            public InstrumentPreferencesRow AddInstrumentPreferencesRow(string name, string serialNumber, string url, int type)
            {
                InstrumentPreferencesRow row = (InstrumentPreferencesRow)NewRow();
                row.ItemArray = new object[] { name, serialNumber, url, type };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// NewRow calls this, so every row of the table is an InstrumentPreferencesRow and the
            /// casts in the indexer and in AddInstrumentPreferencesRow succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InstrumentPreferencesRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row class it holds, matching the row created in
            /// NewRowFromBuilder.
            /// </summary>
            protected override System.Type GetRowType()
            {
                return typeof(InstrumentPreferencesRow);
            }
        }

        public class InstrumentPreferencesRow : DataRow
        {
            internal InstrumentPreferencesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Name
            {
                get { return (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public string SerialNumber
            {
                get { return (string)this["SerialNumber"]; }
                set { this["SerialNumber"] = value; }
            }

            public string Url
            {
                get { return (string)this["Url"]; }
                set { this["Url"] = value; }
            }

            /// <summary>
            /// Stored in an int column and unboxed straight to int on read.
            /// </summary>
            public int Type
            {
                get { return (int)this["Type"]; }
                set { this["Type"] = value; }
            }
        }
    }
}
