/*
 * Defines UnsupportedStateException, a PyroSmartException subtype, so any catch of
 * PyroSmartException also receives it.
 */
using System;

namespace PririRa.Exceptions
{
    public class UnsupportedStateException : PyroSmartException
    {
        public UnsupportedStateException() {}

        public UnsupportedStateException(String message)
            : base(message)
        { }

        /// <summary>
        /// Passes the inner exception to the base, which keeps it as the cause.
        /// </summary>
        public UnsupportedStateException(String message, Exception inner)
            : base(message, inner)
        { }
    }
}
