using System;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions
{
    /// <summary>
    /// Exception indicating data has been written by a newer version of the analysis code
    /// and cannot be read in by the current version.
    /// </summary>
    public class AnalysisVersionException : PyroSmartAnalysisException
    {
        #region Constructors

        public AnalysisVersionException()
            : base()
        {
        }

        public AnalysisVersionException(String message)
            : base(message)
        {
        }

        public AnalysisVersionException(String message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor: the runtime calls it to rebuild the exception from stored
        /// state, and the base class restores that state.
        /// </summary>
        protected AnalysisVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion        
    }
}
