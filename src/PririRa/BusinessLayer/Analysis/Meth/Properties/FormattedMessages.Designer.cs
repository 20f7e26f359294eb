namespace PririRa.BusinessLayer.Analysis.Meth.Properties
{
    class FormattedMessages
    {

        /// <summary>
        /// Looks up a localized string similar to Unexpected error using well '{0}' when setting run characteristics.
        /// </summary>
        public static string UnexpectedErrorWhenSettingRunCharacteristics(string wellName)
        {
            return string.Format(ExceptionMessages.UnexpectedErrorWhenSettingRunCharacteristics, wellName);
        }

        
    }
    
}
