/*
 * Builds the SQA-specific parameters and results sections of a well's analysis log and appends
 * them, as headed tables rendered by ReportFormat, to a shared StringBuilder.
 * AddResultAndSetupInformationToAnalysisLog is the entry point. It pulls the SQA result and its
 * setup out of the generic result and loads the setup stored for the well in the run document as
 * the baseline. It then writes the parameters section before the results section. Both writers
 * compare current values against a baseline and bold the values that differ, adding a
 * parenthesised "Original value" note. Neither section is written when the result's setup is not
 * an SQA setup.
 */
#region Using Directives

using System.Collections.Generic;
using System.Text;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.Base.Reports;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Interfaces;
using PririRa.Utils;

#endregion

namespace PririRa.Gui.SQA.Reports
{
    using SQA = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;

    #region SQAAnalysisLogReport class

    /// <summary>
    /// This is the analysis log report for the SQA analysis module.
    /// It adds information about the analysis parameters and the analysis result to the analysis log.
    /// </summary>
    public class SQAAnalysisLogReport : AnalysisLogReport
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="controller">Controller of the well analysis</param>
        /// <param name="wellID">id of the well</param>
        public SQAAnalysisLogReport(AnalysisPolymorphismController controller, int wellID)
            : base(controller, wellID)
        {
            // The constructor replaces the inherited reportForm with the SQA-specific form, so
            // this report is shown through that form rather than the base one.
            reportForm = new SQAAnalysisLogReportForm();
        }

        /// <summary>
        /// This method adds result and setup information to the analysis log.
        /// </summary>
        /// <param name="report">the report string builder</param>
        /// <param name="result">analysis result</param>
        /// <param name="reportFormat">the report format to use</param>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            // SQA is the alias declared above for the SQA_1_0 Analysis class; GetResult turns the
            // generic well result into its SQA view.
            ISQAWellAnalysisResult SQAResult = SQA.GetResult(result);
            // The "as" cast yields null when the stored setup is not an ISQAWellAnalysisSetup, and
            // the check below then skips both sections.
            ISQAWellAnalysisSetup setup = SQAResult.GetSetup() as ISQAWellAnalysisSetup;
            // This is the setup saved on the well in the run document, used as the baseline for
            // change detection; it may be null, which the setup writer handles by building
            // defaults.
            ISQAWellAnalysisSetup originalSetup = SQA.GetWellAnalysisSetupFromWellSetup(controller.RunDocument, wellID);
            if (setup != null)
            {
                // Parameters are appended before results, so the log lists the setup section
                // first.
                AddAnalysisSetupInformationToAnalysisLog(report, setup, reportFormat, originalSetup);
                AddAnalysisResultInformationToAnalysisLog(report, SQAResult, setup, reportFormat);
            }
        }

        /// <summary>
        /// This method adds result information to the analysis log.
        /// </summary>
        /// <param name="report">the report string builder</param>
        /// <param name="result">analysis result</param>
        /// <param name="setup">analysis setup</param>
        /// <param name="reportFormat">the report format to use</param>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, ISQAWellAnalysisResult result,
                                                                 ISQAWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            #region Set up tabel

            // Rows are collected here and rendered in one ToTable call at the end; each row is a
            // string array whose cells become table columns.
            List<string[]> table = new List<string[]>();
            report.Append(reportFormat.H3_start);
            report.Append(Resources.Results);
            report.Append(reportFormat.H3_end);

            if (result != null)
            {
                // An edited result gets the "result changed" label in bold parentheses; otherwise
                // the label is followed by " NO" and a literal CR LF pair instead of
                // reportFormat.NewLine.
                if (result.IsEdited())
                {
                    report.Append(MakeTextBoldParenthesis(reportFormat, Resources.ResultChanged) +
                                  reportFormat.NewLine);
                }
                else
                {
                    report.Append(Resources.ResultChanged + " NO\r\n");
                }
            }
            report.Append(reportFormat.NewLine);
            report.Append(reportFormat.NewLine);

            // With warnings present, the first row carries the heading and a blank second cell,
            // and each message follows with a blank first cell; two warnings therefore produce
            // three rows.
            IRegionWarning[] warnings = result.GetWarnings();
            if (warnings.Length > 0)
            {
                table.Add(new[] { Resources.WellWarnings + reportFormat.Space, reportFormat.Space });
                foreach (IRegionWarning warning in warnings)
                {
                    table.Add(new[] { reportFormat.Space, warning.Message });
                }
            }


            string[] tableSequences;

            // An edited base-called sequence produces three rows: a heading row labelled with the
            // original-sequence text, a bold current sequence with its edit date and editor, and
            // the original sequence.
            if (result.IsBaseCalledSeqChanged())
            {
                table.Add(new[] { Resources.OriginalBaseCalledSequence, reportFormat.Space });

                tableSequences = new string[2];
                tableSequences[0] = reportFormat.B_start + Resources.CurrentBaseCalledSequence + reportFormat.B_end;
                // The sequence is split into groups of ten by SQAReportHelper, and the bold
                // markers wrap only the sequence, not the edit note that follows it.
                tableSequences[1] = reportFormat.B_start +
                                    SQAReportHelper.GetBaseCalledSequenceInGroupsOf10(result.GetCurrentBaseCalledSequence()) +
                                    reportFormat.B_end +
                                    "  " + Resources.Edited + " " + result.GetCurrentBaseCalledSequenceEditedDate() +
                                    " " +
                                    Resources.From + " " + result.GetCurrentBaseCalledSequenceEditBy() + ".";
                table.Add(tableSequences);

                tableSequences = new string[2];
                tableSequences[0] = Resources.OriginalBaseCalledSequence;
                tableSequences[1] = SQAReportHelper.GetBaseCalledSequenceInGroupsOf10(result.GetOriginalBaseCalledSequence());
                table.Add(tableSequences);
            }
            else
            {
                // Without edits, a single row shows the original sequence under the plain
                // base-called label.
                tableSequences = new string[2];
                tableSequences[0] = Resources.BaseCalledSequence;
                tableSequences[1] = SQAReportHelper.GetBaseCalledSequenceInGroupsOf10(result.GetOriginalBaseCalledSequence());
                table.Add(tableSequences);
            }


            // When quality was edited, the passed, uncertain and failed counts are each compared
            // separately, so only those that actually differ from their original are bolded and
            // annotated.
            if (result.IsQualityChanged())
            {
                tableSequences = new string[2];
                // In a changed row the current count passes through Value2String, while the
                // original count is appended as its raw integer, followed directly by the edit
                // date and editor text.
                if (result.GetCurrentPassedBasesFromQualityList() != result.GetOriginalPassedBasesFromQualityList())
                {
                    tableSequences[0] = reportFormat.B_start + Resources.PassedBases + reportFormat.B_end;
                    tableSequences[1] =
                        MakeTextBoldParenthesis(
                        reportFormat,
                        Value2String(result.GetCurrentPassedBasesFromQualityList()) + "  Original value: " +
                        result.GetOriginalPassedBasesFromQualityList() +
                        GetEditDateAndNameForQualityWindow(result)
                        );
                }
                else
                {
                    tableSequences[0] = Resources.PassedBases;
                    tableSequences[1] = Value2String(result.GetCurrentPassedBasesFromQualityList());
                }
                table.Add(tableSequences);

                tableSequences = new string[2];
                if (result.GetCurrentUncertainBasesFromQualityList() != result.GetOriginalUncertainBasesFromQualityList())
                {
                    tableSequences[0] = reportFormat.B_start + Resources.UncertainBases + reportFormat.B_end;
                    tableSequences[1] = MakeTextBoldParenthesis(
                        reportFormat,
                        Value2String(result.GetCurrentUncertainBasesFromQualityList()) + "  Original value: " +
                        result.GetOriginalUncertainBasesFromQualityList() + GetEditDateAndNameForQualityWindow(result)
                        );
                }
                else
                {
                    tableSequences[0] = Resources.UncertainBases;
                    tableSequences[1] = Value2String(result.GetCurrentUncertainBasesFromQualityList());
                }
                table.Add(tableSequences);

                tableSequences = new string[2];
                if (result.GetCurrentFailedBasesFromQualityList() != result.GetOriginalFailedBasesFromQualityList())
                {
                    tableSequences[0] = reportFormat.B_start + Resources.FailedBases + reportFormat.B_end;
                    tableSequences[1] = MakeTextBoldParenthesis(
                        reportFormat,
                        Value2String(result.GetCurrentFailedBasesFromQualityList()) + "  Original value: " +
                        result.GetOriginalFailedBasesFromQualityList() + GetEditDateAndNameForQualityWindow(result)
                        );
                }
                else
                {
                    tableSequences[0] = Resources.FailedBases;
                    tableSequences[1] = Value2String(result.GetCurrentFailedBasesFromQualityList());
                }
                table.Add(tableSequences);

            }
            else
            {
                // With no quality edit, the three current counts are listed plainly, and
                // Value2String leaves a cell empty for a negative count.
                tableSequences = new string[2];
                tableSequences[0] = Resources.PassedBases;
                tableSequences[1] = Value2String(result.GetCurrentPassedBasesFromQualityList());
                table.Add(tableSequences);

                tableSequences = new string[2];
                tableSequences[0] = Resources.UncertainBases;
                tableSequences[1] = Value2String(result.GetCurrentUncertainBasesFromQualityList());
                table.Add(tableSequences);

                tableSequences = new string[2];
                tableSequences[0] = Resources.FailedBases;
                tableSequences[1] = Value2String(result.GetCurrentFailedBasesFromQualityList());
                table.Add(tableSequences);
            }


            #endregion

            // The whole results table is rendered once, after every row has been added.
            reportFormat.ToTable(report, table);
        }


        /// <summary>
        /// This method adds analysis setup information to the analysis log.
        /// </summary>
        /// <param name="report">the report string builder</param>
        /// <param name="setup">the current analysis setup</param>
        /// <param name="reportFormat">Format for report (excel,txt)</param>
        /// <param name="orginalSetup">the original analysis setup</param>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, ISQAWellAnalysisSetup setup, ReportFormat reportFormat, ISQAWellAnalysisSetup orginalSetup)
        {

            // This initial list is replaced in both branches below; only the header lines are
            // written before that.
            List<string[]> table = new List<string[]>();
            report.Append(reportFormat.H3_start);
            report.Append(Resources.Parameters);
            report.Append(reportFormat.H3_end);

            // Without a stored well setup, defaults derived from the current setup serve as the
            // baseline for comparison.
            if (orginalSetup == null)
            {
                orginalSetup = SQA.CreateDefaultAnalysisSetupFromSetup(setup);
            }
            // When nothing changed, the section states "No" and lists every parameter plainly.
            // Otherwise the changed branch bolds each differing value next to its original.
            if (!SQA.HasTheWellAnalysisSetupChanged(setup, orginalSetup, false))
            {
                report.Append(Resources.ParametersChanged + " No\r\n");
                report.Append(reportFormat.NewLine);
                report.Append(reportFormat.NewLine);
                
                // Rows vary in width: the group title sits alone, the two cut-off rows leave the
                // first cell empty, and the quality window and A-peak factor rows leave the middle
                // cell empty, so the values line up in the third column.
                table = new List<string[]>
                            {
                                new[] {Resources.Title_ParameterName1}, new[] {"", Resources.RLUCutOffCheck, setup.RLUCutOffCheckValue.ToString()},
                                new[] {"", Resources.RLUCutOffFailed, setup.RLUCutOffFailedValue.ToString()},
                                new[] {Resources.Title_ParameterName2, "", setup.QualityControlWindow.ToString()},
                                new[] {Resources.APeakReductionFactor, "", Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)}
                            };

                int[] orginalSetupKnownDisps = (orginalSetup.KnownDisps == null && setup.KnownDisps != null) ?
                    ArrayFunctions.CreateArray<int>(-1, setup.KnownDisps.Length) :
                    orginalSetup.KnownDisps;

                // Null KnownDisps leaves the count at zero, so no known-dispensation table is
                // added.
                int numberOfKnownDisps = 0;
                if (setup.KnownDisps != null)
                {
                    for (int i = 0; i < setup.KnownDisps.Length; i++)
                    {
                        // A position counts when it holds a value; -1 marks an empty position.
                        if (setup.KnownDisps[i] != -1)
                        {
                            numberOfKnownDisps++;
                        }
                    }
                }

                // The loop below writes every non-empty position, so titles and values are sized
                // by the count above.
                if (numberOfKnownDisps > 0)
                {
                    string[] titles = new string[numberOfKnownDisps];
                    string[] values = new string[numberOfKnownDisps];
                    // dntp walks every position while i advances only on filled ones, and titles
                    // use 1-based positions; for KnownDisps {-1, 5, -1, 7} the titles are {"2",
                    // "4"} and the values are {"5", "7"}.
                    for (int dntp = 0, i = 0; dntp < setup.KnownDisps.Length; dntp++)
                    {
                        if (setup.KnownDisps[dntp] != -1)
                        {
                            titles[i] = (dntp + 1).ToString();
                            values[i] = setup.KnownDisps[dntp].ToString();
                            i++;
                        }
                    }
                    // The nested two-row table returned by TableWith2Rows is placed as the single
                    // cell of one outer row.
                    table.Add(new[]
                                  {
                                      TableWith2Rows(Resources.KnownDispensations,
                                                     Resources.Dispensation_PositionHeaderTitle,
                                                     Resources.Dispensation_DispensationHeaderTitle,
                                                     titles,
                                                     values,
                                                     reportFormat,
                                                     false,
                                                     false)
                                  });
                }

                // The outer table, including any nested dispensation table, is rendered in one
                // call.
                reportFormat.ToTable(report, table);
            }
            else
            {
                // The heading bolds both the "changed: Yes" text and the first intro phrase,
                // leaving the second intro phrase plain.
                report.Append(MakeTextBold(reportFormat, (Resources.ParametersChanged + " Yes")) + ". " +
                                        MakeTextBold(reportFormat, Resources.IntroParameters1) +
                                        Resources.IntroParameters2 + ":");
                report.Append(reportFormat.NewLine);
                report.Append(reportFormat.NewLine);

                table = new List<string[]>();

                // The shared cut-off group title is bolded when either of its two values differs.
                if (setup.RLUCutOffCheckValue != orginalSetup.RLUCutOffCheckValue ||
                    setup.RLUCutOffFailedValue != orginalSetup.RLUCutOffFailedValue)
                {
                    table.Add(new[] { MakeTextBold(reportFormat, Resources.Title_ParameterName1) });
                }
                else
                {
                    table.Add(new[] { Resources.Title_ParameterName1 });
                }
                

                // Each parameter follows one pattern: equal values get a plain row, and differing
                // values get bold label and value plus a fourth cell holding the original in bold
                // parentheses.
                if (setup.RLUCutOffCheckValue == orginalSetup.RLUCutOffCheckValue)
                {
                    table.Add(new[] { "", Resources.RLUCutOffCheck, setup.RLUCutOffCheckValue.ToString() });
                }
                else
                {
                    table.Add(new[]
                                         {
                                             "", MakeTextBold(reportFormat, Resources.RLUCutOffCheck),
                                             MakeTextBold(reportFormat, setup.RLUCutOffCheckValue.ToString()),
                                             MakeTextBoldParenthesis(reportFormat, "Original value: " + orginalSetup.RLUCutOffCheckValue)
                                         });
                }

                if (setup.RLUCutOffFailedValue == orginalSetup.RLUCutOffFailedValue)
                {
                    table.Add(new[] { "", Resources.RLUCutOffFailed, setup.RLUCutOffFailedValue.ToString() });
                }
                else
                {
                    table.Add(new[]
                                         {
                                             "", MakeTextBold(reportFormat, Resources.RLUCutOffFailed),
                                             MakeTextBold(reportFormat, setup.RLUCutOffFailedValue.ToString()),
                                             MakeTextBoldParenthesis(reportFormat, "Original value: " + orginalSetup.RLUCutOffFailedValue)
                                         });
                }

                if (setup.QualityControlWindow == orginalSetup.QualityControlWindow)
                {
                    table.Add(new[]
                                         {
                                             Resources.Title_ParameterName2, "",
                                             setup.QualityControlWindow.ToString()
                                         });
                }
                else
                {
                    table.Add(new[]
                                         {
                                             MakeTextBold(reportFormat, Resources.Title_ParameterName2),
                                             "", MakeTextBold(reportFormat, setup.QualityControlWindow.ToString()),
                                             MakeTextBoldParenthesis(reportFormat, "Original value: " +
                                                                     orginalSetup.QualityControlWindow)
                                         });
                }

                // The A-peak factor is compared with == on the raw values, while both sides are
                // formatted through Decimal2StringNotMultiply100 with argument 2 for display.
                if (setup.APeakReductionFactor == orginalSetup.APeakReductionFactor)
                {
                    table.Add(new[]
                                         {
                                             Resources.APeakReductionFactor, "",
                                             Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)
                                         });
                }
                else
                {
                    table.Add(new[]
                                         {
                                             MakeTextBold(reportFormat, Resources.APeakReductionFactor), "",
                                             MakeTextBold(reportFormat,
                                                          Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)),
                                             MakeTextBoldParenthesis(reportFormat, "Original value: " +
                                                                     Decimal2StringNotMultiply100(
                                                                         orginalSetup.APeakReductionFactor, 2))
                                         });
                }


                // Set only by the check below; it decides whether a known-dispensation table is
                // added.
                bool KnownDispsHaveChanged = false;

                // When only one side is null, it is replaced by an array of -1 with the other's
                // length, so positions can be compared one to one; when both are null, both stay
                // null.
                int[] originalSetupKnownDisps = (orginalSetup.KnownDisps == null && setup.KnownDisps != null) ?
                    ArrayFunctions.CreateArray<int>(-1, setup.KnownDisps.Length) :
                    orginalSetup.KnownDisps;
                int[] setupKnownDisps = (setup.KnownDisps == null && orginalSetup.KnownDisps != null) ?
                    ArrayFunctions.CreateArray<int>(-1, orginalSetup.KnownDisps.Length) :
                    setup.KnownDisps;


                // For arrays that differ, the loop sets the flag at the first position that is
                // either filled in the current setup or unequal to the original. It indexes both
                // arrays by the same i, so it relies on the original being at least as long as the
                // current array. A null current array skips the loop, leaving the flag false.
                if (!ArrayFunctions.AreEqual(setupKnownDisps, originalSetupKnownDisps))
                {
                    if (setupKnownDisps != null)
                    {
                        for (int i = 0; i < setupKnownDisps.Length; i++)
                        {
                            if (setupKnownDisps[i] != -1 || originalSetupKnownDisps[i] != setupKnownDisps[i])
                            {
                                KnownDispsHaveChanged = true;
                                break;
                            }
                        }
                    }
                }

                if (KnownDispsHaveChanged)
                {

                    // Both arrays are sized to the full position count but filled only for
                    // differing positions, so trailing entries stay null; for current {2, -1, 6}
                    // against original {2, 4, 6}, only titles[0] = "2" and values[0] = "empty" are
                    // set.
                    string[] titles = new string[setupKnownDisps.Length];
                    string[] values = new string[setupKnownDisps.Length];
                    for (int dntp = 0, i = 0; dntp < setupKnownDisps.Length; dntp++)
                    {
                        if (setupKnownDisps[dntp] != originalSetupKnownDisps[dntp])
                        {
                            titles[i] = (dntp + 1).ToString();
                            if (setupKnownDisps[dntp] != -1)
                            {
                                values[i] = setupKnownDisps[dntp].ToString();
                            }
                            else
                            {
                                // A position cleared in the current setup (-1) is reported with
                                // the word "empty" rather than -1.
                                values[i] = "empty";
                            }
                            i++;
                        }
                    }
                    table.Add(new[]
                                  {
                                      TableWith2Rows(Resources.KnownDispensations,
                                                     Resources.Dispensation_PositionHeaderTitle,
                                                     Resources.Dispensation_DispensationHeaderTitle,
                                                     titles,
                                                     values,
                                                     reportFormat,
                                                     false,
                                                     true)
                                  });
                }
                // Both branches end by rendering their table, so a changed setup with no
                // dispensation change still lists the scalar parameters.
                reportFormat.ToTable(report, table);
            }
        }

        /// <summary>
        /// Returns the edit date and name of the quality windows
        /// </summary>
        /// <param name="result">analysis result</param>
        /// <returns>Returns a string with the correct information</returns>
        private string GetEditDateAndNameForQualityWindow(ISQAWellAnalysisResult result)
        {
            // Builds "Edited <date> from <editor>" from the current quality edit; the initial
            // empty value is always overwritten.
            string text = string.Empty;
            text = "Edited " + result.GetCurrentQualityEditedDate() + " from " + result.GetCurrentQualityEditBy();
            return text;
        }


        /// <summary>
        /// This method converts the value from the quality list to string, and it returns ""
        /// if it value is -1.
        /// </summary>
        /// <param name="value">integer value from quality list.</param>
        /// <returns>string value of the quality list.</returns>
        private string Value2String(int value)
        {
            // Any negative value, such as the -1 marker, becomes an empty string; zero and
            // positive values are printed as numbers, so 0 shows as "0".
            if (value < 0)
            {
                return "";
            }

            return value.ToString();
        }
    }
    #endregion
}
