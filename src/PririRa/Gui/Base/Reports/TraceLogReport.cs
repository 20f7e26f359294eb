/*
 * Builds the change-log report for a document. Both public constructors pass the document, type
 * and name from their controller into the private constructor. That constructor loads the change
 * log, converts the type for display and marks the report as available in CSV, tab-delimited and
 * HTML, but not PDF. GenerateReport writes a heading and then a six-column table through the base
 * class's format object, with a header row followed by one row for each change that applies to the
 * current type.
 */
using System.Collections.Generic;
using System.Text;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.Gui.Base.Reports.Report;
using PririRa.Utils;


namespace PririRa.Gui.Base.Reports
{
	/// <summary>
	/// Summary description for TraceLogReport.
	/// </summary>
	public class TraceLogReport : ReportEngine
	{	
		#region Public Interface
		public TraceLogReport(AnalysisPolymorphismController controller)
			: this(controller.Document, controller.Type, controller.Name)
		{
		}

		/// <summary>
		/// The change log of an assay setup in its entry view.
		/// </summary>
		public TraceLogReport(BaseEntryController controller)
			: this(controller.Document, controller.Type, controller.Name)
		{
		}

		private TraceLogReport(PririRa.Interfaces.IPyroSmartBO document, string type, string name)
		{
			traceLogReportForm = new TraceLogReportForm();
			// The change log is fetched here, and GenerateReport iterates this field.
			changeLog = document.GetChangeLog();
            assayTypeStr = AssayTypeConversion.ConvertAssayTypeForViews(type);
			reportName = "Change Log";
			runName = name;
			supportCsv = true;
			supportTabDelimited = true;
			supportHtml = true;
			supportPdf = false;
			reportForm = traceLogReportForm;
			CheckAnalysisResult = false;
		}
        #endregion


		#region Private Interface
		protected override string GenerateReport()
		{
			StringBuilder sb = new StringBuilder();

			// Append header
			sb.Append(format.Doc_start);
            sb.Append(format.H2_start + assayTypeStr + " Change Log" + format.H2_end);
			sb.Append(format.NewLine);
			sb.Append(format.NewLine);

            List<string[]> strings = new List<string[]>();

            // The first row holds the column headings, and each data row below supplies the same
            // six cells.
            string[] row = { "Version", "Date", "Property", "From", "To", "Changed By" };
            strings.Add(row);

			// Append changes
			foreach (CChange change in changeLog)
			{
				// A change with no type is shown for every type. Otherwise it is compared both as
				// stored and after conversion, so either spelling of the type matches.
				if(string.IsNullOrEmpty(change.Type) || 
                    change.Type == assayTypeStr ||    // Show the changes only for selected analysis type
                    AssayTypeConversion.ConvertAssayTypeForViews(change.Type) == assayTypeStr)
				{
                    // The one timestamp fills two cells, the day part and the time part, and the
                    // user name has its domain prefix removed.
                    row = new string[] { change.ChangedDate.ToString("yy.MM.dd"), change.ChangedDate.ToString("HH:mm:ss"), change.__Description, change.FromValue, change.ToValue, RemoveDomain(change.ChangedBy) };
                    strings.Add(row);
				}
			}

            format.ToTable(sb, strings);

			sb.Append(format.Doc_end);
			return sb.ToString();
		}

        private string RemoveDomain(string user)
        {
            if (!string.IsNullOrEmpty(user))
            {
                return user.Substring(user.IndexOf('\\') + 1);
            }
            return string.Empty;
        }

    #endregion


        #region Member Variables
        protected CChangelog changeLog;
		private TraceLogReportForm traceLogReportForm;
		private string assayTypeStr;
		#endregion
    }
}
