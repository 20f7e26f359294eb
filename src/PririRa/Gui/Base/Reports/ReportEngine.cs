/*
 * Drives a report export: it checks for analysis results, can show an options form with a preview
 * hook, asks for a path and format in a save dialog, then writes what the overridable generators
 * produce. Subclasses supply GenerateReport, GeneratePdfReport and the well lists. In this class
 * those methods return empty output, empty arrays or true. Execute passes state to the generators
 * through fields: reportDocumentName starts as a default title and becomes the chosen path, and
 * format is set from the chosen filter before GenerateReport runs. The support flags decide both
 * which filters the dialog offers and which write branches run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.BusinessLayer.Analysis.GT.GT_1_0;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Exceptions;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.Utils;
using PririRa.Gui.Utils.FileDialogs;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.Gui.Base.Reports
{
	public class ReportEngine
	{
		/// <summary>What a report cell without a value holds.</summary>
		public const string EmptyText = "";

		/// <summary>
		/// Each filter holds a description and a pattern joined by '|', as a save dialog's Filter
		/// expects; Filter() repeats the same literals.
		/// </summary>
		protected const string htmlFilter = "HTML document(*.html)|*.html";

		private const string tabDelimitedFilter = "TSV (Tab delimited)|*.tsv";

		protected const string csvFilter = "CSV (Comma delimited)|*.csv";

		protected const string pdfFilter = "PDF document|*.pdf";

		protected const string fastaFilter = "Fasta document (*fas)|*.fas";

		protected const string textFilter = "Text Documents (*txt)|*.txt";

		protected string reportName;

		protected string runName;

		protected string preViewFileName;

		protected BaseReportForm reportForm;

		protected string reportDocumentName;

		protected ReportFormat format;

		protected bool supportHtml;

		protected bool supportTabDelimited;

		protected bool supportCsv;

		protected bool supportPdf;

		protected bool supportFasta;

		protected bool supportText;

		/// <summary>
		/// When true, Execute stops with a message if the run, or the selected wells, have no
		/// analysis results.
		/// </summary>
		protected bool CheckAnalysisResult;

		/// <summary>
		/// By default HTML, TSV and CSV are offered; PDF, Text and Fasta stay off unless a subclass
		/// sets them.
		/// </summary>
		public ReportEngine()
		{
			supportHtml = true;
			supportTabDelimited = true;
			supportCsv = true;
			CheckAnalysisResult = true;
		}

		public void Execute()
		{
			try
			{
				if (CheckAnalysisResult && !HasTheRunAnyAnalysisResults())
				{
					DisplayMessageBoxCannotGenerateReport();
					return;
				}
				if (reportForm != null)
				{
					// The handler is attached before the modal dialog opens, so the form's preview
					// can generate output while it is showing. The finally block detaches it, so
					// repeated Execute calls don't stack handlers.
					reportForm.PreViewEvent += reportForm_PreViewEvent;
					reportForm.ShowDialog();
					if (reportForm.DialogResult != DialogResult.OK)
					{
						return;
					}
					// The selected-wells check runs only after the user confirms the form, because
					// SelectedWells is read from the form's final state.
					if (reportForm.SelectedWells && !HasTheSelectedWellsAnyAnalysisResults() && CheckAnalysisResult)
					{
						DisplayMessageBoxCannotGenerateReportSelectedWellsHasNoResults();
						return;
					}
				}
				// This builds the default name that seeds the save dialog, e.g. reportName
				// "Summary" with runName "Run1" gives "Summary - Run1".
				if (reportDocumentName == null || reportDocumentName == "")
				{
					reportDocumentName = reportName;
					if (!string.IsNullOrEmpty(runName))
					{
						reportDocumentName = reportDocumentName + " - " + runName;
					}
				}
				DialogResult dialogResult = PromptForLocationAndFormat();
				if (dialogResult != DialogResult.OK)
				{
					return;
				}
				Cursor.Current = Cursors.WaitCursor;
				// PDF is detected from the final path's ending, which PromptForLocationAndFormat
				// has made end in the chosen filter's extension.
				bool pdfChosen = supportPdf && reportDocumentName.EndsWith(".pdf");
				// Text formats are written as UTF-16 (Encoding.Unicode). If supportFasta is also
				// set, the next branch runs too and rewrites the same path in ASCII.
				if ((supportCsv || supportHtml || supportTabDelimited) && !pdfChosen)
				{
					string report = GenerateReport();
					SaveReport(report, reportDocumentName, Encoding.Unicode);
				}
				if (supportFasta && !pdfChosen)
				{
					string report2 = GenerateReport();
					SaveReport(report2, reportDocumentName, Encoding.ASCII);
				}
				if (pdfChosen)
				{
					GeneratePdfReport(reportDocumentName);
				}
				Cursor.Current = Cursors.Default;
			}
			catch (PyroSmartException ex)
			{
				PyroSmartMessageBox.Show(ex.Message, reportName, MessageBoxButtons.OK);
			}
			finally
			{
				if (reportForm != null)
				{
					reportForm.PreViewEvent -= reportForm_PreViewEvent;
				}
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The preview is written to the temp folder and opened with the system's associated
		/// program. If both HTML and PDF are supported, both files are written but only the PDF
		/// opens, because preViewFileName is overwritten.
		/// </summary>
		private void reportForm_PreViewEvent()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				if (supportHtml)
				{
					// Older preview files matching the report name are deleted first, then ".html"
					// is appended to the returned unused name.
					FileOperations.DeleteTemporaryFiles(Path.GetTempPath(), reportName + ".*", ".html");
					preViewFileName = Path.GetTempPath() + FileOperations.GetNewUnusedFileName(Path.GetTempPath(), reportName + ".*", ".html");
					// Index 1 is the first filter entry, which is HTML whenever supportHtml is
					// true, since Filter() lists HTML first.
					format = GetFormat(FilterIndexToString(1));
					preViewFileName += ".html";
					string report = GenerateReport();
					SaveReport(report, preViewFileName, Encoding.Unicode);
				}
				if (supportPdf)
				{
					FileOperations.DeleteTemporaryFiles(Path.GetTempPath(), reportName + ".*", ".pdf");
					preViewFileName = Path.GetTempPath() + FileOperations.GetNewUnusedFileName(Path.GetTempPath(), reportName + ".*", ".pdf");
					preViewFileName += ".pdf";
					GeneratePdfReport(preViewFileName);
				}
				Cursor.Current = Cursors.Default;
				Process.Start(preViewFileName);
			}
			catch (PyroSmartException ex)
			{
				PyroSmartMessageBox.Show(ex.Message, reportName, MessageBoxButtons.OK);
			}
			catch (Win32Exception)
			{
				// Win32Exception is caught here for when Process.Start finds no program to open
				// the preview file.
				PyroSmartMessageBox.Show(LocalizedUserMessages.SoftwareNotFound);
			}
			catch (Exception ex2)
			{
				PyroSmartMessageBox.Show(string.Format(LocalizedUserMessages.report_ErrorGeneratingReport, ex2.Message));
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		public void DisplayMessageBoxCannotGenerateReport()
		{
			PyroSmartMessageBox.Show(LocalizedUserMessages.Report_CannotGenerateReportNoAnalysisResults, "Report Cannot Be Generated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public void DisplayMessageBoxCannotGenerateReportSelectedWellsHasNoResults()
		{
			PyroSmartMessageBox.Show(LocalizedUserMessages.Report_CannotGenerateReportNoAnalysisResultsSelectedWells, "Report Cannot Be Generated", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		public void DisplayMessageBoxCannotSaveDocument()
		{
			PyroSmartMessageBox.Show(LocalizedUserMessages.TextReportInUse, "Report cannot be saved.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Any failure while closing is rethrown as a PyroSmartException with the localized
		/// message, so the callers' PyroSmartException handlers show it.
		/// </summary>
		protected static void SafelyCloseDocument(Document doc)
		{
			try
			{
				doc.Close();
			}
			catch (Exception ex)
			{
				string message = string.Format(LocalizedUserMessages.report_ErrorGeneratingReport, ex.Message);
				throw new PyroSmartException(message, ex);
			}
		}

		/// <summary>
		/// The order is fixed: HTML, TSV, CSV, PDF, Text, Fasta. With the default flags the result
		/// is "HTML document(*.html)|*.html|TSV (Tab delimited)|*.tsv|CSV (Comma delimited)|*.csv",
		/// and the dialog's one-based FilterIndex counts these pairs.
		/// </summary>
		private string Filter()
		{
			string text = string.Empty;
			if (supportHtml)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += "|";
				}
				text += "HTML document(*.html)|*.html";
			}
			if (supportTabDelimited)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += "|";
				}
				text += "TSV (Tab delimited)|*.tsv";
			}
			if (supportCsv)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += "|";
				}
				text += "CSV (Comma delimited)|*.csv";
			}
			if (supportPdf)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += "|";
				}
				text += "PDF document|*.pdf";
			}
			if (supportText)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += "|";
				}
				text += "Text Documents (*txt)|*.txt";
			}
			if (supportFasta)
			{
				if (!string.IsNullOrEmpty(text))
				{
					text += "|";
				}
				text += "Fasta document (*fas)|*.fas";
			}
			return text;
		}

		/// <summary>
		/// The index is one-based, like the dialog's FilterIndex; pair i has its description at
		/// 2i-2 and its pattern at 2i-1. With the defaults, index 3 gives array[4] = "CSV (Comma
		/// delimited)" and array[5] = "*.csv".
		/// </summary>
		private string FilterIndexToString(int index)
		{
			string[] array = Filter().Split('|');
			return array[index * 2 - 2];
		}

		private string FilterIndexToExtension(int index)
		{
			string[] array = Filter().Split('|');
			return array[index * 2 - 1];
		}

		/// <summary>
		/// The format is matched by whether the description is a substring of a known filter. PDF,
		/// Text and Fasta descriptions give null, so those paths must not rely on format.
		/// </summary>
		protected ReportFormat GetFormat(string repformat)
		{
			if ("HTML document(*.html)|*.html".Contains(repformat))
			{
				return new ReportFormat(ReportFormat.Format.HTML);
			}
			if ("CSV (Comma delimited)|*.csv".Contains(repformat))
			{
				return new ReportFormat(ReportFormat.Format.CSV);
			}
			if ("TSV (Tab delimited)|*.tsv".Contains(repformat))
			{
				return new ReportFormat(ReportFormat.Format.TabDelimited);
			}
			return null;
		}

		protected virtual string GenerateReport()
		{
			return string.Empty;
		}

		protected virtual void GeneratePdfReport(string Path)
		{
		}

		/// <summary>
		/// Any exception from the write only shows a message and is not rethrown, so Execute
		/// carries on as if the save succeeded.
		/// </summary>
		public void SaveReport(string report, string fileName, Encoding encode)
		{
			try
			{
				File.WriteAllText(fileName, report, encode);
			}
			catch
			{
				DisplayMessageBoxCannotSaveDocument();
			}
		}

		private DialogResult PromptForLocationAndFormat()
		{
			PyroSmartSaveFileDialog pyroSmartSaveFileDialog = new PyroSmartSaveFileDialog();
			pyroSmartSaveFileDialog.Filter = Filter();
			pyroSmartSaveFileDialog.FileName = reportDocumentName;
			DialogResult dialogResult = pyroSmartSaveFileDialog.ShowDialog();
			if (dialogResult != DialogResult.OK)
			{
				return dialogResult;
			}
			string fileName = pyroSmartSaveFileDialog.FileName;
			// The pattern "*.csv" becomes ".csv", so "report" is saved as "report.csv" while
			// "report.csv" is kept unchanged.
			string extension = FilterIndexToExtension(pyroSmartSaveFileDialog.FilterIndex).Replace("*", "");
			if (!fileName.EndsWith(extension))
			{
				reportDocumentName = fileName + extension;
			}
			else
			{
				reportDocumentName = fileName;
			}
			format = GetFormat(FilterIndexToString(pyroSmartSaveFileDialog.FilterIndex));
			return dialogResult;
		}

		/// <summary>
		/// Returns the selected wells that are also used wells, in selected-well order. A duplicate
		/// in either list adds repeated entries. This needs reportForm to be set.
		/// </summary>
		protected virtual int[] WellsToGenerateReportFor()
		{
			if (!reportForm.SelectedWells)
			{
				return GetUsedWells();
			}
			List<int> list = new List<int>();
			foreach (int selectedWell in GetSelectedWells())
			{
				foreach (int usedWell in GetUsedWells())
				{
					if (selectedWell == usedWell)
					{
						list.Add(selectedWell);
					}
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// The check dispatches on the stored result's Type string. It returns false when the well
		/// has no result or the type is not one of the four listed.
		/// </summary>
		protected bool HasTheWellAnalysisSetupChanged(IRun run, int wellID)
		{
			bool result = false;
			if (run.GetLatestWellAnalysisResult(wellID) != null)
			{
				if (run.GetLatestWellAnalysisResult(wellID).Type == "AQ")
				{
					result = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false);
				}
				else if (run.GetLatestWellAnalysisResult(wellID).Type == "Meth")
				{
					result = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false);
				}
				else if (run.GetLatestWellAnalysisResult(wellID).Type == "SQA")
				{
					result = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false);
				}
				else if (run.GetLatestWellAnalysisResult(wellID).Type == "GT")
				{
					result = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false);
				}
			}
			return result;
		}

		/// <summary>
		/// The check dispatches on the type argument, not on the stored result's type. It returns
		/// null when the well has no latest result or the type is unknown.
		/// </summary>
		protected IWellAnalysisResult GetAnalysisresult(IRun run, int wellID, string type)
		{
			if (run.GetLatestWellAnalysisResult(wellID) != null)
			{
				if ("AQ" == type)
				{
					return PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetLatestResult(run, wellID);
				}
				if ("Meth" == type)
				{
					return PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.GetLatestResult(run, wellID);
				}
				if ("SQA" == type)
				{
					return PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetLatestResult(run, wellID);
				}
				if ("GT" == type)
				{
					return PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetLatestResult(run, wellID);
				}
			}
			return null;
		}

		protected virtual int[] GetUsedWells()
		{
			return new int[0];
		}

		protected virtual int[] GetSelectedWells()
		{
			return new int[0];
		}

		protected virtual int[] GetUsedWellsOrActiveWellsForSpecificMode()
		{
			return new int[0];
		}

		/// <summary>
		/// Returning true here means the base class never blocks a report for lack of results;
		/// subclasses override these checks to enforce it.
		/// </summary>
		protected virtual bool HasTheRunAnyAnalysisResults()
		{
			return true;
		}

		protected virtual bool HasTheSelectedWellsAnyAnalysisResults()
		{
			return true;
		}

		/// <summary>
		/// Only the three Excellent values are shown, as their enum names. NoResult is shown as
		/// "N/A", and every other quality as an empty cell.
		/// </summary>
		protected static string GetPolymorphismQuality(Quality quality)
		{
			switch (quality)
			{
			case Quality.ExcellentAllele1:
			case Quality.ExcellentAllele2:
			case Quality.ExcellentAllele1AndAllele2:
				return quality.ToString();
			case Quality.NoResult:
				return "N/A";
			default:
				return "";
			}
		}
	}
}
