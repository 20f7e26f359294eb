using System;

namespace PririRa.Exceptions {
    /// <summary>
    /// This Exception is thrown when a file related opereation fails due to
    /// a fault in pyrosmart application such as trying to save to a read only file.
    /// This exception needs to be signaled to end user.
    /// </summary>
    public class FileOperationException : PyroSmartException {

        public FileOperationException() {}

        public FileOperationException(String message) : base(message) {}

        /// <summary>
        /// The inner exception keeps the lower-level failure behind the file operation, with its
        /// own stack trace.
        /// </summary>
        public FileOperationException(String message, Exception inner) : base(message, inner) {}
    }
}
