using System;
using System.IO;
using System.Text;
using System.Xml.Xsl;
using System.Windows.Forms;


using Sellezo.PyroSmart.Gui.Utils.FileDialogs;
using Sellezo.PyroSmart.BusinessLayer.Preferences;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;
using System.Collections.Generic;

namespace Sellezo.PyroSmart.Gui.Base.Print
{
	/// <summary>
	/// Generates the delimited text report.
	/// </summary>
	public class TextReportEngine
	{
        private AnalysisPolymorphismController _controller;
        private ITextReportOptions _settings;
        private List<int> _cells;

        /// <summary>
        /// A class for generating the text report.
        /// </summary>
		/// <param name="cells">The cells to include in the report.</param>
        /// <param name="settings">The settings object contains the settings that will be formatted into the report.</param>
        /// <param name="controller">The instance of AnalysisPolymorphismController to get data from.</param>
        public TextReportEngine(List<int> cells, ITextReportOptions settings, AnalysisPolymorphismController controller)
        {
            _controller = controller;
			_settings = settings;
			_cells = cells;
        }

        /// <summary>
        /// Shows a save dialog and writes the report only when the user confirms with OK;
        /// cancelling writes nothing.
        /// </summary>
        public void Save()
        {
            var saveFile = new PyroSmartSaveFileDialog();

            // Filter order matters: FilterIndex is 1-based and the switch below maps 1 to tab and
            // 2 to semicolon.
            saveFile.Filter = "TSV (*.tsv)|*.tsv|CSV (Comma delimited)|*.csv";

            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                // Any index other than 1 or 2 keeps the tab default.
                bool tabDelimited = true;
                switch(saveFile.FilterIndex)
                {
                    case 1:
                        tabDelimited = true;
                        break;
                    case 2:
                        tabDelimited = false;
                        break;
                }

				string resultToSave = GenTextReport(tabDelimited);

				// The file is overwritten, not appended, and written as UTF-16 (Encoding.Unicode).
				StreamWriter output = new StreamWriter(saveFile.FileName, false, System.Text.Encoding.Unicode);
				output.Write(resultToSave);
				output.Close();
            }
        }

        private string GenTextReport(bool tabDelimited)
        {
            string assayXML = PyroSmartBOFactory.Instance().XMLSerialize(_controller.Document);            //get assay as XML to build report from
            // The stylesheet is looked up next to the application's base directory, not the
            // working directory.
            string StyleSheetPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Style Sheets\TextReport.xsl");        //get path to the correct stylesheet
            XsltArgumentList ArgList = new XsltArgumentList();

            //Add parameters to XSL document
            string delimiter;
            if (tabDelimited)
            {
                delimiter = "\t";
            }
            else
            {
                // The "CSV" choice writes semicolons, not commas.
                delimiter = ";";
            }
            ArgList.AddParam("Delimiter","", delimiter);
			// Passes the largest number of polymorphism positions over the chosen cells, used for
			// the number of position columns.
			ArgList.AddParam("NrPolyPositions", "", _controller.MaxNrPolymorphisms(_cells.ToArray() ));
            ArgList.AddParam("IncludeAssayNameColumn","", _settings.IncludeAssayNameColumn);
            ArgList.AddParam("IncludeSampleIDColumn","", _settings.IncludeSampleIDColumn);
            ArgList.AddParam("IncludeWellNoteColumn","", _settings.IncludeWellNoteColumn);
            ArgList.AddParam("IncludeWarningColumns","", _settings.IncludeWarningColumns);
            ArgList.AddParam("IncludePositionNameColumns","", _settings.IncludePositionNameColumns);
            ArgList.AddParam("IncludeQualityColumns","", _settings.IncludeQualityColumns);
            ArgList.AddParam("IncludeOriginalQualityColumns", "", _settings.IncludeOriginalQualityColumns);
			ArgList.AddParam("UseAdditionalPositionHeader", "", _settings.UseAdditionalPositionHeader);
            ArgList.AddParam("UseCompleteHeaderNames","", _settings.UseCompleteHeaderNames);
            // The stylesheet parameter name differs from the option name
            // IncludeAnalysisVersionNumber.
            ArgList.AddParam("IncludeVersionColumn", "", _settings.IncludeAnalysisVersionNumber);

            string wellsToInclude = GetUsedWellParam();
            ArgList.AddParam("WellsToInclude","", wellsToInclude);

            return _controller.GenHtmlHelper(assayXML, StyleSheetPath, ArgList);
        }



		/// <summary>
		/// Get a param that describes which wells to include.
		/// </summary>
		/// <returns>The param to use for the stylesheet.</returns>
		private string GetUsedWellParam()
		{
			var stringBuilder = new StringBuilder();
			// The list is wrapped in ';' on both sides, e.g. wells A1 and B2 give ";A1;B2;", so
			// each name can be matched as ";name;" without hitting a longer name that contains it.
			// No cells gives just ";".
			stringBuilder.Append(";");

			foreach(int cell in _cells)
			{
				string wellName = PlateFormat.WellName(_controller.RunDocument.PlateFormat, cell);
				stringBuilder.Append(wellName);
				stringBuilder.Append(";");
			}

			return stringBuilder.ToString();
		}
    }
}
