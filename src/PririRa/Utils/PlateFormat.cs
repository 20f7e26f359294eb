/*
 * Converts between zero-based well numbers and lettered well names such as "B3" for the two
 * supported plate layouts, and reorders row-ordered well numbers into column order. Each public
 * method switches on the PlateFormats value and delegates to a per-layout helper, while
 * ConvertToColumnSorted relies on NrRows and NrColumns for the plate size. Well numbers run left
 * to right along a row, then down to the next row.
 */
using System;
using System.Collections.Generic;
using PririRa.Utils;
using PririRa.Exceptions;
using PririRa.Utils.Properties;

namespace PririRa.Utils
{
    public class PlateFormat
    {
        /// <summary>
        /// Every member is static, so the private constructor keeps callers from creating
        /// instances.
        /// </summary>
        private PlateFormat()
        {
            // Uninstanceable
        }

        /// <summary>
        /// Any format other than the two listed gives -1 rather than an exception, so loops bounded
        /// by this value simply do not run.
        /// </summary>
        public static int NrRows(PlateFormats format)
        {
            switch(format)
            {
                case PlateFormats.EightByTwelve: { return 8; }
                case PlateFormats.EightByThree: { return 3; }
                default: { return -1; }
            }
        }

        public static int NrColumns(PlateFormats format)
        {
            switch(format)
            {
                case PlateFormats.EightByTwelve: { return 12; }
                case PlateFormats.EightByThree: { return 8; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Unlike NrRows and NrColumns, an unlisted format throws here instead of returning a
        /// sentinel.
        /// </summary>
        public static string WellName(PlateFormats format, int wellNr)
        {
            switch(format)
            {
                case PlateFormats.EightByTwelve:
                {
                    return TwelveByEightWellNrToWellName(wellNr);
                }
                case PlateFormats.EightByThree:
                {
                    return EightByThreeWellNrToWellName(wellNr);
                }
                default: 
                {
                    throw new UnsupportedStateException(ExceptionMessages.SupportedPlateFormats);
                }
            }
        }

        /// <summary>
        /// Inverse of WellName for the same format, so WellNumber(f, WellName(f, n)) gives back n
        /// for a valid n.
        /// </summary>
        public static int WellNumber(PlateFormats format, string wellName)
        {
            switch(format)
            {
                case PlateFormats.EightByTwelve:
                {
                    return TwelveByEightWellNameToWellNr(wellName);
                }
                case PlateFormats.EightByThree:
                {
                    return EightByThreeWellNameToWellNr(wellName);
                }
                default: 
                {
                    throw new UnsupportedStateException(ExceptionMessages.SupportedPlateFormats);
                }
            }
        }

        static private int TwelveByEightWellNameToWellNr(string wellName)
        {
            int nrOfColumns = 12;
            // Subtracting the character code of 'A' from the first character gives the zero-based
            // row, so 'B' gives 1.
            int row = Convert.ToInt32(wellName[0]) - Convert.ToInt32('A');
            // Everything after the letter is parsed as the one-based column; Convert.ToInt32
            // throws a FormatException if that text is not a number.
            int x = Convert.ToInt32(wellName.Substring(1));
            // Minus one because it starts at 1 and not 0
            return row * nrOfColumns + (x - 1); 
        }

        static private int EightByThreeWellNameToWellNr(string wellName)
        {
            int nrOfColumns = 8;
            int row = Convert.ToInt32(wellName[0]) - Convert.ToInt32('A');
            int x = Convert.ToInt32(wellName.Substring(1));
            // Minus one because it starts at 1 and not 0
            return row * nrOfColumns + (x - 1);
        }

        static private string TwelveByEightWellNrToWellName(int wellNr)
        {
            // A twelve-column plate with eight rows has 96 wells, numbered 0 to 95.
            if(wellNr > 95 || wellNr < 0)
            { 
                throw new PyroSmartException(ExceptionMessages.UnallowedWellNumber0to95);
            }
            int nrOfColumns = 12;
            // Division gives the row and the remainder the column, so 14 gives row 1 and x = 2 + 1
            // = 3, which is "B3".
            int row = wellNr / nrOfColumns;
            int x = (wellNr % nrOfColumns) + 1; //Add one because it starts at 1 and not at 0
            string rowChar = ((char)(row + 65)).ToString(); //This works because char can be casted to int and back
            string wellColumn = x.ToString();
            return rowChar + wellColumn;
        }

        static private string EightByThreeWellNrToWellName(int wellNr)
        {
            // Eight columns by three rows gives 24 wells, numbered 0 to 23.
            if(wellNr > 23 || wellNr < 0)
            { 
                throw new PyroSmartException(ExceptionMessages.UnallowedWellNumber0to23);
            }
            int nrOfColumns = 8;
            // For 23: row 23 / 8 = 2 and x = 23 % 8 + 1 = 8, so 65 + 2 is 'C' and the name is
            // "C8".
            int row = wellNr / nrOfColumns;
            int x = (wellNr % nrOfColumns) + 1; //Add one because it starts at 1 and not at 0
            string rowChar = ((char)(row + 65)).ToString(); //This works because char can be casted to int and back
            string wellColumn = x.ToString();
            return rowChar + wellColumn;
        }

        /// <summary>
        /// Sorts a row-sorted list like { 0,1,2,3 } (on a 2x2 plate)
        /// into a column-sorted list: { 0,2,1,3 }.
        /// </summary>
        /// 
        /// <param name="RowSortedArray">Array that is sorted by row: { 0,1,2,3 }</param>
        /// <returns>Array that is column-sorted: { 0,2,1,3 }</returns>
        static public int[] ConvertToColumnSorted(int[] RowSortedArray, PlateFormats format)
        {
            List<int> ColumnSortedAppended = new List<int>();

            List<int> orderedList = new List<int>();

            // For an unlisted format both sizes are -1, so both loops are skipped and the result
            // is an empty array.
            int NrRows = PlateFormat.NrRows(format);
            int NrColumns = PlateFormat.NrColumns(format);
            int number = 0;
            for(int i = 0; i < NrColumns; i++)
            {
                for(int j = 0; j < NrRows; j++)
                {
                    // i is the column and j the row, so on the twelve-column plate the order
                    // starts 0, 12, 24, ... 84, then 1, 13 and so on.
                    number = i + j * NrColumns;
                    orderedList.Add(number);
                }
            }

            // The outer loop follows the expected column order, so the input's own order does not
            // matter: { 1, 12, 0 } becomes { 0, 12, 1 }. Numbers outside the plate are dropped,
            // and a number repeated in the input is added once per repeat.
            foreach(int expectedNumber in orderedList)
            {
                foreach(int receivedNumber in RowSortedArray)
                {
                    if(expectedNumber == receivedNumber)
                    {
                        ColumnSortedAppended.Add(expectedNumber);
                    }

                }
            }


            return ColumnSortedAppended.ToArray();

        }

        

    }
}
