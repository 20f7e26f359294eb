/*
 * Builds the AQ-specific part of a well's analysis log as formatted text in a StringBuilder. It
 * takes the well's result, the AQ setup stored with that result and the setup derived from the run
 * document's well setup. It then writes a parameters section and a results section. The parameters
 * section compares the current setup with the original one, or with defaults when there is none,
 * and marks differing values in bold with their original values. The results section is a table
 * with one row per polymorphism giving quality, type, allele frequencies and warnings; edited rows
 * carry extra markup.
 */
using System;
using System.Collections.Generic;
using System.Text;

using PririRa.Interfaces;

using PririRa.Gui.Base.Reports;

using PririRa.Gui.Base;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.Utils;
using System.Linq;
using PririRa.BusinessLayer.Analysis;
using System.Globalization;


namespace PririRa.Gui.AQ.Reports
{
    using Analysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;
    /// <summary>
    /// Supplies the AQ content for the base analysis log; the controller and well ID handed to the
    /// base constructor are read back later through controller and wellID.
    /// </summary>
    public class AQAnalysisLogReport : AnalysisLogReport
    {
        public AQAnalysisLogReport(AnalysisPolymorphismController controller, int wellID)
            : base(controller, wellID)
        {
        }

        /// <summary>
        /// Nothing is appended unless the stored setup is an IAQWellAnalysisSetup, because the
        /// as-cast yields null for any other setup type.
        /// </summary>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            IAQWellAnalysisResult analysisResult = Analysis.GetResult(result);
            IAQWellAnalysisSetup analysisSetup = analysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;
            // This may be null; the setup section then compares against defaults built from the
            // current setup.
            IAQWellAnalysisSetup orginalSetup = Analysis.GetWellAnalysisSetupFromWellSetup(controller.RunDocument, this.wellID);

            if (analysisSetup != null)
            {
                // Setup parameters are written before results, so the log reads parameters first.
                AddAnalysisSetupInformationToAnalysisLog(report, analysisSetup, reportFormat, orginalSetup);
                AddAnalysisResultInformationToAnalysisLog(report, analysisResult, analysisSetup, reportFormat);
            }
        }

        /// <summary>
        /// Writes a heading, a changed or unchanged line, any general warnings and then one table
        /// whose first row is the header.
        /// </summary>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, IAQWellAnalysisResult result, IAQWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            // Columns 0 to 4 are fixed cells and warnings start at lastIndex + 1. The header has
            // lastIndex + 2 = 6 cells, while a data row has 5 plus its warning count, so a row
            // with two warnings has 7 cells.
            const int warningsIndex = 4;
            const int lastIndex = warningsIndex;



            // This count drives both the edited check and the row loop; with zero, only the header
            // row is emitted and the result reads as unchanged.
            int nPolymorphisms = setup.GetNrPolymorphismsInDispensation();
            const string myPeakHeader_Format = "{0}-{1}";

            bool changedResult = false;
            List<KeyValuePair<string, string>> dataRunDocumentHeadingInfo = new List<KeyValuePair<string, string>>();

            report.Append(reportFormat.H3_start);
            report.Append(Properties.Resources.Results);
            report.Append(reportFormat.H3_end);

            // The result counts as changed as soon as any single polymorphism has been edited.
            changedResult = IsResultChanged(result, nPolymorphisms);

            if (changedResult)
            {
                report.Append(MakeTextBoldParenthesis(reportFormat, PririRa.Gui.Base.Properties.Resources.ResultChanged + "!") + reportFormat.NewLine);
            }
            else
            {
                report.Append(PririRa.Gui.Base.Properties.Resources.ResultChanged + "? " + Properties.Resources.No + reportFormat.NewLine);
            }
            report.Append(reportFormat.NewLine);

            // General warning messages are appended back to back with no separator between them,
            // followed by two line breaks.
            IRegionWarning[] generalWarnings = GetGeneralWarnings(result);
            if (generalWarnings.Length > 0)
            {
                report.Append(Properties.Resources.Warnings + reportFormat.Space);
                foreach (IRegionWarning s in generalWarnings)
                {
                    report.Append(s.Message);
                }
                report.Append(reportFormat.NewLine);
                report.Append(reportFormat.NewLine);
            }

            dataRunDocumentHeadingInfo.Clear();
            reportFormat.ToTable(report, dataRunDocumentHeadingInfo, 1);

            List<string[]> data = new List<string[]>();
            // The header cells line up with the data cells: index, polymorphism name, quality,
            // type, frequency and alleles, then warnings.
            string[] headerData = new string[lastIndex + 2];
            headerData[0] = Properties.Resources.Dispensation;
            headerData[1] = Properties.Resources.Analysis;
            headerData[2] = Properties.Resources.Quality;
            headerData[3] = Properties.Resources.Type;
            headerData[4] = string.Format(myPeakHeader_Format, Properties.Resources.FrequencyTitle, Properties.Resources.Allele);
            headerData[5] = Properties.Resources.Warnings;
            data.Add(headerData);

            for (int i = 0; i < nPolymorphisms; i++)
            {
                string polymorphismName = setup.GetPolymorphismName(i);
                Quality quality = result.GetPolymorphismQuality(i);
                string qualityString = PririRa.Utils.AnalysisUtils.ConvertQualityToString(quality);
                string type = result.GetPolymorphismType(i).ToString();

                // For an edited polymorphism the quality cell becomes the bold current quality,
                // the bold original quality, the edit date and the editor, joined by spaces.
                if (result.IsEdited(i))
                {
                    // Append original quality if edited
                    string originalquality = MakeTextBold(reportFormat, PririRa.Utils.AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(i)).ToString());
                    qualityString = MakeTextBold(reportFormat, qualityString) + " " + originalquality + " " + result.GetPolymorphismQualityEditedDate(i) + " " + result.GetPolymorphismQualityEditedBy(i);
                }

                // Built allele by allele; the text depends on the current quality, not the
                // original one.
                String frequency = string.Empty;
                string[] alleles = setup.GetPolymorphismAlleles(i);
                foreach (string a in alleles)
                {
                    try
                    {
                        // Numeric frequencies appear only for Lower, Upper and LMNUpper qualities;
                        // every other quality lists the allele names separated by spaces.
                        if (quality == Quality.Lower || quality == Quality.Upper || quality == Quality.LMNUpper)
                        {
                            // Only allele frequency is acceptable
                            string temp = a;
                            // An empty allele name needs a visible label. With several alleles it
                            // becomes spaces matching the longest allele name, at least one; for
                            // alleles {"", "CT"} the label is two spaces. A lone empty allele is
                            // shown as "-".
                            if (temp == "")
                            {
                                if (alleles.Length > 1)
                                {
                                    int nTemp = 1; // To avoid null string begin

                                    foreach (string s in alleles)
                                    {
                                        if (s.Length > nTemp)
                                        {
                                            nTemp = s.Length;
                                        }
                                    }
                                    for (int j = 0; j < nTemp; j++)
                                    {
                                        temp += " "; // Prepare for Upper/Lower polymorphisms with alleles not valid for J_Values
                                    }
                                }
                                else
                                {
                                    temp = "-"; // The LunCode is not valid, if no allele was found and the result is Upper/lower
                                }
                            }
                            // The lookup uses the original allele a, not the padded label. The
                            // fraction is scaled to percent and rounded to two places away from
                            // zero with German formatting, so 0.12346 becomes 12.346, then 12.35,
                            // printed as "12,35".
                            frequency += temp + ": " + Math.Round(result.GetAlleleFrequency(i, a).Value * 100, 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.GetCultureInfo("de-DE")) + reportFormat.Space;
                        }
                        else
                        {
                            frequency += a + " ";
                        }

                    }
                    catch
                    {
                        // Any exception from the frequency lookup or its formatting leaves the
                        // earlier text intact and adds this placeholder for the allele instead.
                        frequency += a + ": -";
                    }
                }
                // Quantification warnings come first, then polymorphism warnings. General warnings
                // are removed from both, since they were already printed once above the table.
                var quantWarnings = RemoveGeneralWarnings(result.GetAllQuantificationWarnings(i)).ToList();
                // Splitting warnings to trigger multiple warnings in the report separatly
                var polyWarnings = RemoveGeneralWarnings(result.GetPolymorphismWarnings(i));
                quantWarnings.AddRange(polyWarnings.ToList());
                // Set warnings length to only get number of warnings (if no warnings exist, no empty warning cells shall be created in the report)
                headerData = new string[lastIndex+1 + quantWarnings.Count];
                // Both branches fill the same cells; the only difference is that edited rows wrap
                // each warning in the format's bold markers.
                if (result.IsEdited(i))
                {
                    // The dispensation column shows the 1-based polymorphism index.
                    headerData[0] = (i + 1).ToString();
                    headerData[1] = polymorphismName;
                    headerData[2] = qualityString;
                    headerData[3] = type;
                    headerData[4] = frequency;
                    for (int j = 0; j < quantWarnings.Count; j++)
                    {
                        headerData[lastIndex + 1 + j] = reportFormat.B_start + quantWarnings[j].Message + reportFormat.B_end; // Trigger warning
                    }

                }
                else
                {
                    headerData[0] = (i + 1).ToString();
                    headerData[1] = polymorphismName;
                    headerData[2] = qualityString;
                    headerData[3] = type;
                    headerData[4] = frequency;
                    for (int j = 0; j < quantWarnings.Count; j++)
                    {
                        headerData[lastIndex + 1 + j] = quantWarnings[j].Message; // Trigger warning

                    }
                }
                data.Add(headerData);
            }

            // The whole table is rendered in one call, header row included.
            reportFormat.ToTable(report, data);
        }

        /// <summary>
        /// Writes the analysis-parameter section. It takes a short path when nothing differs;
        /// otherwise it lists each parameter and marks changed ones in bold with their original
        /// values.
        /// </summary>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, IAQWellAnalysisSetup setup, ReportFormat reportFormat, IAQWellAnalysisSetup orginalSetup)
        {
            List<string[]> data = new List<string[]>();

            report.Append(reportFormat.H3_start);
            report.Append(Properties.Resources.AnalysisParameters);
            report.Append(reportFormat.H3_end);

            // Both flags start true and turn false only when an original setup exists and the
            // case-insensitive comparison finds a difference. Without an original setup they stay
            // true.
            bool isChange_S2A = true;
            string S2A_value = setup.GetS2A();
            string S2A_original_value = string.Empty;
            bool isChange_QualityPeaks = true;
            // Reference peaks are compared as their rendered strings, not element by element.
            string referencePeaks_value = this.BooleanArray2StringValue(setup.ReferencePeaks, reportFormat);
            string referencePeaks_original_value = string.Empty;

            if (orginalSetup != null)
            {
                S2A_original_value = orginalSetup.GetS2A();
                // The third argument makes this comparison ignore case, so S2A values differing
                // only in letter case count as equal.
                if (String.Compare(S2A_value, S2A_original_value, true) != 0)
                {
                    isChange_S2A = false;
                }

                referencePeaks_original_value = this.BooleanArray2StringValue(orginalSetup.ReferencePeaks, reportFormat);
                if (String.Compare(referencePeaks_value, referencePeaks_original_value, true) != 0)
                {
                    isChange_QualityPeaks = false;
                }
            }
            else
            {
                // Use the default settings created from the current setup
                orginalSetup = Analysis.CreateDefaultAnalysisSetupFromSetup(setup);
            }

            // The short path needs two things: the helper must report no setup change, and the S2A
            // strings must match. A setup judged unchanged but with a differing S2A falls through
            // to the detailed output below.
            if (!Analysis.HasTheWellAnalysisSetupChanged(setup, orginalSetup, false))
            {
                // All peak parameters are unchanged; insert only the current values

                if (isChange_S2A)
                {
                    report.Append(PririRa.Gui.Base.Properties.Resources.ParametersChanged + " " + Properties.Resources.No + ".");
                    report.Append(reportFormat.NewLine);
                    report.Append(reportFormat.NewLine);
                    data.Add(new string[] { Properties.Resources.S2A, setup.GetS2A() });
                    data.Add(new string[] { Properties.Resources.ReferencePeakA, referencePeaks_value });
                    data.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    reportFormat.ToTable(report, data);

                    data = new List<string[]>();
                    data.Add(new string[] { Properties.Resources.RLUCutOffTitle });
                    data.Add(new string[] { "", Properties.Resources.Success, setup.RLUCutOffCheckValue.ToString() });
                    data.Add(new string[] { "", Properties.Resources.Failed, setup.RLUCutOffFailedValue.ToString() });
                    data.Add(new string[] { reportFormat.Space, reportFormat.Space });
                    data.Add(new string[] { Properties.Resources.APeakReductionFactorLabel, setup.APeakReductionFactor.ToString() });
                    reportFormat.ToTable(report, data);

                    // Returning here skips the detailed comparison entirely.
                    return;
                }

            }
            // report if peak parameters have changed

            report.Append(MakeTextBoldParenthesis(reportFormat, PririRa.Gui.Base.Properties.Resources.ParametersChanged + "!") + reportFormat.NewLine);

            // report if peak S2A setup have changed            
            if (isChange_S2A || orginalSetup == null)
            {
                data.Add(new string[] { Properties.Resources.S2A, setup.GetS2A() });
            }
            else
            {
                // A differing S2A is shown as a nested table comparing old and new values, placed
                // in a single cell.
                data.Add(new string[] { TableWithChangedS2A(orginalSetup.GetS2A(), setup.GetS2A(), reportFormat) });
            }
            reportFormat.ToTable(report, data);

            data = new List<string[]>();
            data.Add(new string[] { reportFormat.Space, reportFormat.Space });

            // report if reference peak setup have changed
            if (isChange_QualityPeaks || orginalSetup == null)
            {
                data.Add(new string[] { Properties.Resources.ReferencePeakA, referencePeaks_value });
            }
            else
            {
                data.Add(new string[] { this.MakeTextBold(reportFormat, Properties.Resources.ReferencePeakA), "" });
                // Changed reference peaks get a bold label row followed by a nested table
                // comparing old and new flags, labelled positive and negative.
                data.Add(new string[] { TableWithChangedPeaks(orginalSetup.ReferencePeaks, setup.ReferencePeaks, reportFormat, Properties.Resources.Positive, Properties.Resources.Negative) });
            }
            data.Add(new string[] { reportFormat.Space, reportFormat.Space });

            reportFormat.ToTable(report, data);

            // Count the number of changed NSS parameters
            int changed_NSS = 0;
            // Indexes the original array by the current array's length, so the original array must
            // be at least as long. Otherwise an IndexOutOfRangeException is thrown.
            for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
            {
                if (setup.NonSpecificSignalSubtraction[i] != orginalSetup.NonSpecificSignalSubtraction[i])
                {
                    changed_NSS++;
                }
            }

            // The count from the first pass sizes the arrays filled in the second pass. If
            // positions 0 and 3 differ, two entries are written with positions "1" and "4".
            if (changed_NSS > 0)
            {
                data = new List<string[]>();

                string[] setupPositionNSS = new string[changed_NSS];
                string[] setupValueNSS = new string[changed_NSS];
                int j = 0;
                for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
                {
                    if (setup.NonSpecificSignalSubtraction[i] != orginalSetup.NonSpecificSignalSubtraction[i])
                    {
                        setupPositionNSS[j] = (i + 1).ToString();
                        // Only changed positions are listed, and they show the new value; the
                        // original value is not printed for these entries.
                        setupValueNSS[j] = this.Decimal2StringNotMultiply100(setup.NonSpecificSignalSubtraction[i], 1);
                        j++;
                    }
                }
                // This table appears only when at least one subtraction value differs; identical
                // arrays produce no subtraction output at all.
                data.Add(new string[] { TableWith2Rows(Properties.Resources.Position, PririRa.Gui.Base.Properties.Resources.NonSpecificSignalSubtraction, Properties.Resources.Value, setupPositionNSS, setupValueNSS, reportFormat, true, true) });
                reportFormat.ToTable(report, data);
            }

            // Append RLU cut-off title, bold if changed
            data = new List<string[]>();

            // The title is bold when either cut-off value differs, even if the other one matches.
            if (setup.RLUCutOffCheckValue != orginalSetup.RLUCutOffCheckValue || setup.RLUCutOffFailedValue != orginalSetup.RLUCutOffFailedValue)
            {
                data.Add(new string[] { MakeTextBold(reportFormat, Properties.Resources.RLUCutOffTitle) });
            }
            else
            {
                data.Add(new string[] { Properties.Resources.RLUCutOffTitle });
            }


            // Append RLU CutOff
            if (setup.RLUCutOffCheckValue == orginalSetup.RLUCutOffCheckValue)
            {
                // RLU PassedValue
                data.Add(new string[] { "", Properties.Resources.Success, setup.RLUCutOffCheckValue.ToString() });
            }
            else
            {
                // RLU PassedValue Changed
                data.Add(new string[] { "", MakeTextBold(reportFormat, Properties.Resources.Success), MakeTextBold(reportFormat, setup.RLUCutOffCheckValue.ToString()), MakeTextBoldParenthesis(reportFormat, Properties.Resources.Originalvalue + ": " + orginalSetup.RLUCutOffCheckValue + ")") });
            }

            // RLU FailedValue
            if (setup.RLUCutOffFailedValue == orginalSetup.RLUCutOffFailedValue)
            {
                // Unchanged cut-off rows have three cells; a changed row adds a fourth cell
                // holding the original value.
                data.Add(new string[] { "", Properties.Resources.Failed, setup.RLUCutOffFailedValue.ToString() });
            }
            else
            {
                // RLU FailedValue Changed
                data.Add(new string[] { "", MakeTextBold(reportFormat, Properties.Resources.Failed), MakeTextBold(reportFormat, setup.RLUCutOffFailedValue.ToString()), MakeTextBoldParenthesis(reportFormat, Properties.Resources.Originalvalue + ": " + orginalSetup.RLUCutOffFailedValue + ")") });
            }

            // The blank spacer row separates the cut-off rows from the reduction factor row.
            data.Add(new string[] { reportFormat.Space, reportFormat.Space });

            // Append A Peak Reduction Factor
            if (setup.APeakReductionFactor == orginalSetup.APeakReductionFactor)
            {
                // Here the factor goes through Decimal2StringNotMultiply100 with argument 2, which
                // is also applied to the original value when it differs. The short path above
                // prints the factor with plain ToString.
                data.Add(new string[] { Properties.Resources.APeakReductionFactorLabel, "", this.Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2) });
            }
            else
            {
                data.Add(new string[] { MakeTextBold(reportFormat, Properties.Resources.APeakReductionFactorLabel), "", MakeTextBold(reportFormat, this.Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)), MakeTextBoldParenthesis(reportFormat, Properties.Resources.Originalvalue + ": " + this.Decimal2StringNotMultiply100(orginalSetup.APeakReductionFactor, 2) + ")") });
            }

            reportFormat.ToTable(report, data);
        }

        /// <summary>
        /// Stops at the first edited index and returns true; returns false when nrPolymorphisms is
        /// zero or nothing is edited.
        /// </summary>
        private bool IsResultChanged(IAQWellAnalysisResult result, int nrPolymorphisms)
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

        /// <summary>
        /// Derives which dispensations are enabled for the quality peak from the S2A string and the
        /// dispensation order, then compares that array with setup.QualityPeak. It returns false at
        /// the first mismatch and true when every position agrees, so true means the peaks match
        /// the derived pattern. QualityPeak must be at least as long as the derived array.
        /// </summary>
        private bool IsReferencePeaksChanged(IAQWellAnalysisSetup setup, string s2a)
        {
            string dispOrder = setup.GetDispOrder();
            bool[] enabledispensations = Analysis.EnableDispensationsForQualityPeak(s2a, dispOrder);

            for (int i = 0; i < enabledispensations.Length; i++)
            {
                if (enabledispensations[i] != setup.QualityPeak[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
