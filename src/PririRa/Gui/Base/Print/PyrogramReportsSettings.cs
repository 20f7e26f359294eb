/*
 * Holds the layout options for pyrogram reports on top of the shared ReportSettings: how many
 * columns and rows of pyrograms to use and whether variable regions are highlighted.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Windows.Forms;
using PririRa.BusinessLayer;

namespace PririRa.Gui.Base.Print
{
    public class PyrogramReportsSettings : ReportSettings, IPyrogramReportSettings
    {
        private int m_columns;  // pyrograms
        private int m_rows;     // pyrograms
        private bool m_highlightVariableRegions;

        /// <summary>
        /// Defaults to a single pyrogram (one column by one row) with highlighting on.
        /// </summary>
        public PyrogramReportsSettings()
        {
            m_columns = 1;
            m_rows = 1;
            m_highlightVariableRegions = true;
        }

        #region Public properties
        /// <summary>
        /// Stores any value as given, with no range check on Columns or Rows.
        /// </summary>
        public int Columns
        {
            get { return m_columns; }
            set { m_columns = value; }
        }

        public int Rows
        {
            get { return m_rows; }
            set { m_rows = value; }
        }

        public bool HighlightVariableRegions
        {
            get { return m_highlightVariableRegions; }
            set { m_highlightVariableRegions = value; }
        }
        #endregion
    }
}
