/*
 * Builds user-facing message strings by passing one value into a localized format template from
 * LocalizedUserMessages through string.Format. The methods are independent static helpers with no
 * shared state and no required call order. The methods that take a float reading round it to two
 * decimal places and turn it into text first, so every message shows at most two decimals.
 */
namespace PririRa.Gui.Base.Properties
{
    using System;

    public class FormattedMessages
    {
        /// <summary>
        /// This function returns a formatted string representing the message asking the user if they want to restore run data
        /// </summary>
        /// <param name="runName"></param>
        /// <returns></returns>
        public static string  RS_ConfirmRestoreData(string runName)
        {
            // The run name is inserted as given; a null name formats as an empty string, and a
            // template that refers to more than one placeholder index would make string.Format
            // throw a FormatException.
            return  string.Format(LocalizedUserMessages.RS_ConfirmRestoreRunData, runName);
        }

        /// <summary>
        /// This function returns a formatted string representing the message that non-default display order parameters will be reset
        /// </summary>
        /// <param name="dispIdx"></param>
        /// <returns></returns>
        public static string AS_NonDefaultDispOrderParametersWillBeReset(int dispIdx)
        {
            // The index is formatted with the current culture.
            return string.Format(LocalizedUserMessages.AS_NonDefaultDispOrderParametersWillBeReset, dispIdx);
        }
            /// <summary>
            /// Math.Round uses banker's rounding on the value widened to double, so 3.14159 becomes
            /// "3.14"; ToString follows the current culture, so the decimal separator may be a
            /// comma.
            /// </summary>
            public static string MixerSpeedOutOfRange(float temp)
            {
                return string.Format(LocalizedUserMessages.MixerSpeedOutOfRange, Math.Round(temp,2).ToString());
            }

            public static string MixerSpeedInRange(float temp)
            {
                return string.Format(LocalizedUserMessages.MixerSpeedInRange, Math.Round(temp, 2).ToString());
            }

            /// <summary>
            /// The parameter carries the pressure reading despite its name, and it is rounded the
            /// same way as the other readings.
            /// </summary>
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

            /// <summary>
            /// The file name is inserted unchanged, including any path it carries.
            /// </summary>
            public static string SCB_FailedToAddFile(string filename)
            {
                return string.Format(LocalizedUserMessages.SCB_FailedToAddFile, filename);
            }

            public static string SCB_FailedToCreateFileTheFolderDoesntExist(string filename)
            {
                return string.Format(LocalizedUserMessages.SCB_FailedToCreateFileTheFolderDoesntExist, filename);
            }
            
            /// <summary>
            /// The name is inserted unchanged into the save-failure template.
            /// </summary>
            public static string  UnableToSaveFile(string name)
            {
                return string.Format(LocalizedUserMessages.UnableToSaveFile, name);
            }
    }
}
