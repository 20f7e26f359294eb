/*
 * Builds exception message text by inserting a well name into a resource format string.
 */
namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.Properties
  {

  class FormattedMessages
    {

    public static string UnexpectedErrorWhenSettingRunCharacteristics(string wellName)
      {
      return string.Format(ExceptionMessages.UnexpectedErrorWhenSettingRunCharacteristics, wellName);
      }
    }
  }
