/*
 * Writes the methylation-specific part of one well's analysis log into a StringBuilder, with
 * markup supplied by a ReportFormat. The override converts the generic well result into a
 * methylation result. It takes the setup stored with that result and the setup rebuilt from the
 * run document's well setup, then writes the parameter section before the result section. The
 * parameter section compares the current setup with the original and either prints plain rows or
 * bold rows followed by the original value in parentheses. Rows are gathered as string arrays and
 * passed to ReportFormat.ToTable, sometimes several times per section, so the output is a sequence
 * of separate tables.
 */
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Properties;
using PririRa.Utils;
using System;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;

namespace PririRa.Gui.Meth.Reports
{
    /// <summary>
    /// Methylation log report for a single well; the controller and well ID held by the base class
    /// are what locate the run document and well setup used below.
    /// </summary>
    public class MethAnalysisLogReport : AnalysisLogReport
    {
        /// <summary>
        /// Adds no state of its own and passes the controller and well ID to the base report.
        /// </summary>
        public MethAnalysisLogReport(AnalysisPolymorphismController controller, int wellID)
            : base(controller, wellID)
        {

        }

        /// <summary>
        /// Hook called by the base report to add the methylation setup and result blocks for this
        /// well.
        /// </summary>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            IMethylationWellAnalysisResult cpgResult = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.GetResult(result);
            // The `as` cast yields null when the stored setup is not a methylation setup, and then
            // nothing is written for this well.
            IMethylationWellAnalysisSetup cpgResultSetup = cpgResult.GetPolymorphismSetup() as IMethylationWellAnalysisSetup;
            // The setup as defined on the well before analysis; it can be null, and the parameter
            // section then substitutes a default setup as its baseline.
            IMethylationWellAnalysisSetup cpgOriginalSetup = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.GetWellAnalysisSetupFromWellSetup(controller.RunDocument,wellID);
            if (cpgResultSetup != null)
            {
                // The parameter block is written before the result block, so parameters come first
                // in the log.
                this.AddAnalysisSetupInformationToAnalysisLog(report, cpgResultSetup, reportFormat, cpgOriginalSetup);
                this.AddAnalysisResultInformationToAnalysisLog(report, cpgResult, cpgResultSetup, reportFormat);
            }
        }

        /// <summary>
        /// Writes the result heading, whether any position was edited, the general warnings, and
        /// one table row per dispensed polymorphism position.
        /// </summary>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, IMethylationWellAnalysisResult result, IMethylationWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            // This count bounds both the edited-position check and the table loop, so positions at
            // or beyond it never appear in the log.
            int nrDisp = setup.GetNrPolymorphismsInDispensation();
            bool resultChanged = false;
            report.Append(reportFormat.H3_start);
            report.Append("CpG Result:");
            report.Append(reportFormat.H3_end);

            // True as soon as any position in the range has been edited by a user.
            resultChanged = this.IsResultChanged(result, nrDisp);
            if (resultChanged)
            {
                // The parenthesised note names the fields that edited rows show next to their
                // quality further down.
                report.Append(base.MakeTextBoldParenthesis(reportFormat, PririRa.Gui.Base.Properties.Resources.ResultChanged + ": Yes (Original values, edited date, edited by)") + reportFormat.NewLine);
            }
            else
            {
                report.Append(PririRa.Gui.Base.Properties.Resources.ResultChanged + ": No" + reportFormat.NewLine);
            }
            report.Append(reportFormat.NewLine);

            // General warnings are printed once here and removed again from each position's
            // warnings below, so they are not repeated per row.
            IRegionWarning[] generalwariningsResult = AnalysisLogReport.GetGeneralWarnings(result);
            if (generalwariningsResult.Length > 0)
            {
                report.Append("General Warnings:" + reportFormat.Space);
                // Messages are appended one after another with no separator between them.
                foreach (IRegionWarning currentWarning in generalwariningsResult)
                {
                    report.Append(currentWarning.Message);
                }
                report.Append(reportFormat.NewLine);
                report.Append(reportFormat.NewLine);
            }

            string qualityString;
            List<string[]> qualityInformationList = new List<string[]>();
            {
                string[] qualityInformationRow = new string[5];

                qualityInformationRow[0] = "Position";
                qualityInformationRow[1] = "Name";
                qualityInformationRow[2] = "Quality";
                qualityInformationRow[3] = "Methylation (%)";
                qualityInformationRow[4] = "Warnings";

                qualityInformationList.Add(qualityInformationRow);
                for (int j = 0; j < nrDisp; j++)
                {
                    string name = setup.GetPolymorphismName(j);
                    Quality quality = result.GetPolymorphismQuality(j);
                    qualityString = AnalysisUtils.ConvertQualityToString(quality);
                    // An edited position shows the current quality in bold, then the original
                    // quality in bold, the edit date and the editor in parentheses.
                    if (result.IsEdited(j))
                    {
                        String originalQuality = MakeTextBold(reportFormat, AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(j)));
                        qualityString = MakeTextBold(reportFormat, qualityString) + " (" + originalQuality + ", " + result.GetPolymorphismQualityEditedDate(j) + ", " + result.GetPolymorphismQualityEditedBy(j) + ")";
                    }
                    // The lifted multiplication keeps null as null; a stored fraction of 0.4567
                    // becomes 45.67 here.
                    decimal? methylation = result.GetPolymorphismMethylation(j) * 100;
                    String methylationString;
                    if ((methylation != null))
                    {
                        // A number is printed only for Passed, Check or Failed quality; any other
                        // quality, or a missing value, prints " - ".
                        if ((quality == Quality.Passed) || (quality == Quality.Check) || (quality == Quality.Failed))
                        {
                            // Rounds to one decimal with halves away from zero, so 45.67 gives
                            // 45.7 and 12.25 gives 12.3; the en-US culture fixes the period as
                            // decimal separator whatever the UI culture is.
                            methylationString = Math.Round(methylation.Value, 1, MidpointRounding.AwayFromZero).ToString(CultureInfo.GetCultureInfo("en-US"));
                        }
                        else
                        {
                            methylationString = " - ";
                        }
                    }
                    else
                    {
                        methylationString = " - ";
                    }
                    // Position warnings minus the general ones already listed above the table.
                    IRegionWarning[] warnings = base.RemoveGeneralWarnings(result.GetPolymorphismWarnings(j));
                    qualityInformationRow = new string[4 + warnings.Length];
                    // Positions are numbered from 1 in the log while the loop index starts at 0.
                    qualityInformationRow[0] = (j + 1).ToString();
                    qualityInformationRow[1] = name;
                    qualityInformationRow[2] = qualityString;
                    qualityInformationRow[3] = methylationString;
                    for (int h = 0; h < warnings.Length; h++)
                    {
                        qualityInformationRow[4 + h] = warnings[h].Message;
                    }
                    qualityInformationList.Add(qualityInformationRow);
                }
                // All rows, header included, are rendered as one table after the loop.
                reportFormat.ToTable(report, qualityInformationList);
            }
        }

        /// <summary>
        /// Writes the analysis parameter section, either as a plain listing when nothing differs
        /// from the original setup, or with each changed value in bold followed by its original
        /// value.
        /// </summary>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, IMethylationWellAnalysisSetup setup, ReportFormat reportFormat, IMethylationWellAnalysisSetup orginalSetup)
        {
            List<string[]> parameterList = new List<string[]>();
            report.Append(reportFormat.H3_start);
            report.Append("Analysis Parameters:");
            report.Append(reportFormat.H3_end);
            // The three flags start true and stay true when there is no original setup, so a
            // missing original counts as unchanged for these three fields.
            bool s2aNotChanged = true, RefPeakNotChanged = true, dispNotChanged = true;
            string s2a = setup.GetS2A();
            string orgS2a = String.Empty;
            string orgReferencePeakArray = String.Empty;
            // Reference peaks and control dispensations are turned into strings so they can be
            // compared and printed in the same form.
            string referencePeakArray = base.BooleanArray2StringValue(setup.ReferencePeaks, reportFormat);
            string orgDispArray = String.Empty;
            string dispArray = base.BooleanArray2StringValue(setup.BisulfiteTreatmentControls, reportFormat);
            if (orginalSetup != null)
            {
                orgS2a = orginalSetup.GetS2A();
                // The comparison ignores case, so sequences differing only in letter case count as
                // unchanged.
                if (String.Compare(s2a, orgS2a, true) != 0)
                {
                    s2aNotChanged = false;
                }
                orgReferencePeakArray = base.BooleanArray2StringValue(orginalSetup.ReferencePeaks, reportFormat);
                if (String.Compare(referencePeakArray, orgReferencePeakArray, true) != 0)
                {
                    RefPeakNotChanged = false;
                }
                orgDispArray = base.BooleanArray2StringValue(orginalSetup.BisulfiteTreatmentControls, reportFormat);
                if (String.Compare(dispArray, orgDispArray, true) != 0)
                {
                    dispNotChanged = false;
                }
            }
            else
            {
                // Without an original setup, a default setup derived from the current one becomes
                // the baseline for every comparison that follows.
                orginalSetup = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.CreateDefaultAnalysisSetupFromSetup(setup);
            }
            // The plain listing is used only when the setup comparison reports no change and the
            // sequence to analyze is also unchanged; otherwise control falls through to the
            // changed layout.
            if (!PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.HasTheWellAnalysisSetupChanged(setup, orginalSetup, false))
            {
                if (s2aNotChanged)
                {
                    report.Append(PririRa.Gui.Base.Properties.Resources.ParametersChanged + ": No");
                    report.Append(reportFormat.NewLine);
                    report.Append(reportFormat.NewLine);
                    parameterList.Add(new string[] { "Sequence to Analyze:", setup.GetS2A() });
                    parameterList.Add(new string[] { "Reference Peaks:", referencePeakArray });
                    parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    reportFormat.ToTable(report, parameterList);
                    parameterList = new List<string[]>();
                    parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    parameterList.Add(new string[] { "Bisulfite Treatment Controls (disp):", dispArray });
                    parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    reportFormat.ToTable(report, parameterList);
                    parameterList = new List<string[]>();
                    // A row with a single cell acts as a group heading; the rows after it start
                    // with an empty cell so their label and value sit one column in.
                    parameterList.Add(new string[] { "Unsuccessful Bisulfite Treatment:" });
                    // Both bisulfite levels are formatted here through Decimal2String with one
                    // decimal and a percent sign.
                    parameterList.Add(new string[] { "", "Allowed percentage for passed quality:", Decimal2String(setup.BisulfiteTreatmentControlCheckLevel, 1) + " %" });
                    parameterList.Add(new string[] { "", "Allowed percentage for check quality:", Decimal2String(setup.BisulfiteTreatmentControlFailedLevel, 1) + " %" });
                    parameterList.Add(new string[] { "Peak Height Threshold:" });
                    parameterList.Add(new string[] { "", "Required peak height for passed quality:", setup.RLUCutOffCheckValue.ToString() });
                    parameterList.Add(new string[] { "", "Required peak height for check quality:", setup.RLUCutOffFailedValue.ToString() });
                    parameterList.Add(new string[] { "Stringency Level:" });
                    parameterList.Add(new string[] { "", "Variable positions pattern deviation:", setup.SitePatternDistanceStringencyValue.ToString() });
                    parameterList.Add(new string[] { "", "Variable positions sum deviation:", setup.SiteSumDistanceStringencyValue.ToString() });
                    parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    parameterList.Add(new string[] { "A-Peak Reduction Factor:", setup.APeakReductionFactor.ToString() });
                    reportFormat.ToTable(report, parameterList);
                    // Returning here skips the changed-parameter layout below.
                    return;
                }
            }
            // Marks the section as changed and states that original values follow in bold
            // parentheses.
            report.Append(MakeTextBold(reportFormat, PririRa.Gui.Base.Properties.Resources.ParametersChanged + ": Yes ") + "(" + MakeTextBold(reportFormat, "Original values") + ")" + reportFormat.NewLine);
            if (s2aNotChanged || orginalSetup == null)
            {
                parameterList.Add(new string[] { "Sequence to Analyze:", setup.GetS2A() });
            }
            else
            {
                // When the sequence differs, the combined original/current sequence table from
                // TableWithChangedS2A fills a single cell of the row.
                parameterList.Add(new string[] { TableWithChangedS2A(orginalSetup.GetS2A(), setup.GetS2A(), reportFormat) });
            }
            reportFormat.ToTable(report, parameterList);
            parameterList = new List<string[]>();
            parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
            if (RefPeakNotChanged || orginalSetup == null)
            {
                parameterList.Add(new string[] { "Reference Peaks:", referencePeakArray });
            }
            else
            {
                parameterList.Add(new string[] { MakeTextBold(reportFormat, "Reference Peaks:"), reportFormat.Space });
                // Changed reference peaks get a bold label row followed by a nested table with the
                // original and current peaks under the headings "Original" and "Current".
                parameterList.Add(new string[] { TableWithChangedPeaks(orginalSetup.ReferencePeaks, setup.ReferencePeaks, reportFormat, "Original", "Current") });
            }
            reportFormat.ToTable(report, parameterList);
            parameterList = new List<string[]>();
            parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
            if (dispNotChanged || orginalSetup == null)
            {
                parameterList.Add(new string[] { "Bisulfite Treatment Controls (disp):", dispArray });
            }
            else
            {
                parameterList.Add(new string[] { MakeTextBold(reportFormat, "Bisulfite Treatment Controls (disp):") });
                parameterList.Add(new string[] { TableWithChangedPeaks(orginalSetup.BisulfiteTreatmentControls, setup.BisulfiteTreatmentControls, reportFormat, "Original", "Current") });
            }
            parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
            // Changed entries are counted first so the two output arrays can be sized exactly
            // before they are filled.
            int nrSubtractions = 0;
            for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
            {
                // The original array is indexed with the current array's positions, so it must be
                // at least as long as the current one or this comparison throws.
                if (setup.NonSpecificSignalSubtraction[i] != orginalSetup.NonSpecificSignalSubtraction[i])
                {
                    nrSubtractions++;
                }
            }
            if (nrSubtractions > 0)
            {
                String[] changedDispNr = new String[nrSubtractions];
                String[] changedDispSubtraction = new String[nrSubtractions];
                int posInTable = 0;
                for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
                {
                    if (setup.NonSpecificSignalSubtraction[i] != orginalSetup.NonSpecificSignalSubtraction[i])
                    {
                        // Dispensation numbers are 1-based; differences at indices 2 and 5 give
                        // the column values "3" and "6".
                        changedDispNr[posInTable] = (i + 1).ToString();
                        changedDispSubtraction[posInTable] = Decimal2StringNotMultiply100(setup.NonSpecificSignalSubtraction[i], 1);
                        posInTable++;
                    }
                }
                // Only dispensations whose subtraction value changed are listed; when none
                // changed, this table is left out entirely.
                parameterList.Add(new string[] { TableWith2Rows("Adjustment of reference peaks:", "Dispensation number", "Value", changedDispNr, changedDispSubtraction, reportFormat, true, true) });
            }
            // Levels are compared after scaling to percent and rounding to one decimal, so 0.0512
            // and 0.0514 both become 5.1 and count as equal.
            if (Math.Round(setup.BisulfiteTreatmentControlCheckLevel * 100, 1) != Math.Round(orginalSetup.BisulfiteTreatmentControlCheckLevel * 100, 1) ||
                Math.Round(setup.BisulfiteTreatmentControlFailedLevel * 100, 1) != Math.Round(orginalSetup.BisulfiteTreatmentControlFailedLevel * 100, 1))
            {
                parameterList.Add(new string[] { MakeTextBold(reportFormat, "Unsuccessful Bisulfite Treatment:") });
            }
            else
            {
                parameterList.Add(new string[] { "Unsuccessful Bisulfite Treatment:" });
            }
            // Each level is compared by the same rounded percentage as the group heading, so a
            // bold heading always goes with at least one bold row.
            if (Math.Round(setup.BisulfiteTreatmentControlCheckLevel * 100, 1) == Math.Round(orginalSetup.BisulfiteTreatmentControlCheckLevel * 100, 1))
            {
                parameterList.Add(
                    new string[] { "", "Allowed percentage for passed quality:", Decimal2String(setup.BisulfiteTreatmentControlCheckLevel, 1) + " %" });
            }
            else
            {
                // A changed row adds a fourth cell holding the original value in bold parentheses.
                parameterList.Add(new string[] { "", MakeTextBold(reportFormat, "Allowed percentage for passed quality:"), MakeTextBold(reportFormat, Decimal2String(setup.BisulfiteTreatmentControlCheckLevel, 1) + " %"), MakeTextBoldParenthesis(reportFormat, "(" + Decimal2String(orginalSetup.BisulfiteTreatmentControlCheckLevel, 1) + ")") });
            }
            if (Math.Round(setup.BisulfiteTreatmentControlFailedLevel * 100, 1) == Math.Round(orginalSetup.BisulfiteTreatmentControlFailedLevel * 100, 1))
            {
                // The check-quality level is formatted inline by scaling to percent and rounding
                // to one decimal in en-US, not through Decimal2String.
                parameterList.Add(new string[] { "", "Allowed percentage for check quality:", Math.Round(setup.BisulfiteTreatmentControlFailedLevel * 100, 1).ToString(CultureInfo.GetCultureInfo("en-US")) + " %" });
            }
            else
            {
                parameterList.Add(new string[] { "", MakeTextBold(reportFormat, "Allowed percentage for check quality:"), MakeTextBold(reportFormat, Math.Round(setup.BisulfiteTreatmentControlFailedLevel * 100, 1).ToString(CultureInfo.GetCultureInfo("en-US")) + " %"), MakeTextBoldParenthesis(reportFormat, "(" + Math.Round(orginalSetup.BisulfiteTreatmentControlFailedLevel * 100, 1).ToString(CultureInfo.GetCultureInfo("en-US")) + ")") });
            }
            // The group heading is bold when either of the two peak height thresholds differs from
            // the original.
            if (setup.RLUCutOffCheckValue != orginalSetup.RLUCutOffCheckValue ||
                setup.RLUCutOffFailedValue != orginalSetup.RLUCutOffFailedValue)
            {
                parameterList.Add(new string[] { MakeTextBold(reportFormat, "Peak Height Threshold:") });
            }
            else
            {
                parameterList.Add(new string[] { "Peak Height Threshold:" });
            }
            // The threshold values are compared exactly, with no rounding, unlike the bisulfite
            // levels above.
            if (setup.RLUCutOffCheckValue == orginalSetup.RLUCutOffCheckValue)
            {
                parameterList.Add(new string[] { "", "Required peak height for passed quality:", setup.RLUCutOffCheckValue.ToString() });
            }
            else
            {
                // The original threshold is concatenated into the string through its default
                // ToString.
                parameterList.Add(new string[] { "", MakeTextBold(reportFormat, "Required peak height for passed quality:"), MakeTextBold(reportFormat, setup.RLUCutOffCheckValue.ToString()), MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.RLUCutOffCheckValue + ")") });
            }
            if (setup.RLUCutOffFailedValue == orginalSetup.RLUCutOffFailedValue)
            {
                parameterList.Add(new string[] { "", "Required peak height for check quality:", setup.RLUCutOffFailedValue.ToString() });
            }
            else
            {
                parameterList.Add(new string[] { "", MakeTextBold(reportFormat, "Required peak height for check quality:"), MakeTextBold(reportFormat, setup.RLUCutOffFailedValue.ToString()), MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.RLUCutOffFailedValue + ")") });
            }

            // The heading is bold when either stringency value differs from the original.
            if (setup.SitePatternDistanceStringencyValue != orginalSetup.SitePatternDistanceStringencyValue ||
                setup.SiteSumDistanceStringencyValue != orginalSetup.SiteSumDistanceStringencyValue)
            {
                parameterList.Add(new string[] { MakeTextBold(reportFormat, "Stringency Levels:") });
            }
            else
            {
                parameterList.Add(new string[] { "Stringency Levels:" });
            }
            // Each stringency value is compared exactly and shown changed or plain on its own row.
            if (setup.SitePatternDistanceStringencyValue == orginalSetup.SitePatternDistanceStringencyValue)
            {
                parameterList.Add(new string[] { "", "Variable positions pattern deviation:", setup.SitePatternDistanceStringencyValue.ToString() });
            }
            else
            {
                parameterList.Add(new string[] { "", MakeTextBold(reportFormat, "Variable positions pattern deviation:"), MakeTextBold(reportFormat, setup.SitePatternDistanceStringencyValue.ToString()), MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.SitePatternDistanceStringencyValue + ")") });
            }
            if (setup.SiteSumDistanceStringencyValue == orginalSetup.SiteSumDistanceStringencyValue)
            {
                parameterList.Add(new string[] { "", "Variable positions sum deviation:", setup.SiteSumDistanceStringencyValue.ToString() });
            }
            else
            {
                parameterList.Add(new string[] { "", MakeTextBold(reportFormat, "Variable positions sum deviation:"), MakeTextBold(reportFormat, setup.SiteSumDistanceStringencyValue.ToString()), MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.SiteSumDistanceStringencyValue + ")") });
            }
            parameterList.Add(new string[] { reportFormat.Space, reportFormat.Space });
            // The empty second cell moves the factor value into the third column, in line with the
            // values of the rows above; it is printed with two decimals.
            if (setup.APeakReductionFactor == orginalSetup.APeakReductionFactor)
            {
                parameterList.Add(new string[] { "A-Peak Reduction Factor:", "", Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2) });
            }
            else
            {
                parameterList.Add(new string[] { MakeTextBold(reportFormat, "A-Peak Reduction Factor:"), "", MakeTextBold(reportFormat, Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)), MakeTextBoldParenthesis(reportFormat, "(" + Decimal2StringNotMultiply100(orginalSetup.APeakReductionFactor, 2) + ")") });
            }
            // Renders everything gathered after the control-dispensation table as one final table.
            reportFormat.ToTable(report, parameterList);
        }

        /// <summary>
        /// Returns true at the first edited position in the range 0 to nrPolymorphisms - 1; a count
        /// of zero or less returns false.
        /// </summary>
        private Boolean IsResultChanged(IMethylationWellAnalysisResult result, int nrPolymorphisms)
        {
            for (int i = 0; i < nrPolymorphisms; i++)
            {
                if (result.IsEdited(i))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
