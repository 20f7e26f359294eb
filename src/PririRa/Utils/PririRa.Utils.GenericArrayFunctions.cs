using System;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Text;

namespace PririRa.Utils
{
    /// <summary>
    /// This class provides some basic and general functions for arrays.
    /// </summary>
    /// <typeparam name="T">type of the array element</typeparam>
    public class GenericArrayFunctions<T> where T : struct
    {
        /// <summary>
        /// This method checks if a value is in a array (such as List).
        /// </summary>
        /// <param name="array">The array. To be space effective it should be Collections.IList type.</param>
        /// <param name="value">The value to be checked</param>
        /// <returns></returns>
        public static bool IsMemberOfArray( IEnumerable<T> array, T value )
        {
            // This is a linear scan that stops at the first match. It uses Equals on T and never
            // calls IEquatable through the collection.
            foreach ( T element in array )
                if ( value.Equals( element ) )
                    return true;

            return false;
        }

        /// <summary>
        /// This method compare each value wise the two arrays. 
        /// Both have to be the same type.
        /// </summary>
        /// <param name="array1">1st array</param>
        /// <param name="array2">2nd array</param>
        /// <returns>Returns true if both arrays are null, or if both have the same length and all elements at the same position are equal, otherwise it returns false</returns>
        public static bool AreEqual( T[] array1, T[] array2 )
        {
            // Two null arrays count as equal, while one null array or a difference in length
            // counts as unequal.
            if ( array1 == null && array2 == null )
            {
                return true;
            }
            if ( array1 == null || array2 == null || array1.Length != array2.Length )
            {
                return false;
            }
            for ( int i = 0; i < array1.Length; i++ )
            {
                // The loop returns false as soon as the elements at some position are not Equal. So
                // true for non-null arrays means that every position matches; for example {1,2}
                // and {3,4} give false and {1,2} with itself gives true. An empty pair gives true.
                if ( !array1[i].Equals(array2[i]) )
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// This method will return the value array as a string. Every value will be seperated with the given separator.
        /// </summary>
        /// <param name="array">The source value array</param>
        /// <param name="separator">A separator which is used to devide each value element (must be a conversitonsafe string charecter/number)</param>
        /// <returns>a string with all values of the array seperated by the seperators</returns>
        public static string ConvertToString( T[] array, char separator )
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            string result = "";
            if ( ( array == null ) || ( array.Length == 0 ) )
            {
                return result;
            }
            foreach ( T item in array )
            {
                // The current culture is used here, so a double such as 1.5 is written as "1,5" in
                // German. The result may then not parse with the ';' parsers of ArrayAsString.
                result += Convert.ToString( item, culture ) + separator;
            }

            // TrimEnd removes every trailing separator. An item whose own text ends in that
            // character loses it too.
            return result.TrimEnd( separator );
        }


        /// <summary>
        /// This method creates a string as repetition of a value
        /// </summary>
        /// <param name="defaultValue">the value which should be repeated</param>
        /// <param name="length">the number of repetitions</param>
        /// <returns>a string with the given value as repetition</returns>
        public static string GetStringOfItems( T defaultValue, int length )
        {
            StringBuilder stringOfItems = new StringBuilder( length );
            for ( int i = 0; i < length; i++ )
            {
                // The value is appended by its ToString, so true repeated 3 times gives
                // "TrueTrueTrue".
                stringOfItems.Append( defaultValue );
            }
            return stringOfItems.ToString();
        }


        /// <summary>
        /// Creates an array and fills it with the default value
        /// </summary>
        /// <param name="defaultValue">the default value to fill the array with</param>
        /// <param name="length">number of elements the array should have</param>
        /// <returns>the filled array</returns>
        public static T[] CreateArray( T defaultValue, int length )
        {
            T[] newArray = new T[ length ];
            for ( int i = 0; i < length; i++ )
            {
                newArray[ i ] = defaultValue;
            }
            return newArray;
        }

        /// <summary>
        /// This method compares a array with an other
        /// and returns a array of bool with false, if both elements were not the same.
        /// both have to be in the same length
        /// </summary>
        /// <param name="array1">first array</param>
        /// <param name="array2">second array</param>
        /// <returns>the array with false entries, where both arrays differ</returns>
        public static bool[] ArrayDiffAtPositions( T[] array1, T[] array2 )
        {
            // Returns null, and not an empty array, when either array is null or the lengths
            // differ.
            if ( array1 == null || array2 == null || array1.Length != array2.Length )
                return null;

            bool[] newarray = new bool[ array1.Length ];

            for ( int i = 0; i < array1.Length; i++ )
            {
                // An entry is true where the elements are equal and false where they differ.
                newarray[ i ] = array1[ i ].Equals( array2[ i ] );
            }
            return newarray;
        }

        /// <summary>
        /// This method runs over a array and creates a sting of IDs which mark position in the array,
        /// The positions are detected with the (value != valueNotToBeIncluded)
        /// </summary>
        /// <param name="array">an array</param>
        /// <param name="separator">a char as separator, e.g. ";"</param>
        /// <param name="valueNotToBeIncluded">value to detect the positions not to be included</param>
        /// <returns>returns the a ID list with the positions, the returned index start with 1 not with zero</returns>
        public static string Array2StringValue( T[] array, char separator, T valueNotToBeIncluded )
        {
            string idList = string.Empty;
            // The positions are 1-based. For example {0,5,0,7} with an excluded value of 0 gives
            // "2;4". The array must not be null.
            for ( int i = 0; i < array.Length; i++ )
            {
                if ( !array[ i ].Equals( valueNotToBeIncluded ) )
                {
                    // The separator goes in only before the second and later ids, so there is no
                    // leading or trailing separator.
                    if ( !string.IsNullOrEmpty( idList ) )
                    {
                        idList += separator;
                    }
                    idList += i + 1;
                }
            }
            return idList;
        }

        /// <summary>
        /// This method compares a array with an other
        /// and returns the positions where both arrays hold equal values
        /// both have to be in the same length
        /// </summary>
        /// <param name="array1">first array</param>
        /// <param name="array2">second array</param>
        /// <returns>The list of positions as string</returns>
        public static string ArrayDiffPos( T[] array1, T[] array2 )
        {
            string result = "";

            if ( array1 == null || array2 == null || array1.Length != array2.Length )
                return result;

            for ( int i = 0; i < array1.Length; i++ )
            {
                // The positions are 0-based here, unlike in Array2StringValue, and they are listed
                // where the elements are equal.
                if ( array1[ i ].Equals( array2[ i ] ) )
                    result += i + IntegrityGuard2.StringTable.Get( 4070 );
            }

            // This trims ',' on the assumption that the appended suffix ends in a comma.
            return result.TrimEnd( ',' );
        }

        /// <summary>
        /// This method compares a array with an other
        /// and returns the first position where both arrays hold equal values,
        /// or the array length if there is none.
        /// both have to be in the same length, otherwise -1 is returned
        /// </summary>
        /// <param name="array1"></param>
        /// <param name="array2"></param>
        /// <returns></returns>
        public static int ArrayDiffOnePos( T[] array1, T[] array2 )
        {
            int result = -1;

            if ( array1 != null && array2 != null && array1.Length == array2.Length )
            {
                // The loop counter doubles as the result. With no equal position it ends at
                // array1.Length, and two empty arrays give 0.
                for ( result = 0; result < array1.Length; result++ )
                {
                    if ( array1[ result ].Equals( array2[ result ] ) )
                    {
                        break;
                    }
                }
            }

            return result;
        }

    }
}
