/*
 * Specializes the polymorphism analysis controller for allele quantification (AQ) wells. Setup
 * lookup, result loading and reanalysis are delegated to the AQ_1_0 analysis module, working
 * against the inherited RunDocument. Latest results per well are cached in the inherited _results
 * dictionary. GetLatestAnalysisResult fills that cache lazily, and WellAnalysisUpdated overwrites
 * an entry when a well is re-analyzed. The cached results feed two groups of output. The first is
 * HTML snippets for well panes, where warnings are sorted into groups before being handed to the
 * inherited GenerateWarningText. The second is text-report sections for setup parameters and
 * per-polymorphism results, formatted through a ReportFormat.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Sellezo.PyroSmart.Utils;

using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.AQ.Pyrogram;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Preferences;
using Sellezo.PyroSmart.BusinessLayer.Analysis;

using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;

using AQ_1_0 = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;

namespace Sellezo.PyroSmart.Gui.AQ
{
    /// <summary>
    /// Well queries and reanalysis use the fixed ALLELEQUANTIFICATION assay type; only pyrogram
    /// controllers read the configurable PyrogramControllerAssayType.
    /// </summary>
    public class AQAnalysisController : AnalysisPolymorphismController
    {

        #region Variables

        /// <summary>
        /// Copied onto each pyrogram controller when it is created, so a later change affects only
        /// controllers created afterwards.
        /// </summary>
        private AssayType pyrogramControllerAssayType = AssayType.ALLELEQUANTIFICATION;

        #endregion

        #region Constructors

        public AQAnalysisController(BaseAnalysisController controller) : base(controller) 
        {
            // Stores the assay tag in the inherited type field.
            this.type = "AQ";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Strips every analysis setup from the well before attaching the AQ setup loaded by
        /// AQ_1_0, so the returned entry controller carries at most that one AQ setup.
        /// </summary>
        public override IEntryController GetWellSetupController(int well_nr)
        {
            IWellSetup entry = RunDocument.GetWellSetup(well_nr);

            if (entry != null)
            {
                entry.RemoveAllWellAnalysisSetups();
            }

            IAQWellAnalysisSetup analysis = AQ_1_0.GetWellAnalysisSetup(RunDocument, well_nr);

            if (analysis != null)
            {
                entry.AddOrReplaceWellAnalysisSetup(analysis);
            }

            return new AQEntryController(entry);
        }

        public override IBasePyrogramController GetPyrogramController(int wellNr)
        {
            // Create controller instance
            AQPyrogramController controller = new AQPyrogramController(wellNr, this);
            // The assay type is fixed at creation; the controller keeps it even if
            // PyrogramControllerAssayType changes later.
            controller.AssayType = PyrogramControllerAssayType;
            return controller;
        }

        /// <summary>
        /// Lazy per-well cache: the first call stores whatever AQ_1_0 returns, including null, and
        /// later calls return that stored value until WellAnalysisUpdated replaces it; a cached
        /// result of another type yields null through the as-cast.
        /// </summary>
        public override IWellAnalysisResult GetLatestAnalysisResult(int idx)
        {
            IAQWellAnalysisResult result;
            if (_results.ContainsKey(idx))
            {
                result = _results[idx] as IAQWellAnalysisResult;
            }
            else
            {
                result = AQ_1_0.GetLatestResult(RunDocument, idx);
                _results[idx] = result;
            }
            return result;

        }

        /// <summary>
        /// Marks the controller dirty, converts the edited setup document into an AQ setup and asks
        /// the analysis provider to re-run only the listed wells under the AQ flag.
        /// </summary>
        public override void AnalyzeAndApplyAnalysisSetupUpdate(IWellSetup entry_doc, int wellSetupNr, int[] wellsToAnalyze)
        {
            Dirty = true;
            AnalysisProv.AnalyzeChangedWells(AQ_1_0.GetWellAnalysisSetup(entry_doc), wellsToAnalyze, AssayTypeFlag.ALLELEQUANTIFICATION);
        }

        public override int[] GetActiveWellsWithAnalysisSetup()
        {
            // The enum name serves as the mode key when querying the run document; the next two
            // methods use the same key.
            return RunDocument.GetActiveWellsWithWellAnalysisSetup(AssayType.ALLELEQUANTIFICATION.ToString());
        }

        public override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return RunDocument.GetUsedWellsOrActiveWellsForSpecificMode(AssayType.ALLELEQUANTIFICATION.ToString());
        }

        public override int[] GetActiveWellsWithAnalysisResult()
        {
            return RunDocument.GetActiveWellsWithWellAnalysisMethodResult(AssayType.ALLELEQUANTIFICATION.ToString());
        }

        /// <summary>
        /// Builds a small HTML table with assay, sample ID and note rows for the given well.
        /// </summary>
        public override string GenerateWellInfo(int well_number)
        {
            IAQWellAnalysisResult result = (IAQWellAnalysisResult)GetLatestAnalysisResult(well_number);

            StringBuilder info = new StringBuilder();
            info.Append("<html>");
            info.Append("<body>");
            info.Append("<table style=\"width=100%\">");
            info.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            info.Append("<td style=\"width=50%\" valign=\"top\"><B>Assay:<B></td>");
            info.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            info.Append(GetEntryID(well_number));
            info.Append("</td>");
            info.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            info.Append("<td style=\"width=50%\" valign=\"top\"><B>Sample ID:<B></td>");
            info.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            info.Append(GetSampleID(well_number));
            info.Append("</td>");
            info.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            info.Append("<td style=\"width=50%\" valign=\"top\"><B>Note:<B></td>");
            info.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            info.Append(GetWellNote(well_number));
            info.Append("</td>");
            info.Append("</table>");
            info.Append("</body>");
            info.Append("</html>");

            return info.ToString();
        }

        /// <summary>
        /// Gets warning text
        /// </summary>
        /// <returns>a string depicting the warnings</returns>
        public override string GetWarningText(IWellAnalysisResult polyResult)
        {

            // A null or non-AQ result produces an empty string instead of warnings.
            IAQWellAnalysisResult analysisResult = polyResult as IAQWellAnalysisResult;
            if (analysisResult == null)
            {
                return "";
            }
            StringBuilder text = new StringBuilder();
            // Indexes of the polymorphism positions within the dispensation order; both the
            // numeric-warning scan and the quantification-warning collection iterate over them.
            int[] dispensations = analysisResult.GetIndexesForPolymorphismsInDispensation();
            text.Append("<br/>");
            IRegionWarning qualityWarning = null;

            List<IRegionWarning> peakWarn = new List<IRegionWarning>();

            List<IRegionWarning> peakCheck = new List<IRegionWarning>();
            List<IRegionWarning[]> quantWarn = new List<IRegionWarning[]>();

            IRegionWarning[] generalWarnings = analysisResult.GetWarnings();

            // Keeps only the largest warning array across positions, and the first one wins ties;
            // with lengths 1, 3, 3 the array from the second position is kept.
            IRegionWarning[] numericWarnings = new IRegionWarning[] { };
            foreach (int i in dispensations)
            {
                IRegionWarning[] dispNumWarnings = analysisResult.GetGeneralPolymorphismWarnings(i);
                if (dispNumWarnings.Length > numericWarnings.Length)
                {
                    numericWarnings = dispNumWarnings;
                }
            }

            // Sequence-quality warnings overwrite each other, so the last one seen is kept.
            // Peak-height warnings are split by severity: WARNING goes to peakWarn and any other
            // severity to peakCheck. All remaining warning types are dropped.
            foreach (IRegionWarning warning in generalWarnings)
            {
                switch (warning.Type)
                {
                    case WarningType.SEQUENCE_QUALITY:
                        qualityWarning = warning;
                        break;
                    case WarningType.PEAK_HEIGHT_THRESHOLD:
                        if (warning.Severity == WarningSeverity.WARNING)
                        {
                            peakWarn.Add(warning);
                        }
                        else
                        {
                            peakCheck.Add(warning);
                        }
                        break;
                    default:
                        break;
                }
            }

            // Same classification as above, run after the general warnings, so a sequence-quality
            // warning here replaces one found among the general warnings.
            foreach (IRegionWarning warning in numericWarnings)
            {
                switch (warning.Type)
                {
                    case WarningType.SEQUENCE_QUALITY:
                        qualityWarning = warning;
                        break;
                    case WarningType.PEAK_HEIGHT_THRESHOLD:
                        if (warning.Severity == WarningSeverity.WARNING)
                        {
                            peakWarn.Add(warning);
                        }
                        else
                        {
                            peakCheck.Add(warning);
                        }
                        break;
                    default:
                        break;
                }
            }

            // Quantification warnings are gathered only when no sequence-quality warning was
            // found, one array per position in dispensation order.
            if (qualityWarning == null)
            {
                foreach (int i in dispensations)
                {
                    IRegionWarning[] quantificationWarnings = analysisResult.GetAllQuantificationWarnings(i);
                    quantWarn.Add(quantificationWarnings);
                }
            }

            // The inherited formatter turns the grouped warnings into text placed after the
            // leading line break.
            text.Append(GenerateWarningText(qualityWarning, peakWarn.ToArray(), peakCheck.ToArray(), quantWarn.ToArray()));
           
            return text.ToString();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Reloads the latest result from the run document and stores it under the well number,
        /// adding the key if absent, so the next GetLatestAnalysisResult returns the fresh result.
        /// </summary>
        protected override void WellAnalysisUpdated(int wellNr)
        {
            IAQWellAnalysisResult result = AQ_1_0.GetLatestResult(RunDocument, wellNr);

            if (_results.ContainsKey(wellNr))
            {
                if (_results[wellNr] != null)
                {
                    _results[wellNr] = null;
                }
                _results[wellNr] = result;
            }
            else
            {
                _results.Add(wellNr, result);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Specifies what the underlying polymorphism is analyzing (e.g for an allelic amplification this would be set to ALLELEDEPENCENDENTAMPLFICATION
        /// </summary>
        public AssayType PyrogramControllerAssayType
        {
            get { return pyrogramControllerAssayType; }
            set { pyrogramControllerAssayType = value; }
        }

        #endregion

        #region Text Reports

        /// <summary>
        /// Converts the generic result through AQ_1_0 and reads the setup from the result itself.
        /// If that setup is not an AQ setup, nothing is appended. Otherwise the parameters section
        /// is written before the result section.
        /// </summary>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            IAQWellAnalysisResult analysisResult = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetResult(result);
            IAQWellAnalysisSetup analysisSetup = analysisResult.GetPolymorphismSetup() as IAQWellAnalysisSetup;

            if (analysisSetup != null)
            {
                AddAnalysisSetupInformationToAnalysisLog(report, analysisSetup, reportFormat);
                AddAnalysisResultInformationToAnalysisLog(report, analysisResult, analysisSetup, reportFormat);
            }
        }

        /// <summary>
        /// Writes a Result heading, a one-column key/value table with overall quality, then one
        /// table row per polymorphism defined in the setup.
        /// </summary>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report,IAQWellAnalysisResult result, IAQWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            List<KeyValuePair<string, string>> dataList = new List<KeyValuePair<string, string>>();

            //Header
            report.Append(reportFormat.H3_start);
            report.Append("Result:");
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            //Default Data
            dataList.Clear();
            string quality = AnalysisUtils.ConvertQualityToString(result.GetOverallQuality());
            dataList.Add(new KeyValuePair<string, string>("Overall quality:", quality));
            reportFormat.ToTable(report, dataList, 1);

            //Table
            int nrNum = setup.GetTotalNrPolymorphisms();
            List<string[]> tableData = new List<string[]>();
            string[] columns = new string[] {
                                            "Position",
                                            "Name",
                                            "Quality",
                                            "Frequencies"
                                            };
            tableData.Add(columns);
            // Rows are indexed from 0, but the Position column is 1-based: d = 0 prints "1".
            for (int d = 0; d < nrNum; d++)
            {
                string name = setup.GetPolymorphismName(d);
                quality = AnalysisUtils.ConvertQualityToString(result.GetPolymorphismQuality(d));
                // Edited qualities show the current value followed by the original quality, the
                // editor and the edit date in parentheses.
                if (result.IsEdited(d))
                {
                    string originalQuality = AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(d));
                    quality = quality + " (edited from " + originalQuality + " by " + result.GetPolymorphismQualityEditedBy(d) + " " + result.GetPolymorphismQualityEditedDate(d) + ")" ;
                }
                string signal = string.Empty;
                string[] alleles = setup.GetPolymorphismAlleles(d);
                foreach (string allele in alleles)
                {
                    // Appends "allele: frequency" for each allele defined in the setup, in setup
                    // order.
                    signal = signal + allele + ": " + result.GetAlleleFrequency(d, allele);
                }

                IRegionWarning[] warnings = result.GetAllQuantificationWarnings(d);
                columns = new string[] {
                                            (d + 1).ToString(),
                                            name,
                                            quality,
                                            signal
                                    };
                // Each quantification warning message becomes an extra cell after the four base
                // columns, so rows can be wider than the header; two warnings give six cells.
                string[] cols = new string[columns.Length + warnings.Length];
                columns.CopyTo(cols, 0);
                for (int k = 0; k < warnings.Length; k++)
                {
                    cols[columns.Length + k] = warnings[k].Message;
                }
                tableData.Add(cols);
            }
            reportFormat.ToTable(report, tableData);
        }

        /// <summary>
        /// Writes an Analysis Parameters heading, a key/value table, then tables for signal
        /// subtraction, peak height thresholds and stringency values.
        /// </summary>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, IAQWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            List<KeyValuePair<string, string>> dataList = new List<KeyValuePair<string, string>>();
            //Header
            report.Append(reportFormat.H3_start);
            report.Append("Analysis Parameters:");
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            //Default Data
            dataList.Clear();
            dataList.Add(new KeyValuePair<string, string>("Sequence to Analyze:", setup.GetS2A()));

            string refs = string.Empty;
            // Lists the 1-based positions of the true flags, joined by the format's separator. For
            // example, flags false, true, true give "2", the separator, then "3". With no flag set
            // the value is empty.
            for (int i = 0; i < setup.ReferencePeaks.Length; i++)
            {
                if (setup.ReferencePeaks[i])
                {
                    if (!String.IsNullOrEmpty(refs))
                    {
                        refs += reportFormat.ItemSeparator;
                    }

                    refs += (i + 1).ToString();
                }
            }
            dataList.Add(new KeyValuePair<string, string>("Reference Peaks:", refs));
            dataList.Add(new KeyValuePair<string, string>("A-Peak Reduction Factor:", setup.APeakReductionFactor.ToString()));
            reportFormat.ToTable(report, dataList, 1);
            //Signal Substraction
            List<string[]> tableData = new List<string[]>();
            tableData.Add(new string[] { "Non Specific Signal Subtraction:" });
            // Only non-zero subtraction values get a row, labelled with a 1-based dispensation
            // number; if every value is zero, only the heading row is written.
            for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
            {
                if (setup.NonSpecificSignalSubtraction[i] != 0)
                {
                    tableData.Add(new string[] { "", "Dispensation " + (i + 1), setup.NonSpecificSignalSubtraction[i].ToString() });
                }
            }
            reportFormat.ToTable(report, tableData);

            tableData = new List<string[]>();
            // Single-cell rows act as group headings; the rows after them start with an empty cell
            // so their label and value appear beneath the heading.
            tableData.Add(new string[] { "Peak Height Threshold"});
            tableData.Add(new string[] { "", "Required peak height for passed quality", setup.RLUCutOffCheckValue.ToString() });
            tableData.Add(new string[] { "", "Required peak height for check quality", setup.RLUCutOffFailedValue.ToString() });
            tableData.Add(new string[] { "Stringency Level"});
            tableData.Add(new string[] { "", "Polymorphism pattern deviation", setup.SNPPatternDistanceStringencyValue.ToString() });
            tableData.Add(new string[] { "", "Polymorphism sum deviation", setup.SNPSumDistanceStringencyValue.ToString() });

            reportFormat.ToTable(report, tableData);
        }
        public String GenerateAnalysisStatistics(int[] wells, ReportFormat reportFormat, ITextReportOptions options)
        {
            String snp_statistics = String.Empty;
            
            return snp_statistics;
        }

        /// <summary>
        /// Supplies the localized text that GenerateOverviewInfo passes to
        /// CheckIfAnalysisSetupIsMissing when a well has no result.
        /// </summary>
        protected override string GetAnalysisSetupIsMissingString()
        {
            return Gui.AQ.Properties.LocalizedUserMessages.AnalysisSetupIsMissing;
        }

        /// <summary>
        /// Negative well numbers return an empty string. Otherwise the output is an HTML table: a
        /// shaded header with the well name, then assay, sample ID and note rows, and optionally
        /// the warnings or the missing-setup message.
        /// </summary>
        public override string GenerateOverviewInfo(int well_number, bool includeAnalysisResult)
        {
            if (well_number >= 0)
            {
                IWellAnalysisResult result = GetLatestAnalysisResult(well_number);

                StringBuilder html = new StringBuilder();

                html.Append("<html>");

                html.Append("<body>");

                html.Append("<table style=\"width=100%\">");

                if (result != null)
                {
                    // The header gets " (Edited)" when the result was edited or AQ_1_0 reports
                    // that the well's analysis setup changed.
                    if (result.IsEdited() || AQ_1_0.HasTheWellAnalysisSetupChanged(RunDocument, well_number, false))
                    {
                        html.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                        html.Append("<th colspan=\"2\" align=\"left\">");
                        html.Append(PlateFormat.WellName(RunDocument.PlateFormat, well_number) + " (Edited)");
                        html.Append("</th>");
                    }
                    else
                    {
                        html.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                        html.Append("<th colspan=\"2\" align=\"left\">");
                        html.Append(PlateFormat.WellName(RunDocument.PlateFormat, well_number));
                        html.Append("</th>");
                    }

                }
                else
                {
                    html.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                    html.Append("<th colspan=\"2\" align=\"left\">");
                    html.Append(PlateFormat.WellName(RunDocument.PlateFormat, well_number));
                    html.Append("</th>");
                }

                html.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                html.Append("<td style=\"width=50%\" valign=\"top\"><B>Assay:<B></td>");
                html.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                html.Append(GetEntryID(well_number));
                html.Append("</td>");


                html.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                html.Append("<td style=\"width=50%\" valign=\"top\"><B>Sample ID:<B></td>");
                html.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                html.Append(GetSampleID(well_number));
                html.Append("</td>");

                html.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                html.Append("<td style=\"width=50%\" valign=\"top\"><B>Note:<B></td>");
                html.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                html.Append(GetWellNote(well_number));
                html.Append("</td>");

                // With a result, its grouped warnings are appended; without one, the inherited
                // check decides what to say about the missing analysis setup.
                if (includeAnalysisResult)
                {
                    if (result != null)
                    {
                        html.Append(GetWarningText(result));
                    }
                    else
                    {
                        html.Append(CheckIfAnalysisSetupIsMissing(well_number, GetAnalysisSetupIsMissingString()));

                    }
                }

                html.Append("</table>");

                html.Append("</body>");

                html.Append("</html>");

                return html.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion
    }
}
