namespace PririRa.Gui.Utils.Properties
{
    ///<summary>
    ///This class contains messages that need a formatting within the
    ///software for the purpose of simple printing.
    ///</summary>
    internal class FormattedMessages
    {
        /// <summary>
        /// Provides the format string in terms of a percentage.
        /// </summary>
        /// <param name="value">The value as integer to be converted to a percentage.</param>
        /// <param name="minimum">The minimum value as integer to be converted to a percentage.</param>
        /// <param name="maximum">The maximum value as integer to be converted to a percentage.</param>
        /// <returns>A string containing a percentage number.</returns>
        public static string PercentageCompleted(int value, int minimum, int maximum)
        {
            // Divides by the span only and ignores the minimum in the numerator, so value 50 in
            // 0..200 gives 25. Integer division truncates, and equal minimum and maximum throw
            // DivideByZeroException.
            return (string.Format(LocalizedUserMessages.PercentageCompleted, (value * 100 / (maximum - minimum))));
        }
    }
}
