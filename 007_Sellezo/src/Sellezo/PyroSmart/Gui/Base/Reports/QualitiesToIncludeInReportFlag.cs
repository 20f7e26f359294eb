/*
 * Combinable bit flags, one per result quality, that choose which qualities a report includes. For
 * example, Passed | Failed is 0x05, and None (0) selects none.
 */
using System;

namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    [Flags]
    public enum QualitiesToIncludeInReportFlag
    {
        None = 0x00,
        Passed = 0x01,
        Check = 0x02,
        Failed = 0x04,
        Unanalyzed = 0x08,
        Exception = 0x10,
        NotSupported = 0x20,
        InsufficentDataForAnalysis = 0x40,
    }
}
