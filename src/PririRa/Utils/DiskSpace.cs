using System;
using System.IO;

namespace PririRa.Utils
{
    /// <summary>
    /// Free space on a drive.
    /// </summary>
    public static class DiskSpace
    {
        /// <summary>
        /// The free bytes on the drive ("C:" or a root folder; an empty name is the root "/"),
        /// -1 when they cannot be read.
        /// </summary>
        public static long GetFreeDiskSpace(string drive)
        {
            try
            {
                return new DriveInfo(string.IsNullOrEmpty(drive) ? "/" : drive).AvailableFreeSpace;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
