/*
 * Static helpers that insert one value into a localized template from LocalizedUserMessages with
 * string.Format, and return the text for display.
 */
using System;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base.Properties
{
    /// <summary>
    /// Messages that incorporates data within them.
    /// They are formatted messages. (like, {0} Creek)
    /// </summary>
    public class FormattedMessages
    {
        public static String RS_ConfirmRestoreData(String runName)
        {
            return string.Format(LocalizedUserMessages.RS_ConfirmRestoreRunData,
                                 runName);
        }

        /// <summary>
        /// The index is inserted exactly as given, with no offset added.
        /// </summary>
        public static String AS_NonDefaultDispOrderParametersWillBeReset(int dispIdx)
        {
            return string.Format(LocalizedUserMessages.AS_NonDefaultDispOrderParametersWillBeReset,
                                 dispIdx);
        }

        /// <summary>
        /// The reading is rounded to two decimals before it is formatted. Math.Round rounds
        /// midpoints to even by default, so 2.125 becomes 2.12, and ToString uses the current
        /// culture's decimal separator, giving "2,12" under a comma culture.
        /// </summary>
        public static String MixerSpeedOutOfRange(float temp)
        {
            return
                string.Format(LocalizedUserMessages.MixerSpeedOutOfRange,
                              Math.Round(temp,2).ToString());
        }

        /// <summary>
        /// Uses the same rounding as MixerSpeedOutOfRange; the in-range and out-of-range helpers
        /// differ only in the template they use.
        /// </summary>
        public static String MixerSpeedInRange(float temp)
        {
            return
                string.Format(LocalizedUserMessages.MixerSpeedInRange,
                              Math.Round(temp, 2).ToString());
        }

        /// <summary>
        /// Pressure and block temperature helpers repeat the two-decimal rounding used for mixer
        /// speed.
        /// </summary>
        public static String PressureOutOfRange(float temp)
        {
            return
                string.Format(LocalizedUserMessages.PressureOutOfRange,
                              Math.Round(temp, 2).ToString());
        }

        public static String PressureInRange(float temp)
        {
            return
                string.Format(LocalizedUserMessages.PressureInRange,
                              Math.Round(temp, 2).ToString());
        }

        public static String BlockTemperatureOutOfRange(float temp)
        {
            return
                string.Format(LocalizedUserMessages.BlockTemperatureOutOfRange,
                              Math.Round(temp, 2).ToString());
        }

        public static String BlockTemperatureInRange(float temp)
        {
            return
                string.Format(LocalizedUserMessages.BlockTemperatureInRange,
                              Math.Round(temp, 2).ToString());
        }

        /// <summary>
        /// The file name is inserted unchanged; string.Format reads placeholders only from the
        /// template, not from the name.
        /// </summary>
        public static String SCB_FailedToAddFile(String filename)
        {
            return
                string.Format(LocalizedUserMessages.SCB_FailedToAddFile, filename);
        }

        public static String SCB_FailedToCreateFileTheFolderDoesntExist(String filename)
        {
            return
                string.Format(LocalizedUserMessages.SCB_FailedToCreateFileTheFolderDoesntExist, filename);
        }

        public static String UnableToSaveFile(String name)
        {
            return string.Format(LocalizedUserMessages.UnableToSaveFile, name);
        }
    }
}
