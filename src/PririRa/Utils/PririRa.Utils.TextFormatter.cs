/*
 * Removes every occurrence of one string-table entry from the text, then inserts another table
 * entry after every groupLength-th remaining character.
 */
using System;
using System.Text;

namespace PririRa.Utils
{
    /// <summary>
    /// Class to  format sequence text
    /// </summary>
    public static class TextFormatter
    {
        /// <summary>
        /// group the text
        /// </summary>
        /// <param name="text"></param>
        /// <param name="groupLength"></param>
        /// <returns></returns>
        public static string GrouptText( string text, int groupLength )
        {
            StringBuilder sb = new StringBuilder();
            string tmp = text.Replace( IntegrityGuard2.StringTable.Get( 4076 ), "" );
            for ( int i = 0; i < tmp.Length; i++ )
            {
                // With groupLength 3 and seven characters, the inserted string follows indices 2
                // and 5. A length that is an exact multiple therefore ends with the inserted
                // string. A groupLength of 0 throws a DivideByZeroException for non-empty text.
                if ( ( i + 1 ) % groupLength == 0 )
                {
                    sb.Append( tmp[ i ] );
                    sb.Append( IntegrityGuard2.StringTable.Get( 4082 ) );
                }
                else
                {
                    sb.Append( tmp[ i ] );
                }
            }
            return sb.ToString();
        }
    }
}
