/*
 * Produces the AQ variant of the full PDF report on BaseFullReport, writing a well's polymorphisms
 * in blocks of up to fifteen positions, one table per block. WriteAssayTable adds Position and
 * Quality rows. AddLinesToTable then adds A, C, G and T percentage rows if the block has any
 * non-indel position, and AddIndelLinesToTable adds Insertion and Deletion rows if it has any
 * indel. For indels, the nested PatternRecord pairs a 1-based position with its allele strings.
 * GetPatternRecordFromPolyNumber finds the record for a position, and AddIndelLineToTable prints
 * each pattern's frequency. Every row uses the same loop bounds, so each row has as many cells as
 * the table has columns.
 */
using System;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;

using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports.Full_Report;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.Gui.AQ.Pyrogram;
using PririRa.Gui.Base.Properties;
using iTextSharp.text.pdf.draw;


namespace PririRa.Gui.AQ.Reports
{
    using Analysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;
    internal class AQFullReport : BaseFullReport
    {

        /// <summary>
        /// AQ Full report
        /// </summary>
        public AQFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramControl)
            : base(controller, pyrogramControl)
        {
            // The accent colour is built from the AQ red RGB values before the fonts that use it.
            ApplicationColor = new iTextSharp.text.BaseColor(Colors.AQRed.R, Colors.AQRed.G, Colors.AQRed.B);
            titleTextFont = FontFactory.GetFont("Times", 16, iTextSharp.text.Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, iTextSharp.text.Font.BOLD, ApplicationColor);
            reportName = "AQ Full Report";
            reportForm.Text = reportName;
            CheckAnalysisResult = false;
        }

        protected override IWellAnalysisResult GetAnalysisresult(IRun run, int i)
        {
            return Analysis.GetLatestResult(run, i);
        }

        protected override int WriteAssayTable(Document document, IPolymorphismWellAnalysisResult IResult, int start, int polymorphisms)
        {
            // Only AQ results produce a table; other types write nothing and return 0.
            if (IResult is IAQWellAnalysisResult)
            {
                IAQWellAnalysisResult result = (IAQWellAnalysisResult)IResult;

                // The table has a label column plus at most 15 positions. For example, 20
                // polymorphisms with start 15 give Math.Min(16, 6) = 6 columns, for positions 16
                // to 20.
                PdfPTable resultTable = GetTable(Math.Min(16, polymorphisms - start + 1));

                resultTable.AddCell(new Phrase("Position", textFont_8));
                for (int k = 1 + start; k < Math.Min(start + 16, polymorphisms + 1); k++)
                {
                    resultTable.AddCell(GetResultCell(k.ToString()));
                }

                resultTable.AddCell(new Phrase("Quality", textFont_8));
                for (int k = 1 + start; k < Math.Min(start + 16, polymorphisms + 1); k++)
                {
                    // The quality of each polymorphism is turned into display text by the base
                    // class helper.
                    resultTable.AddCell(GetResultCell(GetPloymorphismQuality(result.GetPolymorphismQuality(k - 1))));
                }

                // Allele rows come before indel rows. Each helper adds whole rows with one cell
                // per position, so either can be skipped without unbalancing the table.
                AddLinesToTable(ref resultTable, result, start, polymorphisms);
                AddIndelLinesToTable(ref resultTable, result, start, polymorphisms);

                document.Add(resultTable);

                // Always reports a step of 15 positions, whatever the block actually held.
                return 15;
            }
            return 0;
        }

        protected override IRegionWarning[] GetAppSpecificWarnings(int index, IPolymorphismWellAnalysisResult result)
        {
            if (result is IAQWellAnalysisResult)
            {
                // Returns quantification warnings for the given position index; non-AQ results
                // give null.
                return ((IAQWellAnalysisResult)result).GetAllQuantificationWarnings(index);
            }
            else
                return null;
        }

        protected override void AddLinesToTable(ref PdfPTable resultTable, IPolymorphismWellAnalysisResult result, int k, int polymorphisms)
        {
            IAQWellAnalysisResult AQResult = result as IAQWellAnalysisResult;

            // This stays true when every position in the block is an indel. In that case the four
            // base rows are left out, since they would hold only dashes.
            bool noValuesToDisplay = true;


            if (AQResult != null)
            {


                // k is the block start; positions are 1-based, and the type lookup takes the
                // 0-based i - 1.
                for (int i = 1 + k; i < Math.Min(k + 16, polymorphisms + 1); i++)
                {
                    if (AQResult.GetPolymorphismType(i - 1) != PolymorphismType.INDEL)
                    {
                        noValuesToDisplay = false;
                        break;
                    }
                }

                if (noValuesToDisplay == false)
                {
                    // One row is added per base, always in the order A, C, G, T.
                    AddLineToTable(ref resultTable, AQResult, "A", k, polymorphisms);
                    AddLineToTable(ref resultTable, AQResult, "C", k, polymorphisms);
                    AddLineToTable(ref resultTable, AQResult, "G", k, polymorphisms);
                    AddLineToTable(ref resultTable, AQResult, "T", k, polymorphisms);
                }
            }
        }

        /// <summary>
        /// Fetches the pattern that corresponds to a certain polymorphism number (position)
        /// </summary>
        /// <param name="PolyNumber"></param>
        /// <returns></returns>
        public PatternRecord GetPatternRecordFromPolyNumber(PatternRecord[] PatternRecordArray, int PolyNumber)
        {
            if (PatternRecordArray != null)
            {
                foreach (PatternRecord pattern in PatternRecordArray)
                {
                    // NumberOfPatterns returns 0 for any other position, so this picks the first
                    // record built for PolyNumber. Empty slots left at the end of the 32-slot
                    // arrays are skipped as null.
                    if (pattern != null && pattern.NumberOfPatterns(PolyNumber) != 0)
                    {
                        return pattern;
                    }
                }
            }
            // A null array or no matching record gives null, which the caller prints as "-".
            return null;
        }

        private void AddLineToTable(ref PdfPTable resultTable, IAQWellAnalysisResult result, string Char, int k, int polymorphisms)
        {
            // The label reads like "A (%)", and the cells hold allele frequency percentages.
            resultTable.AddCell(new Phrase(Char + " (%)", textFont_8));
            for (int i = 1 + k; i < Math.Min(k + 16, polymorphisms + 1); i++)
            {
                // Indel positions always get "-" here, because the Insertion and Deletion rows
                // cover them.
                if (result.GetPolymorphismType(i - 1) != PolymorphismType.INDEL)
                {
                    
                    // A value is shown only if the allele exists at this position and ShowValues
                    // accepts the position's original quality; otherwise the cell shows "-".
                    if (result.ExistsAllele(i - 1, Char) && ShowValues(result.GetOriginalQuality(i - 1)))
                    {
                        decimal? value = result.GetAlleleFrequency(i - 1, Char);

                        // Round turns the nullable frequency into the cell text.
                        resultTable.AddCell(GetResultCell(Round(value)));
                    }
                    else
                    {
                        resultTable.AddCell(GetResultCell("-"));
                    }
                }
                else
                {
                    resultTable.AddCell(GetResultCell("-"));
                }
            }
        }

        private void AddIndelLineToTable(ref PdfPTable resultTable, IAQWellAnalysisResult result, string Char, int k, int polymorphisms, PatternRecord[] patternArray)
        {
            // The line break puts "(%)" under the longer Insertion and Deletion labels.
            resultTable.AddCell(new Phrase(Char + "\n (%)", textFont_8));

            for (int i = 1 + k; i < Math.Min(k + 16, polymorphisms + 1); i++)
            {
                PatternRecord polyPatterns = GetPatternRecordFromPolyNumber(patternArray, i); // get list of patterns for position "i"

                if (polyPatterns != null)
                {
                    // A single pattern gets a centred value cell, like the base rows. Deletion
                    // records always take this path, since each holds only the empty pattern.
                    if (polyPatterns.NumberOfPatterns(i) == 1) // if only 1 pattern
                    {
                        if (result.ExistsAllele(i - 1, polyPatterns.GetPatternString(0)) && ShowValues(result.GetOriginalQuality(i - 1)))
                        {
                            decimal? value = result.GetAlleleFrequency(i - 1, polyPatterns.GetPatternString(0));
                            resultTable.AddCell(GetResultCell(Round(value)));
                        }
                        else
                        {
                            resultTable.AddCell(GetResultCell("-"));
                        }
                    }
                    else if (polyPatterns.NumberOfPatterns(i) > 1)
                    {
                        // Several patterns share one cell as "pattern:value " entries.
                        string newLine = "";
                        bool newLineAdded = false;
                        for (int j = 0; j < polyPatterns.NumberOfPatterns(i); j++)
                        {
                            if (result.ExistsAllele(i - 1, polyPatterns.GetPatternString(j)) && ShowValues(result.GetOriginalQuality(i - 1)))
                            {
                                decimal? value = result.GetAlleleFrequency(i - 1, polyPatterns.GetPatternString(j));
                                newLine += polyPatterns.GetPatternString(j) + ":" + Round(value).ToString();
                                // j is always below the count inside this loop, so every entry is
                                // followed by a space.
                                if (j < polyPatterns.NumberOfPatterns(i)) { newLine += " "; } // add space
                                // Only one line break is inserted, after the first shown entry
                                // that takes the text past 7 characters; later entries all stay on
                                // the second line. Entries without a value ("pattern:- ") never
                                // trigger this check.
                                if (newLine.Length > 7 && newLineAdded == false) // add a new line if longer than 7 characters
                                {
                                    newLineAdded = true;
                                    newLine += Environment.NewLine; // new row
                                }
                            }
                            else
                            {
                                newLine += polyPatterns.GetPatternString(j) + ":- ";
                            }
                        }
                        // This cell is built from a plain Phrase rather than GetResultCell, so it
                        // does not get the centred alignment.
                        resultTable.AddCell(new Phrase(newLine, textFont_8));
                    }

                }
                else
                {
                    resultTable.AddCell(GetResultCell("-"));
                }
            }
        }

        protected override void AddIndelLinesToTable(ref PdfPTable resultTable, IPolymorphismWellAnalysisResult iResult, int k, int polymorphisms)
        {
            IAQWellAnalysisResult AQResult = iResult as IAQWellAnalysisResult;

            if (AQResult != null)
            {
                bool containsIndels = false;

                // Each indel position in the block gets one slot in both arrays at the same index.
                // A block holds at most 15 positions, so the 32 slots are never used up.
                PatternRecord[] insertPatternRecords = new PatternRecord[32]; // PatternRecords for insertion-polymorphisms
                int IPAindex = 0; // counter for PatternRecords
                PatternRecord[] deletePatternRecords = new PatternRecord[32]; // PatternRecords for deletion-polymorphisms

                for (int i = 1 + k; i < Math.Min(k + 16, polymorphisms + 1); i++)
                {
                    if (AQResult.GetPolymorphismType(i - 1) == PolymorphismType.INDEL)
                    {
                        containsIndels = true;
                        // The allele strings for the indel include an empty string, which is the
                        // allele the Deletion row queries.
                        string[] inspat = AQResult.GetPolymorphismAlleles(i - 1); // get patterns

                        /* This is just to remove the last empty string from the list of insertion patterns */

                        string[] insPatterns = new string[inspat.Length - 1];
                        // The copy is sized one shorter than the allele list, so the list is
                        // expected to hold exactly one empty entry. The non-empty entries are
                        // packed in order, with iIP as the write index.
                        int iIPA = 0;
                        int iIP = 0;

                        for (; iIPA < inspat.Length; iIPA++)
                        {
                            if (string.Compare(inspat[iIPA], "") != 0)
                            {
                                insPatterns[iIP++] = inspat[iIPA];
                            }
                        }

                        // IPAindex advances once per indel, and the deletion record below goes
                        // into the same slot through IPAindex - 1.
                        insertPatternRecords[IPAindex++] = new PatternRecord(insPatterns, i); // create new pattern for patterns
                        // The deletion record holds only the empty pattern, so its row shows the
                        // frequency of the "" allele.
                        string[] dummy = { "" };
                        deletePatternRecords[IPAindex - 1] = new PatternRecord(dummy, i);
                    }
                }

                
                // If the block has no indels, both rows are left out.
                if (containsIndels)
                {
                    AddIndelLineToTable(ref resultTable, AQResult, "Insertion", k, polymorphisms, insertPatternRecords);
                    AddIndelLineToTable(ref resultTable, AQResult, "Deletion", k, polymorphisms, deletePatternRecords);
                }
            }
        }

        public class PatternRecord
        {
            string[] patternsStringArray;  // references to every pattern tied to a position. 
            /// <summary>
            /// This holds the 1-based position used by the report loops (i, not i - 1).
            /// </summary>
            int PolymorphismInfoNumber; // Index of the polymorphism the pattern is referenced to


            public PatternRecord(string[] stringPatterns, int number)
            {
                this.PolymorphismInfoNumber = number;
                // The strings are copied into a new array, so the record does not share the
                // caller's array.
                patternsStringArray = new string[stringPatterns.Length];
                for (int i = 0; i < stringPatterns.Length; i++)
                {
                    patternsStringArray[i] = stringPatterns[i];
                }
            }

            /// <summary>
            /// This constructor leaves the array null and the number at 0.
            /// </summary>
            public PatternRecord()
            {
            }

            /// <summary>
            /// Num of patterns at the specified polymorphism number.
            /// </summary>
            /// <param name="PolyNumber"></param>
            /// <returns></returns>
            public int NumberOfPatterns(int PolyNumber)
            {
                // A matching position returns the pattern count and any other position returns 0,
                // which is what GetPatternRecordFromPolyNumber relies on.
                if (PolyNumber == PolymorphismInfoNumber)
                {
                    return (patternsStringArray.Length);
                }
                return 0;
            }
            /// <summary>
            /// Get pattern at the specified index
            /// </summary>
            /// <param name="patternNum"></param>
            /// <returns></returns>
            public string GetPatternString(int patternNum)
            {
                // An index at or past the end returns an empty string instead of reading outside
                // the array.
                if (patternNum < patternsStringArray.Length)
                {
                    return patternsStringArray[patternNum];
                }

                return string.Empty;
            }
        }
    }
}
