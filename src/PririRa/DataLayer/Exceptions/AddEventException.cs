/*
 * Declares a PyroSmartException subtype that adds no state; its constructors only forward a
 * message, an inner exception or serialization data to the base.
 */
namespace PririRa.DataLayer.Exceptions
{
    using PririRa.Exceptions;
    using System;
    using System.Runtime.Serialization;

    public class AddEventException : PyroSmartException
    {
        public AddEventException() { }
        public AddEventException(string message) : base(message) { }
        public AddEventException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Serialization constructor, protected so subclasses can chain to it.
        /// </summary>
        protected AddEventException(SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
