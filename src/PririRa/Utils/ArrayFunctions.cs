using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PririRa.Utils
{

    /// <summary>Utils.ArrayFunctions - methods to compare Array's which includes comparing
    /// each element inside the Array.</summary>
    public class ArrayFunctions
    {
        /// <summary>
        /// Linear scan. An empty sequence gives false, and a null one throws
        /// NullReferenceException.
        /// </summary>
        public static bool IsMemberOfArray(IEnumerable<int> array, int value)
        {
            foreach (var x in array)
            {
                if (value == x)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// compares two integer arrays - returns false if the the size of the arrays are different
        /// </summary>
        /// <param name="array1">The int array 1.</param>
        /// <param name="array2">The int array 2.</param>
        /// <returns>bool state, true if both are the same</returns>
        public static bool AreEqual(int[] array1, int[] array2)
        {
            // Two nulls count as equal, while one null or differing lengths count as unequal. Two
            // empty arrays are equal.
            if (array1 == null && array2 == null)
                return true;
            if (array1 == null || array2 == null || array1.Length != array2.Length)
                return false;
            {
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] != array2[i])
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// compares two bool arrays - returns false if the the size of the arrays are different
        /// </summary>
        /// <param name="array1">The bool array 1.</param>
        /// <param name="array2">The bool array 2.</param>
        /// <returns>bool state, true if both are the same</returns>
        public static bool AreEqual(bool[] array1, bool[] array2)
        {
            if (array1 == null && array2 == null)
                return true;
            if (array1 == null || array2 == null || array1.Length != array2.Length)
                return false;

            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// compares two decimal arrays - returns false if the the size of the arrays are different
        /// </summary>
        /// <param name="array1">The decimal array 1.</param>
        /// <param name="array2">The decimal array 2.</param>
        /// <returns>bool state, true if both are the same</returns>
        public static bool AreEqual(decimal[] array1, decimal[] array2)
        {
            if (array1 == null && array2 == null)
                return true;
            if (array1 == null || array2 == null || array1.Length != array2.Length)
                return false;

            for (int i = 0; i < array1.Length; i++)
            {
                // Decimal == compares numeric value, so 1.0m and 1.00m match despite their
                // different scale.
                if (array1[i] != array2[i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// compares two double arrays - returns false if the the size of the arrays are different
        /// </summary>
        /// <param name="array1">The double array 1.</param>
        /// <param name="array2">The double array 2.</param>
        /// <returns>bool state, true if both are the same</returns>
        public static bool AreEqual(double[] array1, double[] array2)
        {
            if (array1 == null && array2 == null)
                return true;
            if (array1 == null || array2 == null || array1.Length != array2.Length)
                return false;

            for (int i = 0; i < array1.Length; i++)
            {
                // Uses ==, so a NaN in the same position makes the arrays unequal, while 0.0 and
                // -0.0 match.
                if (array1[i] != array2[i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// compares two float arrays - returns false if the the size of the arrays are different
        /// </summary>
        /// <param name="array1">The float array 1.</param>
        /// <param name="array2">The float array 2.</param>
        /// <returns>bool state, true if both are the same</returns>
        public static bool AreEqual(float[] array1, float[] array2)
        {
            if (array1 == null && array2 == null) return true;
            if (array1 == null || array2 == null) return false;
            if (array1.Length != array2.Length) return false;
            for (int i = 0; i < array1.Length; i++)
            {
                // Same == rule as for doubles: NaN never matches, while 0f and -0f do.
                if (array1[i] != array2[i]) return false;
            }
            return true;
        }

        /// <summary>
        /// List the values of ints in an array in a string, separated by ;
        /// </summary>
        /// <param name="array">int array</param>
        /// <returns>All elements of the array as string, separated by a ;</returns>
        public static string ConvertToString(int[] array)
        {
            string tmp = "";
            // Null and empty input both give "", so the result cannot tell them apart.
            if (array == null || array.Length == 0)
                return tmp;
            foreach (int value in array)
            {
                // {1, 2, 3} gives "1;2;3". TrimEnd removes only the final separator, because no
                // int's text contains ';'.
                tmp += value + ";";
            }

            return tmp.TrimEnd(';');
        }

        /// <summary>
        /// Creates a String containing a defined number of chars
        /// </summary>
        /// <param name="defaultChar">Char to put into the string</param>
        /// <param name="length">Number of Chars in the string</param>
        /// <returns>String with a number of chars</returns>
        public static string GetStringOfChars(char defaultChar, int length)
        {
            // A negative length throws ArgumentOutOfRangeException here, and zero gives an empty
            // string.
            System.Text.StringBuilder defaultStr = new System.Text.StringBuilder(length);

            for (int i = 0; i < length; i++)
            {
                defaultStr.Append(defaultChar);
            }

            return defaultStr.ToString();
        }

        /// <summary>
        /// Creates an array of any value type with every element set to the value.
        /// </summary>
        public static T[] CreateArray<T>(T defaultValue, int length) where T : struct
        {
            return GenericArrayFunctions<T>.CreateArray(defaultValue, length);
        }

        /// <summary>
        /// Creates a Array with a defined number of elements all have the same value
        /// </summary>
        /// <param name="defaultValue">Value to put into the array</param>
        /// <param name="length">Number of elements in the array</param>
        /// <returns>Return an array with a number of elements</returns>
        public static int[] CreateArray(int defaultValue, int length)
        {
            // A negative length throws OverflowException, and zero yields an empty array.
            int[] array = new int[length];
            for (int i = 0; i < length; i++)
            {
                array[i] = defaultValue;
            }
            return array;
        }

        /// <summary>
        /// List the values of bools in an array in a string, separated by ;
        /// </summary>
        /// <param name="array">bool array</param>
        /// <returns>converted string return</returns>
        public static string ConvertToString(bool[] array)
        {
            string tmp = "";

            if (array == null || array.Length == 0)
                return tmp;
            foreach (bool value in array)
            {
                // bool.ToString writes "True" and "False", so {true, false} becomes "True;False".
                tmp += value + ";";
            }

            return tmp.TrimEnd(';');
        }

        /// <summary>
        /// convert the given values of a decimal values into a one row string
        /// with the separator token ';'
        /// </summary>
        /// <param name="array">decimal array</param>
        /// <returns>converted string return</returns>
        public static string ConvertToString(decimal[] array)
        {
            string tmp = "";

            if (array == null || array.Length == 0)
                return tmp;

            foreach (decimal value in array)
            {
                // Values use the current culture's number format, so 1.5m may appear as "1,5". The
                // ';' separator keeps such values apart.
                tmp += value + ";";
            }

            return tmp.TrimEnd(';');
        }

        /// <summary>
        /// Berechnet die Differenzen der beiden bool arrays, wobei die Position 
        /// der Differenz auf true gesetzt ist, ansonsten steht eine false in der Position.
        /// </summary>
        /// <param name="array1"></param>
        /// <param name="array2">beide Arrays muessen die gleiche Dimension aufweisen.</param>
        /// <returns>bool Array mit true falls die Werte an der Position ungleich sind. ansonsten false</returns>
        public static bool[] ArrayDiffAtPositions(bool[] array1, bool[] array2)
        {
            // Null or mismatched input yields null rather than an empty array, so callers must
            // check for it.
            if (array1 == null || array2 == null || array1.Length != array2.Length)
                return null;

            bool[] array = new bool[array1.Length];
            for (int i = 0; i < array1.Length; i++)
            {
                // {true, false} against {true, true} gives {false, true}.
                array[i] = !(array1[i] == array2[i]);
            }
            return array;
        }

        public static string BooleanArray2StringValue(bool[] boolArray, string separator)
        {
            string result = string.Empty;

            // A null boolArray throws, and with no true element the result is empty. Positions are
            // 1-based: {false, true, true} with "," gives "2,3".
            for (int counter = 0; counter < boolArray.Length; counter++)
            {
                if (boolArray[counter])
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        result += separator;
                    }

                    result = result + (counter + 1);
                }
            }

            return result;
        }

        /// <summary>
        /// Change the int array into a string with the 1-based positions of all elements other than -1, delimited by separator
        /// </summary>
        /// <param name="intArray"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string IntArray2StringValue(int[] intArray, string separator)
        {
            string result = string.Empty;

            if (intArray != null)
            {
                for (int counter = 0; counter < intArray.Length; counter++)
                {
                    // -1 marks an unset element, so {5, -1, 0} with ";" gives "1;3". Null input
                    // gives an empty string.
                    if (intArray[counter] != -1)
                    {
                        if (!string.IsNullOrEmpty(result))
                        {
                            result += separator;
                        }
                        result = result + (counter + 1);
                    }
                }
            }


            return result;
        }

        /// <summary>
        /// Convert an array into a delimited string of its 1-based positions.
        /// </summary>
        /// <param name="array">Array var</param>
        /// <param name="separator">char used to delimit converted values.</param>
        /// <returns>string of positions.</returns>
        public static string DecimalArray2StringValue(Object[] array, string separator)
        {
            string result = string.Empty;

            if (array != null)
            {
                // Element values are never read and every position is listed, so three elements
                // with "," give "1,2,3".
                for (int counter = 0; counter < array.Length; counter++)
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        result += separator;
                    }
                    result = result + (counter + 1);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the positions where 2 boolean arrays are at the same position not equal.
        /// </summary>
        /// <param name="array1">contains the source array.</param>
        /// <param name="array2">contains the compare array.</param>
        /// <returns>empty on errors or if they are equal, or string with '1,2,3...' style.</returns>
        public static string ArrayDiffPos(bool[] array1, bool[] array2)
        {
            string result;

            result = "";
            if (array1 == null || array2 == null || array1.Length != array2.Length)
                return result;

            for (int i = 0; i < array1.Length; i++)
            {
                if (array1[i] != array2[i])
                {
                    // Positions here are 0-based, unlike the 1-based helpers above: {true, false,
                    // true} against {true, true, false} gives "1,2".
                    result += i + ",";
                }
            }

            return result.TrimEnd(',');
        }

        /// <summary>
        /// Vergleicht zwei bool arrays 
        /// </summary>
        /// <param name="array1">Array1</param>
        /// <param name="array2">Array2</param>
        /// <returns>Position of the first difference</returns>
        public static int ArrayDiffOnePos(bool[] array1, bool[] array2)
        {
            // -1 is returned for null input or differing lengths.
            int pos = -1;

            if (array1 != null && array2 != null && array1.Length == array2.Length)
            {
                for (pos = 0; pos < array1.Length; pos++)
                {
                    if (array1[pos] != array2[pos]) break;
                }
            }

            // When the arrays are equal the loop ends at Length, so no difference returns
            // array1.Length. Two empty arrays return 0.
            return pos;
        }




    } /*class*/
} /*namespace*/
