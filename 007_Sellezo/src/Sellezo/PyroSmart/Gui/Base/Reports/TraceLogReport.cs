/*
 * Reports the change log of a run's document as a table, in HTML, CSV or tab-delimited form. The
 * two constructors take the change log and the type from different controller kinds, and give the
 * same report settings and form. GenerateReport writes a "<type> Change Log" heading and two line
 * breaks. It then writes a row for each change whose Type is empty or equal to this report's type,
 * under a header row of six columns, and passes the whole table to ReportFormat.ToTable.
 */
#region Namespace Inclusions
using System;
using System.Text;
using Sellezo.PyroSmart.Gui.Base.Reports.Report;
using Sellezo.PyroSmart.DataLayer.GUIObjects.CacheData;
using Sellezo.PyroSmart.DataLayer.GUIObjects.CacheID;
using Sellezo.PyroSmart.Analysis;
using System.Collections.Generic;
using Sellezo.PyroSmart.DataLayer.RunObjects.PyroSmartDO_1_1;
#endregion

namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    /// <summary>
    /// This Trace Log Report reports all trace log events for 
    /// a particular Analysis in a run.
    /// </summary>
    public class TraceLogReport : ReportEngine
    {
        /// <summary>
        /// Read once in the constructor; changes made to the document later are seen only if this
        /// object shows them.
        /// </summary>
        protected CChangelog changeLog;
        /// <summary>
        /// The filter value compared with each change's Type.
        /// </summary>
        private string type;

        /// <summary>
        /// The report form for a Trace Log.
        /// </summary>
        private TraceLogReportForm traceLogReportForm = new TraceLogReportForm();

        /// <summary>
        /// The constructor for an Trace Log Report.
        /// </summary>
        /// <param name="controller">The Analysis Controller for this report.</param>
        public TraceLogReport (AnalysisPolymorphismController controller)
        {
            changeLog = controller.Document.GetChangeLog();
            // The analysis controller already exposes Type as a string.
            type = controller.Type;

            this.reportName = "Change Log Report";
            this.runName = controller.Name;
            this.supportCsv = true;
            this.supportTabDelimited = true;
            this.supportHtml = true;
            this.supportPdf = false; 
            reportForm = traceLogReportForm;
            CheckAnalysisResult = false;
        }

        /// <summary>
        /// Same setup as the other constructor, except that this controller's Type is turned into a
        /// string with ToString.
        /// </summary>
        public TraceLogReport(BaseEntryController controller)
        {
            changeLog = controller.Document.GetChangeLog();
            type = controller.Type.ToString();
            reportName = "Change Log Report";
            runName = controller.Name;
            supportCsv = true;
            supportTabDelimited = true;
            supportHtml = true;
            supportPdf = false;
            reportForm = traceLogReportForm;
            CheckAnalysisResult = false;
        }

        protected override string GenerateReport()
        {
            StringBuilder reportStringBuilder = new StringBuilder();
            reportStringBuilder.Append(format.Doc_start);

            reportStringBuilder.Append(format.H2_start);
            // Put between the heading fragments, so in the text formats the heading is plain text
            // followed by line breaks.
            reportStringBuilder.Append(type + " Change Log");
            reportStringBuilder.Append(format.H2_end);
            reportStringBuilder.Append(format.NewLine);

            reportStringBuilder.Append(format.NewLine);

            List<string[]> table = new List<string[]>();
            table.Add(new String[]{"Time", "Date", "Description", "From", "To", "Changed by"});
            foreach (CChange change in this.changeLog)
            {
                // Changes with no type appear in every report. Typed changes appear only when they
                // match exactly, since string == compares case-sensitively.
                if (string.IsNullOrEmpty(change.Type) || change.Type == this.type)
                {
                    // "T" gives the long time pattern of the current culture; the date uses a
                    // fixed year-month-day pattern. ChangedBy has any domain prefix removed.
                    table.Add(new string[] { change.ChangedDate.ToString("T"), change.ChangedDate.ToString("yyyy-MM-dd"), change.__Description,
                    change.FromValue, change.ToValue, RemoveDomain(change.ChangedBy) });
                }
            }
            format.ToTable(reportStringBuilder, table);

            reportStringBuilder.Append(format.Doc_end);
            return reportStringBuilder.ToString();
        }

        /// <summary>
        /// Returns "" for null, the string itself if it fits, or the first size characters plus
        /// "..."; size 5 and "abcdefgh" give "abcde...".
        /// </summary>
        private string CutField(int size, string str)
        {
            if (str == null)
            {
                return "";
            }
            else if (str.Length > size)
            {
                return str.Substring(0, size) + "...";
            }
            else
            {
                return str;
            }
        }
        private string RemoveDomain(string user)
        {
            if (!string.IsNullOrEmpty(user))
            {
                // Keeps what follows the first backslash, so "LAB\op1" gives "op1". With no
                // backslash, IndexOf gives -1, the start becomes 0 and the whole name is kept.
                return user.Substring(user.IndexOf('\\') + 1);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
