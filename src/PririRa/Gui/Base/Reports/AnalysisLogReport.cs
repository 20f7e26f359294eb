/*
 * Builds an HTML analysis log for one well from the controller's run document and is meant as a
 * base for subclasses that add the result details. GenerateReport passes the stored well number to
 * GenerateAnalysisLogReport. That method keeps only the well's results whose Type matches the
 * controller's Type, writes a header table for each, and calls the virtual
 * AddResultAndSetupInformationToAnalysisLog for the body. The remaining protected helpers assemble
 * bold text, table cells, two-row comparison tables and rounded number strings. All markup comes
 * from the ReportFormat passed in.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PririRa.BusinessLayer.Analysis;
using PririRa.Gui.Base.Reports.Report;
using PririRa.Interfaces;
using PririRa.Utils;


namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Report engine for the analysis log. The base implementation of
    /// AddResultAndSetupInformationToAnalysisLog throws, so any well with a matching result needs a
    /// subclass that overrides it.
    /// </summary>
    public class AnalysisLogReport : ReportEngine
    {
        /// <summary>
        /// Supplies the run document, the run name and the analysis Type used to filter results.
        /// </summary>
        protected AnalysisPolymorphismController controller;
        /// <summary>
        /// Well to report on; a negative value makes GenerateReport return an empty string.
        /// </summary>
        protected int wellID;
        /// <summary>
        /// Kept so the same instance is assigned to reportForm in the constructor.
        /// </summary>
        private AnalysisLogReportForm analysisLogReportForm;

        /// <summary>
        /// Only HTML export is enabled; CSV, tab-delimited and PDF are switched off.
        /// </summary>
        public AnalysisLogReport(AnalysisPolymorphismController controller, int wellID)
        {

            analysisLogReportForm = new AnalysisLogReportForm();
            this.controller = controller;

            this.reportName = ReportNameFilesPrefix.ANALYSIS_LOG_REPORT;
            // The run name comes from the controller's Name, the same value later printed in the
            // H1 heading.
            this.runName    = controller.Name;

            this.supportCsv          = false;
            this.supportTabDelimited = false;
            this.supportHtml         = true;
            this.supportPdf         = false;

            this.wellID=wellID;

            this.reportForm = analysisLogReportForm;
            this.CheckAnalysisResult = true;
        }

        /// <summary>
        /// Uses the inherited format field as the output format.
        /// </summary>
        protected override String GenerateReport()
        {
            // Any negative well number is treated as "no well" and yields an empty string, not an
            // empty document.
            if(this.wellID>=0){
                return GenerateAnalysisLogReport(wellID, format);
            }else {
                return "";
            }
        }

        /// <summary>
        /// Wraps everything in Doc_start/Doc_end. The results are gathered in index order, and the
        /// numbering counts down as it walks them.
        /// </summary>
        public string GenerateAnalysisLogReport(int wellNr, ReportFormat reportFormat)
        {
            StringBuilder report = new StringBuilder(1000);
            // Total count of results for the well, of every type; filtering by type happens in the
            // loop below.
            int ariCount = controller.RunDocument.NrWellAnalysisResult(wellNr);

            report.Append(reportFormat.Doc_start);

            // Reused for each result and cleared before it is filled, so rows never carry over
            // between results.
            List<KeyValuePair<string, string>> table  = new List<KeyValuePair<string, string>>();            
            List< IWellAnalysisResult > ariList = new List<IWellAnalysisResult>();
            

            report.Append(reportFormat.H1_start);
            report.Append(LocalizationHelper.GetString("AnalysisLogReport","Reporting","SampleSetup"));
            report.Append(controller.Name);
            report.Append(reportFormat.H1_end);
            report.Append(reportFormat.NewLine);            

            report.Append(LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "Well"));
            report.Append(((IRunData)controller.RunDocument).WellNrToWellName(wellNr));

            for(int i=0; i < ariCount; i++)
            {
                IWellAnalysisResult ari = controller.RunDocument.GetWellAnalysisResult(wellNr, i);
                // Only results of the controller's analysis type are reported; results of other
                // types stored on the same well are skipped.
                if(ari.Type == controller.Type)
                {
                    ariList.Add(ari);
                }
            }

            // With no matching result, only the localized "Analysis" H2 heading is written under
            // the well name, and the subclass hook is never called.
            if(ariList.Count == 0)
            {
                report.Append(reportFormat.H2_start + LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "Analysis") + reportFormat.H2_end);
            }
            else
            {
                IWellSetup ws = controller.RunDocument.GetWellSetup(wellNr);
                // The lock notice is written once, above all results, and only when at least one
                // matching result exists.
                if (ws.Locked)
                {
                    report.Append(reportFormat.H3_start + LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "ResultsAreLocked") + reportFormat.H3_end);
                }
                // Starts one above the count and is decremented before use, so headings run from
                // Count down to 1. With 3 results they read 3, 2, 1 in list order.
                int resultNr = ariList.Count+1;
                foreach(IWellAnalysisResult ar in ariList)
                {
                    resultNr--;
                    report.Append(reportFormat.H2_start);
                    report.Append(LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "ResultNr") + Convert.ToString(resultNr));
                    report.Append(reportFormat.H2_end);
                    report.Append(reportFormat.NewLine); 
                    report.Append(reportFormat.Table_start); 
                    // Each result's header table has five rows: date, user, time, assay type and
                    // software version.
                    table.Clear();
                    table.Add(new KeyValuePair<string, string>(LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "Date"), ar.CreatedDate.ToShortDateString()));
                    table.Add(new KeyValuePair<string, string>(LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "User"), ar.CreatedBy));
                    table.Add(new KeyValuePair<string, string>(LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "Time"), ar.CreatedDate.ToShortTimeString()));
                    table.Add(new KeyValuePair<string, string>(LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "AssayType"), AssayTypeConversion.ConvertAssayTypeForViews(ar.Type)));
                    // The version string is built as major + separator + minor + build marker +
                    // build, using localized separators.
                    table.Add(new KeyValuePair<string, string>(LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "SoftwareVersion"), ar.ApplicationMajorVersion + LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "VersionSeparator") + ar.ApplicationMinorVersion + LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "BuildStart") + ar.ApplicationBuildVersion));
                    reportFormat.ToTable(report, table, 1);
                    // Subclasses append the details of this result here; the base version throws.
                    this.AddResultAndSetupInformationToAnalysisLog(report, ar, reportFormat);
                    // The NrResults separator goes between results only, so the last result
                    // (numbered 1) is not followed by one.
                    if (resultNr > 1)
                    {
                        report.Append(reportFormat.NewLine + LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "NrResults") + reportFormat.NewLine); 
                    }
                }
            }

            report.Append(reportFormat.Doc_end);
            return report.ToString();
        }
       
        /// <summary>
        /// Hook for the per-result body. The base version always throws, with the localized
        /// "AnalysisLogNotAvaliable" message.
        /// </summary>
        protected virtual void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            throw new Exception(LocalizationHelper.GetString("AnalysisLogReport","MessageBox","AnalysisLogNotAvaliable"));
        }
        

        /// <summary>
        /// Returns a new array without GENERAL_WARNING entries and keeps the order of the rest. An
        /// empty input gives an empty array.
        /// </summary>
        protected IRegionWarning[] RemoveGeneralWarnings(IRegionWarning[] warnings)
        {
            List<IRegionWarning> regionWarnings = new List<IRegionWarning>();
            foreach (IRegionWarning warning in warnings)
                if (warning.Type != PririRa.Utils.WarningType.GENERAL_WARNING)
                    regionWarnings.Add(warning);
            return regionWarnings.ToArray();
        }
        /// <summary>
        /// Returns null when the result is not a polymorphism result, so callers must check for
        /// null. Otherwise it returns the general warnings of the polymorphism with the most
        /// warnings, or an empty array when there are no polymorphism indexes.
        /// </summary>
        protected static IRegionWarning[] GetGeneralWarnings(IWellAnalysisResult result)
        {
            IPolymorphismWellAnalysisResult polymorphismResult = result as IPolymorphismWellAnalysisResult;
            if (polymorphismResult != null)
            {
                // Find the polymorphism with most warnings.
                int[] polymorphismIndexes = polymorphismResult.GetIndexesForPolymorphismsInDispensation();
                IRegionWarning[] maxWarnings = new IRegionWarning[0];
                foreach (int index in polymorphismIndexes)
                {
                    IRegionWarning[] warnings = polymorphismResult.GetGeneralPolymorphismWarnings(index);
                    // The comparison is strict, so on a tie the earlier polymorphism's warnings
                    // are kept.
                    if (warnings.Length > maxWarnings.Length)
                        maxWarnings = warnings;
                }
                return maxWarnings;
            }
            return null;
        }

        protected string MakeTextBold(ReportFormat reportFormat, string text)
        {
            return reportFormat.B_start + text + reportFormat.B_end;
        }

        /// <summary>
        /// This method is the same as MakeTextBold(..) only is puts the text in paranthesis in normal text
        /// </summary>
        /// <param name="reportFormat"></param>
        /// <param name="text">the text to put in bold</param>
        /// <returns>bold text with normal text in parenthesis</returns>
        /// <example>AnalysisLogReport.Nucleotide_F_{AAA}(1,2)</example>
        protected string MakeTextBoldParenthesis(ReportFormat reportFormat, string text)
        {
            
            // Only the first '(', the first ')' and the first ',' in the text are considered. If
            // either parenthesis is missing, or ')' comes before '(', the whole text is made bold.
            if(text.Contains("(") && text.Contains(")"))
            {
                string tmpText = string.Empty;
                int leftPar = 0;
                int rightPar = 0;
                int comma = 0;
                leftPar = text.IndexOf('(');
                rightPar = text.IndexOf(')');
                comma = text.IndexOf(',');
                // Always true here, because Contains already ensured both characters exist.
                if (leftPar != -1 && rightPar != -1)
                {
                    if (leftPar < rightPar)
                    {
                        // Example "ABC(1,2)X": leftPar=3, rightPar=7, comma=5. This gives bold
                        // "ABC", then "(", bold "1", ",", plain "2", ")" and bold "X".
                        tmpText += reportFormat.B_start + text.Substring(0, leftPar) + reportFormat.B_end;
                        tmpText += "(" + reportFormat.B_start;
                        // Moves past '(' so the substrings below start at the first character
                        // inside the parentheses.
                        leftPar++;
                        // A comma is used only when it falls inside the parentheses. A comma
                        // before '(' or after ')' sends the text to the branch that bolds the
                        // whole parenthesized content.
                        if (comma != -1 && comma >= leftPar && comma < rightPar)
                        {
                            tmpText += text.Substring(leftPar, comma - leftPar);
                            tmpText += reportFormat.B_end + ",";
                            comma++;
                            tmpText += text.Substring(comma, rightPar - comma) + ")";
                        }
                        else
                        {
                            tmpText += text.Substring(leftPar, rightPar - leftPar);
                            tmpText += reportFormat.B_end + ")";
                        }
                        // Moves past ')' so any text after the parentheses is bolded as a separate
                        // piece. Nothing is added when ')' is the last character.
                        rightPar++;
                        if (text.Length > rightPar)
                        {
                            tmpText += reportFormat.B_start;
                            tmpText += text.Substring(rightPar, text.Length - rightPar);
                            tmpText += reportFormat.B_end;
                        }   
                        return tmpText;
                    }
                }
            }
            return MakeTextBold(reportFormat, text);
        }

        protected string MakeTextColumn(ReportFormat reportFormat, string text)
        {
            return reportFormat.Td_start + text + reportFormat.Td_end;
        }
        
        protected string MakeTextColumnWithRightAlignement(ReportFormat reportFormat, string text)
        {
            return reportFormat.Td_startRightAligment + text + reportFormat.Td_endRightAligment;
        }

        /// <summary>
        /// Delegates to the array utility, using the format's ItemSeparator as the delimiter.
        /// </summary>
        protected string BooleanArray2StringValue(bool[] PeaksBoolArray, ReportFormat reportFormat)
        {
            return PririRa.Utils.ArrayFunctions.BooleanArray2StringValue(PeaksBoolArray, reportFormat.ItemSeparator);
        }

        protected string IntArray2StringValue(int[] intArray, ReportFormat reportFormat)
        {
            return PririRa.Utils.ArrayFunctions.IntArray2StringValue(intArray, reportFormat.ItemSeparator);  
        }

        /// <summary>
        /// The output result between two boolean lists
        /// </summary>
        /// <param name="PeaksArrayOriginal">The peaks for the original result</param>
        /// <param name="PeaksArrayChanged">The peaks for the changed result</param>
        /// <param name="reportFormat">The format to be saved</param>
        /// <param name="firstString">The string before peaks for Original</param>
        /// <param name="secondString">The string before peaks for changed</param>
        /// <returns></returns>
        protected string TableWithChangedPeaks(bool[] PeaksArrayOriginal, bool[] PeaksArrayChanged, ReportFormat reportFormat, string firstString, string secondString)
        {
            // Builds a two-row table. The first row is labeled with bold secondString and the
            // second with plain firstString. An index where neither array is true produces no cell
            // in either row.
            string tmpString = string.Empty;
            string centerString = LocalizationHelper.GetString("ExtensionContent", "LogFileData", "Dash");
            // Covers the longer array so peaks past the end of the shorter one are still listed.
            // Every access below first checks that the index is within that array's length.
            int MaxLength = 0;
            if (PeaksArrayOriginal.Length > PeaksArrayChanged.Length)
            {
                MaxLength = PeaksArrayOriginal.Length;
            }
            else
            {
                MaxLength = PeaksArrayChanged.Length;
            }
            //Header Part
            tmpString += reportFormat.Table_start;
            //Write first row (SecondaryPeaks original)
            tmpString += reportFormat.Tr_start;
            //Write first column (SecondaryPeaks(Original))
            tmpString += MakeTextColumn(reportFormat, MakeTextBold(reportFormat, secondString));
            // First row: a true entry in PeaksArrayChanged gives its 1-based index in bold.
            // Otherwise a true entry in PeaksArrayOriginal gives the bold localized "Dash" string,
            // right-aligned.
            for (int i = 0; i < MaxLength; i++)
            {
                // This case produces the same right-aligned dash as the innermost branch below,
                // which would also be reached when PeaksArrayChanged is shorter than i.
                if (PeaksArrayChanged.Length < i && PeaksArrayOriginal.Length > i && PeaksArrayOriginal[i] == true)
                {
                    tmpString += MakeTextColumnWithRightAlignement(reportFormat, MakeTextBold(reportFormat, centerString));
                }
                else
                {
                    if (PeaksArrayChanged.Length > i && PeaksArrayChanged[i] == true)
                    {
                        tmpString += MakeTextColumn(reportFormat, MakeTextBold(reportFormat, (i+1).ToString()));
                    }
                    else
                    {
                        if (PeaksArrayOriginal.Length > i && PeaksArrayOriginal[i] == true)
                        {
                            tmpString += MakeTextColumnWithRightAlignement(reportFormat, MakeTextBold(reportFormat, centerString));
                        }
                    }
                }

            }
            tmpString += reportFormat.Tr_end;
            //Write second row (SecondaryPeaks Changed)
            tmpString += reportFormat.Tr_start;
            //Write first column (SecondaryPeaks(Changed))
            tmpString += MakeTextColumn(reportFormat, firstString);
            // Second row: a true entry in PeaksArrayOriginal gives its plain 1-based index.
            // Otherwise a true entry in PeaksArrayChanged gives a plain right-aligned dash.
            // Example: original [T,F,T] and changed [T,T] give a first row of 1, 2, dash and a
            // second row of 1, dash, 3.
            for (int i = 0; i < MaxLength; i++)
            {
                if (PeaksArrayOriginal.Length < i && PeaksArrayChanged.Length > i && PeaksArrayChanged[i] == true)
                {
                    tmpString += MakeTextColumnWithRightAlignement(reportFormat, centerString);
                }
                else
                {
                    if(PeaksArrayOriginal.Length > i && PeaksArrayOriginal[i] == true)
                    {
                        tmpString += MakeTextColumn(reportFormat, (i+1).ToString());
                    }
                    else
                    {
                        if (PeaksArrayChanged.Length > i && PeaksArrayChanged[i] == true)
                        {
                            tmpString += MakeTextColumnWithRightAlignement(reportFormat, centerString);
                        }
                    }
                }
            }
            tmpString += reportFormat.Tr_end;
            tmpString += reportFormat.Table_end;
            return tmpString;
        }

        /// <summary>
        /// Adds the report for S2A in html
        /// </summary>
        /// <param name="OriginalS2A">The S2A given after the calculation</param>
        /// <param name="ChangedS2A">The S2A given in the run</param>
        /// <param name="reportFormat">The format to be saved</param>
        protected string TableWithChangedS2A(string OriginalS2A, string ChangedS2A, ReportFormat reportFormat)
        {
            // Writes a bold heading, then a row labeled "Original" holding ChangedS2A in bold,
            // followed by cells labeled with the heading text that hold OriginalS2A in plain text.
            string tmpString = string.Empty;
            tmpString = MakeTextBold(reportFormat, LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "SecondaryPeaksToAnalyzePeaks"));
            tmpString += reportFormat.Table_start;
            tmpString += reportFormat.Tr_start;
            //First column
            tmpString += reportFormat.Tr_start;
            //Second column for title in the first row
            tmpString += MakeTextColumn(reportFormat, MakeTextBold(reportFormat, LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "Original")));
            //Second column for value in the first row
            tmpString += MakeTextColumn(reportFormat, MakeTextBold(reportFormat, ChangedS2A));
            tmpString += reportFormat.Tr_end;
            //In html each column in new column
            //First column for title in the second row
            tmpString += MakeTextColumn(reportFormat, LocalizationHelper.GetString("AnalysisLogReport", "Reporting", "SecondaryPeaksToAnalyzePeaks"));
            //Second column for value in the second row
            tmpString += MakeTextColumn(reportFormat, OriginalS2A);
            tmpString += reportFormat.Tr_end;
            tmpString += reportFormat.Table_end;
            return tmpString;
        }

        /// <summary>
        /// This method will create a table with the following syntax
        /// <code>
        /// Header
        ///          TitleRow1          TitleRow2
        /// Range    10          20          30
        /// </code>
        /// </summary>
        /// <param name="header">The header for the table</param>
        /// <param name="titleRow1">The tille in the first row</param>
        /// <param name="titleRow2">The tille in the second row</param>
        /// <param name="arrayRow1">The numbers in the first row</param>
        /// <param name="arrayRow2">The numbers in the second row</param>
        /// <param name="reportFormat">The format to be saved</param>
        /// <returns></returns>
        protected string TableWith2Rows(string header, string titleRow1, string titleRow2, string[] arrayRow1, string[] arrayRow2, ReportFormat reportFormat, bool addPlusSign, bool headertitleBold)
        {
            // The header goes before Table_start, bold or plain depending on headertitleBold. The
            // two rows may differ in length because each loops over its own array.
            string tmpString = string.Empty;
            if (headertitleBold)
            {
                tmpString = MakeTextBold(reportFormat, header);
            }else
            {
                tmpString = header;
            }
            tmpString += reportFormat.Table_start;
            tmpString += reportFormat.Tr_start;
            //First column TitleRow1
            tmpString += reportFormat.Td_start + MakeTextBold(reportFormat, titleRow1) + reportFormat.Td_end;
            //Values of titleRow 1
            for(int i = 0; i<arrayRow1.Length; i++)
            {
                tmpString += reportFormat.Td_start;
                    tmpString += MakeTextBold(reportFormat, arrayRow1[i]);                
                tmpString += reportFormat.Td_end;
            }
            tmpString += reportFormat.Tr_end;
            //First column TitleRow2
            tmpString += reportFormat.Td_start + MakeTextBold(reportFormat, titleRow2) + reportFormat.Td_end;
            //Values of titleRow 2
            for (int i = 0; i < arrayRow2.Length; i++)
            {
                tmpString += reportFormat.Td_start;
                // With addPlusSign, each second-row value must parse as an invariant-culture
                // number, or AddPlusSign throws.
                if (addPlusSign)
                {
                    tmpString += MakeTextBold(reportFormat, AddPlusSign(arrayRow2[i]));   
                }
                else
                {
                    tmpString += MakeTextBold(reportFormat, arrayRow2[i]);   
                }
                tmpString += reportFormat.Td_end;
            }
            tmpString += reportFormat.Tr_end;
            tmpString += reportFormat.Table_end;
            return tmpString;
        }

        /// <summary>
        /// Parses with the invariant culture, so "1.5" is read with '.' as the decimal point. Only
        /// strictly positive values get a leading "+": "0" and "-2" are returned unchanged. The
        /// original string, not the parsed number, is returned.
        /// </summary>
        protected string AddPlusSign(string inS)
        {
            double d = Convert.ToDouble(inS, CultureInfo.InvariantCulture);
            if(d > 0)
            {
                return "+"+inS;
            }
            return inS;
        }

        /// <summary>
        /// Scales by 100 before rounding, so numberOfDecimals applies to the scaled value.
        /// Math.Round on a decimal rounds half to even by default, so 0.12345 with 2 decimals
        /// becomes 12.345, then "12.34". The en-us culture gives '.' as the decimal separator.
        /// </summary>
        protected string Decimal2String(decimal value, int numberOfDecimals)
        {
            string sValue = string.Empty;
            sValue = Math.Round(value * 100, numberOfDecimals).ToString(CultureInfo.GetCultureInfo("en-us"));
            return sValue;
        }

        /// <summary>
        /// Same as Decimal2String but without scaling. With half-to-even rounding, 2.5 with 0
        /// decimals gives "2" and 3.5 gives "4".
        /// </summary>
        protected string Decimal2StringNotMultiply100(decimal value, int numberOfDecimals)
        {
            string sValue = string.Empty;
            sValue = Math.Round(value, numberOfDecimals).ToString(CultureInfo.GetCultureInfo("en-us"));
            return sValue;
        }
    }
}
