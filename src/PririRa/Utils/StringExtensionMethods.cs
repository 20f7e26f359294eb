/*
 * Extension method returning the text after the last occurrence of a separator character.
 */
using System;

namespace PririRa.Utils
{
    public static class StringExtensionMethods
    {
        public static string GetSubStringAfterLastOccurenceOf(this string str, char separator)
        {
            string subString = string.Empty;
            // Null or empty input gives an empty string. Without the separator, Split returns the
            // whole string as its only element.
            if (!String.IsNullOrEmpty(str))
            {
                string[] lines = str.Split(separator);
                if (lines.Length > 0)
                {
                    subString = lines[lines.Length - 1];
                }
            }

            return subString;
        }
    }
}
