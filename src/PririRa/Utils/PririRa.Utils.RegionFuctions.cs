/*
 * Right-pads every string in the array with '-' to the length of the longest one. The array is
 * changed in place, and the same array is returned.
 */
using System;

namespace PririRa.Utils
{
    public class RegionFuctions
    {
        public static string[] AlleleArrayCompletion( string[] alleles )
        {
            int numOfChars = 0;
            // calculate the max number of characters
            foreach ( string allele in alleles )
            {
                numOfChars = Math.Max( numOfChars, allele.Length );
            }
            int i = 0;
            // complete allele base with '-'
            foreach ( string allele in alleles )
            {
                // Writing to the array while a foreach runs over it is allowed for arrays; for
                // example {"A","TTC"} becomes {"A--","TTC"}.
                alleles[i] = allele.PadRight( numOfChars, '-' );
                i++;
            }
            return alleles;
        }
    }
}
