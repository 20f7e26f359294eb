/*
 * Finds the largest or smallest value in a decimal array and returns null when the array is empty.
 */
using System;

namespace PririRa.Utils
{
    public class PyroMath
    {
        public static Decimal? GetMax(decimal[] array)
        {
            Decimal? nul = null;

            Decimal max = 0.0m; ;
            // An empty array returns null instead of the starting value; a null array throws on
            // reading Length.
            if (array.Length < 1)
            {
                return nul;
            }
            // A single pass keeps the running maximum.
            foreach (Decimal val in array)
            {
                if (val > max)
                {
                    max = val;
                }
            }
            return max;
        }

        public static Decimal? GetMin(decimal[] array)
        {
            Decimal? nul = null;

            Decimal min = 100.0m;
            if (array.Length < 1)
            {
                return nul;
            }
            foreach (Decimal val in array)
            {
                if (val < min)
                {
                    min = val;
                }
            }
            return min;
        }
    }

}
