using System;
#region PyroBar include
using System.IO;
using System.Windows.Forms;
using Sellezo.PyroSmart.Utils;
#endregion

namespace Sellezo.PyroSmart.Gui.Properties
{
    /// <summary>
    /// Each helper fills one localized template with its arguments. string.Format throws
    /// FormatException when a template names a placeholder index beyond the arguments given. A null
    /// string argument is written as empty text.
    /// </summary>
    class FormattedMessages
    {
        /// <summary>
        /// RS_ConfirmRestoreData(string Messages)
        /// </summary>
        public static string RS_ConfirmRestoreData(string runName)
        {
            // The run name is inserted as given, so an empty name leaves the placeholder blank.
            return string.Format(LocalizedUserMessages.RS_ConfirmRestoreRunData, runName);
        }

        /// <summary>
        /// AS_NonDefaultDispOrderParametersWillBeReset(string Messages)
        /// </summary>
        public static string AS_NonDefaultDispOrderParametersWillBeReset(int dispIdx)
        {
            // The index is an int, so it is inserted without rounding, in the current culture's
            // integer format.
            return string.Format(LocalizedUserMessages.AS_NonDefaultDispOrderParametersWillBeReset, dispIdx);
        }

        /// <summary>
        /// MixerSpeedOutOfRange
        /// </summary>
        /// <param name="temp"> temp</param>
        /// <returns> System Menu Event Text</returns>
        public static string MixerSpeedOutOfRange(float temp)
        {
            // Math.Round on a float widens it to double and rounds to two places, using banker's
            // rounding at exact midpoints. For example, 1234.5678 gives 1234.57 and 2.125 gives
            // 2.12. ToString then formats with the current culture, so the decimal separator
            // follows the user's locale.
            return string.Format(LocalizedUserMessages.MixerSpeedOutOfRange, Math.Round(temp, 2).ToString());
        }

        /// <summary>
        /// MixerSpeedInRange
        /// </summary>
        /// <param name="temp"> temp</param>
        /// <returns>System Menu Event Text</returns>
        public static string MixerSpeedInRange(float temp)
        {
            // This uses the same two-place, culture-formatted rounding as the out-of-range
            // message, so the in-range and out-of-range texts show matching figures.
            return string.Format(LocalizedUserMessages.MixerSpeedInRange, Math.Round(temp, 2).ToString());
        }


        /// <summary>
        /// PressureOutOfRange
        /// </summary>
        /// <returns> System Menu Event Text</returns>
        public static string PressureOutOfRange(float temp)
        {
            // The pressure reading is rounded the same way. A float such as 0.1f widens to about
            // 0.100000001 and is shown as 0.1.
            return string.Format(LocalizedUserMessages.PressureOutOfRange, Math.Round(temp, 2).ToString());
        }

        /// <summary>
        /// PressureInRange
        /// </summary>
        /// <returns> System Menu Event Text</returns>
        public static string PressureInRange(float temp)
        {
            return string.Format(LocalizedUserMessages.PressureInRange, Math.Round(temp, 2).ToString());
        }

        /// <summary>
        /// BlockTemperatureOutOfRange
        /// </summary>
        /// <param name="temp"> temp</param>
        /// <returns>System Menu Event Text</returns>
        public static string BlockTemperatureOutOfRange(float temp)
        {
            // The block temperature is rounded to two places, as the mixer speed and pressure are,
            // before it is placed in the template.
            return string.Format(LocalizedUserMessages.BlockTemperatureOutOfRange, Math.Round(temp, 2).ToString());
        }

        /// <summary>
        /// BlockTemperatureInRange
        /// </summary>
        /// <param name="temp"> temp</param>
        /// <returns> System Menu Event Text</returns>
        public static string BlockTemperatureInRange(float temp)
        {
            return string.Format(LocalizedUserMessages.BlockTemperatureInRange, Math.Round(temp, 2).ToString());
        }

		#region SCB Message
		/// <summary>
		/// SCB_FailedToAddFolder
		/// </summary>
		/// <param name="filename"> file name</param>
		/// <returns></returns>
		public static string SCB_FailedToAddFolder(string filename)
		{
			// The filename is inserted verbatim, with no path shortening or quoting.
			return string.Format(LocalizedUserMessages.SCB_FailedToAddFolder, filename);
		}

		/// <summary>
		/// SCB_FolderShortCutAlreadyExist
		/// </summary>
		/// <param name="filename"> file name</param>
		/// <returns></returns>
		public static string SCB_FolderShortCutAlreadyExist(string filename)
		{
			return string.Format(LocalizedUserMessages.SCB_FolderShortCutAlreadyExist, filename);
		}

		/// <summary>
		/// SCB_FailedToAddFile
		/// </summary>
		/// <param name="filename"> file name</param>
		/// <returns></returns>
		public static string SCB_FailedToAddFile(string filename)
		{
			return string.Format(LocalizedUserMessages.SCB_FailedToAddFile, filename);
		}

		/// <summary>
		/// SCB_FileShortCutAlreadyExist
		/// </summary>
		/// <param name="filename"> file name</param>
		/// <returns></returns>
		public static string SCB_FileShortCutAlreadyExist(string filename)
		{
			return string.Format(LocalizedUserMessages.SCB_FileShortCutAlreadyExist, filename);
		}

		/// <summary>
		/// SCB_FailedToCreateFileTheFolderDoesntExist
		/// </summary>
		/// <param name="filename"> file name</param>
		/// <returns></returns>
		public static string SCB_FailedToCreateFileTheFolderDoesntExist(string filename)
		{
			return string.Format(LocalizedUserMessages.SCB_FailedToCreateFileTheFolderDoesntExist, filename);
		}

		/// <summary>
		/// SCB_CouldNotFindFile
		/// </summary>
		/// <param name="filename"> file name</param>
		/// <returns></returns>
		public static string SCB_CouldNotFindFile(string filename)
		{
			return string.Format(LocalizedUserMessages.SCB_CouldNotFindFile, filename);
		}

		/// <summary>
		/// SCB_CouldNotFindFolder
		/// </summary>
		/// <param name="folder"> folder name</param>
		/// <returns></returns>
		public static string SCB_CouldNotFindFolder(string folder)
		{
			return string.Format(LocalizedUserMessages.SCB_CouldNotFindFolder, folder);
		}

		/// <summary>
		/// SCB_CannotRenameAssayNameAlreadyInUse
		/// </summary>
		/// <param name="name">Name of the assay</param>
		/// <returns></returns>
		public static string SCB_CannotRenameAssayNameAlreadyInUse(string name)
		{
			return string.Format(LocalizedUserMessages.SCB_CannotRenameAssayNameAlreadyInUse, name);
		}

		/// <summary>
		/// SCB_CannotRenameRunNameAlreadyInUse
		/// </summary>
		/// <param name="name">Name of the run</param>
		/// <returns></returns>
		public static string SCB_CannotRenameRunNameAlreadyInUse(string name)
		{
			return string.Format(LocalizedUserMessages.SCB_CannotRenameRunNameAlreadyInUse, name);
		}
		#endregion SCB Message

		/// <summary>
		/// UnableToSaveFile
		/// </summary>
		public static string UnableToSaveFile(string name)
		{
			return string.Format(LocalizedUserMessages.UnableToSaveFile, name);
		}

		#region Switch application message
		/// <summary>
		/// Switch application user message
		/// </summary>
		/// <param name="newApplication"></param>
		/// <returns></returns>
		public static string SwitchApplication(string newApplication)
		{
			return string.Format(LocalizedUserMessages.SwitchApplication, newApplication);
		}
		#endregion

		#region Read Only Exception
		/// <summary>
		/// CheckIfReadOnly(Exception err, string filename)
		/// </summary>
		/// <param name="err">Exception</param>
		/// <param name="filename">File name</param>
		/// <returns>Error message</returns>
		public static string CheckIfReadOnly(Exception err, string filename)
		{
			// The exception text is followed directly by the read-only message for the file, with
			// no separator between them. A null err throws NullReferenceException.
			return err.Message + CheckIfReadOnly(filename);
		}

		public static string CheckIfReadOnly(Exception err)
		{
			// This overload returns only the exception text, with no file-specific part.
			return err.Message;
		}

		/// <summary>
		/// CannotOpenDocumentOldFile
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <returns>Error message</returns>
		public static string CannotOpenDocumentOldFile(string fileName)
		{
			// This template comes from ExceptionMessages rather than LocalizedUserMessages, unlike
			// most helpers here.
			return String.Format(ExceptionMessages.CannotOpenDocumentOldFile, fileName);
		}

        /// <summary>
        /// This method is used to create a formatted for the 'Please insert test plate' message.
        /// </summary>
        /// <param name="instrumentName">The name of the instrument to output in the message.</param>
        /// <returns>Output message string.</returns>
        public static string PleaseInsertTestPlate(string instrumentName)
        {
            // The instrument name is the only argument, so the template may use placeholder zero
            // alone.
            return string.Format(LocalizedUserMessages.PleaseInsertTestPlate , instrumentName);
        }

		/// <summary>
		/// CheckIfReadOnly
		/// </summary>
		/// <param name="fileName">File name</param>
		/// <returns>Error message</returns>
		public static string CheckIfReadOnly(string fileName)
		{
			// This overload builds only the file part. The two-argument overload appends it to an
			// exception message.
			return String.Format(ExceptionMessages.CheckIfReadOnly, fileName);
		}
		#endregion
    }
}
