/*
 * Builds file-operation error messages by inserting a file name into format strings from the
 * ExceptionMessages resources. There is one method for each case: a read-only file, a missing file
 * and a failed save.
 */
namespace PririRa.BusinessLayer.Properties
{
    internal class FormattedMessages
    {
        internal static string CannotSaveFileIsReadOnly(string name)
        {
            return string.Format(ExceptionMessages.FileOP_CannotSaveFileIsReadOnly, name);
        }

        internal static string CannotSaveFileDoesntExist(string name)
        {
            return string.Format(ExceptionMessages.FileOp_CannotSaveFileDoesntExist, name);
        }

        internal static string FailedToSave(string name)
        {
            return string.Format(ExceptionMessages.FileOp_FailedToSave, name);
        }
    }
}
