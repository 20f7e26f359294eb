/*
 * Holds the markup fragments a report needs for one output format: HTML, CSV or tab-delimited.
 * Reports append Doc_start, then headings, paragraphs and tables, then Doc_end, taking every
 * fragment from this object so one report body serves all three formats. The constructor fills the
 * fragments for the chosen format and throws for any other value. The two ToTable overloads write
 * key/value lists or string rows as a table using the Tr_ and Td_ fragments. In HTML these are
 * tags; in the text formats, cells end with a separator and rows with CRLF.
 */
#region Namespace Inclusions
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.Exceptions;
#endregion
namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    public class ReportFormat
    {
        /// <summary>
        /// Only these three members pass the constructor; PDF has no entry here.
        /// </summary>
        public enum Format { HTML, TabDelimited, CSV };

        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private Format _format;

        public Format GetFormat
        {
            get { return _format; }
        }

        private string _doc_start;
        /// <summary>
        /// Fragments with no initializer stay null until the constructor assigns them.
        /// </summary>
        public string Doc_start { get { return _doc_start; } private set { _doc_start = value; } }
        private string _doc_end;
        public string Doc_end { get { return _doc_end; } private set { _doc_end = value; } }

        private string _h1_start;
        public string H1_start { get { return _h1_start; } private set { _h1_start = value; } }
        private string _h1_start_left;
        /// <summary>
        /// Assigned only in the HTML case; for CSV and tab-delimited it stays null, which
        /// StringBuilder.Append adds as nothing.
        /// </summary>
        public string H1_start_left { get { return _h1_start_left; } private set { _h1_start_left = value; } }
        private string _h1_end;
        public string H1_end { get { return _h1_end; } private set { _h1_end = value; } }

        private string _h2_start;
        public string H2_start { get { return _h2_start; } private set { _h2_start = value; } }
        private string _h2_end;
        public string H2_end { get { return _h2_end; } private set { _h2_end = value; } }

        private string _h3_start;
        public string H3_start { get { return _h3_start; } private set { _h3_start = value; } }
        private string _h3_end;
        public string H3_end { get { return _h3_end; } private set { _h3_end = value; } }

        /// <summary>
        /// These start as empty strings and are reassigned in every case of the constructor.
        /// </summary>
        private string _P_start = "";
        public string P_start { get { return _P_start; } private set { _P_start = value; } }
        private string _P_start_center = "";
        public string P_start_center { get { return _P_start_center; } private set { _P_start_center = value; } }
        private string _P_end = "";
        public string P_end { get { return _P_end; } private set { _P_end = value; } }

        private string _Br = "";
        public string Br { get { return _Br; } private set { _Br = value; } }

        private string _B_start = "";
        public string B_start { get { return _B_start; } private set { _B_start = value; } }
        private string _B_end = "";
        public string B_end { get { return _B_end; } private set { _B_end = value; } }

        private string _Font_0 = "";
        public string Font_0 { get { return _Font_0; } private set { _Font_0 = value; } }
        private string _Font_end = "";
        public string Font_end { get { return _Font_end; } private set { _Font_end = value; } }

        private string _Comment_start;
        public string Comment_start { get { return _Comment_start; } private set { _Comment_start = value; } }
        private string _Comment_end;
        public string Comment_end { get { return _Comment_end; } private set { _Comment_end = value; } }

        /// <summary>
        /// The HTML-like initial values of the table, row and cell fragments are overwritten in
        /// every case of the constructor.
        /// </summary>
        private string _table_start = "<table>";
        public string Table_start { get { return _table_start; } private set { _table_start = value; } }
        private string _table_end = "</table>";
        public string Table_end { get { return _table_end; } private set { _table_end = value; } }

        private string _td_start = "<td>";
        public string Td_start { get { return _td_start; } private set { _td_start = value; } }
        private string _td_end = "</td>";
        public string Td_end { get { return _td_end; } private set { _td_end = value; } }

        private string _td_startRightAligment = "<td align=\"right\">";
        public string Td_startRightAligment { get { return _td_startRightAligment; } private set { _td_startRightAligment = value; } }
        private string _td_endRightAligment = "</td>";
        public string Td_endRightAligment { get { return _td_endRightAligment; } private set { _td_endRightAligment = value; } }

        private string _tr_start = "<tr>";
        public string Tr_start { get { return _tr_start; } private set { _tr_start = value; } }
        private string _tr_end = "</tr>";
        public string Tr_end { get { return _tr_end; } private set { _tr_end = value; } }

        private string _newLine = "<BR/>";
        public string NewLine { get { return _newLine; } private set { _newLine = value; } }

        private string _Space;
        public string Space { get { return _Space; } private set { _Space = value; } }

        /// <summary>
        /// Each format sets its own value: ", " for HTML and tab-delimited, "," for CSV. Because
        /// CSV cells end with ";", a comma inside a cell does not split it.
        /// </summary>
        private string _itemSeparator = ",";
        public string ItemSeparator { get { return _itemSeparator; } private set { _itemSeparator = value; } }

        public ReportFormat(Format format)
        {
            _format = format;
            switch (format)
            {
                #region HTML
                case Format.HTML:
                    // Opens a span with the base 8pt Verdana font for the body text.
                    Doc_start = "<HTML><META http-equiv='content-type' content='text/html; charset=utf-8'><HEAD></HEAD><BODY style='text-align:left'><span style='font-size:8.0pt;font-family:Verdana'>";
                    Doc_end = "</BODY></HTML>";

                    H1_start = "<H1 align=\"center\" style='text-align:center'><span style='font-size:12.0pt;font-family:Verdana'>";
                    H1_start_left = "<H1 align=\"left\" style='text-align:left'><span style='font-size:12.0pt;font-family:Verdana'>";
                    H1_end = "</H1>";

                    H2_start = "<H2 style='text-align:left'><span style='font-size:10.0pt;font-family:Verdana'>";
                    H2_end = "</H2>";

                    H3_start = "<H3 style='text-align:left'><span style='font-size:8.0pt;font-family:Verdana'>";
                    H3_end = "</H3>";

                    Table_start = "<table style='text-align:left;font-size: 8pt; font-family: Verdana;'>";
                    // Reopens the 8pt Verdana span after the table, so text that follows keeps the
                    // report font.
                    Table_end = "</table><span style='font-size:8.0pt;font-family:Verdana'>";
                    Td_start = "<td>";
                    Td_end = "</td>";
                    Td_startRightAligment = "<td align=\"right\">";
                    Td_endRightAligment = "</td>";

                    Tr_start = "<tr>";
                    Tr_end = "</tr>";

                    NewLine = "<BR/>";
                    ItemSeparator = ", ";

                    P_start = "<p>";
                    P_start_center = "<p align='center'>";
                    P_end = "</p>";

                    Br = "<br>";

                    B_start = "<b>";
                    B_end = "</b>";

                    Font_0 = "<font  size = '0'>";
                    Font_end = "</font>";

                    Comment_start = "<!--";
                    Comment_end = "-->";

                    Space = "&nbsp;";
                    break;
                #endregion
                // Cells end with ";" and rows with CRLF, so the row {"A","B"} becomes "A;B;"
                // followed by CRLF, with a trailing semicolon.
                case Format.CSV:
                    Doc_start = string.Empty;
                    Doc_end = string.Empty;

                    H1_start = string.Empty;
                    H1_end = string.Empty;

                    H2_start = string.Empty;
                    H2_end = string.Empty;

                    H3_start = string.Empty;
                    H3_end = string.Empty;

                    Table_start = string.Empty;
                    Table_end = string.Empty;
                    Td_start = string.Empty;
                    Td_end = ";";

                    Td_startRightAligment = string.Empty;
                    Td_endRightAligment = ";";

                    Tr_start = string.Empty;
                    Tr_end = "\r\n";
                    NewLine = "\r\n";
                    ItemSeparator = ","; 

                    P_start = "";
                    P_start_center = "";
                    P_end = "";

                    Br = "";

                    B_start = "";
                    // In CSV, bold text has no opening marker but ends with a line break; in
                    // tab-delimited, B_end is empty.
                    B_end = "\r\n";

                    Font_0 = "";
                    Font_end = "";

                    Comment_start = "";
                    Comment_end = "";
                    
                    Space = " ";
                    break;
                #region TextFile

                // Same shape as CSV with a tab in place of ";": the row {"A","B"} becomes "A",
                // tab, "B", tab, CRLF.
                case Format.TabDelimited:
                    Doc_start = string.Empty;
                    Doc_end = string.Empty;

                    H1_start = string.Empty;
                    H1_end = string.Empty;

                    H2_start = string.Empty;
                    H2_end = string.Empty;

                    H3_start = string.Empty;
                    H3_end = string.Empty;

                    Table_start = string.Empty;
                    Table_end = string.Empty;
                    Td_start = string.Empty;
                    Td_end = "\t";

                    Td_startRightAligment = string.Empty;
                    Td_endRightAligment = "\t";

                    Tr_start = string.Empty;
                    Tr_end = "\r\n";
                    NewLine = "\r\n";
                    ItemSeparator = ", ";

                    P_start = "";
                    P_start_center = "";
                    P_end = "";

                    // In tab-delimited output Br is a line break; in CSV it is empty.
                    Br = "\r\n";

                    B_start = "";
                    B_end = "";

                    Font_0 = "";
                    Font_end = "";

                    Comment_start = "";
                    Comment_end = "";

                    Space = " ";

                    break;
                #endregion

                // Reached only by a Format value cast from an integer outside the three members.
                default:
                    throw new UnsupportedStateException("The only supported formats are HTML, CSV and Tab delimited.");
            }
        }

        /// <summary>
        /// Writes one row per pair, each starting with indentionLevel empty cells, then the key
        /// cell, then the value cell. In CSV, indentionLevel 2 and the pair ("Run","X") give
        /// ";;Run;X;" plus CRLF. A level of zero or less adds no empty cells.
        /// </summary>
        public void ToTable(StringBuilder strBuilder, List<KeyValuePair<string, string>> values, int indentionLevel)
        {
            strBuilder.Append(Table_start);
            foreach (KeyValuePair<string, string> value in values)
            {
                strBuilder.Append(Tr_start);
                for (int i = 0; i < indentionLevel; i++)
                {
                    strBuilder.Append(Td_start);
                    strBuilder.Append(Td_end);
                }
                strBuilder.Append(Td_start);
                strBuilder.Append(value.Key);
                strBuilder.Append(Td_end);
                strBuilder.Append(Td_start);
                // An empty or null value is written as a single space, so the value cell always
                // holds one character.
                if (string.IsNullOrEmpty(value.Value))
                {
                    strBuilder.Append(" ");
                }
                else
                {
                    strBuilder.Append(value.Value);
                }
                strBuilder.Append(Td_end);
                strBuilder.Append(Tr_end);
            }
            strBuilder.Append(Table_end);
        }

        /// <summary>
        /// Writes each array as one row with as many cells as that array has, so rows of different
        /// lengths stay as they are. A null or empty entry becomes a single space; in CSV, {"A",
        /// null} gives "A; ;" plus CRLF.
        /// </summary>
        public void ToTable(StringBuilder strBuilder, List<string[]> values)
        {
            strBuilder.Append(Table_start);
            foreach (string[] valueRow in values)
            {
                strBuilder.Append(Tr_start);
                for (int i = 0; i < valueRow.Length; i++)
                {
		    strBuilder.Append(Td_start);
                    if (string.IsNullOrEmpty(valueRow[i]))
                    {
                        strBuilder.Append(" ");
                    }
                    else
                    {
                        strBuilder.Append(valueRow[i]);
                    }
                    strBuilder.Append(Td_end);
                }
                strBuilder.Append(Tr_end);
            }
            strBuilder.Append(Table_end);
        }

        /// <summary>
        /// Turns a flag into the words "On" or "Off".
        /// </summary>
        public static string ToOnOff(bool b)
        {
            return b ? "On" : "Off";
        }
    }
}
