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
            // Measures the value from the minimum across the span, so value 50 in
            // 0..200 gives 25. Integer division truncates, and equal minimum and maximum give
            // 100 once the value reaches them, otherwise 0.
            int span = maximum - minimum;
            int percent = span == 0 ? (value >= maximum ? 100 : 0) : (value - minimum) * 100 / span;
            return (string.Format(LocalizedUserMessages.PercentageCompleted, percent));
        }
    }
}
