/*
 * Bit values choosing which analysis qualities a report includes, and the interface for report
 * forms.
 */
using System;
namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// Base values are distinct bits combined with bitwise OR, so Passed with Failed is 5; aliases
    /// share those bits, and zero means none chosen.
    /// </summary>
    public enum QualitiesToIncludeInReportFlag
    {
        None = 0,
        Passed = 1,
        Check = 2,
        Failed = 4,
        Unanalyzed = 8,
        Exception = 16,
        NotSupported = 32,
        InsufficentDataForAnalysis = 64,
        // Other names the Meth statistics use.
        Good = Passed, Unbrief = Check, Bad = Failed,
        // and the AQ statistics use.
        NoQualityFlagsChosen = None, IncludeGoodQuality = Passed, IncludeWarnQuality = Check, IncludeFailQuality = Failed
    }

    public interface IReportForm
    {
        bool SelectedWells { get; set; }
        bool PreviewButtonVisible { get; set; }
    }
}
