/*
 * Connects CpG methylation analysis to the shared well-analysis controller: it prepares per-well
 * CpG setups, creates the entry and pyrogram controllers, and turns CpG results into report tables
 * and HTML info panels. Results are read through GetLatestAnalysisResult, which fills the per-well
 * _results cache on first request. WellAnalysisUpdated overwrites a cache entry after that well is
 * analyzed, so later reads return the new result. Report output writes the analysis parameters
 * before the per-CpG result table. GetWarningText sorts warnings into groups and passes them to
 * the base class for rendering. Mean and standard-deviation helpers turn methylation fractions
 * into percentages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.BusinessProcesses;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.Qualification;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Base;
using Sellezo.PyroSmart.Gui.CpG.Pyrogram;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using CpGLayer = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.Gui.CpG.Properties;


namespace Sellezo.PyroSmart.Gui.CpG
{
    /// <summary>
    /// CpG variant of the polymorphism analysis controller. Every result it reads is cast to
    /// ICpGWellAnalysisResult, so all wells it serves must carry CpG results.
    /// </summary>
    public class CpGAnalysisController : AnalysisPolymorphismController
    {
        
        public CpGAnalysisController(BaseAnalysisController controller)
            : base(controller)
        {
            // Tags this controller's assay kind through the inherited type field.
            this.type = "CpG";

        }


        /// <summary>
        /// Resets the well's analysis setups, attaches a freshly built CpG setup when one exists,
        /// and wraps the well setup in a CpGEntryController. The controller is built even when the
        /// well has no setup, in which case it receives null.
        /// </summary>
        public override IEntryController GetWellSetupController(int well_nr)
        {
           
            IWellSetup entrydoc = RunDocument.GetWellSetup(well_nr);

            // Clearing first means the well keeps none of its earlier analysis setups next to the
            // CpG setup added below.
            if(entrydoc != null)//should only be a well at a time!
            {

                //remove existing analysis setups
                entrydoc.RemoveAllWellAnalysisSetups();
            
            }

            // Built from the run document for this well. It is attached only when both it and the
            // well setup exist.
            CpGLayer.ICpGWellAnalysisSetup setup = CpGLayer.Analysis.GetWellAnalysisSetup(RunDocument, well_nr);

            if (setup != null && entrydoc != null)
            {
                entrydoc.AddOrReplaceWellAnalysisSetup(setup);
            }

            

            // entrydoc may be null at this point; the entry controller is still created.
            return new CpGEntryController(entrydoc);
        }
        



        public override IBasePyrogramController GetPyrogramController(int wellNr)
         {

             // Passes this controller along so the pyrogram view can reach the same run document
             // and results cache.
             return new CpGPyrogramController(wellNr, this);
         }
        


        /// <summary>
        /// Cached lookup of a well's latest CpG result, keyed by well index. On a miss it asks the
        /// CpG analysis layer and stores the answer.
        /// </summary>
        public override IWellAnalysisResult GetLatestAnalysisResult(int idx)
        {
           
            ICpGWellAnalysisResult res;

            if (_results.ContainsKey(idx))
            {
                // The 'as' cast returns null when the cached entry is not a CpG result, so a
                // caller gets null instead of an exception.
                res = _results[idx] as ICpGWellAnalysisResult;
            }
            else
            {
                res = CpGLayer.Analysis.GetLatestResult(RunDocument, idx);

                // A null answer is cached too. Because ContainsKey then succeeds, later calls
                // return that null without asking again, until WellAnalysisUpdated replaces the
                // entry.
                _results[idx] = res;
            }

            return res;
            

        }

        public override void AnalyzeAndApplyAnalysisSetupUpdate(IWellSetup entry_doc, int wellSetupNr, int[] wellsToAnalyze)
        {

            // Marks the run as modified before re-analysis starts, so the change counts as unsaved
            // even if analysis fails partway.
            Dirty = true;
            // Re-analyzes only the listed wells, using the CpG setup taken from the edited well
            // setup.
            AnalysisProv.AnalyzeChangedWells(CpGLayer.Analysis.GetWellAnalysisSetup(entry_doc), wellsToAnalyze, AssayTypeFlag.Sequencing);

        }






        #region Polymorphism Specific Methods


        #region Public Funtions for CpG Analysis

        /// <summary>
        /// Returns one polymorphism's methylation as stored (a fraction, not scaled to percent). It
        /// falls back to zero when the result is null or that position has no value.
        /// </summary>
        public Decimal GetMethylation(ICpGWellAnalysisResult result, int wellNr, int index)
        {
            if(result != null)
            {
                decimal? m = result.GetPolymorphismMethylation(index);

                if (m.HasValue)
                {
                    return m.Value;
                }
            }
            // new decimal() is 0.
            return new decimal();
        }



        /// <summary>
        /// Formats mean CpG methylation as a percentage string. Example: a mean of 0.45678 becomes
        /// 45.678, which shows as "45.68%", or "46%" with noDecimals. Returns an empty string for a
        /// null result or when there is no mean.
        /// </summary>
        public String GetMeanValue(IPolymorphismWellAnalysisResult result, bool noDecimals)
        {

            String meanMethylation = String.Empty;
            if (result == null)
            {
                return meanMethylation;              
            }

            // Direct cast: a non-CpG result throws InvalidCastException here and is not treated as
            // empty.
            ICpGWellAnalysisResult res = (ICpGWellAnalysisResult)result;
            decimal? methylation = res.GetMeanCpGMethylation();
            // Nullable arithmetic: a null mean stays null after scaling, and the HasValue check
            // below then skips formatting.
            decimal? mean = methylation*100;
            if (mean.HasValue)
            {

                int nrOfDecimals = 2;
                if(noDecimals)
                {
                    nrOfDecimals = 0;
                }
                // AwayFromZero rounds 44.5 to 45, where the default banker's rounding would give
                // 44. Convert.ToString uses the current culture, so the decimal separator follows
                // the user's locale.
                meanMethylation = System.Convert.ToString(Math.Round(mean.Value, nrOfDecimals, MidpointRounding.AwayFromZero)) + "%";

                return meanMethylation;
            }

            return meanMethylation;
        }

        /// <summary>
        /// Overall methylation level of the well, or the enum's default value when there is no
        /// result.
        /// </summary>
        public MetyhlationLevelFlag GetMethylationType(IPolymorphismWellAnalysisResult result)
        {
            MetyhlationLevelFlag methylationLevelFlag = default(MetyhlationLevelFlag);
            if (result != null)
            {
                ICpGWellAnalysisResult cpgResult = (ICpGWellAnalysisResult)result;

                methylationLevelFlag = cpgResult.GetMethylationLevel();
            }
            return methylationLevelFlag;

        }

        /// <summary>
        /// Per-CpG methylation levels. Returns null, not an empty array, when there is no result.
        /// </summary>
        public MetyhlationLevelFlag[] GetMetylationLevels(IPolymorphismWellAnalysisResult result)
        {
            if (result != null)
            {
                ICpGWellAnalysisResult cpgResult = (ICpGWellAnalysisResult)result;

                return cpgResult.GetMethylationLevels();

            }
            return null;
        }

        /// <summary>
        /// Sample standard deviation of methylation across regions, in percent, rounded to two
        /// decimals. Each region adds one value, the methylation of its first analyzed CpG, and
        /// only regions that have dispensations and analyzed CpGs take part.
        /// </summary>
        public decimal GetStdValue(IPolymorphismWellAnalysisResult result)
        {
            double stdValue = 0;
            double S_xWithLine = 0;
            double S_xWithoutLine = 0;

            if(result == null)
            {
                // Decimal(0,0,0,false,1) is zero with scale 1, so it prints as "0.0". The
                // fewer-than-two case below returns a plain 0, which prints "0".
                return new Decimal(0, 0, 0, false, 1);
            }
            int nrOfInstances = 0;

            int nrOfRegions = result.GetNrRegions();

            for (int i = 0; i < nrOfRegions; i++)
            {
                // Check if any dispensation is passed for region i
                int[] passedDispensationsForRegion = result.WhatDispensationsArePartOfThisRegion(i);

                if (passedDispensationsForRegion != null && passedDispensationsForRegion.Length > 0)
                {

                    // Get result for all passed dispensations in given region
                    ICpGWellAnalysisResult cpgResult = (ICpGWellAnalysisResult)result;
                    // Direct cast: a non-CpG result throws here, but only once a region with
                    // dispensations is reached.
                    int[] analyzedCpGsInRegion = cpgResult.GetIndexesForCpGsInRegion(i);

                    if (analyzedCpGsInRegion.Length > 0)
                    {
                        // Get methylation for one of the dispensations in this region (they should all be the same!)
                        double cpgMethylation = Convert.ToDouble(cpgResult.GetPolymorphismMethylation(analyzedCpGsInRegion[0]));
                        // Running sum of values; squared below for the one-pass variance formula.
                        S_xWithLine += cpgMethylation;
                        // Running sum of squares.
                        S_xWithoutLine += Math.Pow(cpgMethylation, 2);

                        nrOfInstances++;
                    }
                }
            }

            // Less than two regions passed
            if (nrOfInstances <= 1)
            {
                // The divisor n-1 below would be zero with a single region, so fewer than two
                // contributing regions give 0.
                return new Decimal(0);
            }


            S_xWithLine = Math.Pow(S_xWithLine, 2);
            // Computes Σx² − (Σx)²/n, rounded to six places to absorb floating-point noise.
            // Example: 0.2, 0.4, 0.6 give 0.56 − 1.44/3 = 0.08; dividing by 2 gives 0.04, whose
            // square root 0.2 returns as 20.00.
            double squareToCalculate = Math.Round((S_xWithoutLine - (S_xWithLine / nrOfInstances)),6, MidpointRounding.AwayFromZero);
            
            // Rounding can leave a tiny negative value that Math.Sqrt would turn into NaN, so that
            // case returns 0.0.
            if (squareToCalculate < 0)
                return new Decimal(0, 0, 0, false, 1);     
            
            stdValue = Math.Sqrt(squareToCalculate / (nrOfInstances - 1));

            // Scales the fraction to percent before rounding, so the two decimals are percentage
            // points.
            stdValue =  Math.Round(stdValue * 100, 2, MidpointRounding.AwayFromZero);

            return System.Convert.ToDecimal(stdValue);
            

        }

        #endregion Public Funtions for CpG Analysis.



        public override int[] GetActiveWellsWithAnalysisSetup()
        {

            // The CpG assay name is the mode key that selects which wells the run document
            // reports.
            int[] activeWellNrs = RunDocument.GetActiveWellsWithWellAnalysisSetup(AssayType.CpG.ToString());
            return activeWellNrs;
        }

        public override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            // Uses the same CpG mode key as the active-well query above.
            int[] activeWellNrs = RunDocument.GetUsedWellsOrActiveWellsForSpecificMode(AssayType.CpG.ToString());
            return activeWellNrs;
        }

        public override int[] GetActiveWellsWithAnalysisResult()
        {
            // Wells that are active and have a CpG method result.
            int[] cleanWells = RunDocument.GetActiveWellsWithWellAnalysisMethodResult(AssayType.CpG.ToString());


            return cleanWells;
        }

        
        /// <summary>
        /// Adds the detailed information for the actual result
        /// </summary>
        /// <param name="report">Report to add the detailed information</param>
        /// <param name="result">Result the information will be added from</param>
        /// <param name="reportFormat">Desired format of the report</param>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            // Get current result
            ICpGWellAnalysisResult cpgResult = CpGLayer.Analysis.GetResult(result);

            // When the result's setup is not a CpG setup, 'as' yields null and nothing is written
            // for this well.
            ICpGWellAnalysisSetup cpgSetup = cpgResult.GetPolymorphismSetup() as ICpGWellAnalysisSetup;

            // Add detailed information
            if(cpgSetup != null)
            {
                // Parameters go first, then results, so each report section shows its settings
                // before its outcome.
                AddAnalysisSetupInformationToAnalysisLog(report, cpgSetup, reportFormat);

                AddAnalysisResultInformationToAnalysisLog(report, cpgResult, cpgSetup, reportFormat);
                
            }
        }

        /// <summary>
        /// Adds the result detailed information
        /// </summary>
        /// <param name="report">Report the information will be added to</param>
        /// <param name="result">Current result</param>
        /// <param name="setup">Setup used by the result</param>
        /// <param name="reportFormat">Desired format of the report</param>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, ICpGWellAnalysisResult result, ICpGWellAnalysisSetup setup, ReportFormat reportFormat)
        {

            // Add result information
            List<KeyValuePair<string, string>> resultInformation = new List<KeyValuePair<string, string>>();

            // Result section heading, followed by a one-column table with overall quality.
            report.Append(reportFormat.H3_start);
            report.Append("Result:");
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            // Fill list with result information
            resultInformation.Clear();
            resultInformation.Add(new KeyValuePair<string, string>("Overall quality:", AnalysisUtils.ConvertQualityToString(result.GetOverallQuality())));

            // Adds result information
            reportFormat.ToTable(report, resultInformation, 1);



            // Rows are driven by the setup's polymorphism count, and each index is also used to
            // query the result, so the setup and result must agree on how many positions there
            // are.
            int nrPolymorphisms = setup.GetTotalNrPolymorphisms();

            List<string[]> resultList = new List<string[]>();

            // Header row. Data rows can be longer because warnings add extra columns.
            resultList.Add(new string[] {"Position", "Name", "Quality", "Methylation" });

            for(int i = 0; i < nrPolymorphisms; i++)
            {
                string name = setup.GetPolymorphismName(i);
            
                // Get (effective) quality
                string quality = AnalysisUtils.ConvertQualityToString(result.GetPolymorphismQuality(i));

                // Edited positions show the effective quality plus the original quality, the
                // editor and the edit date, e.g. "Passed (edited from Check by <user> <date>)".
                if(result.IsEdited(i))
                {
                    string original_quality = AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(i));

                    quality += " (edited from " + original_quality + " by " + result.GetPolymorphismQualityEditedBy(i) + " " + result.GetPolymorphismQualityEditedDate(i) + ")";
                }

                
                // A nullable value's ToString gives an empty string when there is no methylation.
                // The value is printed as the raw fraction, not as a percentage.
                string methylation = result.GetPolymorphismMethylation(i).ToString();
                
                // Add warnings, if any
                IRegionWarning[] warnings = result.GetPolymorphismWarnings(i);
                // Four fixed columns plus one per warning message, so rows in this table can
                // differ in width.
                string[] row = new string[4 + warnings.Length];

                // Positions are shown 1-based.
                row[0] = (i + 1).ToString();
                row[1] = name;
                row[2] = quality;
                row[3] = methylation;

                for(int j = 0; j < warnings.Length; j++)
                {
                    row[4 + j] = (warnings[j]).Message;
                }
                
                resultList.Add(row);

            }
            
            // The table is written after all rows are gathered, under the overall-quality table.
            reportFormat.ToTable(report, resultList);
        }

        /// <summary>
        /// Adds the setup detailed information
        /// </summary>
        /// <param name="report">Report the information will be added to</param>
        /// <param name="setup">Setup used by the result</param>
        /// <param name="reportFormat">Desired format of the report</param>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, ICpGWellAnalysisSetup setup, ReportFormat reportFormat)
        {
             // Add setup information
            List<KeyValuePair<string, string>> summaryList = new List<KeyValuePair<string, string>>();

            // Parameter section heading, followed by key/value tables and then grouped tables.
            report.Append(reportFormat.H3_start);
            report.Append("Analysis Parameters:");
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            // Fill list with setup information
            summaryList.Clear();

            // Adds setup region for analysis
            summaryList.Add(new KeyValuePair<string, string>("Sequence to Analyze:", setup.GetS2A()));

            // Joins the 1-based numbers of enabled controls. Example: [false, true, true] gives
            // "2", the separator, then "3". The result is empty when none are enabled.
            string bisulfiteTreatmentControls = string.Empty;

            for (int i = 0; i < (setup.BisulfiteTreatmentControls.Length); i++)
            {
                if (setup.BisulfiteTreatmentControls[i])
                {
                    // The separator goes only before the second and later items, so the list never
                    // starts with one.
                    if (!string.IsNullOrEmpty(bisulfiteTreatmentControls))
                    {
                        bisulfiteTreatmentControls += reportFormat.ItemSeparator;
                    }
                    bisulfiteTreatmentControls += (i + 1).ToString();
                }
            }
            summaryList.Add(new KeyValuePair<string, string>("Bisulfite Treatment Controls:", bisulfiteTreatmentControls));

            string referencePeaks = string.Empty;

            // Same 1-based joining as for the bisulfite controls, applied to the reference-peak
            // flags.
            for (int i = 0; i < (setup.ReferencePeaks.Length); i++)
            {
                if (setup.ReferencePeaks[i])
                {
                    if (!string.IsNullOrEmpty(referencePeaks))
                    {
                        referencePeaks += reportFormat.ItemSeparator;
                    }
                    referencePeaks += (i + 1).ToString();
                }
            }
            summaryList.Add(new KeyValuePair<string, string>("Reference Peaks:", referencePeaks));

            // Printed with the value's default ToString formatting.
            summaryList.Add(new KeyValuePair<string, string>("A-Peak Reduction Factor:", setup.APeakReductionFactor.ToString()));

            // Adds setup information
            reportFormat.ToTable(report, summaryList, 1);


            // Create new list for the non specifc signal subtraction
            List<string[]> resultList = new List<string[]>();

            // Group heading row. The rows below start with an empty cell so their label and value
            // sit one column in.
            resultList.Add(new string[] { "Non Specific Signal Subtraction:" });
            
            for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
            {
                // Only non-zero subtractions are listed. Example: a value at index 2 shows as
                // "Dispensation 3".
                if (setup.NonSpecificSignalSubtraction[i] != 0)
                {
                    resultList.Add(new string[] { "", "Dispensation " + (i+1), setup.NonSpecificSignalSubtraction[i].ToString() });
                }
            }

            reportFormat.ToTable(report, resultList);
            
            
            // Create new list for bisulfite treatment control check settings
            resultList = new List<string[]>();

            resultList.Add(new string[] { "Unsuccessful Bisulfite Treatment" });
            // Levels are stored as fractions and multiplied by 100 for display with a percent
            // sign.
            resultList.Add(new string[] { "", "Allowed Percentage for passed quality", (setup.BisulfiteTreatmentControlCheckLevel * 100).ToString() + " %" });
            resultList.Add(new string[] { "", "Allowed percentage for check quality", (setup.BisulfiteTreatmentControlFailedLevel * 100).ToString() + " %" });

            // Add the peak height check settings
            resultList.Add(new string[] { "Peak Height Threshold"});
            // RLU cut-offs are shown as stored, with no unit conversion.
            resultList.Add(new string[] { "", "Required peak height for passed quality", setup.RLUCutOffCheckValue.ToString() });
            resultList.Add(new string[] { "", "Required peak height for check quality", setup.RLUCutOffFailedValue.ToString() });
            
            // Add the stringency levels
            resultList.Add(new string[] { "Stringency Level" });
            // Stringency values are shown as stored.
            resultList.Add(new string[] { "", "CpG pattern deviation", setup.CpGPatternDistanceStringencyValue.ToString()});
            resultList.Add(new string[] { "", "CpG sum deviation", setup.CpGSumDistanceStringencyValue.ToString() });

            // All three groups (bisulfite check, peak height, stringency) go out as one table.
            reportFormat.ToTable(report, resultList);
        }

        /// <summary>
        /// Get reason for Analysis Warning or Check as string
        /// </summary>
        public override string GetWarningText(IWellAnalysisResult polyResult)
        {
            // A non-CpG or null result produces an empty string, not an exception.
            ICpGWellAnalysisResult result = polyResult as ICpGWellAnalysisResult;
            if (result == null) return "";

            StringBuilder sb = new StringBuilder();
            // Polymorphism indexes taken from the dispensation order; they drive both warning
            // loops below.
            int[] dispArray = result.GetIndexesForPolymorphismsInDispensation();
            // Leading line break separates the warning text from the preceding info rows.
            sb.Append("<br/>");


            IRegionWarning generalWarning = null;
            List<IRegionWarning>  generalWarnings = new List<IRegionWarning>();
            List<IRegionWarning>  generalChecks = new List<IRegionWarning>();
            List<IRegionWarning[]> cpgWarnings = new List<IRegionWarning[]>();

            IRegionWarning[] warnings = result.GetWarnings();
            IRegionWarning[] generalPolyWarnings = new IRegionWarning[0];

            // Keeps the longest general-warning array among all polymorphisms. On equal length the
            // earlier one stays, because the comparison is strictly greater-than.
            foreach (int polyNr in dispArray)
            {
                IRegionWarning[] polyWarnings;

                polyWarnings = result.GetGeneralPolymorphismWarnings(polyNr);

                if(polyWarnings.Length > generalPolyWarnings.Length)
                    generalPolyWarnings = polyWarnings;
            }

            // Sorts well-level warnings into groups: the last GeneralWarning seen wins, check
            // messages split by severity into warnings and checks, and every other type is
            // dropped.
            foreach (IRegionWarning rw in warnings)
            {
                switch (rw.Type)
                {
                    case WarningType.GeneralWarning:
                        generalWarning = rw;
                        continue;
                    case WarningType.CheckResultMessage:
                        if (rw.Severity == WarningSeverity.Warning)
                        {
                            generalWarnings.Add(rw);
                        }
                        else
                        {
                            generalChecks.Add(rw);
                        }
                        continue;
                    default:
                        continue;
                }
            }
            // Same sorting for the chosen polymorphism's general warnings. It runs after the
            // well-level loop, so a GeneralWarning found here replaces the well-level one.
            foreach(IRegionWarning rw in generalPolyWarnings)
            {
                switch (rw.Type)
                {
                   case WarningType.GeneralWarning:
                        generalWarning = rw;
                        continue;
                    case WarningType.CheckResultMessage:
                        if (rw.Severity == WarningSeverity.Warning)
                        {
                            generalWarnings.Add(rw);
                        }
                        else
                        {
                            generalChecks.Add(rw);
                        }
                        continue;
                    default:
                        continue;
                }
            }


            // Per-CpG warnings are gathered only when there is no general warning, one array per
            // polymorphism in dispensation order.
            if (generalWarning == null)
            {
                foreach (int polyNr in dispArray)
                {
                    IRegionWarning[] polyWarnings;

                    polyWarnings = result.GetPolymorphismWarnings(polyNr);

                    cpgWarnings.Add(polyWarnings);
                }
            }
            // The base class renders the four groups into the text shown to the user.
            sb.Append(base.GenerateWarningText(generalWarning, generalWarnings.ToArray(), generalChecks.ToArray(), cpgWarnings.ToArray()));

            return sb.ToString();
        }

        /// <summary>
        /// Generates text about the well to be shown in the info box
        /// </summary>
        public override string GenerateWellInfo(int well_number)
        {
            // Direct cast: a cached non-CpG result would throw here.
            ICpGWellAnalysisResult result = (ICpGWellAnalysisResult)GetLatestAnalysisResult(well_number);
            // Used only to decide whether the mean row appears.
            decimal[] totalMethylation = new decimal[0];
            StringBuilder toShow = new StringBuilder();
            toShow.Append("<html>");
            toShow.Append("<body>");
            // Rows for assay, sample ID and note are always written; the mean row depends on the
            // result.
            toShow.Append("<table style=\"width=100%\">");

            toShow.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            toShow.Append("<td style=\"width=50%\" valign=\"top\"><B>Assay:<B></td>");
            toShow.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            toShow.Append(GetEntryID(well_number));
            toShow.Append("</td>");


            toShow.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            toShow.Append("<td style=\"width=50%\" valign=\"top\"><B>Sample ID:<B></td>");
            toShow.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            toShow.Append(GetSampleID(well_number));
            toShow.Append("</td>");
            toShow.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            toShow.Append("<td style=\"width=50%\" valign=\"top\"><B>Note:<B></td>");
            toShow.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            toShow.Append(GetWellNote(well_number));
            toShow.Append("</td>");

            if (result != null)
            {
                totalMethylation = result.GetMethylationForAllAnalyzedCpGs();
                // The mean row is shown only when at least one CpG was analyzed.
                if (totalMethylation.Length > 0)
                {
                    toShow.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                    toShow.Append("<td style=\"width=50%\"><B>Mean methylation:<B></td>");
                    toShow.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                    // noDecimals is true, so the info box shows a whole percentage such as "46%".
                    toShow.Append(GetMeanValue(result,true));
                    toShow.Append("</td>");
                }
               
                // The break is added for any existing result, whether or not the mean row was
                // written.
                toShow.Append("<br/>");
                
            }

            toShow.Append("</table>");
            toShow.Append("</body>");
            toShow.Append("</html>");

            return toShow.ToString();
        }
        /// <summary>
        /// Generates text about the well to be shown in the overview window
        /// </summary>
        public override string GenerateOverviewInfo(int well_number, bool includeAnalysisResult)
        {
            // Negative well numbers give an empty string with no HTML wrapper.
            if (well_number < 0)
                return String.Empty;

            IWellAnalysisResult result = GetLatestAnalysisResult(well_number);

            StringBuilder toShow = new StringBuilder();
            toShow.Append("<html>");
            toShow.Append("<body>");
            toShow.Append("<table style=\"width=100%\">");
            // The heading gets "(Edited)" when the result was edited or the well's CpG setup
            // changed since analysis. With no result, the plain heading is used.
            if (result != null && (result.IsEdited() || CpGLayer.Analysis.HasTheWellAnalysisSetupChanged(RunDocument, well_number , false )))
            {
                toShow.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                toShow.Append("<th colspan=\"2\" align=\"left\">");
                // Well name derived from the run's plate format and the well index.
                toShow.Append(Utils.PlateFormat.WellName(RunDocument.PlateFormat, well_number) + " (Edited)");

                toShow.Append("</th>");

            }
            else
            {
                toShow.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                toShow.Append("<th colspan=\"2\" align=\"left\">");
                toShow.Append(Utils.PlateFormat.WellName(RunDocument.PlateFormat, well_number));

                toShow.Append("</th>");
            }

            toShow.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            toShow.Append("<td style=\"width=50%\" valign=\"top\"><B>Assay:<B></td>");
            toShow.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            // Same assay, sample and note rows as GenerateWellInfo.
            toShow.Append(GetEntryID(well_number));
            toShow.Append("</td>");


            toShow.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            toShow.Append("<td style=\"width=50%\" valign=\"top\"><B>Sample ID:<B></td>");
            toShow.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            toShow.Append(GetSampleID(well_number));
            toShow.Append("</td>");
            toShow.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            toShow.Append("<td style=\"width=50%\" valign=\"top\"><B>Note:<B></td>");
            toShow.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
            toShow.Append(GetWellNote(well_number));
            toShow.Append("</td>");





            // The analysis part is optional. With a result it shows the warning text; without one
            // it shows the missing-setup message when that applies.
            if (includeAnalysisResult)
            {
                if (result != null)
                {
                    toShow.Append(GetWarningText(result));
                }
                else
                {
                    // Uses the localized text from GetAnalysisSetupIsMissingString.
                    toShow.Append(CheckIfAnalysisSetupIsMissing(well_number, GetAnalysisSetupIsMissingString()));
                }
            }

            toShow.Append("</table>");
            toShow.Append("</body>");
            toShow.Append("</html>");

            return toShow.ToString();
        }


        #endregion Polymorphism Specific Methods




        #region AbstractWellHandlerController override methods



        /// <summary>
        /// Update cached results when well has been
        /// analyzed. Called from AnalysisProgressWindow after
        /// analysis is done (delegate MethodInvoker)
        /// </summary>
        protected override void WellAnalysisUpdated(int wellNr)
        {
            ICpGWellAnalysisResult result;

            // Reads again from the run document, so the cache reflects the analysis that just
            // finished.
            result = CpGLayer.Analysis.GetLatestResult(RunDocument, wellNr);

            // Replaces an existing entry or adds a new one. A null result is stored as well, so
            // GetLatestAnalysisResult will return null without asking again.
            if (_results.ContainsKey(wellNr))
            {
                if (_results[wellNr] != null)
                    _results[wellNr] = null;

                _results[wellNr] = result;
            }
            else
            {
                _results.Add(wellNr, result);
            }

        }

        /// <summary>
        /// Gets string that will be written if an analysis setup is missing
        /// </summary>
        protected override string GetAnalysisSetupIsMissingString()
        {
            // Localized message, so its wording follows the user interface language.
            return (LocalizedUserMessages.AnalysisSetupIsMissing);
        }



        #endregion AbstractWellHandlerController override methods
    }

}
