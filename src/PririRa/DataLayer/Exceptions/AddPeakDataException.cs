/*
 * Mirrors the event exception above: a PyroSmartException subtype with no extra fields, whose
 * constructors pass their arguments unchanged to the base.
 */
namespace PririRa.DataLayer.Exceptions
{
    using PririRa.Exceptions;
    using System;
    using System.Runtime.Serialization;

    public class AddPeakDataException : PyroSmartException
    {
        public AddPeakDataException() { }
        public AddPeakDataException(string message) : base(message) { }
        public AddPeakDataException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Hands serialized data straight to the base, since this type stores nothing of its own to
        /// restore.
        /// </summary>
        protected AddPeakDataException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
