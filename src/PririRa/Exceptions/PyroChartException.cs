using System;
using PririRa.Exceptions;

namespace PririRa.Exceptions
{
    /// <summary>
    /// This is the Exception thrown by the PyroChart class
    /// </summary>
    public class PyroChartException : PyroSmartException
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public PyroChartException() : base() {}

        /// <summary>
        /// This constructor sets the causing Exceptions Message
        /// </summary>
        /// <param name="message">Exceptions Message, normally formatted with Resourcestrings</param>
        public PyroChartException(string message) : base(message) {}

        /// <summary>
        /// This Constructor sets the message and the inner exception
        /// </summary>
        /// <param name="message">Exceptions Message, normally formatted with Resourcestrings</param>
        /// <param name="inner">Inner Expcetion (causing Exception)</param>
        public PyroChartException(string message, System.Exception inner) : base(message, inner) {}
    }
}
