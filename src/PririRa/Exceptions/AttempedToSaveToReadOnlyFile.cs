using System;

namespace PririRa.Exceptions {
    /// <summary>
    /// Thrown when a file save fails because the underlying file is read only.
    /// </summary>
    internal class AttempedToSaveToReadOnlyFile : FileOperationException {
        /// <summary>
        /// Create new exception
        /// </summary>
        public AttempedToSaveToReadOnlyFile() {}

        /// <summary>
        /// This class is internal, so code outside this assembly can only catch it as a
        /// FileOperationException.
        /// </summary>
        public AttempedToSaveToReadOnlyFile(String message) : base(message) {}

        public AttempedToSaveToReadOnlyFile(String message, Exception inner) : base(message, inner) {}
    }
}
