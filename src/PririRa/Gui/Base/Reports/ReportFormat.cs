/*
 * Holds the text fragments used to build a report in one of three output formats: HTML,
 * comma-separated or tab-delimited text. The constructor takes a format and assigns every fragment
 * once, for the document, headings, paragraphs, tables, rows, cells and separators. The properties
 * then expose these fragments read-only, and callers append them around their own text in a
 * StringBuilder. The two ToTable overloads do this for tabular data, taking the fragments from the
 * format chosen at construction. In the text formats most markup becomes empty, and cell ends
 * become the delimiter.
 */
using PririRa.Exceptions;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;

namespace PririRa.Gui.Base.Reports
{
    public class ReportFormat
    {
        /// <summary>
        /// Set only by the constructor. GetFormat returns it, and ToTable checks it to choose
        /// between the HTML and plain-text EMPTY marker.
        /// </summary>
        private Format currentFormat;
        private string docStart;
        private string docEnd;
        private string h1Start;
        /// <summary>
        /// Only the HTML case assigns this field, so for CSV and tab-delimited it stays null.
        /// </summary>
        private string h1StartLeft;
        private string h1End;
        private string h2Start;
        private string h2End;
        private string h3Start;
        private string h3End;
        private string pStart;
        private string pStartCenter;
        private string pEnd;
        private string br;
        private string bStart;
        private string bEnd;
        private string font0;
        private string fontEnd;
        private string tableStart;
        private string tableEnd;
        private string tdStart;
        private string tdEnd;
        private string tdStartRightAligment;
        private string tdEndRightAligment;
        private string trStart;
        private string trEnd;
        private string newLine;
        private string commentStart;
        private string commentEnd;
        private string space;
        private string itemSeparator;

        public ReportFormat(Format format)
        {
        this.P_start = "";
        this.P_start_center = "";
        this.P_end = "";
        this.Br = "";
        this.B_start = "";
        this.B_end = "";
        this.Font_0 = "";
        this.Font_end = "";
        this.Table_start = "<table cellpadding=\"1\" cellspacing=\"0\" border=\"0\" bgcolor=\"gray\">";
        this.Table_end = "</table>";
        this.Td_start = "<td>";
        this.Td_end = "</td>";
        this.Td_startRightAligment = "<td align=\"right\">";
        this.Td_endRightAligment = "</td>";
        this.Tr_start = "<tr>";
        this.Tr_end = "</tr>";
        this.NewLine = "<br />";
        this.ItemSeparator = ":";
            // The format is stored before the switch, and the fragments assigned in the matching
            // case stay tied to this value for the object's lifetime.
            this.currentFormat = format;
            // Each supported case fills its fragments and returns from the constructor. A value
            // outside the three enum members, such as (Format)5, matches no case and reaches the
            // throw below.
            switch (this.currentFormat)
            {
                case Format.HTML:
                    {
                    // The body style sets the font and background for the whole HTML report, so
                    // callers must write Doc_start first and Doc_end last for it to apply.
                    this.docStart = "<html><head></head><body style=\"font-family: arial,sans-serif;font-size: 14px; background-color:#e2e2e2\">";
                    this.docEnd = "</body></html>";
                    // Both level-one headings close with h1End. h1Start gives a centred grey
                    // heading, and h1StartLeft gives a left-aligned black one.
                    this.h1Start = "<p style='font-size: 24px; text-align:center; color:#ababab'><b>";
                    this.h1StartLeft = "<p style='font-size: 24px; text-align:left; color:#000000'><b>";
                    this.h1End = "</b></p>";
                    this.h2Start = "<p style='font-size: 20px; text-align:center'><b>";
                    this.h2End = "</b></p>";
                    this.h3Start = "<p style='font-size: 16px; text-align:center'><b>";
                    this.h3End = "</b></p>";
                    // HTML tables drop the gray background set by the defaults and use zero
                    // spacing, so adjacent cells touch, apart from the 2px cell padding.
                    this.Table_start = "<table cellspacing=\"0\" style='border-spacing: 0px;'border=\"0\">";
                    this.Table_end = "</table>";
                    this.Td_start = "<td style='padding:2px; border: 0px; border-spacing: 0px;'>";
                    this.Td_end = "</td>";
                    this.Td_startRightAligment = "<td style='padding:2px; border: 0px; border-spacing: 0px;' align=\"right\">";
                    this.Td_endRightAligment = "</td>";
                    this.Tr_start = "<tr>";
                    this.Tr_end = "</tr>";
                    this.NewLine = "<br />";
                    // In HTML, items are joined by a space, while the text formats below use their
                    // column delimiter.
                    this.ItemSeparator = " ";
                    this.P_start = "<p style='font-size: 18px; text-align:left'>";
                    this.P_start_center = "<p style='font-size: 18px; text-align:center'>";
                    this.P_end = "</p>";
                    this.Br = "<br />";
                    this.B_start = "<b>";
                    this.B_end = "</b>";
                    this.Font_0 = "<font size=+0>";
                    this.Font_end = "</font>";
                    this.Comment_start = "<font size=+1>";
                    this.Comment_end = "</font>";
                    this.Space = "&nbsp";
                    return;
                }
                case Format.CSV:
                    {
                    // In CSV, headings turn into delimiter placement. H1_start + "Title" + H1_end
                    // gives "Title,", H2 wraps its text in commas as ",Sub,", and H3 adds nothing.
                    this.docStart = string.Empty;
                    this.docEnd = string.Empty;
                    this.h1Start = string.Empty;
                    this.h1End = ",";
                    this.h2Start = ",";
                    this.h2End = ",";
                    this.h3Start = string.Empty;
                    this.h3End = string.Empty;
                    this.Table_start = string.Empty;
                    this.Table_end = string.Empty;
                    this.Td_start = string.Empty;
                    // Every cell, aligned or not, ends with a comma, so a row with cells "a" and
                    // "b" becomes "a,b," with a trailing comma.
                    this.Td_end = ",";
                    this.Td_startRightAligment = string.Empty;
                    this.Td_endRightAligment = ",";
                    this.Tr_start = string.Empty;
                    // Row fragments write no text here, so a line break between rows comes only
                    // from NewLine or Br.
                    this.Tr_end = "";
                    this.NewLine = "\n";
                    this.ItemSeparator = ",";
                    this.P_start = "";
                    this.P_start_center = "";
                    this.P_end = "";
                    this.Br = "\n";
                    this.B_start = "";
                    this.B_end = "";
                    this.Font_0 = "";
                    this.Font_end = "";
                    this.Comment_start = "";
                    this.Comment_end = "";
                    this.Space = " ";
                    return;
                }
                case Format.TabDelimited:
                    {
                    // This case matches the CSV case, with a tab character in every place where
                    // CSV uses a comma.
                    this.docStart = string.Empty;
                    this.docEnd = string.Empty;
                    this.h1Start = string.Empty;
                    this.h1End = "\t";
                    this.h2Start = "\t";
                    this.h2End = "\t";
                    this.h3Start = string.Empty;
                    this.h3End = string.Empty;
                    this.Table_start = string.Empty;
                    this.Table_end = string.Empty;
                    this.Td_start = string.Empty;
                    this.Td_end = "\t";
                    this.Td_startRightAligment = string.Empty;
                    this.Td_endRightAligment = "\t";
                    this.Tr_start = string.Empty;
                    this.Tr_end = "";
                    this.NewLine = "\n";
                    this.ItemSeparator = "\t";
                    this.P_start = "";
                    this.P_start_center = "";
                    this.P_end = "";
                    this.Br = "\n";
                    this.B_start = "";
                    this.B_end = "";
                    this.Font_0 = "";
                    this.Font_end = "";
                    this.Comment_start = "";
                    this.Comment_end = "";
                    this.Space = " ";
                    return;
                }
            }
            // Only reached for an enum value outside the three members, since every supported case
            // returns earlier.
            throw new UnsupportedStateException("Unknown format.");
        }

        /// <summary>
        /// Writes one row per pair: indentionLevel empty cells, then the key cell, then the value
        /// cell. For example, indentionLevel 2 gives four cells per row, two of them blank, and
        /// zero or a negative level adds no padding cells. A null or empty value is written as a
        /// red EMPTY paragraph in HTML, or plain EMPTY text otherwise, instead of a blank cell. A null values list throws.
        /// </summary>
        public void ToTable(StringBuilder strBuilder, System.Collections.Generic.List<KeyValuePair<string, string>> values, int indentionLevel)
        {
            // The table fragments surround all rows once; in CSV and tab-delimited they are empty,
            // so only the cell delimiters mark the structure.
            strBuilder.Append(this.Table_start);
            foreach (KeyValuePair<string, string> pair in values)
            {
                strBuilder.Append(this.Tr_start);
                for (int i = 0; i < indentionLevel; i++)
                {
                    // Padding cells still write Td_end. In CSV, indentionLevel 1 with the pair
                    // ("Temp", "25") therefore gives ",Temp,25,".
                    strBuilder.Append(this.Td_start);
                    strBuilder.Append(this.Td_end);
                }
                strBuilder.Append(this.Td_start);
                // The key is appended unchanged, so any comma, tab or markup inside it goes into
                // the output as it is.
                strBuilder.Append(pair.Key);
                strBuilder.Append(this.Td_end);
                strBuilder.Append(this.Td_start);
                if (string.IsNullOrEmpty(pair.Value))
                {
                    // The HTML marker is used only for HTML; the text formats get plain text.
                    strBuilder.Append(this.currentFormat == Format.HTML ? "<p style='color:#E00000'>EMPTY</p>" : "EMPTY");
                }
                else
                {
                    strBuilder.Append(pair.Value);
                }
                strBuilder.Append(this.Td_end);
                strBuilder.Append(this.Tr_end);
            }
            strBuilder.Append(this.Table_end);
        }

        /// <summary>
        /// Writes each array as one row with one cell per element, so rows may differ in length. An
        /// empty array gives a row with no cells. A null element or empty string becomes the
        /// EMPTY marker (red in HTML), and a null array in the list throws.
        /// </summary>
        public void ToTable(StringBuilder strBuilder, System.Collections.Generic.List<string[]> values)
        {
            strBuilder.Append(this.Table_start);
            foreach (string[] strArray in values)
            {
                strBuilder.Append(this.Tr_start);
                // The cell count follows each array's own Length, so the table does not pad short
                // rows to match longer ones.
                for (int i = 0; i < strArray.Length; i++)
                {
                    strBuilder.Append(this.Td_start);
                    // For example, in tab-delimited format the array { "a", null } produces
                    // "a\tEMPTY\t", because a null entry is treated like an empty string.
                    if (string.IsNullOrEmpty(strArray[i]))
                    {
                        strBuilder.Append(this.currentFormat == Format.HTML ? "<p style='color:#E00000'>EMPTY</p>" : "EMPTY");
                    }
                    else
                    {
                        strBuilder.Append(strArray[i]);
                    }
                    strBuilder.Append(this.Td_end);
                }
                strBuilder.Append(this.Tr_end);
            }
            strBuilder.Append(this.Table_end);
        }

        /// <summary>
        /// Returns fixed upper-case words whatever the format or culture, so the result reads the
        /// same in every output.
        /// </summary>
        public static string ToOnOff(bool b)
        {
            if (b)
            {
                return "ON";
            }
            return "OFF";
        }

        /// <summary>
        /// Returns the format given to the constructor. No member changes the format after
        /// construction.
        /// </summary>
        public Format GetFormat
        {
            get
            {
                return this.currentFormat;
            }
        }

        /// <summary>
        /// All fragment setters are private and used only in the constructor, so the markup is
        /// fixed once the object exists. Doc_start is empty in both text formats, so callers can
        /// append it in every format.
        /// </summary>
        public string Doc_start
        {
            get
            {
                return this.docStart;
            }
            private set
            {
                this.docStart = value;
            }
        }

        public string Doc_end
        {
            get
            {
                return this.docEnd;
            }
            private set
            {
                this.docEnd = value;
            }
        }

        public string H1_start
        {
            get
            {
                return this.h1Start;
            }
            private set
            {
                this.h1Start = value;
            }
        }

        /// <summary>
        /// In CSV and tab-delimited this returns null. StringBuilder.Append writes nothing for a
        /// null string, so appending it still works.
        /// </summary>
        public string H1_start_left
        {
            get
            {
                return this.h1StartLeft;
            }
            private set
            {
                this.h1StartLeft = value;
            }
        }

        public string H1_end
        {
            get
            {
                return this.h1End;
            }
            private set
            {
                this.h1End = value;
            }
        }

        public string H2_start
        {
            get
            {
                return this.h2Start;
            }
            private set
            {
                this.h2Start = value;
            }
        }

        public string H2_end
        {
            get
            {
                return this.h2End;
            }
            private set
            {
                this.h2End = value;
            }
        }

        public string H3_start
        {
            get
            {
                return this.h3Start;
            }
            private set
            {
                this.h3Start = value;
            }
        }

        public string H3_end
        {
            get
            {
                return this.h3End;
            }
            private set
            {
                this.h3End = value;
            }
        }

        public string P_start
        {
            get
            {
                return this.pStart;
            }
            private set
            {
                this.pStart = value;
            }
        }

        public string P_start_center
        {
            get
            {
                return this.pStartCenter;
            }
            private set
            {
                this.pStartCenter = value;
            }
        }

        public string P_end
        {
            get
            {
                return this.pEnd;
            }
            private set
            {
                this.pEnd = value;
            }
        }

        /// <summary>
        /// Br and NewLine hold the same text in each format: "&lt;br /&gt;" in HTML and "\n" in the
        /// two text formats.
        /// </summary>
        public string Br
        {
            get
            {
                return this.br;
            }
            private set
            {
                this.br = value;
            }
        }

        public string B_start
        {
            get
            {
                return this.bStart;
            }
            private set
            {
                this.bStart = value;
            }
        }

        public string B_end
        {
            get
            {
                return this.bEnd;
            }
            private set
            {
                this.bEnd = value;
            }
        }

        public string Font_0
        {
            get
            {
                return this.font0;
            }
            private set
            {
                this.font0 = value;
            }
        }

        public string Font_end
        {
            get
            {
                return this.fontEnd;
            }
            private set
            {
                this.fontEnd = value;
            }
        }

        public string Table_start
        {
            get
            {
                return this.tableStart;
            }
            private set
            {
                this.tableStart = value;
            }
        }

        public string Table_end
        {
            get
            {
                return this.tableEnd;
            }
            private set
            {
                this.tableEnd = value;
            }
        }

        public string Td_start
        {
            get
            {
                return this.tdStart;
            }
            private set
            {
                this.tdStart = value;
            }
        }

        public string Td_end
        {
            get
            {
                return this.tdEnd;
            }
            private set
            {
                this.tdEnd = value;
            }
        }

        /// <summary>
        /// Only in HTML does this differ from Td_start, by adding right alignment. In the text
        /// formats, alignment disappears and the cell ends with the delimiter.
        /// </summary>
        public string Td_startRightAligment
        {
            get
            {
                return this.tdStartRightAligment;
            }
            private set
            {
                this.tdStartRightAligment = value;
            }
        }

        public string Td_endRightAligment
        {
            get
            {
                return this.tdEndRightAligment;
            }
            private set
            {
                this.tdEndRightAligment = value;
            }
        }

        public string Tr_start
        {
            get
            {
                return this.trStart;
            }
            private set
            {
                this.trStart = value;
            }
        }

        public string Tr_end
        {
            get
            {
                return this.trEnd;
            }
            private set
            {
                this.trEnd = value;
            }
        }

        public string NewLine
        {
            get
            {
                return this.newLine;
            }
            private set
            {
                this.newLine = value;
            }
        }

        /// <summary>
        /// In HTML, comment text is shown one font size larger; in the text formats these fragments
        /// are empty.
        /// </summary>
        public string Comment_start
        {
            get
            {
                return this.commentStart;
            }
            private set
            {
                this.commentStart = value;
            }
        }

        public string Comment_end
        {
            get
            {
                return this.commentEnd;
            }
            private set
            {
                this.commentEnd = value;
            }
        }

        /// <summary>
        /// HTML uses an entity for a non-breaking space, and the text formats use an ordinary space
        /// character.
        /// </summary>
        public string Space
        {
            get
            {
                return this.space;
            }
            private set
            {
                this.space = value;
            }
        }

        /// <summary>
        /// ToTable does not use this separator, because cells get their delimiter from Td_end.
        /// Callers that join items themselves read it here.
        /// </summary>
        public string ItemSeparator
        {
            get
            {
                return this.itemSeparator;
            }
            private set
            {
                this.itemSeparator = value;
            }
        }

        /// <summary>
        /// The members have explicit numbers. An integer cast to Format that is not 0, 1 or 2
        /// reaches the constructor's exception.
        /// </summary>
        public enum Format
        {
            HTML = 0,
            TabDelimited = 1,
            CSV = 2
        }
    }
}
