/*
 * Declares a serializable exception that derives from PyroSmartException. Each constructor passes
 * its arguments unchanged to the matching base constructor and adds no state of its own.
 */
using System;
using System.Data.Common;
using System.Runtime.Serialization;
using PririRa.Exceptions;

namespace PririRa.DataLayer.Exceptions
{
    [Serializable()]
    public class AddRunDataException:PyroSmartException
    {
        public AddRunDataException() : base() {}
        public AddRunDataException(string message) : base(message) {}
        public AddRunDataException(string message, Exception inner) : base(message, inner) {}
        /// <summary>
        /// Standard serialization uses this constructor to rebuild the exception from stored data,
        /// because the class is marked Serializable.
        /// </summary>
        protected AddRunDataException(SerializationInfo info, StreamingContext context) : base(info, context) {}
    }
}
