using System;
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;


namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    /// <summary>
    /// Class for generating Analysis Log Report.
    /// </summary>
    public class AnalysisLogReport : ReportEngine
    {
        protected AnalysisPolymorphismController controller;
        protected int wellID;

        private Report.AnalysisLogReportForm AnalysisLogReportForm = new Report.AnalysisLogReportForm();

        public AnalysisLogReport(AnalysisPolymorphismController controller, int wellID)
        {
            this.controller = controller;
            this.reportName = "Analysis Log Report";
            this.runName = controller.Name;
            // Only HTML output is enabled for this report.
            this.supportCsv = false;
            this.supportTabDelimited = false;
            this.supportHtml = true;
            this.supportPdf = false;
            this.wellID = wellID;

            this.reportForm = AnalysisLogReportForm;
            this.CheckAnalysisResult = true;
        }

        protected override string GenerateReport()
        {
            // A negative wellID yields an empty string with no document start or end markup.
            if (this.wellID >= 0)
            {
                return GenerateAnalysisLogReport(wellID, format);
            }

            return "";
        }


        public string GenerateAnalysisLogReport(int wellNr,ReportFormat reportFormat)
        {
            StringBuilder report = new StringBuilder(1000);
            int nrWellResult = this.controller.RunDocument.NrWellAnalysisResult(wellNr);
            report.Append(reportFormat.Doc_start);
            List<KeyValuePair<string, string>> keyValuePairsHeader = new List<KeyValuePair<string, string>>();
            List<IWellAnalysisResult> wellAnalysisResults = new List<IWellAnalysisResult>();

            report.Append(reportFormat.H1_start);
            report.Append("Analysis Log Report, Run: ");
            report.Append(this.controller.Name);
            report.Append(reportFormat.H1_end);
            report.Append(reportFormat.NewLine);

            // Add Well Name
            report.Append("Well ");
            report.Append(this.controller.RunDocument.WellNrToWellName(wellNr));

            // Remove any non-analysis results
            for (int i = 0; i < nrWellResult; i++)
            {
                IWellAnalysisResult result2 = this.controller.RunDocument.GetWellAnalysisResult(wellNr, i);
                // Only results whose Type matches the controller's Type are kept. The count used
                // for numbering can therefore be smaller than nrWellResult.
                if (result2.Type == this.controller.Type)
                {
                    wellAnalysisResults.Add(result2);
                }
            }

            if (wellAnalysisResults.Count == 0)
            {
                // This shows when no result of this controller's type exists, even if results of
                // other types are stored for the well.
                report.Append(reportFormat.H2_start + "This well has not been analyzed" + reportFormat.H2_end);
            }
            else
            {
                Sellezo.PyroSmart.BusinessLayer.BusinessObjects.IWellSetup wellSetup = this.controller.RunDocument.GetWellSetup(wellNr);
                // The locked-assay note is printed once, before all the result sections.
                if (wellSetup.Locked)
                {
                    report.Append(reportFormat.H3_start + "This well has been run with a locked assay" + reportFormat.H3_end);
                }

                // Results are numbered downwards: the first one listed gets the highest number.
                // With 3 results the headings read 3, 2, 1. The separator rule below depends on
                // this countdown.
                int i = wellAnalysisResults.Count + 1;
                foreach (IWellAnalysisResult result in wellAnalysisResults)
                {
                    i--;
                    report.Append(reportFormat.H2_start);
                    report.Append("Analysis Result " + Convert.ToString(i));
                    report.Append(reportFormat.H2_end);
                    report.Append(reportFormat.NewLine);

                    report.Append(reportFormat.Table_start);

                    // One list is reused for every result, so it is cleared before each header
                    // table is built.
                    keyValuePairsHeader.Clear();
                    keyValuePairsHeader.Add(new KeyValuePair<string, string>("Date:", result.CreatedDate.ToShortDateString()));
                    keyValuePairsHeader.Add(new KeyValuePair<string, string>("Analyzed By:", result.CreatedBy));
                    keyValuePairsHeader.Add(new KeyValuePair<string, string>("Time:", result.CreatedDate.ToShortTimeString()));
                    keyValuePairsHeader.Add(new KeyValuePair<string, string>("Type:", result.Type));
                    // Major, minor and build are joined with dots, for example 2.1.5.
                    keyValuePairsHeader.Add(new KeyValuePair<string, string>("Analysis Version:", result.ApplicationMajorVersion + "." + (result.ApplicationMinorVersion) + "." + result.ApplicationBuildVersion));

                    reportFormat.ToTable(report, keyValuePairsHeader, 1);
                    this.AddResultAndSetupInformationToAnalysisLog(report, result, reportFormat);
                    

                    // The separator goes only between results. The last result listed has i == 1,
                    // so no rule follows it.
                    if (i > 1)
                    {
                        report.Append(reportFormat.NewLine + "____________________________________________________________________________________________________________________" + reportFormat.NewLine);
                    }
                }
             }
            report.Append(reportFormat.Doc_end);
            return report.ToString();
        }

        protected virtual void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat) 
        {
            // Subclasses must override this. The base throws for every result, so any well with at
            // least one matching result fails here. A well with none never reaches the call.
            throw new System.Exception("Not Implemented by base");
        }

        /// <summary>
        /// Keeps every non-General warning in its original order. The input array must not be null,
        /// since foreach over null throws.
        /// </summary>
        protected IRegionWarning[] RemoveGeneralWarnings(IRegionWarning[] warnings)
        {
            List<IRegionWarning> regionWarnings = new List<IRegionWarning>();

            foreach (IRegionWarning rw in warnings)
            {
                if (rw.Type != Sellezo.PyroSmart.Utils.WarningType.General)
                {
                    regionWarnings.Add(rw);
                }
            }

            return regionWarnings.ToArray();
        }

        /// <summary>
        /// Returns the longest general-warning array found across the polymorphism positions. On a
        /// tie the earlier position is kept. It returns an empty array when there are no positions,
        /// and null when the result is not a polymorphism result.
        /// </summary>
        protected static IRegionWarning[] GetGeneralWarnings(BusinessLayer.BusinessObjects.IWellAnalysisResult result)
        {
            IPolymorphismWellAnalysisResult polyResult = result as IPolymorphismWellAnalysisResult;

            if (polyResult != null)
            {
                int[] indexesForPolymorphisInDispensations = polyResult.GetIndexesForPolymorphismsInDispensation();

                IRegionWarning[] max = new IRegionWarning[0];

                foreach (int i in indexesForPolymorphisInDispensations)
                {
                    IRegionWarning[] warnings = polyResult.GetGeneralPolymorphismWarnings(i);

                    if (warnings.Length > max.Length)
                    {
                        max = warnings;
                    }
                }

                return max;
            }

            return null;
        }

        protected string MakeTextBold(ReportFormat reportFormat, string text)
        {
            return reportFormat.B_start + text + reportFormat.B_end;
        }

        /// <summary>
        /// Only the first '(' and the first ')' are used. Text before and after the parentheses is
        /// bold. Inside, only the part before the comma is bold, and the rest stays plain. "G (T,
        /// HG)" gives bold "G ", then "(", bold "T", then ", HG)". "C (T)" gives bold "C ", then
        /// "(", bold "T", then ")". Without a '(' before a ')', the whole text is bold.
        /// </summary>
        protected string MakeTextBoldParenthesis(ReportFormat reportFormat, string text)
        {
            if (text.Contains("(") && text.Contains(")"))
            {
                string s = string.Empty;

                int b, e;
                int k = 0;

                b = text.IndexOf('(');
                e = text.IndexOf(')');

                /*There is a special case for HPA, it makes a comma between the (T, HG)*/
                /*In the other cases, that sign (,) does not appear*/
                k = text.IndexOf(',');

                if (b != -1 && e != -1 && b < e)
                {
                    s = s + reportFormat.B_start + text.Substring(0, b) + reportFormat.B_end;
                    s = s + "(" + reportFormat.B_start;
                    b++;

                    k = text.IndexOf(',', b, e - b);
                    if (k != -1)
                    {
                        s = s + text.Substring(b, (k - b));
                        s = s + reportFormat.B_end + ",";
                        k++;
                        s = s + text.Substring(k, e - k) + ")";
                    }
                    else
                    {
                        s = s + text.Substring(b, e - b);
                        s = s + reportFormat.B_end + ")";
                    }

                    e++;

                    if (text.Length > e)
                    {
                        s = s + reportFormat.B_start;
                        s = s + text.Substring(e, text.Length - e);
                        s = s + reportFormat.B_end;
                    }

                    return s;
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

        protected string BooleanArray2StringValue(bool[] PeaksBoolArray, ReportFormat reportFormat)
        {
            return ArrayFunctions.BooleanArray2StringValue(PeaksBoolArray, reportFormat.ItemSeparator);
        }

        protected string IntArray2StringValue(int[] intArray, ReportFormat reportFormat)
        {
            return ArrayFunctions.IntArray2StringValue(intArray, reportFormat.ItemSeparator);
        }

        /// <summary>
        /// This method is used for showing the information of the warnings into a table
        /// </summary>
        /// <param name="PeaksArrayOriginal">Thats the list with peaks to turn off by the Master</param>
        /// <param name="PeaksArrayChanged">Thats the list with peaks to turn off by the user</param>
        /// <param name="reportFormat"></param>
        /// <param name="firstString">This is the name of the line with turn off peaks from the Master</param>
        /// <param name="secondString">This is the name of the line with turn off peaks from the user</param>
        /// <returns></returns>
        protected string TableWithChangedPeaks(bool[] PeaksArrayOriginal, bool[] PeaksArrayChanged, ReportFormat reportFormat, string firstString, string secondString)
        {
            string table = string.Empty;

            string d = "-";

            //using the array that has the highest number of peaks to print the number of columns
            int numberOfPeaks = (PeaksArrayOriginal.Length > PeaksArrayChanged.Length) ? PeaksArrayOriginal.Length : PeaksArrayChanged.Length;
            
            table = table + reportFormat.Table_start;
            
            // This is the first line with new peaks turned off by the user
            table += reportFormat.Tr_start;
            // The user row (secondString) comes first, and the Master row (firstString) comes
            // second.
            table += this.MakeTextColumn(reportFormat, this.MakeTextBold(reportFormat, secondString));

            int i = 0;
            // A cell is written only where either array marks the peak as off. The second row uses
            // the same test, so both rows have the same number of cells and line up. Peak numbers
            // are 1-based. With original {F,T,F} and changed {T,F,F}, the first row is "1", "-"
            // and the second row is "-", "2".
            for (i = 0; i < numberOfPeaks; i++)
            {
                if ((PeaksArrayChanged.Length < i) && (PeaksArrayOriginal.Length > i) && PeaksArrayOriginal[i])
                {
                    //in this case show the turn off peaks from the Master in the right alligment
                    //because they are not into the range of normal peaks
                    table += this.MakeTextColumnWithRightAlignement(reportFormat, this.MakeTextBold(reportFormat, d));
                }
                else if ((PeaksArrayChanged.Length > i) && PeaksArrayChanged[i])
                {
                    //show the turn off peaks number, only if the are turned off
                    table += this.MakeTextColumn(reportFormat, this.MakeTextBold(reportFormat, (i + 1).ToString()));
                }
                else if ((PeaksArrayOriginal.Length > i) && PeaksArrayOriginal[i])
                {
                    //this case shows the peaks turned off by the Master in the normal range of the peaks
                    //to be able to compare them
                    //show a '-' in the column, to simplify the reading of the table
                    table += this.MakeTextColumnWithRightAlignement(reportFormat, this.MakeTextBold(reportFormat, d));
                }
            }
            table += reportFormat.Tr_end;

            // This is the second line with the turned off peaks from the Master
            table += reportFormat.Tr_start;
            table += this.MakeTextColumn(reportFormat, firstString);

            int j = 0;

            for (j = 0; j < numberOfPeaks; j++)
            {
                if ((PeaksArrayOriginal.Length < j) && (PeaksArrayChanged.Length > j) && PeaksArrayChanged[j])
                {
                    //show a '-' in the column, to simplify the reading of the table
                    table += this.MakeTextColumnWithRightAlignement(reportFormat, d);
                }
                else if ((PeaksArrayOriginal.Length > j) && PeaksArrayOriginal[j])
                {
                    //show the turn off peaks number, only if the are turned off
                    table += this.MakeTextColumn(reportFormat, (j + 1).ToString());
                }
                else if ((PeaksArrayChanged.Length > j) && PeaksArrayChanged[j])
                {
                    //show a '-' in the column, to simplify the reading of the table
                    table += this.MakeTextColumnWithRightAlignement(reportFormat, d);
                }
            }
            table += reportFormat.Tr_end;
            table = table + reportFormat.Table_end;

            return table;
        }

        /// <summary>
        /// This function prints the changed S2A sequence in a table.
        /// </summary>
        /// <param name="OriginalS2A">The original master sequence.</param>
        /// <param name="ChangedS2A">The new sequence</param>
        /// <param name="reportFormat"></param>
        /// <returns></returns>
        protected string TableWithChangedS2A(string OriginalS2A, string ChangedS2A, ReportFormat reportFormat)
        {
            string table = string.Empty;

            table = this.MakeTextBold(reportFormat, "Sequence to Analyze:");
            
            table = table + reportFormat.Table_start;
            table += reportFormat.Tr_start;
            
            // This is the first line with the changed S2A from the user
            table += reportFormat.Tr_start;
            table += this.MakeTextColumn(reportFormat, this.MakeTextBold(reportFormat, "Current"));
            table += this.MakeTextColumn(reportFormat, this.MakeTextBold(reportFormat, ChangedS2A));
            table += reportFormat.Tr_end;
            // This is the second line with the original sequence
            table += this.MakeTextColumn(reportFormat, "Original");
            table += this.MakeTextColumn(reportFormat, OriginalS2A);
            table += reportFormat.Tr_end;

            table = table + reportFormat.Table_end;

            return table;
        }

        protected string TableWith2Rows(string header, string titleRow1, string titleRow2, string[] arrayRow1, string[] arrayRow2, ReportFormat reportFormat, bool addPlusSign, bool headertitleBold)
        {
            string table = string.Empty;
            
            if (headertitleBold)
            {
                table = this.MakeTextBold(reportFormat, header);
            }
            else
            {
                table = header;
            }


            table = table + reportFormat.Table_start + reportFormat.Tr_start;


            table = table + reportFormat.Td_start + this.MakeTextBold(reportFormat, titleRow1) + reportFormat.Td_end;
            
            for (int i = 0; i < arrayRow1.Length; i++)
            {
                table = table + reportFormat.Td_start;
                table = table + this.MakeTextBold(reportFormat, arrayRow1[i]);
                table = table + reportFormat.Td_end;
            }
            
            table = table + reportFormat.Tr_end;
            table = table + reportFormat.Td_start + this.MakeTextBold(reportFormat, titleRow2) + reportFormat.Td_end;
            
            for (int i = 0; i < arrayRow2.Length; i++)
            {
                table = table + reportFormat.Td_start;
                
                // With addPlusSign set, every arrayRow2 entry must parse as an invariant-culture
                // number, because AddPlusSign converts it.
                if (addPlusSign)
                {
                    table = table + this.MakeTextBold(reportFormat, this.AddPlusSign(arrayRow2[i]));
                }
                else
                {
                    table = table + this.MakeTextBold(reportFormat, arrayRow2[i]);
                }
                table = table + reportFormat.Td_end;
            }

            table = table + reportFormat.Tr_end;
            table = table + reportFormat.Table_end;

            return table;
        }

        //In this sintaxe the 0 or 0.0 will be red without the plus sign
        protected string AddPlusSign(string inS)
        {
            // Invariant culture means '.' is the decimal separator whatever the user's locale.
            // Text that does not parse throws FormatException. "0.5" becomes "+0.5". "0", "0.0"
            // and negative values are returned unchanged.
            double value = Convert.ToDouble(inS, System.Globalization.CultureInfo.InvariantCulture);

            if (value > 0) 
            {
                return '+' + inS;
            }
            return inS;
        }

        protected string Decimal2String(decimal value, int numberOfDecimals)
        {
            string outS = string.Empty;

            // Turns a fraction into a percentage. Math.Round on decimal rounds halves to even:
            // 0.12345 with 2 decimals gives 12.345, which becomes "12.34". en-US formatting always
            // uses '.'. numberOfDecimals must be 0 to 28, or Math.Round throws.
            outS = System.Math.Round(value * 100,numberOfDecimals).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));

            return outS;
        }

        protected string Decimal2StringNotMultiply100(decimal value, int numberOfDecimals)
        {
            string outS = string.Empty;

            // Same rounding and formatting as Decimal2String, without scaling. 0.125 with 2
            // decimals gives "0.12".
            outS = System.Math.Round(value, numberOfDecimals).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));

            return outS;
        }
    }
}
