using System;

namespace PririRa.Instrument.IDMD.Client.Exceptions {
    /// <summary>
    /// Names the instrument puts at the start of an error message to say what kind of error it is,
    /// followed by " - " and the text for the user.
    /// </summary>
    public static class ExceptionIdentifierConstants {

        public const String CommandParameterException = "CommandParameterException";
    }
}
