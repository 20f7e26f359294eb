/*
 * Turns resource strings into finished user-facing text. Each static method fetches a localized
 * template from LocalizedUserMessages or ExceptionMessages and fills it with String.Format, while
 * instrument error texts are read by key from a separate InstrumentMessages resource set. Numeric
 * readings are rounded to two decimals before formatting, and the read-only helpers join an
 * exception's message with a formatted file hint.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;

namespace PririRa.Gui.Properties
{
    class FormattedMessages
    {
        /// <summary>
        /// Created once and shared by every call. The base name must match the embedded resource's
        /// full name in this assembly, or GetString throws MissingManifestResourceException at run
        /// time.
        /// </summary>
        private static ResourceManager instrumentMessages = new ResourceManager("PyroMark.Gui.Properties.InstrumentMessages", Assembly.GetExecutingAssembly());

        #region InstrumentMessages
        internal static string GetErrorMessageForCode(int code)
        {
            // The key is built from the code, so code 12 reads InstPlugError_12 and -3 reads
            // InstPlugError_-3. GetString looks the key up in the current UI culture and returns
            // null when no entry has that key.
            return instrumentMessages.GetString("InstPlugError_" + code);
        }
        #endregion

        #region LocalizedUserMessage Functions
        public static string RS_ConfirmRestoreData(string runName)
        {
            return String.Format(LocalizedUserMessages.RS_ConfirmRestoreRunData, runName);
        }

        /// <summary>
        /// The index is inserted as passed, with no offset applied here.
        /// </summary>
        public static string AS_NonDefaultDispOrderParametersWillBeReset(int dispIdx)
        {
            return String.Format(LocalizedUserMessages.AS_NonDefaultDispOrderParametersWillBeReset, dispIdx);
        }

        public static string MixerSpeedOutOfRange(float temp)
        {
            // Math.Round widens the float to double and rounds to two places using the default
            // to-even midpoint rule, so 23.456f becomes 23.46. ToString then formats with the
            // current culture, so the decimal separator follows the user's locale. The five
            // methods below repeat this pattern.
            return string.Format(LocalizedUserMessages.MixerSpeedOutOfRange, Math.Round(temp, 2).ToString());
        }
        public static string MixerSpeedInRange(float temp)
        {
            return string.Format(LocalizedUserMessages.MixerSpeedInRange, Math.Round(temp, 2).ToString());
        }
        public static string PressureOutOfRange(float temp)
        {
            return string.Format(LocalizedUserMessages.PressureOutOfRange, Math.Round(temp, 2).ToString());
        }
        public static string PressureInRange(float temp)
        {
            return string.Format(LocalizedUserMessages.PressureInRange, Math.Round(temp, 2).ToString());
        }
        public static string BlockTemperatureOutOfRange(float temp)
        {
            return string.Format(LocalizedUserMessages.BlockTemperatureOutOfRange, Math.Round(temp, 2).ToString());
        }
        public static string BlockTemperatureInRange(float temp)
        {
            return string.Format(LocalizedUserMessages.BlockTemperatureInRange, Math.Round(temp, 2).ToString());
        }

        public static string SCB_FailedToAddFolder(string filename)
        {
            return String.Format(LocalizedUserMessages.SCB_FailedToAddFolder, filename);
        }

        public static string SCB_FolderShortCutAlreadyExist(string filename)
        {
            return String.Format(LocalizedUserMessages.SCB_FolderShortCutAlreadyExist, filename);
        }

        public static string SCB_FailedToAddFile(string filename)
        {
            return String.Format(LocalizedUserMessages.SCB_FailedToAddFile, filename);
        }

        public static string SCB_FileShortCutAlreadyExist(string filename)
        {
            return String.Format(LocalizedUserMessages.SCB_FileShortCutAlreadyExist, filename);
        }

        public static string SCB_FailedToCreateFileTheFolderDoesntExist(string filename)
        {
            return String.Format(LocalizedUserMessages.SCB_FailedToCreateFileTheFolderDoesntExist, filename);
        }

        public static string SCB_CouldNotFindFile(string filename)
        {
            return String.Format(LocalizedUserMessages.SCB_CouldNotFindFile, filename);
        }

        public static string SCB_CouldNotFindFolder(string folder)
        {
            return String.Format(LocalizedUserMessages.SCB_CouldNotFindFolder, folder);
        }

        public static string SCB_CannotRenameAssayNameAlreadyInUse(string name)
        {
            return String.Format(LocalizedUserMessages.SCB_CannotRenameAssayNameAlreadyInUse, name);
        }

        public static string SCB_CannotRenameRunNameAlreadyInUse(string name)
        {
            return String.Format(LocalizedUserMessages.SCB_CannotRenameRunNameAlreadyInUse, name);
        }

        public static string UnableToSaveFile(string name)
        {
            return String.Format(LocalizedUserMessages.UnableToSaveFile, name);
        }

        public static string SwitchApplication(string newApplication)
        {
            return String.Format(LocalizedUserMessages.SwitchApplication, newApplication);
        }
        #endregion

        #region Exception messages
        public static string CheckIfReadOnly(Exception err, string filename)
        {
            // Overload resolution sends filename to the string overload at the end of the class.
            // Its formatted hint is appended directly after the exception message, with no
            // separator added here.
            return err.Message + CheckIfReadOnly(filename);
        }

        public static string CheckIfReadOnly(Exception err)
        {
            // Returns the bare exception message with no file hint, for callers that have no file
            // name.
            return err.Message;
        }



        public static string CannotOpenDocumentOldFile(string fileName)
        {
            return String.Format(ExceptionMessages.CannotOpenDocumentOldFile, fileName);
        }

        public static string CannotOpenDocumentQ24File(string fileName)
        {
            return String.Format(ExceptionMessages.CannotOpenDocumentQ24File, fileName);
        }
        #endregion

        public static string PleaseInsertTestPlate(string instrumentName)
        {
            return String.Format(LocalizedUserMessages.PleaseInsertTestPlate, instrumentName);
        }

        /// <summary>
        /// Also supplies the hint used by CheckIfReadOnly(Exception, string), so changing this text
        /// changes both.
        /// </summary>
        public static string CheckIfReadOnly(string fileName)
        {
            return String.Format(ExceptionMessages.CheckIfReadOnly, fileName);
        }
    }
}
