using System;

namespace PririRa.Exceptions
{
    /// <summary>
    /// General exception for the PyroPlotControl.
    /// </summary>
	public class PyroPlotControlException : PyroSmartException
	{
        #region constructors
        
        /// <summary>
        /// Constructs a new PyroPlotControlException.
        /// </summary>
        public PyroPlotControlException() : base()
        {
        }

        /// <summary>
        /// Constructs a new PyroPlotControlException using the specified message.
        /// </summary>
        /// <param xml:space="preserve" name="message">The message.</param>
        public PyroPlotControlException( string message ) : base( message )
        {
        }

        /// <summary>
        /// Constructs a new PyroPlotControlException using the specified message and inner exception.
        /// </summary>
        /// <param xml:space="preserve" name="message">The message.</param>
        /// <param xml:space="preserve" name="inner">The inner exception.</param>
        public PyroPlotControlException( string message, Exception inner ) : base( message, inner )
        {
        }

        #endregion
	}
}
