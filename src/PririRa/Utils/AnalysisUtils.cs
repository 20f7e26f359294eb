using System;
using System.Drawing;
using System.Text;
using PririRa.Exceptions;
using PririRa.Utils;
using System.Collections.Generic;

namespace PririRa.Utils
{
	/// <summary>
	/// This class handles the AnalysisUtils for the Analysis of Pyrogram.
	/// </summary>
	public static class AnalysisUtils
	{
		#region Fields
		/// <summary>
		/// The letter for passed analysis sites.
		/// </summary>
		public const string Passed = "P";
        /// <summary>
        /// The letter for check analysis sites.
        /// </summary>
		public const string Check = "C";
        /// <summary>
        /// The letter for failed bases sites.
        /// </summary>
		public const string Failed = "F";
        /// <summary>
        /// The left parenthesis character.
        /// </summary>
		public const string LeftParenthesis = "(";
		/// <summary>
		/// The right parenthesis character.
		/// </summary>
		public const string RightParenthesis = ")";
        /// <summary>
        /// The left bracket character.
        /// </summary>
		public const string LeftBracket = "[";
        /// <summary>
        /// The right bracket character.
        /// </summary>
		public const string RightBracket = "]";
        /// <summary>
        /// Marks in base-called sequences and their quality lists: a deleted base, a base that
        /// could not be called, the bases, and the opening characters of the bracketed positions.
        /// </summary>
        public const char DELETED_NUCLEOTIDE = '-';
        public const string DELETED_NUCLEOTIDESTRING = "-";
        public const char NOT_OKAY_NUCLEOTIDE = 'N';
        public const string NOT_OKAY_NUCLEOTIDESTRING = "N";
        public const char A_NUCLEOTIDE = 'A';
        public const char C_NUCLEOTIDE = 'C';
        public const char G_NUCLEOTIDE = 'G';
        public const char T_NUCLEOTIDE = 'T';
        public const char NOT_FOUND_CHARACTER = '[';
        public const char UNKNOWN_BASECALL_CHARPOSITION_OPENING = '(';
        public const char POSSIBLE_DELETION_CHARPOSITION_OPENING = '{';
        public const char INSERT_CHARPOSITION_OPENING = '<';
		/// <summary>
		/// The value used to identify an unanalyzed site.
		/// </summary>
		private static string unAnalyzedSiteString = "UnAnalyzedSite";
        /// <summary>
        /// The value used to identify a not supported site.
        /// </summary>
		private static string notSupportedSiteString = "NotSupportedSite";
        /// <summary>
        /// The value used to identify a site with insufficient data.
        /// </summary>
		private static string insufficientDataString = "InsufficientDataValue";


		#endregion Fields

		#region Methods

        /// <summary>
        /// Calcuates an array (same length as "dispMoments") of associated indices from "timeStamps". 
        /// All time values in the integer array "dispMoments" must be contained in the integer array "timeStamps".
        /// </summary>
        /// <param name="dispMoments">Dispensation moments to get the indices for.</param>
        /// <param name="timeStamps">All available dispensations. Both sorted arrays.</param>
        /// <returns>Returns the indices of the dispensation moments in the time stamps</returns>
        public static int[] GetDispIndices(int[] dispMoments, int[] timeStamps)
        {
            // Entries for moments that are never matched stay 0, which is also a valid index.
            int[] dispIdx = new int[dispMoments.Length];
            // This is a single forward pass over both sorted arrays. Each time stamp index goes to
            // at most one moment, because i advances after every match.
            for (int j = 0, i = 0; i < timeStamps.Length && j < dispMoments.Length; i++)
            {
                // The test is strictly greater, so a moment equal to a time stamp maps to the next
                // index. Example: moments {5, 9} with stamps {0, 5, 10} map 5 to 2, and 9 is never
                // reached and stays 0.
                if (timeStamps[i] > dispMoments[j])
                {
                    dispIdx[j] = i;
                    j++;
                }
            }
            return dispIdx;
        }

        /// <summary>
        /// Multiply "matrix" with "vector" Note that vector order has to align with matrix order
        /// </summary>
        /// <param name="matrix">Matrix as two dimensional array.</param>
        /// <param name="vector">List of vectors with doubles.</param>
        /// <returns>Returns a double array with the products of the multiplication</returns>
        public static double[,] MultiplyMatrices(double[,] matrix, List< double[] > vector)
        {
            int rows = matrix.GetLength(0);
            int columns = matrix.GetLength(1);
            // Column j of the result is matrix times vector[j]. The rows by vector.Count shape is
            // kept even when nothing is computed.
            double[,] result = new double[rows, vector.Count];
            // Only the first vector's length is compared with the column count; an empty list or a
            // mismatch returns an all-zero result. Example: [[1,2],[3,4]] with the single vector
            // {1,1} gives the column {3,7}.
            if (vector.Count > 0 && columns == (vector[0]).Length)
            {
                for (int j = 0; j < vector.Count; j++)
                {
                    for (int i = 0; i < rows; i++)
                    {
                        double temp = 0;
                        for (int k = 0; k < columns; k++)
                        {
                            temp += matrix[i, k] * (vector[j])[k];
                        }
                        result[i, j] = temp;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the multi dispensation at the dispensation order index.
        /// </summary>
        /// <returns>Returns the multi dispensation, or null if the index is out of range.</returns>
        [Obsolete("Use method without strings as arguments.", false)]
        public static string GetMultiDispensationAtDispIndex(int dispOrderIdx, string dispOrder, string multiDispOrder)
        {
            // If the converted index is past the end of multiDispOrder, the lookup returns null.
            int multiDispIdx = ConvertFromDispIndexToMultiDispIndex(dispOrderIdx, dispOrder, multiDispOrder);
            return GetMultiDispensationAtMultiDispIndex(multiDispIdx, multiDispOrder);
        }

        /// <summary>
        /// Gets the number of shots at dispensation order index.
        /// </summary>
        /// <param name="dispOrderIdx">The dispensation order index.</param>
        /// <param name="dispOrder">The dispensation order.</param>
        /// <param name="multiDispOrder">The multi dispensation order.</param>
        /// <returns>An integer with the count of shots.</returns>
        [Obsolete("Use method without strings as arguments.", false)]
        public static int GetNrOfShotsAtDispIndex(int dispOrderIdx, string dispOrder, string multiDispOrder)
        {
            int noOfShots = 0;

            // A parenthesised group counts as part of the letter before it, so the group's letters
            // add shots. Example: with dispOrder "AT" and multiDispOrder "A(CG)T", index 0 gives 3
            // and index 1 gives 1.
            int multiDispIdx = ConvertFromDispIndexToMultiDispIndex(dispOrderIdx, dispOrder, multiDispOrder);
            // This also catches the unmodified index that the conversion returns when it runs past
            // either order.
            if (multiDispIdx >= multiDispOrder.Length)
                return 0;
            // Any character at the position counts as one shot, even one that IUPACCodes does not
            // accept as a nucleotide.
            noOfShots = 1;
            if (IUPACCodes.IsNucleotide(multiDispOrder[multiDispIdx].ToString()))
            {
                if (multiDispIdx < multiDispOrder.Length - 1)
                {
                    int end = multiDispIdx + 1;
                    // Only a group directly after the letter adds shots, one for each character in
                    // it that IUPACCodes accepts.
                    if (multiDispOrder[end] == '(')
                    {
                        while (multiDispOrder[end] != ')' && end < multiDispOrder.Length)
                        {
                            if (IUPACCodes.IsNucleotide(multiDispOrder[end].ToString()))
                                noOfShots++;
                            end++;
                        }
                    }
                }
            }
            return noOfShots;
        }

        /// <summary>
        /// Convert from dispensation order index to trivial multi dispensation index.
        /// </summary>
        /// <returns>Returns the mult index. If out of bounds the input is not modified.</returns>
        [Obsolete("Use method without strings as arguments.", false)]
        public static int ConvertFromDispIndexToMultiDispIndex(int dispOrderIdx, string dispOrder, string multiDispOrder)
        {
            int dispIdx;
            int multiIdx;

            // Both orders are walked in step: one dispensation position matches one letter of
            // multiDispOrder, and a "(...)" group found at the current position is skipped as a
            // whole. Example: dispOrder "AT" with multiDispOrder "A(CG)T" maps index 0 to 0 and
            // index 1 to 5.
            for (dispIdx = 0, multiIdx = 0; dispIdx < dispOrder.Length && multiIdx < multiDispOrder.Length; 
                dispIdx++, multiIdx++)
            {
                if (multiDispOrder[multiIdx] == '(')
                {
                    while (multiDispOrder[multiIdx] != ')' && multiIdx < multiDispOrder.Length)
                    {
                        multiIdx++;
                    }
                    // Step past the ")" so that multiIdx lands on the letter after the group.
                    multiIdx++;
                }
                if (dispIdx == dispOrderIdx)
                    return multiIdx;

            }
            // If problems, return the unmodified input
            return dispOrderIdx;
        }

        /// <summary>
        /// Gets the multi dispensation at dispensation index.
        /// </summary>
        /// <param name="dispIdx">The dispensation order index.</param>
        /// <param name="multiDispOrder">The multi dispensation order.</param>
        /// <returns>A string with the multi dispensation.</returns>
        [Obsolete("Use method without strings as arguments.", false)]
        public static string GetMultiDispensationAtMultiDispIndex(int dispIdx, string multiDispOrder)
        {
            // An index at or past the end returns null.
            if (dispIdx < multiDispOrder.Length)
            {
                if (IUPACCodes.IsNucleotide(multiDispOrder[dispIdx].ToString())) {
                    // The last character has no room for a following group, so it is returned
                    // alone.
                    if (dispIdx < multiDispOrder.Length - 1)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(multiDispOrder[dispIdx]);
                        int end = dispIdx + 1;
                        // A letter followed directly by "(" is returned together with its whole
                        // group. Example: in "A(CG)T", index 0 gives "A(CG)" and index 5 gives
                        // "T".
                        if (multiDispOrder[end] == '(')
                        {
                            while (multiDispOrder[end] != ')' && end < multiDispOrder.Length)
                            {
                                sb.Append(multiDispOrder[end]);
                                end++;
                            }
                            if (end < multiDispOrder.Length)
                                sb.Append(multiDispOrder[end]);
                        }
                        return sb.ToString();
                    }
                }        
                // Characters that IUPACCodes does not accept are returned as a single character.
                return multiDispOrder[dispIdx].ToString();
            }
            return null;
        }

        /// <summary>
        /// Convert from base index to deposit index.
        /// </summary>
        /// <param name="baseIndex">The input list of indices.</param>
        /// <param name="classificationArr">The classification array.</param>
        /// <returns>A list with the disp indexes.</returns>
        public static List<Int32> ConvertFromBaseIndexToDispensationIndex(List<Int32> baseIndex, Int32[] classificationArr)
        {
            // Base indices beyond the total base count add nothing. The result can then be shorter
            // than baseIndex, and its positions no longer line up with the input.
            List<Int32> list = new List<Int32>();
            for (int i = 0; i < baseIndex.Count; i++)
            {
                int bindex = baseIndex[i];
                // res starts at -1 so that the running total is the zero-based index of the last
                // base covered so far. Counts of zero or below add nothing. Example:
                // classification {2,0,1} maps bases 0 and 1 to dispensation 0 and base 2 to
                // dispensation 2.
                int res = -1;
                for (int j = 0; j < classificationArr.GetLength(0); j++)
                {
                    if (classificationArr[j] > 0)
                        res += classificationArr[j];
                    if (res >= bindex)
                    {
                        list.Add(j);
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Converts from base index to deposit index.
        /// </summary>
        /// <param name="index">The input list of indices.</param>
        /// <param name="baseSeq">The base sequence.</param>
        public static int GetBaseCalledIndexWithoutDeleted(int index, string baseSeq)
        {
            // index must be below baseSeq.Length.
            int bcindex = -1;
            // This counts the called bases (those that are not "-") up to and including index,
            // minus one.
            for (int i = 0; i <= index; i++)
            {
                if (baseSeq[i] != '-')
                    bcindex++;
            }
            // A "-" position maps to the next called base, not the previous one. Example: in
            // "A-C", index 1 and index 2 both give 1.
            if (baseSeq[index] == '-')
                bcindex++;
            return bcindex;
        }

        /// <summary>
        /// Convert from base index to dispensation index.
        /// </summary>
        /// <returns>Returns the dispensation at the specified base. Returns -1 if base index out
        /// of range.</returns>
        public static int ConvertFromBaseIndexToDispensationIndex(int baseIndex, Int32[] classificationArr, string baseCalledSeq)
        {
            int index = -1;
            int res = -1;
            int newIndex = -1;
            // baseIndex is first turned into a position among counted bases only. "-" and the four
            // ignored characters from SmartConstants are skipped, and a skipped position resolves
            // to the counted base before it. baseIndex must be below baseCalledSeq.Length.
            for (int i = 0; i <= baseIndex; i++)
            {
                if (baseCalledSeq[i] != '-' && baseCalledSeq[i] != Convert.ToChar(SmartConstants.PyroMarkBaseCallIgnoredCharA)
                    && baseCalledSeq[i] != Convert.ToChar(SmartConstants.PyroMarkBaseCallIgnoredCharC) && baseCalledSeq[i] != Convert.ToChar(SmartConstants.PyroMarkBaseCallIgnoredCharG)
                    && baseCalledSeq[i] != Convert.ToChar(SmartConstants.PyroMarkBaseCallIgnoredCharT))
                    newIndex++;
            }
            baseIndex = newIndex;
            // This is the same cumulative search as in the list overload, and it gives -1 past the
            // total. Example: "A-CG" with baseIndex 2 and classification {1,2} gives called
            // position 1, which is dispensation 1.
            for (int i = 0; i < classificationArr.GetLength(0); i++)
            {
                if (classificationArr[i] > 0)
                    res += classificationArr[i];
                if (res >= baseIndex)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Convert from dispensation index to indexes in the base sequence. If the inserted dispensation
        /// is > 1 nucleotide several indexes in the base sequence will be returned. (e.g. 
        /// ConvertFromDipensationIndexToBaseIndex(13, classificationArr = {2, 1, 4, 4, 4, 2, 6, 4}).
        /// </summary>
        /// <param name="dispIndex">The inserted dispensation to look at.</param>
        /// <param name="classificationArr">The sorted classification array.</param>
        /// <returns>Returns a sorted global index of possible baseSeq indexes. If index out of range
        /// no index is returned (empty list).</returns>
        public static List<int> ConvertFromDispensationIndexToBaseSeqIndex(int dispIndex, int[] classificationArr)
        {
            List<int> baseSeqIndexes = new List<int>();
            int number = 0;
            int start = 0;
            // An index at or beyond the array length gives an empty list, as in the summary's
            // example of 13 against eight entries.
            if (dispIndex < classificationArr.Length)
            {
                // Unlike the base-to-dispensation conversions, this sum includes negative counts,
                // which lower the start.
                for (int i = 0; i < dispIndex; i++)
                {
                    start += classificationArr[i];
                }
                if (dispIndex >= 0)
                {
                    number = classificationArr[dispIndex];
                    // A count of zero or below gives an empty list. Example: {2,1,4} with index 2
                    // gives {3,4,5,6}.
                    if (number > 0)
                    {
                        for (int i = 0; i < number; i++)
                            baseSeqIndexes.Add(start + i);
                    }
                }
            }
            return baseSeqIndexes;
        }

        /// <summary>
        /// Convert from dispensation index to indexes in the base sequence. If the inserted dispensation
        /// is > 1 nucleotide several indexes in the base sequence will be returned. (e.g. 
        /// ConvertFromDipensationIndexToBaseIndex(13, classificationArr = {2, 1, 4, 4, 4, 2, 6, 4}).
        /// </summary>
        /// <param name="dispIndex">The inserted dispensation to look at.</param>
        /// <param name="classificationArr">The sorted classification array.</param>
        /// <param name="newBase">Specified if it is a new nucleotide or a corresponding nucleotide</param>
        /// <returns>Returns a sorted global index of possible baseSeq indexes. If index out of range
        /// no index is returned (empty list).</returns>
        [Obsolete("Use ConvertFromDispensationIndexToBaseSeqIndex instead")]
        public static List<int> ConvertFromDispensationIndexToBaseSeqIndex2(int dispIndex, int[] classificationArr, out bool newBase)
        {
            List<int> baseSeqIndexes = new List<int>();
            int number = 0;
            int start = 0;
            // There is no upper bound check here: dispIndex must be below
            // classificationArr.Length, or the indexing throws.
            for (int i = 0; i < dispIndex; i++)
            {
                start += classificationArr[i];
            }
            if (dispIndex >= 0)
            {
                number = classificationArr[dispIndex];
                if (number > 0)
                {
                    for (int i = 0; i < number; i++)
                        baseSeqIndexes.Add(start + i);
                    // newBase is false when the indices belong to bases already counted for this
                    // dispensation.
                    newBase = false;
                    return baseSeqIndexes;
                }
                else if (number == 0)
                {
                    // A zero count returns start, the index right after the bases of earlier
                    // dispensations, and flags it as new.
                    newBase = true;
                    baseSeqIndexes.Add(start);
                    return baseSeqIndexes;
                }
                else
                    newBase = true;
            }
            else
                newBase = true;
            // A negative count or a negative index returns an empty list with newBase set to true.
            return baseSeqIndexes;
        }

        /// <summary>
        /// Update the marked dispensation(s) index with respect to surrounding bases classification.
        /// </summary>
        /// <param name="markedBasesIndex">The marked dispensation index. Method will update this with
        /// respect to surrounding bases.</param>
        /// <param name="classification">The classification for all dispensations.</param>
        /// <param name="left">Specifies if looking for a left or a right match.</param>
        [Obsolete("This method should only be used for data files prior to version 1.2. In this version"
            + "introns have their own markings.")]
        public static void UpdateMarkedIndex(List<int> markedBasesIndex, int[] classification, bool left)
        {
			// Only the first element of the list is read and replaced, so the list must not be
			// empty.
			int start = markedBasesIndex[0];
            if (left)
            {
                // The search moves left to the nearest dispensation classified 0. It stops at
                // index 0 even if that entry is not 0. Example: {0,1,1,0,1} from 2 gives 0.
                while (classification[start] != 0 && start > 0)
                {
                    start--;
                }
                markedBasesIndex[0] = start;
            }
            else
            {
                // The search moves right to the nearest 0 but stops at the second-to-last index. A
                // start already at or past the last index is clamped to the last index. Example:
                // {0,1,1,0,1} from 2 gives 3.
                if (start < classification.Length - 1)
                {
                    while (classification[start] != 0 && start < classification.Length - 2)
                    {
                        start++;
                    }
                }
                else
                    start = classification.Length - 1;
                markedBasesIndex[0] = start;
            }
        }

        /// <summary>
        /// Splits a dispensation order into the order with and without the leading "E" and "S" dispensations.
        /// </summary>
        /// <param name="inDispensationOrder">The dispensation order.</param>
        /// <param name="outDispensationOrderExclES">The dispensation order without the leading "E" and "S".</param>
        /// <param name="outDispensationOrderInclES">The dispensation order including the leading "E" and "S".</param>
        public static void ConvertDispensationOrders(string inDispensationOrder, out string outDispensationOrderExclES, out string outDispensationOrderInclES)
        {
            // Both outputs start empty, so an empty input yields two empty strings.
            outDispensationOrderInclES = string.Empty;
            outDispensationOrderExclES = string.Empty;
            if (inDispensationOrder.Length > 1)
            {
                // Only the pair "ES" at the start is stripped. A longer order starting with just
                // "E" or "S", such as "EA", is kept whole.
                if (inDispensationOrder[0] == 'E' && inDispensationOrder[1] == 'S')
                {
                    // The including output is always the input unchanged.
                    outDispensationOrderInclES = inDispensationOrder;
                    outDispensationOrderExclES = inDispensationOrder.Substring(2);
                }
                else
                {
                    outDispensationOrderInclES = inDispensationOrder;
                    outDispensationOrderExclES = inDispensationOrder;
                }
            }
            else if (inDispensationOrder.Length > 0)
            {
                // A one-character order of just "E" or "S" counts as the prefix and leaves the
                // excluding output empty.
                if (inDispensationOrder[0] == 'E' || inDispensationOrder[0] == 'S')
                {
                    outDispensationOrderInclES = inDispensationOrder;
                    outDispensationOrderExclES = inDispensationOrder.Substring(1);
                }
                else
                {
                    outDispensationOrderInclES = inDispensationOrder;
                    outDispensationOrderExclES = inDispensationOrder;
                }
            }
        }

        /// <summary>
        /// Converts a one letter quality string to a quality.
        /// </summary>
        /// <param name="qualityString">The quality string.</param>
        /// <returns>The quality.</returns>
        public static Quality ConvertStringToQuality(string qualityString)
        {
            // Convert.ToChar throws for a null string and for any string that is not exactly one
            // character long.
            return ConvertCharToQuality(Convert.ToChar(qualityString));
        }

        /// <summary>
        /// Converts a quality letter to a quality.
        /// </summary>
        /// <param name="qualityChar">The quality letter.</param>
        /// <returns>The quality, or the default quality if the letter is unknown.</returns>
        public static Quality ConvertCharToQuality(char? qualityChar)
        {
            // A null value and an unknown letter both map to default(Quality), the member with
            // value 0, so neither can be told apart from that member.
            if (qualityChar.HasValue)
            {
                switch (qualityChar.Value)
                {
                    // These letters must stay the inverse of ConvertQualityToChar and must match
                    // the Passed, Check and Failed constants used when scanning quality lists.
                    case 'P':
                        return Quality.Passed;
                    case 'C':
                        return Quality.Check;
                    case 'F':
                        return Quality.Failed;
                    case 'U':
                        return Quality.UnAnalyzed;
                    case 'I':
                        return Quality.InsufficentDataForAnalysis;
                    case 'N':
                        return Quality.AnalysisNotSupported;
                    case 'E':
                        return Quality.AnalysisException;
                    default:
                        return default(Quality);
                }
            }
            return default(Quality);
        }

        /// <summary>
        /// Converts a quality to its one letter string.
        /// </summary>
        /// <param name="quality">The quality.</param>
        /// <returns>The letter as a string, or null if the quality has no letter.</returns>
        public static string ConvertQualityToShortString(Quality quality)
        {
            char? qualityChar = ConvertQualityToChar(quality);
            if (qualityChar.HasValue)
                return Convert.ToString(qualityChar.Value);
            return null;
        }

        /// <summary>
        /// Converts a quality to its letter.
        /// </summary>
        /// <param name="quality">The quality.</param>
        /// <returns>The letter, or null if the quality has no letter.</returns>
        public static char? ConvertQualityToChar(Quality quality)
        {
            switch (quality)
            {
                case Quality.Passed:
                    return 'P';
                case Quality.Check:
                    return 'C';
                case Quality.Failed:
                    return 'F';
                case Quality.UnAnalyzed:
                    return 'U';
                case Quality.InsufficentDataForAnalysis:
                    return 'I';
                case Quality.AnalysisNotSupported:
                    return 'N';
                case Quality.AnalysisException:
                    return 'E';
                default:
                    return null;
            }
        }

        /// <summary>
        /// Converts a quality to its descriptive text.
        /// </summary>
        /// <param name="quality">The quality.</param>
        /// <returns>The text, or an empty string if the quality is unknown.</returns>
        public static string ConvertQualityToString(Quality quality)
        {
            switch (quality)
            {
                case Quality.Passed:
                    return "Passed";
                case Quality.Check:
                    return "Check";
                case Quality.Failed:
                    return "Failed";
                case Quality.UnAnalyzed:
                    return "UnAnalyzed";
                case Quality.InsufficentDataForAnalysis:
                    return "Insufficient data for analysis";
                case Quality.AnalysisNotSupported:
                    return "Analysis not supported";
                case Quality.AnalysisException:
                    return "Analysis exception";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets or sets the value used to identify an unanalyzed site.
        /// The default value is set to "UnAnalyzedSite".
        /// </summary>
        public static string UnAnalyzedSiteString
        {
            get { return unAnalyzedSiteString; }
            // Setting this changes the marker for every caller in the process, including
            // GetQualityAtPosition.
            set { unAnalyzedSiteString = value; }
        }

       /// <summary>
       /// Gets or sets the value used to identify a not supported site.
       /// The default value is set to "NotSupportedSite".
       /// </summary>
        public static string NotSupportedSiteString
        {
            get { return notSupportedSiteString; }
            set { notSupportedSiteString = value; }
        }

        /// <summary>
        /// Gets or sets the value used to identify a site with insufficient data.
        /// The default value is set to "InsufficientDataValue".
        /// </summary>
        public static string InsufficientDataString
        {
            get { return insufficientDataString; }
            set { insufficientDataString = value; }
        }

        /// <summary>
        /// Get the brightness tolerance depending on the stringecy level.
        /// </summary>
        /// <param name="level">The stringency level.</param>
        /// <returns>The tolerance range</returns>
        public static StringencyValue ToStringencyValue(StringencyLevel level)
        {
            // A user-defined stringency has no fixed StringencyValue, so it throws instead of
            // mapping.
            switch (level)
            {
                case StringencyLevel.StringencyLow:
                    return StringencyValue.Low;
                case StringencyLevel.StringencyNormal:
                    return StringencyValue.Normal;
                case StringencyLevel.StringencyHigh:
                    return StringencyValue.High;
                case StringencyLevel.StringencyUserDefined:
                    throw new UnsupportedStateException(global::PririRa.Utils.Properties.ExceptionMessages.UserDefinedStringencyValueException);
                default:
                    throw new UnsupportedStateException(global::PririRa.Utils.Properties.ExceptionMessages.UnsupportedStringencyLevel);
            }
        }

        /// <summary>
        /// Gets the color for the given quality. Returns the unanalyzed color for an unknown quality.
        /// </summary>
        /// <param name="quality">The quality.</param>
        public static Color GetColorFromQuality(Quality quality)
        {
            switch (quality)
            {
                case Quality.Passed:
                    return Colors.PassedColor;
                case Quality.Check:
                    return Colors.CheckColor;
                case Quality.Failed:
                    return Colors.FailedColor;
                case Quality.UnAnalyzed:
                    return Colors.UnAnalyzedColor;
                case Quality.AnalysisException:
                    return Colors.AnalysisExceptionColor;
                case Quality.AnalysisNotSupported:
                    return Colors.AnalysisNotSupportedColor;
                case Quality.InsufficentDataForAnalysis:
                    return Colors.InsufficentDataForAnalysisColor;
                default:
                    return Colors.UnAnalyzedColor;
            }
        }

        /// <summary>
        /// Gets the deletion as a string of length given as an input parameter.
        /// </summary>
        /// <param name="length">The length of the deletion string.</param>
        /// <returns>A string with hyphen characters representing a deletion.</returns>
        public static string GetDeletionString(int length)
        {
            // A length of zero gives an empty string; a negative length throws
            // ArgumentOutOfRangeException.
            return new string('-', length);
        }

        /// <summary>
        /// Gets the in del genotype.
        /// </summary>
        /// <param name="genotype">The genotype.</param>
        /// <param name="length">The length.</param>
        public static string GetInDelGenotype(string genotype, int length)
        {
            StringBuilder sb = new StringBuilder();
            string s = GetDeletionString(length);
            // The genotype must contain exactly one "/"; any other count returns an empty string.
            String[] genotypes = genotype.Split('/');
            if (genotypes.Length == 2)
            {
                for (int i = 0; i < genotypes.Length; i++)
                {
                    // An empty side is replaced by the deletion string. Example: "A/" with length
                    // 3 gives "A/---", and "/" gives "---/---".
                    genotypes[i] = string.IsNullOrEmpty(genotypes[i]) ? s : genotypes[i];
                }

                sb.Append(genotypes[0] + "/" + genotypes[1]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Calculates the quality of the dispensations.
        /// </summary>
        /// <param name="classificationArray">The classification array.</param>
        /// <param name="goodBases">The number of good bases.</param>
        /// <param name="uncertainBases">The number of uncertain bases.</param>
        /// <param name="failedBases">The number of failed bases.</param>
        /// <param name="goodDisps">The number of good dispensations.</param>
        /// <param name="uncertainDisps">The number of uncertain dispensations.</param>
        /// <param name="failedDisps">The number of failed dispensations.</param>
        public static void CalculateResultDispQuality(int[] classificationArray, int goodBases, int uncertainBases, int failedBases,
                    out int goodDisps, out int uncertainDisps, out int failedDisps)
        {
            // All three outputs start at zero, so an empty array leaves them at zero.
            goodDisps = 0;
            uncertainDisps = 0;
            failedDisps = 0;
            int count = 0;
            // Each dispensation is placed by the running base total after it: up to goodBases it
            // is good, up to goodBases plus uncertainBases it is uncertain, and above that it is
            // failed. A zero entry takes the band of the total so far. Example: {1,0,2,1} with 1
            // good and 2 uncertain bases gives 2 good, 1 uncertain and 1 failed.
            foreach (int i in classificationArray)
            {
                count += i;
                if (count <= goodBases)
                    goodDisps++;
                else if (count <= (goodBases + uncertainBases))
                    uncertainDisps++;
                else
                    failedDisps++;
            }
        }

        /// <summary>
        /// Gets the quality for the given position and the quality of the base called sequence specified as input.
        /// </summary>
        /// <param name="pos">The position.</param>
        /// <param name="qualityOfBaseCalledSequence">The quality of base called sequence.</param>
        public static Quality GetQualityAtPosition(int pos, List<String> qualityOfBaseCalledSequence)
        {
            // pos is one-based. A null or empty list, or a pos of zero or below, gives
            // InsufficentDataForAnalysis. pos must not exceed the list count.
            if (qualityOfBaseCalledSequence != null && qualityOfBaseCalledSequence.Count > 0 && pos > 0)
            {
                // Entries other than the three marker strings and the brackets and parentheses
                // are parsed as one-letter qualities, and an entry of any other length throws in
                // ConvertStringToQuality.
                // With the default markers, a marker entry falls through to
                // InsufficentDataForAnalysis.
                if (qualityOfBaseCalledSequence[pos - 1] != UnAnalyzedSiteString
                    && qualityOfBaseCalledSequence[pos - 1] != NotSupportedSiteString
                    && qualityOfBaseCalledSequence[pos - 1] != InsufficientDataString
                    && qualityOfBaseCalledSequence[pos - 1] != AnalysisUtils.LeftBracket
                    && qualityOfBaseCalledSequence[pos - 1] != AnalysisUtils.RightBracket
                    && qualityOfBaseCalledSequence[pos - 1] != AnalysisUtils.LeftParenthesis
                    && qualityOfBaseCalledSequence[pos - 1] != AnalysisUtils.RightParenthesis) // save some performance
                    return ConvertStringToQuality(qualityOfBaseCalledSequence[pos - 1]);

                if (qualityOfBaseCalledSequence[pos - 1] == AnalysisUtils.LeftParenthesis 
                    || qualityOfBaseCalledSequence[pos - 1] == AnalysisUtils.RightParenthesis)
                {
                    if (qualityOfBaseCalledSequence.Count > pos)
                        return ConvertStringToQuality(qualityOfBaseCalledSequence[pos]);
                }

                // A "[" or "]" takes the quality of the entry before it. At the first position there
                // is no such entry, and the result is InsufficentDataForAnalysis.
                if (qualityOfBaseCalledSequence[pos - 1] == AnalysisUtils.LeftBracket
                    || qualityOfBaseCalledSequence[pos - 1] == AnalysisUtils.RightBracket)
                {
                    if (pos - 1 > 0)
                        return ConvertStringToQuality(qualityOfBaseCalledSequence[pos - 2]);
                }

                return Quality.InsufficentDataForAnalysis;
            }
            return Quality.InsufficentDataForAnalysis; // this is default value
        }

        /// <summary>
        /// Calculates the last index of Passed, Check or Failed.
        /// </summary>
        /// <param name="currentQualityOfBaseCalledSequence">The current quality of the base called sequence.</param>
        /// <param name="specification">The specification (Passed, Check or Failed).</param>
        /// <returns>The base or -1 if no Passed, Check, Failed base was found.</returns>
        public static int CalculateLastSpecifiedBaseIndex(List<string> currentQualityOfBaseCalledSequence, Quality specification)
        {
            int Ppos;
            int Cpos;
            int Fpos;
            CalculateLastPassedCheckedFailedBaseIndex(currentQualityOfBaseCalledSequence, out Ppos, out Cpos, out Fpos);
            // Only Passed, Check and Failed are looked up; any other quality gives -1.
            switch (specification)
            {
                case Quality.Passed:
                    return Ppos;
                case Quality.Check:
                    return Cpos;
                case Quality.Failed:
                    return Fpos;
            }
            return -1;
        }

        /// <summary>
        /// Calculates the last index of Passed, Check and Failed.
        /// </summary>
        /// <param name="currentQualityOfBaseCalledSequence">The current quality of the base called sequence.</param>
        /// <param name="lastPassedIndexPosition">The last passed bases index</param>
        /// <param name="lastCheckedIndexPosition">The last checked base index or -1 if it does not exist.</param>
        /// <param name="lastFailedIndexPosition">The last failed base index or -1 if no failed 
        /// base index exist.</param>
        public static void CalculateLastPassedCheckedFailedBaseIndex(List<String> currentQualityOfBaseCalledSequence,
            out int lastPassedIndexPosition, out int lastCheckedIndexPosition, out int lastFailedIndexPosition)
        {
            // Each of the three stays -1 when no matching entry exists.
            int lpos = -1;
            int cpos = -1;
            int fpos = -1;
            bool lkFound = false;
            bool ckFound = false;
            bool fkFound = false;
            bool insertionOngoing = false;

            // The scan runs backwards, so the first hit of each letter is its last occurrence.
            // Example: {"P","C","F"} gives 0, 1 and 2.
            for (int i = currentQualityOfBaseCalledSequence.Count - 1; i >= 0; i--)
            {
                // Because the scan runs backwards, a closing "]" or ")" sets the flag, and it
                // stays set for entries further left until a "(" or "[" is met.
                if (currentQualityOfBaseCalledSequence[i].Equals(AnalysisUtils.LeftBracket)
                    || currentQualityOfBaseCalledSequence[i].Equals(AnalysisUtils.LeftParenthesis))
                    insertionOngoing = false;

                if (currentQualityOfBaseCalledSequence[i].Equals(AnalysisUtils.RightBracket)
                    || currentQualityOfBaseCalledSequence[i].Equals(AnalysisUtils.RightParenthesis))
                    insertionOngoing = true;

                // Failed and Check are recorded whatever the flag says; only Passed depends on it.
                if (currentQualityOfBaseCalledSequence[i].Equals(AnalysisUtils.Failed) && !fkFound)
                {
                    fkFound = true;
                    fpos = i;
                }

                if (currentQualityOfBaseCalledSequence[i].Equals(AnalysisUtils.Passed) && !lkFound)
                {
                    // there are 2 cases when a "P" should be marked instead of a "C"
                    // 1) Ordinary case (no multiple dispensation orders)
                    // 2) multiple dispensation orders, but not the end of the dispensation order (e.g. "P" at "(AGT)")
                    if (!insertionOngoing)
                    {
                        lkFound = true;
                        lpos = i;
                    }
                    else if ((i < currentQualityOfBaseCalledSequence.Count - 2)
                        && ((currentQualityOfBaseCalledSequence[i + 1].Equals(AnalysisUtils.Passed)
                            || currentQualityOfBaseCalledSequence[i + 1].Equals(AnalysisUtils.Failed)) 
                            && currentQualityOfBaseCalledSequence[i + 2].Equals(AnalysisUtils.RightParenthesis)))
                    {
                        // While the flag is set, a "P" counts only if it is followed by a "P" or
                        // "F" and then a ")", or if it is second to last and followed by a "P" or
                        // "F". The reported index is then the following entry, which can be an
                        // "F". A "P" that does not count leaves the search open for earlier
                        // entries.
                        lkFound = true;
                        lpos = i + 1;
                    }
                    else if (i == currentQualityOfBaseCalledSequence.Count - 2
                            && (currentQualityOfBaseCalledSequence[i + 1].Equals(AnalysisUtils.Passed)
                            || currentQualityOfBaseCalledSequence[i + 1].Equals(AnalysisUtils.Failed)))
                    {
                        lkFound = true;
                        lpos = i + 1;
                    }
                }

                if (currentQualityOfBaseCalledSequence[i].Equals(AnalysisUtils.Check) && !ckFound)
                {
                    ckFound = true;
                    cpos = i;
                }
            }

            lastPassedIndexPosition = lpos;
            lastCheckedIndexPosition = cpos;
            lastFailedIndexPosition = fpos;
        }
		#endregion Methods
	}
}
