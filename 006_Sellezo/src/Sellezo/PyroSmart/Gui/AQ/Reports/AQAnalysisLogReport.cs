/*
 * Builds the AQ part of a well's analysis log: it writes an analysis-parameters block and then a
 * per-polymorphism result table into a StringBuilder, using the ReportFormat's headings, bold
 * markers, spaces and table writer for all markup. The override
 * AddResultAndSetupInformationToAnalysisLog is the entry point; it resolves the AQ result, the
 * setup attached to that result and the setup stored for the well in the run document, and then
 * writes the setup block before the result block. The report form's ShowAqResults flag is shared
 * state read throughout: off gives genotype output with pattern quality and result pattern, on
 * gives allele frequencies with quality edit history. Changed parameters and edited results are
 * shown in bold with their original values in parentheses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Sellezo.PyroSmart.Gui.AQ.Reports
{
    /// <summary>
    /// Summary description for AQAnalysisLogReport.
    /// </summary>
    public class AQAnalysisLogReport : Gui.Base.Reports.AnalysisLogReport
    {
        /// <summary>
        /// The form is created with the report, and the constructor also passes it to the base
        /// class as reportForm, so both refer to one object; its ShowAqResults flag is read on
        /// every pass through the result writer and switches each column between SNP (genotype) and
        /// AQ (frequency) output.
        /// </summary>
        private AQAnalysisLogReportForm AQAnalysisLogReportFrm = new AQAnalysisLogReportForm();

        /// <summary>
        /// Constructor.
        /// </summary>
        public AQAnalysisLogReport(Gui.Base.AnalysisPolymorphismController controller, int wellID)
            : base(controller, wellID)
        {
            // Assigned after the base constructor has run, so the base class only sees this form
            // from this point on.
            reportForm = AQAnalysisLogReportFrm;
        }
        
        /// <summary>
        /// Add result and setup information to AnalysisLog document.
        /// </summary>
        /// <param name="report"></param>
        /// <param name="result"></param>
        /// <param name="reportFormat"></param>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, BusinessLayer.BusinessObjects.IWellAnalysisResult result, Gui.Base.Reports.ReportFormat reportFormat)
        {
            // The generic well result is converted to the AQ result type, whose per-polymorphism
            // qualities, patterns, frequencies and edit data feed the result table.
            BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisResult hetResult =
                BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetResult(result);

            // The `as` cast yields null when the result's setup is not an AQ setup, and in that
            // case neither the parameters block nor the result block is written.
            BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisSetup setup =
                hetResult.GetPolymorphismSetup() as BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisSetup;

            //The setup parameters that were original when the well was first analyzed
            BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisSetup originalSetup =
                BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(controller.RunDocument, wellID);

            // originalSetup is not checked here; a null value is allowed and is handled inside the
            // setup writer.
            if (setup != null)
            {
                // The parameters block is written first, so in the log the analysis parameters
                // appear above the result table.
                AddAnalysisSetupInformationToAnalysisLog(report, setup, reportFormat, originalSetup);
                AddAnalysisResultInformationToAnalysisLog(report, hetResult, setup, reportFormat);
            }
        }

        /// <summary>
        /// Adds the analysis result to the report.
        /// </summary>
        /// <param name="report"></param>
        /// <param name="result"></param>
        /// <param name="setup"></param>
        /// <param name="reportFormat"></param>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisResult result, BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisSetup setup, Gui.Base.Reports.ReportFormat reportFormat)
        {
            // The number of polymorphisms in the dispensation sets both how many entries
            // IsResultChanged scans and how many rows the result table gets; with zero, the table
            // has only its header row.
            int n = setup.GetNrPolymorphismsInDispensation();
            bool isResultChanged = false;
            List<KeyValuePair<string, string>> tableFormat = new List<KeyValuePair<string, string>>();

            report.Append(reportFormat.H3_start);
            // The heading label follows the same flag that later picks the quality source, the
            // fourth column's content and the warning source.
            if (!AQAnalysisLogReportFrm.ShowAqResults)
            {
                report.Append("SNP Result:");
            }
            else
            {
                report.Append("AQ Result:");                
            }
            report.Append(reportFormat.H3_end);

            //Check if there are edited data in the result.           
            isResultChanged = IsResultChanged(result, n);

            // The summary line is bold, with the parenthesised legend, when any polymorphism is
            // edited, which tells the reader that bold table rows carry original values, edit date
            // and editor.
            if (isResultChanged)
            {
                report.Append(MakeTextBoldParenthesis(reportFormat, Gui.Base.Properties.Resources.ResultChanged +": Yes (Original values, edited date, edited by)") + reportFormat.NewLine);
            }
            else
            {
                report.Append(Gui.Base.Properties.Resources.ResultChanged +": No" + reportFormat.NewLine);
            }
            report.Append(reportFormat.NewLine);

            // Warnings that apply to the whole result are listed once above the table; their
            // messages are appended one after another with no separator between them.
            BusinessLayer.Analysis.IRegionWarning[] allWarnings = Gui.Base.Reports.AnalysisLogReport.GetGeneralWarnings(result);
            if (allWarnings.Length > 0)
            {
                report.Append("General Warnings:" + reportFormat.Space);
                foreach (BusinessLayer.Analysis.IRegionWarning warning in allWarnings)
                {                    
                    report.Append(warning.Message);
                }
                report.Append(reportFormat.NewLine);
                report.Append(reportFormat.NewLine);
            }

            //Table with setup parameters that has changed
            tableFormat.Clear();
            // The list has just been cleared, so ToTable is called here with an empty row list and
            // a third argument of 1.
            reportFormat.ToTable(report, tableFormat, 1);


            //Table with general results
            List<string[]> tableWithGeneralResults = new List<string[]>();
            // The header has five columns, but each row has four fixed cells plus one cell per
            // warning, so a row with several warnings extends past the header's last column.
            tableWithGeneralResults.Add(new string[] { "Position", "Name", "Quality", 
                    ((!AQAnalysisLogReportFrm.ShowAqResults) ? "Genotype" : "Frequencies (%)"), 
                            "Warnings" });

            for (int i = 0; i < n; i++)
            {
                string polymorphismName = setup.GetPolymorphismName(i);
                string quality;
                Utils.Quality tempQuality;

                // In SNP mode quality comes from the result pattern and carries no edit
                // annotation; edited rows are still bolded further down in both modes.
                if (!AQAnalysisLogReportFrm.ShowAqResults)
                {
                    tempQuality = result.GetPolymorphismPatternQuality(i);
                    quality = Utils.AnalysisUtils.ConvertQualityToString(tempQuality);
                }
                else
                {
                    tempQuality = result.GetPolymorphismQuality(i);
                    quality = Utils.AnalysisUtils.ConvertQualityToString(tempQuality);
                    // In AQ mode an edited polymorphism's quality cell becomes the current quality
                    // in bold followed by (original quality, edited date, edited by), with the
                    // original also in bold.
                    if (result.IsEdited(i))
                    {
                        string originalQuality = MakeTextBold(reportFormat, Utils.AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(i)).ToString());
                        quality = MakeTextBold(reportFormat, quality) + " (" + originalQuality + ", " + result.GetPolymorphismQualityEditedDate(i) + ", " + result.GetPolymorphismQualityEditedBy(i) + ")";
                    }
                }

                string resultPattern = string.Empty;
                
                // One entry is produced per allele of this polymorphism; with no alleles the
                // fourth cell stays empty.
                string[] alleles = setup.GetPolymorphismAlleles(i);
                
                foreach (string s in alleles)
                {
                   // In SNP mode the pattern is assigned, not appended, on every pass over the
                   // alleles, so the cell holds the result pattern once whatever the number of
                   // alleles.
                   if (!AQAnalysisLogReportFrm.ShowAqResults)
                   {  resultPattern = result.GetPolymorphismResultPattern(i);}
                   else
                   {
                        try
                        {
                            // These three qualities print a dash for every allele instead of a
                            // number; any other quality prints its frequencies.
                            if (tempQuality != Utils.Quality.Undetermined_HiddenAllelePresent && tempQuality != Utils.Quality.Passed_Edited && tempQuality != Utils.Quality.Failed_Edited)
                            {
                                // An empty allele name is replaced by dashes so that its frequency
                                // still has a visible label.
                                string allele = s;
                                if (allele == "")
                                {
                                    // With several alleles the dash run matches the longest allele
                                    // name, starting from a minimum of one; for alleles "", "AT"
                                    // and "G" the longest is 2, so the empty allele is labelled
                                    // "--".
                                    if (alleles.Length > 1)
                                    {
                                        int fieldLength = 1;
                                        foreach (string allel in alleles)
                                        {
                                            if (allel.Length > fieldLength)
                                            {
                                                 fieldLength = allel.Length;
                                            }
                                        }

                                        for (int l = 0; l < fieldLength; l++)
                                        {
                                            allele += "-";
                                        }
                                    }
                                    else
                                    {
                                        // A lone empty allele is labelled " - " instead.
                                        allele = " - ";
                                    }
                                }

                                // The frequency is scaled to percent and rounded to two decimals,
                                // with midpoints rounded away from zero, then formatted with the
                                // en-US culture so the decimal separator is always a point; for
                                // example 0.41237 becomes 41.237 and is printed as "41.24". The
                                // frequency lookup uses the original allele name s, not the dashed
                                // label.
                                resultPattern = resultPattern + allele + ": " +
                        Math.Round(result.GetAlleleFrequency(i, s).Value * 100, 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.GetCultureInfo("en-US")) + reportFormat.Space;
                            }
                            else
                            {
                                resultPattern = resultPattern + s + ": -  ";
                            }
                        }
                        catch
                        {
                            // Any exception thrown while building this allele's entry, including
                            // from the frequency lookup, is swallowed and the allele is printed
                            // with a dash, so one bad value does not stop the report.
                            resultPattern = resultPattern + s + ": -  ";
                        }
                   }
                    
                }

                BusinessLayer.Analysis.IRegionWarning[] warnings;
                if (!AQAnalysisLogReportFrm.ShowAqResults)
                {
                     // Row warnings are the result-pattern warnings in SNP mode and the
                     // quantification warnings in AQ mode, each passed through
                     // RemoveGeneralWarnings before being placed in the row.
                     warnings = RemoveGeneralWarnings(result.GetAllResultPatternWarnings(i));
                }
                else
                {
                    warnings = RemoveGeneralWarnings(result.GetAllQuantificationWarnings(i));
                }

                // Cells 0 to 3 hold position, name, quality and the pattern or frequencies, and
                // each warning message takes one further cell; with two warnings the row has six
                // cells.
                string[] pos_name_result_warning = new string[4 + warnings.Length];

                // An edited polymorphism has every cell, including each warning cell, wrapped in
                // the format's bold markers so the whole row stands out.
                if (result.IsEdited(i))
                {
                    pos_name_result_warning[0] = reportFormat.B_start + (i + 1) + reportFormat.B_end;
                    pos_name_result_warning[1] = reportFormat.B_start + polymorphismName + reportFormat.B_end;
                    pos_name_result_warning[2] = reportFormat.B_start + quality + reportFormat.B_end;
                    pos_name_result_warning[3] = reportFormat.B_start + resultPattern + reportFormat.B_end;

                    for (int j = 0; j < warnings.Length; j++)
                    {
                        pos_name_result_warning[4 + j] = reportFormat.B_start + warnings[j].Message + reportFormat.B_end;
                    }
                }
                else
                {
                    // Positions are shown 1-based, so polymorphism index 0 appears as position 1.
                    pos_name_result_warning[0] = (i + 1).ToString();
                    pos_name_result_warning[1] = polymorphismName;
                    pos_name_result_warning[2] = quality;
                    pos_name_result_warning[3] = resultPattern;

                    for (int j = 0; j < warnings.Length; j++)
                    {
                        pos_name_result_warning[4 + j] = warnings[j].Message;
                    }
                }

                tableWithGeneralResults.Add(pos_name_result_warning);
            }
            reportFormat.ToTable(report, tableWithGeneralResults);
        }

        /// <summary>
        /// The current setup is compared with the setup originally stored for the well. If nothing
        /// differs, a plain parameter listing is written and the method returns early. Otherwise
        /// the header says parameters changed and each parameter is printed, in bold with its
        /// original value in parentheses wherever the two differ. When no stored setup exists, a
        /// default setup built from the current one serves as the comparison baseline.
        /// </summary>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisSetup setup, Gui.Base.Reports.ReportFormat reportFormat, BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisSetup orginalSetup)
        {
            //Initialize table format
            List<string[]> tableFormat = new List<string[]>();

            report.Append(reportFormat.H3_start);
            report.Append("Analysis Parameters:");
            report.Append(reportFormat.H3_end);

            bool isS2APatternUnchanged = true;              //Sequence2analyze pattern for current setup
            string originalS2A = string.Empty;
            bool isReferencePeaksUnchanged = true;          //All reference peaks for current setup
            // Reference peaks are compared by their rendered text from BooleanArray2StringValue,
            // not element by element, and the comparison ignores case; the sequence to analyze is
            // also compared ignoring case.
            string referencePeaks = BooleanArray2StringValue(setup.ReferencePeaks, reportFormat);  //All reference peaks for current setup
            string originalReferencePeaks = string.Empty;

            // Both unchanged flags start true and are only cleared when a stored setup exists, so
            // with a default baseline the sequence and reference peaks always count as unchanged.
            if (orginalSetup != null)
            {
                originalS2A = orginalSetup.GetS2A();
                if (string.Compare(setup.GetS2A(), originalS2A, true) != 0)
                {
                    isS2APatternUnchanged = false;
                }

                originalReferencePeaks = BooleanArray2StringValue(orginalSetup.ReferencePeaks, reportFormat);
                if (string.Compare(referencePeaks, originalReferencePeaks, true) != 0)
                {
                    isReferencePeaksUnchanged = false;
                }
            }
            else
            {
                //If this is a new analyze for this well -> create a default setup to compare against.
                orginalSetup = BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.CreateDefaultAnalysisSetupFromSetup(setup);
            }

            // The early return needs both conditions: HasTheWellAnalysisSetupChanged must report
            // no change and the sequence to analyze must match. A sequence difference alone still
            // leads to the detailed "Yes" listing below.
            if (!BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(setup, orginalSetup, false))
            {
                //Show current setup in report
                if (isS2APatternUnchanged)
                {
                    report.Append(Gui.Base.Properties.Resources.ParametersChanged + ": No");
                    report.Append(reportFormat.NewLine);
                    report.Append(reportFormat.NewLine);
                    tableFormat.Add(new string[] { "Sequence to Analyze:", setup.GetS2A() });                 
                    tableFormat.Add(new string[] { "Reference Peaks:", referencePeaks });
                    tableFormat.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    reportFormat.ToTable(report, tableFormat);

                    //Peak height threshold
                    tableFormat = new List<string[]>();
                    tableFormat.Add(new string[] { "Peak Height Threshold:" });
                    tableFormat.Add(new string[] { "", "Required peak height for passed quality:", setup.RLUCutOffCheckValue.ToString() });
                    tableFormat.Add(new string[] { "", "Required peak height for check quality:", setup.RLUCutOffFailedValue.ToString() });

                    //Stringency
                    tableFormat.Add(new string[] { "Stringency Level:" });
                    tableFormat.Add(new string[] { "", "Variable positions pattern deviation:", (setup.SNPPatternDistanceStringencyValue).ToString()});
                    tableFormat.Add(new string[] { "", "Variable positions sum deviation:", (setup.SNPSumDistanceStringencyValue).ToString()});
                    tableFormat.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    // In this unchanged listing the A-peak factor is printed with ToString, while
                    // the detailed listing formats it with Decimal2StringNotMultiply100 to two
                    // places.
                    tableFormat.Add(new string[] { "A-Peak Reduction Factor:", setup.APeakReductionFactor.ToString() });                       

                    reportFormat.ToTable(report, tableFormat);

                    return;
                }
                //else continue with bold text for sequence template.
            }
            // This point is reached when the setup comparison reports a change or when the
            // sequence to analyze differs.
            report.Append(MakeTextBoldParenthesis(reportFormat, Gui.Base.Properties.Resources.ParametersChanged + ": Yes (Original values)") + reportFormat.NewLine);



            if (!isS2APatternUnchanged && orginalSetup != null)
            {
                // A changed sequence is rendered by TableWithChangedS2A as a single cell built
                // from the original and current sequences.
                tableFormat.Add(new string[] { TableWithChangedS2A(orginalSetup.GetS2A(), setup.GetS2A(), reportFormat) });
            }
            else
            {
                tableFormat.Add(new string[] { "Sequence to Analyze:", setup.GetS2A() });
            }
            reportFormat.ToTable(report, tableFormat);

            tableFormat = new List<string[]>();

            tableFormat.Add(new string[] { reportFormat.Space, reportFormat.Space });
            if (isReferencePeaksUnchanged || orginalSetup == null)
            {
                tableFormat.Add(new string[] { "Reference Peaks:", referencePeaks });
            }
            else
            {
                tableFormat.Add(new string[] { MakeTextBold(reportFormat, "Reference Peaks:"), "" });                
                // Changed reference peaks get a bold label row, then a single cell from
                // TableWithChangedPeaks with the original and current arrays headed "Original" and
                // "Current".
                tableFormat.Add(new string[] { TableWithChangedPeaks(orginalSetup.ReferencePeaks, setup.ReferencePeaks, reportFormat, "Original", "Current") });
            }            
            tableFormat.Add(new string[] { reportFormat.Space, reportFormat.Space });

            reportFormat.ToTable(report, tableFormat);

            int nrNonSpecificSignalSubtractionValues = 0;

            // The difference count is taken before any arrays are allocated, because the arrays
            // are sized by it; indexing the baseline by the current setup's length needs the
            // baseline array to be at least as long.
            for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
            {
                if (setup.NonSpecificSignalSubtraction[i] != orginalSetup.NonSpecificSignalSubtraction[i])
                {
                    nrNonSpecificSignalSubtractionValues++;
                }
            }

            if (nrNonSpecificSignalSubtractionValues > 0)
            {
                tableFormat = new List<string[]>();
                string[] dispNumber = new string[nrNonSpecificSignalSubtractionValues];
                string[] currentValue = new string[nrNonSpecificSignalSubtractionValues];

                int j = 0;
                // The second pass fills the arrays with 1-based dispensation numbers and current
                // values for the differing entries only; if entries 0 and 3 differ, dispNumber
                // becomes {"1", "4"}.
                for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
                {
                    if (setup.NonSpecificSignalSubtraction[i] != orginalSetup.NonSpecificSignalSubtraction[i])
                    {
                        dispNumber[j] = (i + 1).ToString();
                        currentValue[j] = Decimal2StringNotMultiply100(setup.NonSpecificSignalSubtraction[i], 1);
                        j++;
                    }
                }
                tableFormat.Add(new string[] { TableWith2Rows("Adjustment of reference peaks:", "Dispensation number", "Current Value", dispNumber, currentValue, reportFormat, true, true) });
                reportFormat.ToTable(report, tableFormat);
            }

            tableFormat = new List<string[]>();

            // The group heading is bold when either threshold differs, and each threshold row
            // below is bolded on its own, with the original value added in a fourth cell.
            if (setup.RLUCutOffCheckValue != orginalSetup.RLUCutOffCheckValue || setup.RLUCutOffFailedValue != orginalSetup.RLUCutOffFailedValue)
            {
                tableFormat.Add(new string[] { MakeTextBold(reportFormat, "Peak Height Threshold:") });
            }
            else
            {
                tableFormat.Add(new string[] { "Peak Height Threshold:" });
            }
            
            if (setup.RLUCutOffCheckValue == orginalSetup.RLUCutOffCheckValue)
            {
                tableFormat.Add(new string[] { "", "Required peak height for passed quality:", setup.RLUCutOffCheckValue.ToString() });
            }
            else
            {
                tableFormat.Add(new string[] { "", MakeTextBold(reportFormat, "Required peak height for passed quality:"), MakeTextBold(reportFormat, setup.RLUCutOffCheckValue.ToString()) , MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.RLUCutOffCheckValue + ")")});                
            }

            if (setup.RLUCutOffFailedValue == orginalSetup.RLUCutOffFailedValue)
            {
                tableFormat.Add(new string[] { "", "Required peak height for check quality:", setup.RLUCutOffFailedValue.ToString() });
            }
            else
            {
                tableFormat.Add(new string[] { "", MakeTextBold(reportFormat, "Required peak height for check quality:"), MakeTextBold(reportFormat, setup.RLUCutOffFailedValue.ToString()), MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.RLUCutOffFailedValue + ")") });
            }


            // Stringency follows the same pattern: the heading is bold if either deviation value
            // changed, and each changed value shows its original in parentheses.
            if (setup.SNPPatternDistanceStringencyValue != orginalSetup.SNPPatternDistanceStringencyValue || setup.SNPSumDistanceStringencyValue != orginalSetup.SNPSumDistanceStringencyValue)
            {
                tableFormat.Add(new string[] { MakeTextBold(reportFormat, "Stringency Level:") });
            }
            else
            {
                tableFormat.Add(new string[] { "Stringency Level:" });
            }
            if (setup.SNPPatternDistanceStringencyValue == orginalSetup.SNPPatternDistanceStringencyValue)
            {
                tableFormat.Add(new string[] { "", "Variable positions pattern deviation:", (setup.SNPPatternDistanceStringencyValue).ToString() });
            }
            else
            {
                tableFormat.Add(new string[] { "", MakeTextBold(reportFormat, "Variable positions pattern deviation:"), MakeTextBold(reportFormat, (setup.SNPPatternDistanceStringencyValue).ToString()), MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.SNPPatternDistanceStringencyValue + ")") });
            }
            if (setup.SNPSumDistanceStringencyValue == orginalSetup.SNPSumDistanceStringencyValue)
            {
                tableFormat.Add(new string[] { "", "Variable positions sum deviation:", (setup.SNPSumDistanceStringencyValue).ToString() });
            }
            else
            {
                tableFormat.Add(new string[] { "", MakeTextBold(reportFormat, "Variable positions sum deviation:"), MakeTextBold(reportFormat, (setup.SNPSumDistanceStringencyValue).ToString()), MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.SNPSumDistanceStringencyValue + ")") });
            }
            tableFormat.Add(new string[] { reportFormat.Space, reportFormat.Space });
            

            // The empty middle cell puts the A-peak value in the third column, the same column as
            // the threshold and stringency values.
            if (setup.APeakReductionFactor == orginalSetup.APeakReductionFactor)
            {
                tableFormat.Add(new string[] { "A-Peak Reduction Factor:", "", Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2) });
            }
            else
            {
                tableFormat.Add(new string[] { MakeTextBold(reportFormat, "A-Peak Reduction Factor:"), "", MakeTextBold(reportFormat, Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)), MakeTextBoldParenthesis(reportFormat, "(" + Decimal2StringNotMultiply100(orginalSetup.APeakReductionFactor, 2) + ")") });                
            }
            reportFormat.ToTable(report, tableFormat);
        }

        /// <summary>
        /// Check if result is changed.
        /// </summary>
        /// <param name="result"></param>
        /// <param name="nrPolymorphisms"></param>
        /// <returns></returns>
        private bool IsResultChanged(BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisResult result, int nrPolymorphisms)
        {
            // Returns true at the first edited polymorphism among the first nrPolymorphisms
            // entries; with a count of zero no entry is checked and the result is false.
            for (int j = 0; j < nrPolymorphisms; j++)
            {
                if (result.IsEdited(j))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if reference peaks has been changed.
        /// </summary>
        /// <param name="setup"></param>
        /// <param name="s2a"></param>
        /// <returns></returns>
        private bool IsReferencePeaksChanged(BusinessLayer.Analysis.AQ.AQ_1_0.IAQWellAnalysisSetup setup, string s2a)
        {
            // Expected quality peaks are derived from the given sequence and the setup's
            // dispensation order, then compared index by index with setup.QualityPeak; the method
            // returns false at the first mismatch and true only when every position agrees, and it
            // indexes QualityPeak up to the derived array's length.
            string dispOrder = setup.GetDispOrder();
            bool[] refPeaks;
            refPeaks = BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.EnableDispensationsForQualityPeak(s2a, dispOrder);

            for (int i = 0; i < refPeaks.Length; i++)
            {
                if (refPeaks[i] != setup.QualityPeak[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
