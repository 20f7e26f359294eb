/*
 * Serves as the GUI-side controller for methylation analysis. It chooses a CpG or CpN entry
 * controller from a well's analysis setup and caches the latest analysis result per well in the
 * inherited _results map. From those results it derives display values such as mean methylation
 * and the spread across regions, and it writes setup and result sections into the analysis log
 * along with HTML snippets for well info and overview panels. GetLatestAnalysisResult fills the
 * cache lazily and WellAnalysisUpdated refreshes an entry after reanalysis, so every reader sees
 * the same cached result until the next update.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PririRa.Analysis;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Analysis.Structures;
using PririRa.Interfaces;
using PririRa.Gui.Base;
using PririRa.Utils;

namespace PririRa.Gui.Meth
{
    using Utils = PririRa.Utils;
	using Analysis = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;

	/// <summary>
	/// Summary description for MethAnalysisController.
	/// </summary>
	public class MethAnalysisController : AnalysisPolymorphismController
	{
		#region Constructor(s)

		// The analysis log writes both its result and its setup sections.
		private const bool REPORT_ANALYSIS_RESULT = true;
		private const bool REPORT_ANALYSIS_SETUP = true;

		public MethAnalysisController(IAnalysisController controller) : base(controller)
		{
			// Sets the inherited type tag for this controller to "Meth" when it is constructed.
			type = "Meth";
		}

		#endregion

		#region Overrides of AbstractAnalysisController

		/// <summary>
		/// Return a controller for an entry document, correct type depends on the setup.
		/// </summary>
		/// <param name="well_nr"></param>
		/// <returns></returns>
		public override IEntryController GetWellSetupController(int well_nr)
		{
			
			// Stays null only until one of the three branches below assigns a controller, so the
			// method never returns null.
			IEntryController c = null;

			// The well setup may be null, and every use of it below is guarded.
			IWellSetup analyse_doc = RunDocument.GetWellSetup(well_nr);
			
			// Clears the well's analysis setups before the one fetched below is added back, so
			// afterwards the well setup carries at most that one setup.
			if (analyse_doc !=null)
				analyse_doc.RemoveAllWellAnalysisSetups();

			IMethylationWellAnalysisSetup well_analysis_setup = Analysis.GetWellAnalysisSetup(RunDocument, well_nr);

			if (well_analysis_setup !=null)
			{
				if (analyse_doc !=null)
					analyse_doc.AddOrReplaceWellAnalysisSetup(well_analysis_setup);

				// A CpG setup type gets the CpG entry controller, and any other non-null setup
				// type falls through to the CpN entry controller.
				if (well_analysis_setup.SetupType == WellAnalysisSetupType.CpG)
				{
					c=new CpGEntryController(analyse_doc);
				}
				else
				{
					c=new CpNEntryController(analyse_doc);
				}
			}
			else
			{
				// With no analysis setup for the well, the CpG controller is the default;
				// analyse_doc is passed as is, even when it is null.
				c=new CpGEntryController(analyse_doc);	
			}
			
			return c;
		}

		/// <summary>
		/// Check if the setup is locked.
		/// </summary>
		/// <param name="well_nr"></param>
		/// <returns></returns>
		public bool IsSetupLocked(int well_nr)
		{
			IWellSetup well_setup = RunDocument.GetWellSetup(well_nr);
			// A well with no setup counts as unlocked rather than throwing.
			return (well_setup != null && well_setup.Locked);
		}



		#region Newly Added Methods for Pyrograms


		public override IBasePyrogramController GetPyrogramController(int wellNr)
		{
			// Builds a new pyrogram controller on each call and gives it this controller as its
			// owner.
			IBasePyrogramController con = new Gui.Meth.Pyrogram.MethPyrogramController(wellNr, this);
			return con;
		}



		#endregion

		#endregion

		#region Public methods and functions

		/// <summary>
		/// Get an analysis result.
		/// </summary>
		/// <param name="idx"></param>
		/// <returns></returns>
		public override IWellAnalysisResult GetLatestAnalysisResult(int idx)
		{
			IMethylationWellAnalysisResult result;
			// Cached entries are returned without a new query, even when the cached value is null.
			// The "as" cast also turns any non-methylation entry into null.
			if (_results.ContainsKey(idx))
			{
				result=_results[idx] as IMethylationWellAnalysisResult;
			}
			else
			{
				// On a cache miss the result is loaded once and stored, including a null result,
				// so wells without a result are not queried again until WellAnalysisUpdated
				// replaces the entry.
				result=Analysis.GetLatestResult(RunDocument,idx);
				_results[idx]=result;
			}
			return result;
		}

		public override void AnalyzeAndApplyAnalysisSetupUpdate(IWellSetup entry_doc, int wellSetupNr, int[] wellsToAnalyze)
		{
			// Marks the controller dirty first, then asks the analysis provider to reanalyze only
			// the listed wells with the setup taken from entry_doc under the methylation assay
			// flag.
			Dirty=true;
			AnalysisProv.AnalyzeChangedWells(Analysis.GetWellAnalysisSetup(entry_doc), wellsToAnalyze, AssayTypeFlag.Methylation);
		}
		#endregion

		#region Get values

		/// <summary>
		/// Get the methylation for a specific polymorphism (CpG) in a well...
		/// </summary>
		/// <param name="result"></param>
		/// <param name="wellNr"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public decimal GetMethylation(IMethylationWellAnalysisResult result, int wellNr, int index)
		{
			// Returns 0 both for a null result and for a polymorphism with no methylation value,
			// so callers cannot tell a missing value from 0.
			if (result != null)
			{
				decimal? value = result.GetPolymorphismMethylation(index);
				if (value != null)
					return value.Value;
			}
			return 0;
		}

		/// <summary>
		/// Get the mean value
		/// </summary>
		/// <param name="result"></param>
		/// <param name="noDecimals"></param>
		/// <returns></returns>
		public string GetMeanValue(IPolymorphismWellAnalysisResult result, bool noDecimals)
		{
			string value = string.Empty;
			if (result != null)
			{
				// The cast throws if a non-methylation result is passed in; only a null result is
				// handled.
				IMethylationWellAnalysisResult res = (IMethylationWellAnalysisResult)result;

				// A null methylation stays null after multiplying by 100, and in that case the
				// empty string is returned. For example, 0.4567 becomes 45.67.
				decimal? temp = res.GetMethylation() * 100;
				if (temp != null)
				{
					int nrdecimals = 2;
					if (noDecimals)
						nrdecimals = 0;

					// Rounds half away from zero, so 45.67 gives "45.67%" and, with noDecimals,
					// "46%". Convert.ToString uses the current culture, so the decimal separator
					// can differ.
					value = System.Convert.ToString(Math.Round((decimal)temp, nrdecimals, MidpointRounding.AwayFromZero)) + "%";
					return value;
				}
			}
			return value;
		}

		/// <summary>
		/// Get the methylation type...
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		public MetyhlationLevelFlag GetMethylationType(IPolymorphismWellAnalysisResult result)
		{
			// A null result is reported as no methylation.
			MetyhlationLevelFlag value = MetyhlationLevelFlag.NoMethylation;
			if (result != null)
			{
				IMethylationWellAnalysisResult res = (IMethylationWellAnalysisResult)result;
				value = res.GetMethylationLevel();
			}
			return value;
		}


		/// <summary>
		/// Get the methylation levels...
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		public MetyhlationLevelFlag[] GetMetylationLevels(IPolymorphismWellAnalysisResult result)
		{
			if (result != null)
			{
				IMethylationWellAnalysisResult res = (IMethylationWellAnalysisResult)result;
				return res.GetMethylationLevels();
			}

			// A null result yields null rather than an empty array, so callers must check for
			// null.
			return null;
		}


		/// <summary>
		/// Get the standard deviation value...
		/// </summary>
		/// <param name="result"></param>
		/// <returns></returns>
		public decimal GetStdValue(IPolymorphismWellAnalysisResult result)
		{
			// Only f and e are used as accumulators: e sums the values and f sums their squares. d
			// holds the final deviation.
			double d = 0;
			double e = 0;
			double f = 0;

			if (result == null)
			{
				return 0.0M;
			}

			int regions = 0;

			int nrRegions = result.GetNrRegions();
			for (int r = 0; r < nrRegions; r++)
			{
				int[] nrs = result.WhatDispensationsArePartOfThisRegion(r);
				// A region counts only if it has dispensations and at least one CpN index, and
				// only the methylation of its first CpN is used.
				if (nrs != null && nrs.Length > 0)
				{
					IMethylationWellAnalysisResult results = (IMethylationWellAnalysisResult)result;
					int[] indexes = results.GetIndexesForCpNsInRegion(r);

					if (indexes.Length > 0)
					{
						{
							double methValue = System.Convert.ToDouble(results.GetPolymorphismMethylation(indexes[0]));

							e += methValue;
							f += Math.Pow(methValue, 2);

							regions++;
						}
					}
				}
			}

			// A sample deviation needs at least two values, so zero or one counted region gives 0.
			if (regions <= 1)
			{
				return 0M;
			}

			e = Math.Pow(e, 2);

			// Computes the sum of squared deviations as sumOfSquares minus squaredSum divided by
			// n. Rounding to 6 places removes tiny floating-point residue. For example, values 0.2
			// and 0.4 give 0.20 - 0.36/2 = 0.02, and identical values give 0.
			double forSplittin = Math.Round(f - (e / regions), 6, MidpointRounding.AwayFromZero);
			// Guards against a negative value left by cancellation, which would otherwise make
			// Math.Sqrt return NaN.
			if (forSplittin < 0.0)
			{
				return 0.0M;
			}

			// Divides by n-1 for the sample standard deviation, then scales to percent and rounds
			// to 2 places. For example, sqrt(0.02/1) = 0.141421 gives 14.14.
			d = Math.Sqrt(forSplittin / (regions - 1));

			d = Math.Round(d * 100.00, 2, MidpointRounding.AwayFromZero);
			return System.Convert.ToDecimal(d);
		}
        #endregion

        #region UsedOrActiveWells, etc...

        public override int[] GetActiveWellsWithAnalysisSetup()
		{
            // The three well queries below all delegate to the run document, filtered by the
            // methylation analysis type.
            return RunDocument.GetActiveWellsWithWellAnalysisSetup(Analysis.Type);
		}

        public override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return RunDocument.GetUsedWellsOrActiveWellsForSpecificMode(Analysis.Type);
        }

        public override int[] GetActiveWellsWithAnalysisResult()
		{
            return RunDocument.GetActiveWellsWithWellAnalysisMethodResult(Analysis.Type);
		}

        /// <summary>
        /// Check analysis setup etc...
        /// </summary>
        /// <param name="report"></param>
        /// <param name="result"></param>
        /// <param name="reportFormat"></param>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, Base.Reports.ReportFormat reportFormat)
        {
            // Converts the generic result to the methylation result type before its setup is read.
            IMethylationWellAnalysisResult results = Analysis.GetResult(result);

            // If the result's setup is not a methylation setup, nothing is written to the log.
            IMethylationWellAnalysisSetup setups = results.GetPolymorphismSetup() as IMethylationWellAnalysisSetup;

            if (setups != null)
            {
                // The setup section is written before the result section, so in the log the result
                // section follows its setup.
                AddAnalysisSetupInformationToAnalysisLog(report, setups, reportFormat);
                AddAnalysisResultInformationToAnalysisLog(report, results, setups, reportFormat);
            }

        }

        /// <summary>
        /// Add the analysis result to the analysis log...
        /// </summary>
        /// <param name="report"></param>
        /// <param name="result"></param>
        /// <param name="setup"></param>
        /// <param name="reportFormat"></param>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, IMethylationWellAnalysisResult result, IMethylationWellAnalysisSetup setup, Gui.Base.Reports.ReportFormat reportFormat)
        {
            // Writes a one-row overall quality table followed by a table with one row per
            // polymorphism defined in the setup.
            if (REPORT_ANALYSIS_RESULT)
            {
                #region General Info

                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

                report.Append(reportFormat.H3_start);
                report.Append("General info");
                report.Append(reportFormat.H3_end);
                report.Append(reportFormat.NewLine);

                values.Clear();

                string qual = Utils.AnalysisUtils.ConvertQualityToString(result.GetOverallQuality());

                values.Add(new KeyValuePair<string, string>("General Quality: ", qual));

                reportFormat.ToTable(report, values, 1);

                #endregion

                #region CpG info

                // The row count comes from the setup, so each index i must also be valid for the
                // result's per-polymorphism getters.
                int nrcpgs = setup.GetTotalNrPolymorphisms();

                List<string[]> textlist = new List<string[]>();
                string[] names = new string[4];
                names[0] = "CpG";
                names[1] = "Quality";
                names[2] = "Methylation";
                names[3] = "Messages...";
                textlist.Add(names);

                for (int i = 0; i < nrcpgs; i++)
                {
                    string name = setup.GetPolymorphismName(i);

                    qual = Utils.AnalysisUtils.ConvertQualityToString(result.GetPolymorphismQuality(i));

                    // For a manually edited quality, the original quality, the editor and the edit
                    // date are appended to the quality text.
                    if (result.IsEdited(i))
                        qual += "(orig. quality: " + Utils.AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(i)) + 
                            " by: " + result.GetPolymorphismQualityEditedBy(i) + " at: " + result.GetPolymorphismQualityEditedDate(i) + ")";

                    // A polymorphism with no methylation value prints as an empty string, because
                    // a nullable without a value converts to "".
                    string methvalue = result.GetPolymorphismMethylation(i).ToString();

                    Interfaces.IRegionWarning[] warnings = result.GetPolymorphismWarnings(i);
                    // Each row has four fixed cells (1-based number, name, quality, methylation)
                    // plus one extra cell per warning message, so row lengths vary.
                    names = new string[4 + warnings.Length];

                    names[0] = (i + 1).ToString();
                    names[1] = name;
                    names[2] = qual;
                    names[3] = methvalue;

                    for (int j = 0; j < warnings.Length; j++)
                    {
                        names[4 + j] = warnings[j].Message;
                    }

                    textlist.Add(names);
                }

                reportFormat.ToTable(report, textlist);
                #endregion
            }
        }

        /// <summary>
        /// Add the analysis setup and information to the analysis report...
        /// </summary>
        /// <param name="report"></param>
        /// <param name="setup"></param>
        /// <param name="reportFormat"></param>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, IMethylationWellAnalysisSetup setup, Base.Reports.ReportFormat reportFormat)
        {
            if (REPORT_ANALYSIS_SETUP)
            {
                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

                report.Append(reportFormat.H3_start);
                report.Append("Analysis setup");
                report.Append(reportFormat.H3_end);
                report.Append(reportFormat.NewLine);

                #region Values

                values.Clear();

                // Adds the sequence to analyze as the first row of the key-value table.
                values.Add(new KeyValuePair<string, string>("Sequence to analyze", setup.GetS2A()));
                
                string prefix = string.Empty;
                for (int i = 0; i < setup.BisulfiteTreatmentControls.Length; i++)
                {
                    if (setup.BisulfiteTreatmentControls[i])
                    {
                        if (!string.IsNullOrEmpty(prefix))
                        {
                            prefix += reportFormat.ItemSeparator;
                        }
                        prefix += (i + 1);
                    }
                }

                string values2 = string.Empty;
                // Lists the 1-based positions of the flagged reference peaks joined by the
                // format's separator; for example, flags false, true, true give "2", separator,
                // "3".
                for (int i = 0; i < setup.ReferencePeaks.Length; i++)
                {
                    if (setup.ReferencePeaks[i])
                    {
                        if (!string.IsNullOrEmpty(values2))
                        {
                            values2 += reportFormat.ItemSeparator;
                        }
                        values2 += "" + (i + 1);
                    }
                }

                values.Add(new KeyValuePair<string, string>("Reference peaks", values2));
                values.Add(new KeyValuePair<string, string>("A peak reduction factor", setup.APeakReductionFactor.ToString()));
                reportFormat.ToTable(report, values, 1);
                #endregion

                #region Null Subtraction
                List<string[]> column = new List<string[]>();

                column.Add(new string[] { "Non-specific signal subtraction" });
                // Only dispensations with a nonzero subtraction value are listed, each as a
                // 1-based dispensation number with its value; the empty first cell indents the row
                // under its heading.
                for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
                {
                    if (setup.NonSpecificSignalSubtraction[i] != 0)
                    {
                        column.Add(new string[] { "", " Dispensation " + (i + 1), setup.NonSpecificSignalSubtraction[i].ToString() });
                    }
                }

                reportFormat.ToTable(report, column);
                #endregion

                #region Warnings
                column = new List<string[]>();
                column.Add(new string[] { "Warnings" });
                // The two bisulphite levels are multiplied by 100 and shown as percentages. The
                // RLU cut-offs and stringency values are printed as stored.
                column.Add(new string[] { "", "Bisulphite treatment controls", (setup.BisulfiteTreatmentControlCheckLevel * 100) + "%" });
                column.Add(new string[] { "", "Bisulphite treatment controls - A peak", (setup.BisulfiteTreatmentControlFailedLevel * 100) + "%" });
                column.Add(new string[] { "" });
                column.Add(new string[] { "", "Pyrophosphate", setup.RLUCutOffCheckValue.ToString() });
                column.Add(new string[] { "", "Nucleotide Cat.", setup.RLUCutOffFailedValue.ToString() });
                column.Add(new string[] { "" });
                // The setup must also implement the parameters interface, or this cast throws.
                column.Add(new string[] { "", "Site Pattern Deviation", ((IMethylationWellAnalysisSetupParameters)setup).SitePatternDistanceStringencyValue.ToString() });
                column.Add(new string[] { "", "Site Sum Deviation", ((IMethylationWellAnalysisSetupParameters)setup).SiteSumDistanceStringencyValue.ToString() });

                reportFormat.ToTable(report, column);
                #endregion
            }
        }

        public override string GetWarningText(IWellAnalysisResult polyResult)
        {
            IMethylationWellAnalysisResult result = polyResult as IMethylationWellAnalysisResult;
            // Any result that is not a methylation result produces no warning text.
            if (result == null)
                return string.Empty;

            StringBuilder text = new StringBuilder();
            int[] dispEditNrs = result.GetIndexesForPolymorphismsInDispensation();
            
            IRegionWarning editWarn = null;
            List<IRegionWarning> overallWarningsErr = new List<IRegionWarning>();
            List<IRegionWarning> overallWarningsInf = new List<IRegionWarning>();
            List<IRegionWarning[]> localWarnings = new List<IRegionWarning[]>();

            IRegionWarning[] warning = result.GetWarnings();

            IRegionWarning[] bestw = new IRegionWarning[0];
            // Picks the general warning array with the most entries across all dispensation
            // polymorphisms; on a tie, the earlier one is kept.
            foreach (int dispEditNr in dispEditNrs)
            {
                IRegionWarning[] temp = ((IPolymorphismWellAnalysisResult)result).GetGeneralPolymorphismWarnings(dispEditNr);
                
                if (temp.Length > bestw.Length)
                {
                    bestw = temp;
                }
            }

            // Result-level warnings and, below, the chosen general warnings are sorted into one
            // signal-change warning (the last one seen wins), errors and the rest. Warnings of any
            // other type are dropped.
            foreach (IRegionWarning w in warning)
            {
                switch (w.Type)
                {
                    case WarningType.SignalChange:
                        editWarn = w;
                        break;
                    case WarningType.PolymorphismWarning:
                        if (w.Severity == WarningSeverity.Error)
                            overallWarningsErr.Add(w);
                        else
                            overallWarningsInf.Add(w);
                        break;
                }
            }

            foreach (IRegionWarning w in bestw)
            {
                switch (w.Type)
                {
                    case WarningType.SignalChange:
                        editWarn = w;
                        break;
                    case WarningType.PolymorphismWarning:
                        if (w.Severity == WarningSeverity.Error)
                            overallWarningsErr.Add(w);
                        else
                            overallWarningsInf.Add(w);
                        break;
                }
            }

            // Per-polymorphism warnings are collected only when no signal-change warning was
            // found, as one array per dispensation index in order.
            if (editWarn == null)
            {
                foreach (int dispEditNr in dispEditNrs)
                {
                    IRegionWarning[] temp = ((IPolymorphismWellAnalysisResult)result).GetPolymorphismWarnings(dispEditNr);
                    localWarnings.Add(temp);
                }
            }

            text.Append(GenerateWarningText(editWarn, overallWarningsErr.ToArray(), overallWarningsInf.ToArray(), localWarnings.ToArray(), (IPolymorphismWellAnalysisResult)result));

            return text.ToString();
        }

        public override string GenerateWellInfo(int well_number)
        {
            // The cache stores methylation results or null, so this cast is only reached with a
            // methylation result or null.
            IMethylationWellAnalysisResult analysis_result = (IMethylationWellAnalysisResult)GetLatestAnalysisResult(well_number);

            decimal[] methvalues = new decimal[0];

            StringBuilder sb = new StringBuilder();
            sb.Append("<b>General Well Info</b></br>");
            sb.Append("<b>----------------------</b></br>");
            sb.Append("<table border=\"0\">");
            sb.Append("<tr><td><b>Well number:</b></td><td><i>");
            sb.Append(GetEntryID(well_number));
            sb.Append("</i></td></tr>");
            sb.Append("<tr><td><b>Sample name:</b></td><td><i>");
            sb.Append(GetSampleID(well_number));
            sb.Append("</i></td></tr>");
            sb.Append("</table>");

            sb.Append("<p><b>Well notes</b></br>");
            sb.Append("<table><tr><td>" + GetWellNote(well_number) + "</td></tr></table></p></br>");

            if (analysis_result != null)
            {
                // The methylation section appears only when the result has at least one analyzed
                // CpN value, and the mean is shown rounded to a whole percent.
                methvalues = analysis_result.GetMethylationForAllAnalyzedCpNs();
                if (methvalues.Length > 0)
                {
                    sb.Append("<p><b><h3>Methylation info</h3></b></br>");
                    sb.Append("<table><tr><td><b>Methylation: </b></td><td><i>");
                    sb.Append(GetMeanValue(analysis_result, true));
                    sb.Append("</i></td></tr>");
                    sb.Append("</table></p>");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Generate the overview info for a well, optionally with its warnings...
        /// </summary>
        /// <param name="well_number"></param>
        /// <param name="includeAnalysisResult"></param>
        /// <returns></returns>
        public override string GenerateOverviewInfo(int well_number, bool includeAnalysisResult)
        {
            // A negative well number yields an empty string.
            if (well_number >= 0)
            {
                IWellAnalysisResult analysis_result = GetLatestAnalysisResult(well_number);
                StringBuilder sb = new StringBuilder();
                sb.Append("<b><h3>General Well Info</h3></b>");
                sb.Append("<b>----------------------</b>");
                sb.Append("<table border=\"0\">");
                // If the result was edited or the setup has changed, the table is closed right
                // after the well-name row. Otherwise the well-name row shares one table with the
                // rows that follow.
                if (analysis_result != null &&
                    (analysis_result.IsEdited() ||
                        Analysis.HasTheWellAnalysisSetupChanged(RunDocument, well_number, false)))
                {
                    sb.Append("<tr><td><b>Well number:</b></td><td><i>");
                    sb.Append(PririRa.Utils.PlateFormat.WellName(RunDocument.PlateFormat, well_number));
                    sb.Append("</i></td></tr>");
                    sb.Append("</table>");
                }
                else
                {
                    sb.Append("<tr><td><b>Well number:</b></td><td><i>");
                    sb.Append(PririRa.Utils.PlateFormat.WellName(RunDocument.PlateFormat, well_number));

                    sb.Append("</i></td></tr>");
                }
                sb.Append("<tr><td><b>Entry ID:</b></td><td><i>");
                sb.Append(GetEntryID(well_number));
                sb.Append("</i></td></tr>");
                sb.Append("<tr><td><b>Sample name:</b></td><td><i>");
                sb.Append(GetSampleID(well_number));
                sb.Append("</i></td></tr>");
                sb.Append("<tr><td><b>Well notes:</b></td><td>");
                sb.Append(GetWellNote(well_number));
                sb.Append("</td></tr>");

                if (includeAnalysisResult)
                {
                    // A dispensation-order mismatch adds an error row, preceded by a "General
                    // Warnings" title unless the bold message text already appears in the output.
                    if (!GetDispOrderMatch(well_number))
                    {
                        PririRa.Analysis.Structures.Warning w = new PririRa.Analysis.Structures.Warning("The dispensation order does not fit to the recommended order.", Utils.WarningSeverity.Error);
                        if (!sb.ToString().Contains("<b>" + w.Message + "</b>"))
                            sb.Append(GetWarningTextTitle("General Warnings", 2));

                        sb.Append("<tr><td colspan=\"2\">");

                        sb.Append("<font");
                        sb.Append(" color=\"#" + 2.ToString() + "\">");
                        sb.Append("<b>" + w.Message + "</b></font>");
                        sb.Append("</td></tr>");
                    }
                    // With a result its warning text is appended; without one, a missing-setup
                    // message is checked for and appended instead.
                    if (analysis_result != null)
                    {
                        sb.Append(GetWarningText(analysis_result));
                    }
                    else
                    {
                        sb.Append(CheckIfAnalysisSetupIsMissing(well_number, GetAnalysisSetupIsMissingString()));
                    }
                }

                sb.Append("</table>");
                sb.Append("</br>");

                return sb.ToString();
            }

            return string.Empty;
        }
        #endregion

        protected override void WellAnalysisUpdated(int wellNr)
        {
            // Reloads the latest result after reanalysis and overwrites or inserts the cache
            // entry, storing null too, so GetLatestAnalysisResult then returns the fresh value.
            IMethylationWellAnalysisResult well_analysis_result = Analysis.GetLatestResult(RunDocument, wellNr);
            if (_results.ContainsKey(wellNr))
            {
                if (_results[wellNr] != null)
                    _results[wellNr] = null;

                _results[wellNr] = well_analysis_result;
                return;
            }
            _results.Add(wellNr, well_analysis_result);
        }

        protected override string GetAnalysisSetupIsMissingString()
        {
            // Supplies the localized message that GenerateOverviewInfo passes when a well has no
            // analysis result.
            return PririRa.Gui.Meth.Properties.LocalizedUserMessages.AnalysisSetupIsMissing;
        }
    }
}
