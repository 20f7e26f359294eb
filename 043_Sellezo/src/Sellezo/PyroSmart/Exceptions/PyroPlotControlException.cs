/*
 * Exception type under PyroSmartException that adds no members; its three constructors hand no
 * arguments, a message, or a message with an inner exception to the base constructor.
 */
using System;

namespace Sellezo.PyroSmart.Exceptions
{
    public class PyroPlotControlException : PyroSmartException
    {
        #region Instance Constructors

        public PyroPlotControlException()
        {
        }

        public PyroPlotControlException(String message)
            : base(message)
        {
        }

        public PyroPlotControlException(String message, Exception inner)
            : base(message, inner)
        {
        }

        #endregion Instance Constructors
    }
}
