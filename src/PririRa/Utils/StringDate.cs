using System;

    namespace PririRa.Utils
    {
        /// <summary>
        /// Both conversions follow the current thread culture, so a string written under one
        /// culture may not parse under another.
        /// </summary>
        public static class StringDate
        {
            /// <summary>
            /// Converts a DataTime to a String.
            /// </summary>
            /// <param name="date">a DateTime</param>
            /// <returns>The DataTime as a String</returns>
            public static string ToString(DateTime date)
            {
                return date.ToString();
            }

            /// <summary>
            /// Converts a String to a DateTime.
            /// </summary>
            /// <param name="stringDate">The DateTime as a String</param>
            /// <returns>A DateTime</returns>
            public static DateTime ToDate(string stringDate)
            {
                // A null input gives DateTime.MinValue, and text that cannot be parsed throws
                // FormatException.
                DateTime conv = Convert.ToDateTime(stringDate);
                return conv;
            }
        }
    }
