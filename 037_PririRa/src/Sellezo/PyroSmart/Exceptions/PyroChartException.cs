/*
 * Derives from PyroSmartException, and its three constructors pass no arguments, a message, or a
 * message and inner exception to the base.
 */
using System;

namespace Sellezo.PyroSmart.Exceptions
{
    public class PyroChartException : PyroSmartException
    {
        public PyroChartException() : base() { }
        public PyroChartException(string message) : base(message) { }
        public PyroChartException(string message, Exception inner) : base(message, inner) { }
    }
}
