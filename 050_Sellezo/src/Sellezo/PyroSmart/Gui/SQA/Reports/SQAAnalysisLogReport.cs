/*
 * Builds the SQA section of a well's analysis log as formatted text appended to a StringBuilder.
 * The overridden entry point gets the SQA result, the setup that result carries, and the setup
 * stored for the well in the run document. It then writes a parameters block followed by a result
 * block. Each block collects rows as string arrays and passes them to ReportFormat.ToTable once at
 * the end, with the ReportFormat supplying the heading, bold, space and newline markers. Where a
 * value differs from its original, the row shows the current value in bold and the original in
 * parentheses; result rows also add the edit date and editor.
 */
using System;
using System.Text;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;

namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
	/// <summary>
	/// Report analysis log for SQA analysis.
	/// </summary>
	public class SQAAnalysisLogReport : AnalysisLogReport
	{
		/// <summary>
		/// Created together with the report object; the constructor passes it to the base class, so
		/// each report instance has its own form.
		/// </summary>
		SQAAnalysisLogReportForm sqaAnalysisLogReportFrm = new SQAAnalysisLogReportForm();
		/// <summary>
		/// This is the SQAAnalysisLogReport constructor.
		/// </summary>
		/// <param name="controller">The controller of the analysis this log report belongs to.</param>
		/// <param name="wellID">The ID of the well for which this report is being generated.</param>
		public SQAAnalysisLogReport(AnalysisPolymorphismController controller, int wellID) : base(controller, wellID)
		{
			// The field initializer above has already run when this body executes, so reportForm
			// receives a ready SQA form rather than null.
			this.reportForm = sqaAnalysisLogReportFrm;
		}

		/// <summary>
		/// Add the result data to the analysis log report.
		/// </summary>
		/// <param name="report">The report string being built.</param>
		/// <param name="result">Object containing the analysis result data.</param>
		/// <param name="reportFormat">The class which defines the formatting currently being applied to the report.</param>
		protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
		{
			ISQAWellAnalysisResult sqaResult = Analysis.GetResult(result);
			// The as cast gives null when the result's setup is not an SQA setup; the check below
			// then skips both blocks.
			ISQAWellAnalysisSetup setup = sqaResult.GetSetup() as ISQAWellAnalysisSetup;
			// This is the setup stored for the well in the run document. It may be null, in which
			// case the parameters block compares against defaults instead.
			ISQAWellAnalysisSetup originalWellAnalysisSetup = Analysis.GetWellAnalysisSetupFromWellSetup(this.controller.RunDocument, this.wellID);			
			// With no SQA setup, nothing is appended, so the log gets no SQA section at all.
			if (setup != null)
			{
				// Parameters are written before results; each call appends its own heading and
				// renders its own table.
				AddAnalysisSetupInformationToAnalysisLog(report, setup, reportFormat, originalWellAnalysisSetup);
				AddAnalysisResultInformationToAnalysisLog(report, sqaResult, setup, reportFormat);
			}			
		}
		/// <summary>
		/// Add the result data to the analysis log report.
		/// </summary>
		/// <param name="report">The report string being built.</param>
		/// <param name="result">Object containing the analysis result data.</param>
		/// <param name="setup">Object containing the analysis setup data.</param>
		/// <param name="reportFormat">The class which defines the formatting currently being applied to the report.</param>
		protected void AddAnalysisResultInformationToAnalysisLog(
			StringBuilder report, ISQAWellAnalysisResult result, ISQAWellAnalysisSetup setup, ReportFormat reportFormat)
		{
			// Rows here have two cells, a label and a value. reportFormat.Space fills a cell that
			// should look empty.
			System.Collections.Generic.List<string[]> table = new System.Collections.Generic.List<string[]>();
			report.Append(reportFormat.H3_start);
			report.Append("SQA Result:");
			report.Append(reportFormat.H3_end);
			// When result is null, the "changed" line is left out, but the two newlines below are
			// still written.
			if (result != null)
			{
				if (result.IsEdited())
				{
					// The legend explains the bracket format that the edited rows below use:
					// current value first, then original value, edit date and editor in
					// parentheses.
					report.Append(this.MakeTextBoldParenthesis(reportFormat, Properties.Resources.ResultChanged +
						": Yes (Original values, edited date, edited by)") +
						reportFormat.NewLine);
				}
				else
				{
					report.Append(Properties.Resources.ResultChanged + ": No");
				}
			}
			report.Append(reportFormat.NewLine);
			report.Append(reportFormat.NewLine);
			// Warnings get a heading row and then one row per message with a blank label cell, so
			// the messages line up in the value column.
			IRegionWarning[] warnings = result.GetWarnings();
			if (warnings.Length > 0)
			{
				table.Add(new string[] { "General Warnings:" + reportFormat.Space, reportFormat.Space });
				foreach (IRegionWarning warning in warnings)
				{
					table.Add(new string[] { reportFormat.Space, warning.Message });
				}
			}
			// An edited sequence takes three rows: a heading, the current sequence in bold with
			// its own edit date and editor, and the original sequence.
			if (result.IsBaseCalledSeqChanged())
			{
				table.Add(new string[] { "Basecalled Sequence:", reportFormat.Space });
				table.Add(new string[] { reportFormat.B_start + "Current" + reportFormat.B_end,
					reportFormat.B_start + GetStringInGroupOf10(result.GetCurrentBaseCalledSequence()) + reportFormat.B_end
					+ " (" + result.GetCurrentBaseCalledSequenceEditedDate().ToString() + ", " + result.GetCurrentBaseCalledSequenceEditBy() + ")" });
				table.Add(new string[] { "Original", GetStringInGroupOf10(result.GetOriginalBaseCalledSequence()) });
			}
			else
			{
				table.Add(new string[] { "Basecalled Sequence: ", GetStringInGroupOf10(result.GetCurrentBaseCalledSequence()) });
			}
			// Only the detailed branch compares each figure with its original. Each figure is
			// checked on its own, so only the figures that differ are shown in bold.
			if (result.IsQualityChanged()) 
			{
				// The original overall quality is recomputed by passing the original good and
				// uncertain counts to the overload, then compared with the current overall
				// quality.
				if (result.GetOverallQuality() != result.GetOverallQuality(result.GetOriginalGoodBases(), result.GetOriginalUncertainBases()))
				{
					table.Add(new string[] { reportFormat.B_start + "Quality at end of Quality Window: " + reportFormat.B_end,
						MakeTextBoldParenthesis(reportFormat, result.GetOverallQuality().ToString() + " (" +
						result.GetOverallQuality(result.GetOriginalGoodBases(), result.GetOriginalUncertainBases()) +
						GetEditDateAndNameForQualityWindow(result) + ")") });
				}
				else
				{
					table.Add(new string[] { "Quality at end of Quality Window: ", result.GetOverallQuality().ToString() });
				}
				if (result.GetCurrentGoodBases() != result.GetOriginalGoodBases())
				{
					// Example: with a current count of 40 and an original count of 38, the value
					// cell reads 40 (38, date, editor) in bold, with the date and editor taken
					// from the quality edit.
					table.Add(new string[] { reportFormat.B_start + "Number of passed bases: " + reportFormat.B_end,
						MakeTextBoldParenthesis(reportFormat, Value2String(result.GetCurrentGoodBases()) + " (" +
						result.GetOriginalGoodBases().ToString() + GetEditDateAndNameForQualityWindow(result) + ")") });
				}
				else
				{
					table.Add(new string[] { "Number of passed bases: ", Value2String(result.GetCurrentGoodBases()) });
				}
				if (result.GetCurrentUncertainBases() != result.GetOriginalUncertainBases())
				{
					table.Add(new string[] { reportFormat.B_start + "Number of check bases: " + reportFormat.B_end,
						MakeTextBoldParenthesis(reportFormat, Value2String(result.GetCurrentUncertainBases()) + " (" +
						result.GetOriginalUncertainBases().ToString() + GetEditDateAndNameForQualityWindow(result) + ")") });
				}
				else
				{
					table.Add(new string[] { "Number of check bases: ", Value2String(result.GetCurrentUncertainBases()) });
				}
				if (result.GetCurrentFailedBases() != result.GetOriginalFailedBases())
				{
					table.Add(new string[] { reportFormat.B_start + "Number of failed bases: " + reportFormat.B_end,
						MakeTextBoldParenthesis(reportFormat, Value2String(result.GetCurrentFailedBases()) + " (" +
						result.GetOriginalFailedBases().ToString() + GetEditDateAndNameForQualityWindow(result) + ")") });
				}
				else
				{
					table.Add(new string[] { "Number of failed bases: ", Value2String(result.GetCurrentFailedBases()) });
				}
			}
			else
			{
				// Quality not edited: four plain rows, with negative counts shown as "-" by
				// Value2String.
				table.Add(new string[] { "Quality at end of Quality Window: ", result.GetOverallQuality().ToString() });
				table.Add(new string[] { "Number of passed bases: ", Value2String(result.GetCurrentGoodBases()) });
				table.Add(new string[] { "Number of check bases: ", Value2String(result.GetCurrentUncertainBases()) });
				table.Add(new string[] { "Number of failed bases: ", Value2String(result.GetCurrentFailedBases()) });
			}
			// All rows collected above are rendered in one call, after the heading and the changed
			// line already written.
			reportFormat.ToTable(report, table);
		}

		/// <summary>
		/// Add the setup data to the analysis log report.
		/// </summary>
		/// <param name="report">The report string being built.</param>
		/// <param name="setup">Object containing the analysis setup data.</param>
		/// <param name="reportFormat">The class which defines the formatting currently being applied to the report.</param>
		/// <param name="orginalSetup">Object containing the original analysis setup data.</param>
		protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, ISQAWellAnalysisSetup setup,
			ReportFormat reportFormat, ISQAWellAnalysisSetup orginalSetup)
		{
			System.Collections.Generic.List<string[]> table = new System.Collections.Generic.List<string[]>();
			report.Append(reportFormat.H3_start);
			report.Append("Analysis Parameters:");
			report.Append(reportFormat.H3_end);
			// With no stored setup, the comparison is made against defaults built from this setup,
			// so "changed" then means that the setup differs from those defaults.
			if (orginalSetup == null)
			{
				orginalSetup = Analysis.CreateDefaultAnalysisSetupFromSetup(setup);
			}
			if (!Analysis.HasTheWellAnalysisSetupChanged(setup, orginalSetup, false))
			{
				report.Append(Properties.Resources.ParametersChanged + ": No");
				report.Append(reportFormat.NewLine);
				report.Append(reportFormat.NewLine);
				// Rows here have three cells: a group label, a sub-label and a value. The Peak
				// Height row has only a label, so it acts as the heading for the two rows after
				// it.
				table = new System.Collections.Generic.List<string[]>();
				table.Add(new string[] { "Peak Height Threshold:" });
				table.Add(new string[] 
				{ "", "Required peak height for passed quality:", setup.RLUCutOffCheckValue.ToString()});
				table.Add(new string[] 
				{ "", "Required peak height for check quality:", setup.RLUCutOffFailedValue.ToString()});
				table.Add(new string[] { "Quality Window:", "", setup.QualityControlWindow.ToString()});
				table.Add(new string[] 
				{ "A-Peak Reduction Factor:", "", 
					Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)});
				table.Add(new string[] 
				{ "Plus Shift Compensation:", "", ReportFormat.ToOnOff(setup.PlusShiftCompensation)});
				table.Add(new string[] 
				{ "Minus Shift Compensation:", "", ReportFormat.ToOnOff(setup.MinusShiftCompensation)});
				table.Add(new string[] 
				{ "Stringent Homopolymer Scoring:", "", ReportFormat.ToOnOff(setup.Homopolymer)});
				int[] originalKnownDisps = 
					orginalSetup.KnownDisps == null && setup.KnownDisps != null ? 
					ArrayFunctions.CreateArray<int>(-1, setup.KnownDisps.Length) : orginalSetup.KnownDisps;
				int numberOfChanged = 0;
				if (setup.KnownDisps != null) 
				{
					for (int dispCount = 0; dispCount < setup.KnownDisps.Length; dispCount++)
					{
						// Counts the positions the current setup sets (not -1); this sizes the
						// arrays below exactly.
						if (setup.KnownDisps[dispCount] != -1)
						{
							numberOfChanged++;
						}
					}
				}
				// Known bases are listed only when at least one position holds a value other than
				// -1. Example: KnownDisps {-1, 2, -1, 0} gives two rows, 2→2 and 4→0, because
				// dispensation numbers are 1-based.
				if (numberOfChanged > 0)
				{
					string[] knownDispNumbers = new string[numberOfChanged];
					string[] knownDispValues = new string[numberOfChanged];
					int dispNumber = 0;
					// Lists every set position, not only the changed ones. The count above sizes
					// the arrays from the same set positions.
					for (int dispCount = 0; dispCount < setup.KnownDisps.Length; dispCount++)
					{
						if (setup.KnownDisps[dispCount] != -1)
						{
							knownDispNumbers[dispNumber] = (dispCount + 1).ToString();
							knownDispValues[dispNumber] = setup.KnownDisps[dispCount].ToString();
							dispNumber++;
						}
					}
					// The nested table built by TableWith2Rows goes into a single one-cell row.
					// Its final flag is false here and true in the changed branch.
					table.Add(new string[] { 
						this.TableWith2Rows(
						"Known bases:",
						"Dispensation number", "Value", knownDispNumbers,
						knownDispValues, reportFormat, false, false) });
				}
				reportFormat.ToTable(report, table);
			}
			else
			{
				// Changed branch: each parameter whose value differs gets a bold label and value,
				// plus a fourth cell that holds the original value in parentheses.
				report.Append(MakeTextBold(reportFormat, Properties.Resources.ParametersChanged + ": Yes ") + 
					"(" + MakeTextBold(reportFormat, "Original values") + ")");
				report.Append(reportFormat.NewLine);
				report.Append(reportFormat.NewLine);
				table = new System.Collections.Generic.List<string[]>();
				// The group heading is bold when either of the two thresholds under it differs.
				if (setup.RLUCutOffCheckValue != orginalSetup.RLUCutOffCheckValue ||
					setup.RLUCutOffFailedValue != orginalSetup.RLUCutOffFailedValue) 
				{
					table.Add(new string[] { MakeTextBold(reportFormat, "Peak Height Threshold:") });
				}
				else
				{
					table.Add(new string[] { "Peak Height Threshold:" });
				}
				if (setup.RLUCutOffCheckValue == orginalSetup.RLUCutOffCheckValue)
				{
					table.Add(new string[] 
					{ "", "Required peak height for passed quality:", setup.RLUCutOffCheckValue.ToString()});
				}
				else
				{
					table.Add(new string[]
						{ "",
							MakeTextBold(reportFormat, "Required peak height for passed quality:"), 
							MakeTextBold(reportFormat, setup.RLUCutOffCheckValue.ToString()), 
							MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.RLUCutOffCheckValue + ")")
						});
				}
				if (setup.RLUCutOffFailedValue == orginalSetup.RLUCutOffFailedValue)
				{
					table.Add(new string[] 
					{ "", "Required peak height for check quality:", setup.RLUCutOffFailedValue.ToString()});
				}
				else
				{
					table.Add(new string[]
						{ "",
							MakeTextBold(reportFormat, "Required peak height for check quality:"), 
							MakeTextBold(reportFormat, setup.RLUCutOffFailedValue.ToString()), 
							MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.RLUCutOffFailedValue + ")")
						});
				}
				if (setup.QualityControlWindow == orginalSetup.QualityControlWindow)
				{
					table.Add(new string[] 
					{ "Quality Window:", "", setup.QualityControlWindow.ToString()});
				}
				else
				{
					table.Add(new string[]
						{ MakeTextBold(reportFormat, "Quality Window:"), "", 
							MakeTextBold(reportFormat, setup.QualityControlWindow.ToString()), 
							MakeTextBoldParenthesis(reportFormat, "(" + orginalSetup.QualityControlWindow + ")")
						});
				}
				if (setup.APeakReductionFactor == orginalSetup.APeakReductionFactor)
				{
					table.Add(new string[] 
					{ "A-Peak Reduction Factor:", "", 
						Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)});
				}
				else
				{
					table.Add(new string[]
						{ MakeTextBold(reportFormat, "A-Peak Reduction Factor:"), "", 
							MakeTextBold(reportFormat, Decimal2StringNotMultiply100(setup.APeakReductionFactor, 2)),
							MakeTextBoldParenthesis(reportFormat, "(" + Decimal2StringNotMultiply100(
							orginalSetup.APeakReductionFactor, 2) + ")")
						});
				}
				if (setup.PlusShiftCompensation == orginalSetup.PlusShiftCompensation)
				{
					table.Add(new string[] 
					{ "Plus Shift Compensation:", "", ReportFormat.ToOnOff(setup.PlusShiftCompensation)});
				}
				else
				{
					table.Add(new string[]
						{ MakeTextBold(reportFormat, "Plus Shift Compensation:"), "",
							MakeTextBold(reportFormat, ReportFormat.ToOnOff(setup.PlusShiftCompensation)), 
							MakeTextBoldParenthesis(reportFormat, "(" + 
							ReportFormat.ToOnOff(orginalSetup.PlusShiftCompensation) + ")")
						});
				}
				if (setup.MinusShiftCompensation == orginalSetup.MinusShiftCompensation)
				{
					table.Add(new string[] 
					{ "Minus Shift Compensation:", "", ReportFormat.ToOnOff(setup.MinusShiftCompensation)});
				}						
				else
				{
					table.Add(new string[]
						{ MakeTextBold(reportFormat, "Minus Shift Compensation:"), "",
							MakeTextBold(reportFormat, ReportFormat.ToOnOff(setup.MinusShiftCompensation)), 
							MakeTextBoldParenthesis(reportFormat, "(" + 
							ReportFormat.ToOnOff(orginalSetup.MinusShiftCompensation) + ")")
						});
				}
				if (setup.Homopolymer == orginalSetup.Homopolymer)
				{
					table.Add(new string[] 
					{ "Stringent Homopolymer Scoring:", "", ReportFormat.ToOnOff(setup.Homopolymer)});
				}						
				else
				{
					table.Add(new string[]
						{ MakeTextBold(reportFormat, "Stringent Homopolymer Scoring:"), "",
							MakeTextBold(reportFormat, ReportFormat.ToOnOff(setup.Homopolymer)), 
							MakeTextBoldParenthesis(reportFormat, "(" + 
							ReportFormat.ToOnOff(orginalSetup.Homopolymer) + ")")
						});
				}
				bool hasKnownDispsChanged = false;
				// When one side has no array, it is replaced by an array of -1 values with the
				// other side's length, so the two can be compared index by index. A -1 marks a
				// position with no known base.
				int[] originalKnownDisps = 
					orginalSetup.KnownDisps == null && setup.KnownDisps != null ? 
					ArrayFunctions.CreateArray<int>(-1, setup.KnownDisps.Length) : orginalSetup.KnownDisps;
				int[] currentKnownDisps = 
					setup.KnownDisps == null && orginalSetup.KnownDisps != null ? 
					ArrayFunctions.CreateArray<int>(-1, orginalSetup.KnownDisps.Length) : setup.KnownDisps;
				// The loop stops at the first position that is either set in the current setup or
				// differs from the original. Only then is a Known bases table added.
				if (!ArrayFunctions.AreEqual(currentKnownDisps, originalKnownDisps))
				{
					if (currentKnownDisps != null)
					{
						for (int dispCount = 0; dispCount < currentKnownDisps.Length; dispCount++)
						{
							if (currentKnownDisps[dispCount] != -1 || originalKnownDisps[dispCount] != currentKnownDisps[dispCount])
							{
								hasKnownDispsChanged = true;
								break;
							}
						}
					}
				}
				if (hasKnownDispsChanged)
				{
					// Both arrays are sized to the full length, but only the first
					// changedDispNumber entries are filled; entries after them stay null.
					string[] changedDispNumbers = new string[currentKnownDisps.Length];
					string[] changedDispValues = new string[currentKnownDisps.Length];
					int changedDispNumber = 0;
					for (int dispCount = 0; dispCount < currentKnownDisps.Length; dispCount++)
					{
						// Only differing positions are listed. Example: original {-1, 3} and
						// current {2, -1} give the rows 1→2 and 2→0, so a position that was
						// cleared is shown as "0".
						if (currentKnownDisps[dispCount] != originalKnownDisps[dispCount])
						{
							changedDispNumbers[changedDispNumber] = (dispCount + 1).ToString();
							if (currentKnownDisps[dispCount] != -1)
							{
								changedDispValues[changedDispNumber] = currentKnownDisps[dispCount].ToString();
							}
							else
							{
								changedDispValues[changedDispNumber] = "0";							
							}
							changedDispNumber++;
						}
					}
					table.Add(new string[] { 
						this.TableWith2Rows(
					"Known bases:",
					"Dispensation number", "Value", changedDispNumbers,
					changedDispValues, reportFormat, false, true) });
				}
				reportFormat.ToTable(report, table);
			}
		}
		/// <summary>
		/// Puts a space before every tenth character after the first. A 23-character input gives
		/// groups of 10, 10 and 3, and an empty input returns an empty string.
		/// </summary>
		string GetStringInGroupOf10(string s)
		{
			string temp = string.Empty;
			for (int i = 0; i < s.Length; i++)
			{
				if (i % 10 == 0 && i != 0)
				{
					temp += " ";
				}
				temp += s[i];
			}
			return temp;		
		}

		/// <summary>
		/// Returns ", date, editor" for use inside the parentheses after an original value. All
		/// quality rows use the same quality edit information, whichever figure changed.
		/// </summary>
		string GetEditDateAndNameForQualityWindow(ISQAWellAnalysisResult result)
		{
			string temp = string.Empty;
			temp = ", " + result.GetCurrentQualityEditedDate()
				+ ", " + result.GetCurrentQualityEditBy();
			return temp;
		}

		/// <summary>
		/// Negative counts are shown as "-", and zero or positive counts as plain numbers.
		/// </summary>
		string Value2String(int value)
		{
			if (value < 0)
			{
				return "-";
			}
			return value.ToString();
		}
	}
}
