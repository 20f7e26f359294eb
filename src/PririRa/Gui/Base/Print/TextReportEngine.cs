/*
 * Exports a text report for a list of cells. Save asks for a target file and picks tab-delimited
 * or CSV output from the chosen filter. GenTextReport then serializes the controller's document to
 * XML and runs it through TextReport.xslt, with parameters taken from the report options and the
 * cell list. The resulting text is written in UTF-16. The cell list set in the constructor feeds
 * both the column count and the used-wells parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;

using PririRa.Interfaces;

using PririRa.BusinessLayer.Preferences;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Utils;

namespace PririRa.Gui.Base.Print
{    
    public class TextReportEngine
    {
        /// <summary>
        /// All three fields are assigned once in the constructor and only read afterwards.
        /// </summary>
        private AnalysisPolymorphismController controller;
        private ITextReportOptions options;
        private List<int> cells;

        public TextReportEngine(List<int> cells, ITextReportOptions settings, AnalysisPolymorphismController controller)
        {
            this.controller = controller;
            options = settings;
            this.cells = cells;
        }

        public void Save()
        {
            PyroSmartSaveFileDialog save = new PyroSmartSaveFileDialog();
            save.Filter = "Tab-delimited text file[.txt]|*.txt|CSV format file[.csv]|*.csv";
            // If the dialog is cancelled, nothing is generated or written.
            if (save.ShowDialog() == DialogResult.OK)
            {
                // Starting at true means any filter index other than 2 produces tab-delimited
                // output.
                bool tabDelimited = true;
                switch (save.FilterIndex)
                {
                    case 1:
                        tabDelimited = true;
                        break;
                    case 2:
                        tabDelimited = false;
                        break;
                }

                string sourceText = GenTextReport(tabDelimited);
                // Passing false for append overwrites an existing file, and Encoding.Unicode
                // writes UTF-16.
                StreamWriter writer = new StreamWriter(save.FileName, false, System.Text.Encoding.Unicode);
                writer.Write(sourceText);
                writer.Close();
            }
        }

        private string GenTextReport(bool tabDelimited)
        {
            // Serialize doc
            string docSerialization = PyroSmartBOFactory.Instance().XMLSerialize(controller.Document);
            // The stylesheet is located relative to the application's base directory, not the
            // current working directory.
            string xsltPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TextReport.xslt");

            // Format text report
            XsltArgumentList arguments = new XsltArgumentList();
            string format;
            if (tabDelimited)
                format = "tab";
            else
                format = "csv";
            arguments.AddParam("Format", "", format);

            // The column count is the largest polymorphism count among the selected cells, so
            // every row has room for the widest cell.
            arguments.AddParam("NrColumns", "", controller.MaxNrPolymorphisms(cells.ToArray()));

            arguments.AddParam("IncludeAssayNameColumn", "", options.IncludeAssayNameColumn);
            arguments.AddParam("IncludeSampleIDColumn", "", options.IncludeSampleIDColumn);
            arguments.AddParam("IncludeWellNoteColumn", "", options.IncludeWellNoteColumn);
            arguments.AddParam("IncludeWarningColumn", "", options.IncludeWarningColumns);
            arguments.AddParam("IncludePositionNameColumn", "", options.IncludePositionNameColumns);
            arguments.AddParam("IncludeQualityColumns", "", options.IncludeQualityColumns);
            arguments.AddParam("IncludeOriginalQualityColumns", "", options.IncludeOriginalQualityColumns);

            arguments.AddParam("UseAdditionalPositionHeader", "", options.UseAdditionalPositionHeader);
            arguments.AddParam("UseCompleteHeaderNames", "", options.UseCompleteHeaderNames);

            arguments.AddParam("IncludeAnalysisVersionNumber", "", options.IncludeAnalysisVersionNumber);

            string usedWells = GetUsedWellParam();
            arguments.AddParam("UsedWells", "", usedWells);

            // Get report and update table
            return controller.GenHtmlHelper(docSerialization, xsltPath, arguments);                        
        }

        /// <summary>
        /// Builds a pipe-delimited list of well names in which every name has a pipe on both sides.
        /// Cells named X and Y give "|X|Y|", and an empty cell list gives just "|".
        /// </summary>
        private string GetUsedWellParam()
        {
            StringBuilder usedWells = new StringBuilder();
            usedWells.Append("|");
            foreach (int cell in cells)
            {
                // Well names depend on the run document's plate format, so the controller's
                // RunDocument must implement IRunData.
                string wellName = PlateFormat.WellName(((IRunData)controller.RunDocument).PlateFormat, cell);
                usedWells.Append(wellName);
                usedWells.Append("|");
            }
            return usedWells.ToString();
        }
    }
}
