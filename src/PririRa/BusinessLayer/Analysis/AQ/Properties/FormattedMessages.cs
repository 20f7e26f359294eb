/*
 * Builds error text for a failure while setting run characteristics by inserting a well name into
 * a resource message template.
 */
using System;

namespace PririRa.BusinessLayer.Analysis.AQ.Properties
{
    class FormattedMessages
    {
        /// <summary>
        /// Formats and returns the UnexpectedErrorWhenSettingRunCharacteristics string.
        /// </summary>
        public static string UnexpectedErrorWhenSettingRunCharacteristics(string wellName)
        {
            // The well name fills placeholder {0}; String.Format throws FormatException if the
            // template references any higher index.
            return String.Format(ExceptionMessages.UnexpectedErrorWhenSettingRunCharacteristics, 
                                 wellName);
        }
    }
}
