using iTextSharp.text;
using iTextSharp.text.pdf;
using Color = iTextSharp.text.BaseColor;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Gui.SQA.Properties;
using PririRa.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PririRa.Gui.SQA.Reports
{
    /// <summary>
    /// Contains static helper methods in spirit of SQA 1.0
    /// </summary>
    public class SQAReportHelper
    {
        // colors for fonts
        private static Color GreyColor = new Color(188, 211, 254);
        private static Color YellowColor = Color.Yellow;
        private static Color RedColor = new Color(255, 100, 100);

        // font for fonts
        private static Font SequenceFont = FontFactory.GetFont("Courier", 8, Font.NORMAL);

        /// <summary>
        /// Deleted and not-okay markers take a position in the sequence but are not counted towards
        /// a group of bases.
        /// </summary>
        private static bool IsNucleotide(char currentNucleotide)
        {
            return currentNucleotide != AnalysisUtils.DELETED_NUCLEOTIDE && currentNucleotide != AnalysisUtils.NOT_OKAY_NUCLEOTIDE
                && currentNucleotide != AnalysisUtils.NOT_FOUND_CHARACTER;
        }

        /// <summary>
        /// Transform quality list into list with groups that contain a given number of nucleotides
        /// </summary>
        /// <param name="qualityList"></param>
        /// <param name="groupSize"></param>
        /// <returns></returns>
        public static List<string> GetQualityListInGroups(List<string> qualityList, int groupSize)
        {
            // do not work on actually passed list to not disturb the monitoring when
            // alignment changes and triggers update of the report
            int lastPassedBaseIndex = -1;
            int lastCheckedBaseIndex = -1;
            int lastFailedBaseIndex = -1;

            // Group separators take the quality of the position they follow, so the last passed
            // and checked indices must be known before the loop starts.
            AnalysisUtils.CalculateLastPassedCheckedFailedBaseIndex(qualityList, out lastPassedBaseIndex, out lastCheckedBaseIndex, out lastFailedBaseIndex);

            List<string> groupedQualityList = new List<string>();

            // Counts only real bases, so a group of 10 can span more than 10 entries when markers
            // sit inside it.
            int currentNucleotideCount = 0;

            for (int i = 0; i < qualityList.Count; i++)
            {
                string quality = qualityList[i];

                if (IsNucleotide(quality[0]))
                {
                    currentNucleotideCount++;
                }

                groupedQualityList.Add(quality);

                // When filled group with a special character
                if ((currentNucleotideCount == groupSize) && (currentNucleotideCount != 0))
                {
                    // - but add deletion after
                    if (((i + 1) < qualityList.Count) && (qualityList[i + 1] == AnalysisUtils.DELETED_NUCLEOTIDESTRING))
                    {
                        // A deletion right after a full group stays in that group; the
                        // NOT_FOUND_CHARACTER entry keeps the list aligned with the sequence
                        // string, which appends the same character here.
                        groupedQualityList.Add(AnalysisUtils.NOT_FOUND_CHARACTER.ToString());
                        // Skips the deletion entry just replaced, so it is not added a second
                        // time.
                        i++;
                    }

                    // - when there are more quality characters to come
                    if ((i + 1) < qualityList.Count)
                    {
                        // determine next character
                        if (i <= lastPassedBaseIndex)
                        {
                            // The separator gets the quality band of index i, so the space is
                            // shaded like the base before it rather than left white.
                            groupedQualityList.Add(AnalysisUtils.ConvertQualityToShortString(Quality.PASSEDQUALITY));
                        }
                        else if ((i > lastPassedBaseIndex) && (i <= lastCheckedBaseIndex))
                        {
                            groupedQualityList.Add(AnalysisUtils.ConvertQualityToShortString(Quality.CHECKEDQUALITY));
                        }
                        else
                        {
                            groupedQualityList.Add(AnalysisUtils.ConvertQualityToShortString(Quality.FAILEDQUALITY));
                        }
                    }

                    // Reset after every full group, including one closed by a trailing deletion.
                    currentNucleotideCount = 0;
                }
            }

            return groupedQualityList;
        }

        /// <summary>
        /// Transform quality list into list with groups that contain exactly 10 nucleotides
        /// </summary>
        /// <param name="qualityList"></param>
        /// <returns></returns>
        public static List<string> GetQualityListInGroupsOf10(List<string> qualityList)
        {
            return GetQualityListInGroups(qualityList, 10);
        }

        /// <summary>
        /// Transform basecalled sequence into string with groups that contain a given number of nucleotides.
        /// </summary>
        /// <param name="basecalledSequence"></param>
        /// <param name="groupSize"></param>
        /// <returns></returns>
        public static string GetBaseCalledSequenceInGroups(string basecalledSequence, int groupSize)
        {
            // Must build exactly the same layout as GetQualityListInGroups, with one space for
            // each separator entry, or CheckBaseCalledSequenceAndQualityList will reject the pair.
            StringBuilder groupedBasecalledSequence = new StringBuilder();
            int currentNucleotideCount = 0;

            // first transform to "visual" representation (replace special characters)
            basecalledSequence = TransformBasecalledSequenceForReport(basecalledSequence);

            for (int i = 0; i < basecalledSequence.Length; i++)
            {
                // increment nucleotide counter (if appropriate)
                char currentNucleotide = basecalledSequence[i];

                // The count only starts again after a full group, so markers before the tenth base
                // stay inside that group.
                if (IsNucleotide(currentNucleotide))
                {
                    currentNucleotideCount++;
                }

                // add nucleotide
                groupedBasecalledSequence.Append(currentNucleotide);

                // When filled 10 group with a given character
                if ((currentNucleotideCount == groupSize) && (currentNucleotideCount != 0))
                {
                    // - but add deletion after
                    if (((i + 1) < basecalledSequence.Length) && (basecalledSequence[i + 1] == AnalysisUtils.DELETED_NUCLEOTIDE))
                    {
                        // The deletion was already turned into NOT_FOUND_CHARACTER above, so this
                        // branch fires only if DELETED_NUCLEOTIDE differs from it after the
                        // transform.
                        groupedBasecalledSequence.Append(AnalysisUtils.NOT_FOUND_CHARACTER);
                        i++;
                    }

                    groupedBasecalledSequence.Append(" ");

                    currentNucleotideCount = 0;
                }
            }

            // Drops the trailing separator when the sequence ends on a full group, e.g. 20 bases
            // give "AAAAAAAAAA AAAAAAAAAA" with no space at the end.
            return groupedBasecalledSequence.ToString().TrimEnd(new char[] { ' ' });
        }

        /// <summary>
        /// Transform basecalled sequence into string with groups that contain exactly 10 nucleotides.
        /// </summary>
        /// <param name="basecalledSequence"></param>
        /// <returns></returns>
        public static string GetBaseCalledSequenceInGroupsOf10(string basecalledSequence)
        {
            return GetBaseCalledSequenceInGroups(basecalledSequence, 10);
        }

        // // Methods specifically for SQA 1.0

        /// <summary>
        /// Gets the quality of the character at the provided location in the basecalledSequence.
        /// </summary>
        /// <param name="basecalledSequenceString">The basecalled sequence string.</param>
        /// <param name="qualityList">The quality list.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="lastQuality">The last quality.</param>
        /// <returns></returns>
        private static string GetCurrentQuality(string basecalledSequenceString, IList<string> qualityList, int startIndex, string lastQuality)
        {
            // startIndex indexes the grouped string and the grouped quality list alike, and these
            // must match in length.
            char actualCharacter = basecalledSequenceString[startIndex];

            // if the current character is alreay a nucleotide (A, C, G, T)
            // we are done here.
            if (IsNucleotide(actualCharacter))
            {
                // A base keeps its own quality entry.
                return qualityList[startIndex];
            }

            // if the current character is '[' this could have different impact.
            if (actualCharacter == AnalysisUtils.NOT_FOUND_CHARACTER)
            {
                // A marker character takes the quality of the next base after it, so "[A" is
                // shaded as one run with A.
                var partialBasecalledSequence = basecalledSequenceString.Substring(++startIndex);

                // iterate over the remains of the basecalled sequence
                foreach (char nextCharacter in partialBasecalledSequence)
                {
                    // until we find a nucleotide
                    if (IsNucleotide(nextCharacter))
                    {
                        // startIndex has been moved forward in step with the foreach loop, so it
                        // points at that base's entry in the list.
                        return qualityList[startIndex];
                    }

                    ++startIndex;
                }

                // a marker at the end of the sequence keeps the quality of the run before it
            }

            // if none of the above matches the current character has the same quality
            // as the last iteration (since grouped characters have the same quality).
            return lastQuality;
        }

        /// <summary>
        /// Creates a chunk colored according to the provided quality for SQA 1.0 (9mers not supported anymore).
        /// </summary>
        /// <param name="seq">The sequence to use.</param>
        /// <param name="quality">The quality that determines the color.</param>
        /// <returns></returns>
        private static Chunk CreateChunk(StringBuilder seq, string quality)
        {
            // The StringBuilder text is copied here, so the caller can clear and reuse it
            // afterwards.
            Chunk phrase = new Chunk(seq.ToString(), SequenceFont);
            phrase.SetBackground(GetChunkColor(quality));

            return phrase;
        }

        private static Color GetChunkColor(string quality)
        {
            // Only the first character of the quality string is read; an empty string would throw
            // here.
            switch (AnalysisUtils.ConvertCharToQuality(quality[0]))
            {
                // passed quality
                case Quality.PASSEDQUALITY:
                    return GreyColor;

                // checked quality
                case Quality.CHECKEDQUALITY:
                    return YellowColor;

                // failed quality
                case Quality.FAILEDQUALITY:
                    return RedColor;

                // unstandardized quality
                default:
                    // A quality that does not map to the three bands is drawn on white.
                    return Color.White;
            }
        }

        /// <summary>
        /// Transforms the provided basecalledSequence into a useable pdf compatible format and returns
        /// the resulting phrase.
        /// </summary>
        /// <param name="basecalledSequenceString">The basecalled sequence.</param>
        /// <param name="qualityList">The quality list.</param>
        public static Phrase CreateColorCodedSequenceForSequenceCell(string basecalledSequenceString, List<string> qualityList)
        {
            // An empty sequence gives an empty phrase before qualityList[0] is read, which would
            // throw on an empty list.
            if (string.IsNullOrEmpty(basecalledSequenceString))
            {
                return new Phrase();
            }

            // first transform to "visual" representation (replace special characters)
            basecalledSequenceString = TransformBasecalledSequenceForReport(basecalledSequenceString);

            // create string with bases in groups of 10
            basecalledSequenceString = GetBaseCalledSequenceInGroupsOf10(basecalledSequenceString);

            // first transform to "visual" representation (replace special quality characters)
            qualityList = TransformQualityListForReport(qualityList);

            // create list with bases in groups of 10
            qualityList = GetQualityListInGroupsOf10(qualityList);

            // Must come after both groupings, because it compares the grouped forms one entry to
            // one character.
            CheckBaseCalledSequenceAndQualityList(basecalledSequenceString, qualityList);

            // helper
            StringBuilder actualChunkSequence = new StringBuilder();

            // the quality of the base on the last iteration
            string lastQuality = qualityList[0];

            // the paragraph containing the phrases
            Phrase paragraph = new Phrase();

            // for all nucleotides in the provided sequence
            for (int i = 0; i < basecalledSequenceString.Length; i++)
            {
                // store current character
                char actualCharacter = basecalledSequenceString[i];

                // Finds the quality the base in the provided basecalledSequence.
                // The current quality can be the same for more than one character
                // (e.g. [AT] means that A and T have the same quality).
                string currentQuality = GetCurrentQuality(basecalledSequenceString, qualityList, i, lastQuality);

                // if a new chunk is required (i.e. the quality of the characters changed)
                if (lastQuality != currentQuality)
                {
                    // create new chunk with current sequence string
                    Chunk chunk = CreateChunk(actualChunkSequence, lastQuality);

                    // add chunk
                    paragraph.Add(chunk);

                    // start new chunk
                    actualChunkSequence.Clear();

                    // store new quality for the next iteration
                    lastQuality = currentQuality;
                }

                // add character of the current iteration
                actualChunkSequence.Append(actualCharacter);
            }

            // add last chunk if there is anything left
            if (actualChunkSequence.Length > 0)
            {
                // The final run has no quality change after it, so it is flushed here.
                Chunk chunk = CreateChunk(actualChunkSequence, lastQuality);
                paragraph.Add(chunk);
            }
            return paragraph;
        }

        /// <summary>
        /// Transforms the provided basecalledSequence into a higher quality
        /// pdf compatible representation and adds the resulting cell to the provided table.
        /// </summary>
        /// <param name="result">The well analysis result.</param>
        /// <param name="table">The table.</param>
        public static void AddSequenceCell(ISQAWellAnalysisResult result, PdfPTable table)
        {
            // A null result adds no cell, which leaves the table one cell short for that row.
            if (result != null)
            {
                // Sequence and quality list come from the same result so that their lengths and
                // bases line up for the check.
                var paragraph = CreateColorCodedSequenceForSequenceCell(result.GetCurrentBaseCalledSequence(), result.GetCurrentQualityOfBaseCalledSequence());

                PdfPCell cell = new PdfPCell(paragraph);
                cell.VerticalAlignment = Element.ALIGN_TOP;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                cell.Border = 0;
                table.AddCell(cell);
            }
        }

        /// <summary>
        /// Transforms the provided basecalled sequence into a representation that is suitable for usage within the report.
        /// </summary>
        /// <param name="basecalledSequence">The basecalled sequence3.</param>
        /// <returns></returns>
        public static string TransformBasecalledSequenceForReport(string basecalledSequence)
        {
            // Null and empty both come back as an empty string.
            if (string.IsNullOrEmpty(basecalledSequence))
            {
                return string.Empty;
            }

            // Deleted and not-okay positions both show as NOT_FOUND_CHARACTER, one for one, so the
            // length stays the same.
            string transformedSequence = basecalledSequence.Replace(AnalysisUtils.DELETED_NUCLEOTIDE, AnalysisUtils.NOT_FOUND_CHARACTER);
            transformedSequence = transformedSequence.Replace(AnalysisUtils.NOT_OKAY_NUCLEOTIDE, AnalysisUtils.NOT_FOUND_CHARACTER);

            return transformedSequence;
        }

        /// <summary>
        /// Transforms the provided quality list into a representation that is suitable for usage within the report.
        /// </summary>
        /// <param name="qualityList">The quality list.</param>
        /// <returns></returns>
        public static List<string> TransformQualityListForReport(List<string> qualityList)
        {
            // return transformed list
            return qualityList.Select(s => s == AnalysisUtils.DELETED_NUCLEOTIDESTRING ? AnalysisUtils.NOT_FOUND_CHARACTER.ToString() :
                                         (s == AnalysisUtils.NOT_OKAY_NUCLEOTIDESTRING ? AnalysisUtils.NOT_FOUND_CHARACTER.ToString() : s)).ToList();
        }

        /// <summary>
        /// Checks if the basecalled sequence and the quality list match.
        /// </summary>
        /// <param name="basecalledSequence">The basecalled sequence.</param>
        /// <param name="qualityList">The quality list.</param>
        private static void CheckBaseCalledSequenceAndQualityList(string basecalledSequence, List<string> qualityList)
        {
            // check if the basecalled sequence matches the quality list
            if (basecalledSequence.Length != qualityList.Count)
            {
                // Length must match one to one, since later code indexes both with the same i.
                throw new ArgumentException(LocalizedUserMessages.SQAReportHelper_CheckBaseCalledSequenceAndQualityList_BasecalledSequence_NotCompatible, "basecalledSequenceString");
            }

            // check if nucleotides are broken
            IList<char> nucleotides = new List<char>();
            nucleotides.Add(AnalysisUtils.A_NUCLEOTIDE);
            nucleotides.Add(AnalysisUtils.C_NUCLEOTIDE);
            nucleotides.Add(AnalysisUtils.G_NUCLEOTIDE);
            nucleotides.Add(AnalysisUtils.T_NUCLEOTIDE);

            for (int i = 0; i < basecalledSequence.Length; i++)
            {
                // judge only nucleotides
                if (nucleotides.Contains(basecalledSequence[i]))
                {
                    // if the quality of a nucleotide does not match the nucleotide simply throw an exception
                    if (basecalledSequence[i] != qualityList[i][0])
                    {
                        throw new ArgumentException(LocalizedUserMessages.SQAReportHelper_CheckBaseCalledSequenceAndQualityList_BasecalledSequence_NotCompatible, "qualityList");
                    }
                }
            }
        }
        
        /// <summary>
        /// To be used for FASTA only:
        /// Gets the basecalled sequence until the specified quality window index.
        /// </summary>
        /// <param name="basecalledSequence">The basecalled sequence.</param>
        /// <param name="qualityWindow">The quality window.</param>
        /// <param name="result">The result.</param>
        public static string GetQualityWindowBaseCalledSequenceForFastaReport(string basecalledSequence, int qualityWindow, ISQAWellAnalysisResult result)
        {
            // Only the sequence adjusted for FASTA is cut; qualityWindow is a length, e.g. 5 keeps
            // indices 0 to 4.
            string currentBasecalledSequence = result.GetCurrentBaseCalledSequenceForFasta(basecalledSequence);

            // use substring if available
            if (qualityWindow < currentBasecalledSequence.Length)
            {
                return currentBasecalledSequence.Substring(0, qualityWindow);
            }
            else
            {
                // else return the hole sequence
                return currentBasecalledSequence;
            }
        }

        /// <summary>
        /// To be used for FASTA only:
        /// Gets the basecalled sequence from start to the last passed base.
        /// </summary>
        /// <param name="basecalledSequence">The basecalled sequence.</param>
        /// <param name="qualityList">The quality list.</param>
        /// <param name="result">The result.</param>
        public static string GetPassedBaseCalledSequenceForFastaReport(string basecalledSequence, List<string> qualityList, ISQAWellAnalysisResult result)
        {
            // check
            CheckBaseCalledSequenceAndQualityList(basecalledSequence, qualityList);

            // evaluate overall quality
            int lastPassedBaseIndex = -1;
            int lastCheckedBaseIndex = -1;
            int lastFailedBaseIndex = -1;

            // use adopted sequence and quals for FASTA report
            string currentBasecalledSequence = result.GetCurrentBaseCalledSequenceForFasta(basecalledSequence);
            // Indices are taken from the FASTA quality list, so they refer to positions in the
            // FASTA sequence.
            List<string> currentQualityList = result.GetQualityListForFasta(qualityList);

            AnalysisUtils.CalculateLastPassedCheckedFailedBaseIndex(currentQualityList, out lastPassedBaseIndex, out lastCheckedBaseIndex, out lastFailedBaseIndex);

            // if there is a passed base
            if (lastPassedBaseIndex > -1)
            {
                // cut sequence until this base
                return currentBasecalledSequence.Substring(0, lastPassedBaseIndex + 1);
            }
            // if not, do not write any bases, otherwise catch exception
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// To be used for FASTA only:
        /// Gets basecalled sequence from start to the last base that passed or was checked.
        /// </summary>
        /// <param name="basecalledSequence">The basecalled sequence.</param>
        /// <param name="qualityList">The quality list.</param>
        /// <param name="result">The result.</param>
        public static string GetPassedAndCheckedBaseCalledSequenceForFastaReport(string basecalledSequence, List<string> qualityList, ISQAWellAnalysisResult result)
        {
            // check
            CheckBaseCalledSequenceAndQualityList(basecalledSequence, qualityList);

            // evaluate overall quality
            int lastPassedBaseIndex = -1;
            int lastCheckedBaseIndex = -1;
            int lastFailedBaseIndex = -1;

            // Which cut to use is decided from the unadjusted quality list, but the index comes
            // from the FASTA list computed below.
            bool gotPassedBaseIndex = false;
            bool gotCheckedBaseIndex = false;

            AnalysisUtils.CalculateLastPassedCheckedFailedBaseIndex(qualityList, out lastPassedBaseIndex, out lastCheckedBaseIndex, out lastFailedBaseIndex);

            // A checked base takes priority over a passed base, so the cut reaches past any passed
            // region up to the last checked base.
            if (lastCheckedBaseIndex > -1)
            {
                gotCheckedBaseIndex = true;
            }

            else if (lastPassedBaseIndex > -1)
            {
                gotPassedBaseIndex = true;
            }

            // use adopted sequence and quals for FASTA report
            string currentBasecalledSequence = result.GetCurrentBaseCalledSequenceForFasta(basecalledSequence);
            List<string> currentQualityList = result.GetQualityListForFasta(qualityList);

            // Recalculates the indices on the FASTA list, overwriting the values used for the
            // decision above.
            AnalysisUtils.CalculateLastPassedCheckedFailedBaseIndex(currentQualityList, out lastPassedBaseIndex, out lastCheckedBaseIndex, out lastFailedBaseIndex);

            // if there is a checked base
            // cut sequence until this base
            if (gotCheckedBaseIndex)
            {
                // Only correct if the FASTA list still holds a checked base; an index of -1 gives
                // an empty substring.
                return currentBasecalledSequence.Substring(0, lastCheckedBaseIndex + 1);
            }

            // if not, try to use last passed base index
            // cut sequence until this base
            else if (gotPassedBaseIndex)
            {
                return currentBasecalledSequence.Substring(0, lastPassedBaseIndex + 1);
            }

            // if not, do not write any bases
            return string.Empty;
        }

        /// <summary>
        /// Gets the number of brackets within the provided basecalled sequence.
        /// </summary>
        /// <param name="basecalledSequence">The basecalled sequence.</param>
        /// <returns></returns>
        public static int GetBracketCount(string basecalledSequence)
        {
            // Only opening characters are counted, so each bracketed position counts once.
            IList<char> brackets = new List<char>();
            brackets.Add(AnalysisUtils.NOT_FOUND_CHARACTER);
            brackets.Add(AnalysisUtils.UNKNOWN_BASECALL_CHARPOSITION_OPENING);
            brackets.Add(AnalysisUtils.POSSIBLE_DELETION_CHARPOSITION_OPENING);
            brackets.Add(AnalysisUtils.INSERT_CHARPOSITION_OPENING);

            // Counts characters, so "[AT]" counts as 1 and two nested openings count as 2.
            return basecalledSequence.Count(c => brackets.Contains(c));
        }

        /// <summary>
        /// This method uses the provided parameters to get the relevant substring and
        /// returns the number of brackets within the given range.
        /// E.g. ATC[A]CCG contains 1 bracket from start 0 to end 7. From 4 to 7 it does not contain a bracket.
        /// </summary>
        /// <param name="basecalledSequence">The basecalled sequence.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="endIndex">The end index.</param>
        public static int GetBracketCount(string basecalledSequence, int startIndex, int endIndex)
        {
            // endIndex is inclusive, e.g. start 4 and end 7 give a length of 4; a range past the
            // end throws in Substring.
            int length = endIndex - startIndex + 1;
            string substring = basecalledSequence.Substring(startIndex, length);

            return GetBracketCount(substring);
        }
    }
}
