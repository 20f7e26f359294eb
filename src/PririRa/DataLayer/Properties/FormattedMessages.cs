using System;

namespace PririRa.DataLayer.Properties
{
    /// <summary>
    /// Error messages that need additional formatting before 
    /// they can be returned to the using application.
    /// </summary>
    static class FormattedMessages
    {

        /// <summary>
        /// Get string describing that the stream has no content is empty after attempted save
        /// </summary>
        /// <param name="path">Path to file</param>
        /// <returns>Text to be used in exception</returns>
        internal static string FA_EmptyStreamAfterSave(string path)
        {
            // The path fills the format placeholder in the resource text; a resource with no
            // placeholder yields the message without the path, and a malformed placeholder throws
            // FormatException here.
            return String.Format(ExceptionMessages.FA_EmptyStreamAfterSave, path);
        }

        /// <summary>
        /// Get string describing that the stream could not be written to
        /// </summary>
        /// <param name="path">Path to file</param>
        /// <returns>Text to be used in exception</returns>
        internal static string FA_CannotWriteAfterSave(string path)
        {
            // Same pattern as above, one message per failure kind so callers can tell the failures
            // apart by text.
            return String.Format(ExceptionMessages.FA_CannotWriteAfterSave, path);
        }

        /// <summary>
        /// Get string describing that the path that was suppose to hold the file didn't exist
        /// </summary>
        /// <param name="path">Path to file</param>
        /// <returns>Text to be used in exception</returns>
        internal static string FA_PathDoesntExistAfterSave(string path)
        {
            // Used when the file is missing after a save; the path is inserted so the message
            // names the location that was checked.
            return String.Format(ExceptionMessages.FA_PathDoesntExistAfterSave, path);
        }
    }
}
