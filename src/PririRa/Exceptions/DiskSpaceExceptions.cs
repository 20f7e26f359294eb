using System;

namespace PririRa.Exceptions {
    /// <summary>
    /// Thrown when a file cannot be saved because the disk is full.
    /// </summary>
    public class DiskFullException : FileOperationException {

        public DiskFullException(String message) : base(message) {}
    }

    /// <summary>
    /// Thrown when a file was saved but little disk space is left.
    /// </summary>
    public class DiskSpaceWarningException : FileOperationException {

        public DiskSpaceWarningException(String message) : base(message) {}
    }
}
