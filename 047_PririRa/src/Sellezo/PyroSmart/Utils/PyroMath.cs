using System;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Utils
{
    /// <summary>
    /// Math functionality
    /// </summary>
    public class PyroMath
    {
        #region Public Methods
        /// <summary>
        /// Returns the max value of an array
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static decimal? GetMax(decimal[] array)
        {
            // The starting value is 0, so an array of only negative values returns 0 instead of
            // its true maximum.
            decimal max = 0.0m;

            // A null array throws before this check; an empty one gives null.
            if (array.Length < 1)
                return null;

            foreach (decimal val in array)
            {
                if (val > max)
                    max = val;
            }
            return max;
        }

        /// <summary>
        /// Returns the min value of an array
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static decimal? GetMin(decimal[] array)
        {
            // The starting value is 100, so when every element is above 100 the result is 100, not
            // the array's minimum.
            decimal min = 100.0m;

            if (array.Length < 1)
                return null;

            foreach (decimal val in array)
            {
                if (val < min)
                    min = val;
            }
            return min;
        }
        #endregion Public Methods
    }
}
