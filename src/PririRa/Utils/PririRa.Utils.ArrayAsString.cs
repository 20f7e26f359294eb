using System;
using System.Text;
using System.Xml;
using System.Globalization;

namespace PririRa.Utils
{
    /// <summary>
    /// This class constructs a string for a given array, 
    /// separating the element with a ';'.
    /// </summary>
    public static class ArrayAsString
    {
        #region methodes
        /// <summary>
        /// Returns the string of all elements in an array
        /// </summary>
        /// <param name="in_array"></param>
        /// <returns></returns>
        public static string ToString( decimal[] in_array )
        {
            // A null decimal array gives an empty string, the same result as an empty array.
            if ( in_array == null )
                return "";

            // The capacity is only a starting size of one char per element; the builder grows as
            // needed.
            StringBuilder sb = new StringBuilder( in_array.Length );
            NumberFormatInfo NFO = CultureInfo.CreateSpecificCulture( IntegrityGuard2.StringTable.Get( 3580 ) ).NumberFormat;

            foreach ( decimal element in in_array )
            {
                // Math.Round on a decimal uses the to-even midpoint rule by default, so 2.345
                // becomes 2.34 and 2.355 becomes 2.36.
                string elementAsString = Convert.ToString( Math.Round( element, 2 ), NFO );
                sb.Append( elementAsString );
                // A separator follows every element, so a non-empty array always yields text
                // ending in the separator.
                sb.Append( IntegrityGuard2.StringTable.Get( 3594 ) );
            }
            return sb.ToString();
        }

        /// <summary>
        /// Constructs array from a string
        /// </summary>
        /// <param name="strArray" type="string">
        /// <para></para>
        /// </param>
        public static decimal[] ToDecimals( string strArray )
        {
            if ( string.IsNullOrEmpty( strArray ) )
                return new decimal[ 0 ];

            // TrimEnd removes all trailing ';', so "1;2;;" yields ["1","2"]. An empty piece
            // inside, as in "1;;2", or input of just ";" (which trims to "" and splits into [""]),
            // leads to a FormatException in the parse step below.
            string[] array_temp2 = strArray.TrimEnd( ';' ).Split( ';' );
            decimal[] newarray = new decimal[ array_temp2.Length ];
            int count = 0;

            foreach ( string arrelem in array_temp2 )
            {
                // XmlConvert parses in the XML schema form, with '.' as the decimal point whatever
                // the current culture, so "1,5" throws a FormatException instead of giving 1.5.
                decimal decvalue = XmlConvert.ToDecimal( arrelem );
                newarray[ count ] = decvalue;
                count++;
            }

            return newarray;
        }

        /// <summary>
        /// Constructs array from a string
        /// </summary>
        /// <param name="strArray"></param>
        /// <returns></returns>
        public static double[] ToDouble( string strArray )
        {
            if ( string.IsNullOrEmpty( strArray ) )
            {
                return new double[ 0 ];
            }

            string[] array_temp2 = strArray.TrimEnd( ';' ).Split( ';' );
            double[] newarray = new double[ array_temp2.Length ];
            int count = 0;

            foreach ( string arrelem in array_temp2 )
            {
                double decvalue = XmlConvert.ToDouble( arrelem );
                newarray[ count ] = decvalue;
                count++;
            }

            return newarray;
        }

        /// <summary>
        /// Returns the string of all elements in an array
        /// </summary>
        /// <param name="in_array"></param>
        /// <returns></returns>
        public static string ToString( int[] in_array )
        {
            StringBuilder sb = new StringBuilder( in_array.Length );
            NumberFormatInfo NFO = CultureInfo.CreateSpecificCulture( IntegrityGuard2.StringTable.Get( 3600 ) ).NumberFormat;

            foreach( int element in in_array )
            {
                // The int is widened to decimal, which is exact for every int, so only the
                // formatting path changes, not the value.
                decimal tmp = ( decimal )element ;
                string elementAsString = Convert.ToString( tmp, NFO );
                sb.Append( elementAsString );
                sb.Append( IntegrityGuard2.StringTable.Get( 3614 ) );
            }
            return sb.ToString();
        }

        /// <summary>
        /// Constructs array from a string
        /// </summary>
        /// <param name="strArray"></param>
        /// <returns></returns>
        public static int[] ToIntegers( string strArray )
        {
            if ( string.IsNullOrEmpty( strArray ) )
                return new int[ 0 ];

            string[] array_temp2 = strArray.TrimEnd( ';' ).Split( ';' );
            int[] newarray = new int[ array_temp2.Length ];
            int count = 0;

            foreach ( string arrelem in array_temp2 )
            {
                // Pieces outside the int range throw an OverflowException instead of being
                // clipped.
                int intvalue = XmlConvert.ToInt32( arrelem );
                newarray[ count ] = intvalue;
                count++;
            }

            return newarray;
        }


        /// <summary>
        /// Returns the string of all elements in an array
        /// </summary>
        /// <param name="in_array"></param>
        /// <returns></returns>
        public static string ToString( long[] in_array )
        {
            StringBuilder sb = new StringBuilder( in_array.Length );
            NumberFormatInfo NFO = CultureInfo.CreateSpecificCulture( IntegrityGuard2.StringTable.Get( 3620 ) ).NumberFormat;

            foreach ( long element in in_array )
            {
                string elementAsString = Convert.ToString( element, NFO );
                sb.Append( elementAsString );
                sb.Append( IntegrityGuard2.StringTable.Get( 3634 ) );
            }
            return sb.ToString();
        }

        /// <summary>
        /// Constructs array from a string
        /// </summary>
        /// <param name="strArray"></param>
        /// <returns></returns>
        public static long[] ToLongs( string strArray )
        {
            if ( string.IsNullOrEmpty( strArray ) )
                return new long[ 0 ];

            string[] array_temp2 = strArray.TrimEnd( ';' ).Split( ';' );
            long[] newarray = new long[ array_temp2.Length ];
            int count = 0;

            foreach ( string arrelem in array_temp2 )
            {
                long longvalue = XmlConvert.ToInt64( arrelem );
                newarray[ count ] = longvalue;
                count++;
            }

            return newarray;
        }


        /// <summary>
        /// Returns the string of all elements in an array
        /// </summary>
        /// <param name="in_array"></param>
        /// <returns></returns>
        public static string ToString( bool[] in_array )
        {
            StringBuilder sb = new StringBuilder( in_array.Length );
            NumberFormatInfo NFO = CultureInfo.CreateSpecificCulture( IntegrityGuard2.StringTable.Get( 3640 ) ).NumberFormat;
            foreach ( bool element in in_array )
            {
                // Convert.ToBoolean on a bool ignores the format provider and yields "True" or
                // "False".
                string elementAsString = Convert.ToString( element, NFO );
                sb.Append( elementAsString );
                sb.Append( IntegrityGuard2.StringTable.Get( 3654 ) );
            }
            return sb.ToString();
        }

        /// <summary>
        /// Constructs array from a string
        /// </summary>
        /// <param name="strArray"></param>
        /// <returns></returns>
        public static bool[] ToBooleans( string strArray )
        {
            if ( string.IsNullOrEmpty( strArray ) )
                return new bool[ 0 ];

            string[] array_temp2 = strArray.TrimEnd( ';' ).Split( ';' );
            bool[] newarray = new bool[ array_temp2.Length ];
            int count = 0;

            foreach ( string arrelem in array_temp2 )
            {
                // Convert.ToBoolean accepts "True" or "False" in any letter case, with surrounding
                // whitespace. A piece such as "1" or "yes" throws a FormatException.
                bool boolvalue = Convert.ToBoolean( arrelem );
                newarray[ count ] = boolvalue;
                count++;
            }

            return newarray;
        }
        #endregion

    }
}
