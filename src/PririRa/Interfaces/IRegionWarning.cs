using System;
using PririRa.Utils;
namespace PririRa.Interfaces
{

    /// <summary>
    /// Handles warnings. Warnings are levels and messages, with reg to dispr region.
    /// </summary>
    public interface IRegionWarning
    {

        /// <summary>
        /// The index for the dispensation region the warning porins to.
        /// </summary>
        Nullable<Int32> RegionIndex
        {
            // Null for warnings about the whole well; check Type first.
            get;
        }

        /// <summary>
        /// The definition of the warning.
        /// This id is also what most likely are shown in the UI grid
        /// representations (WarningView and Detailed View).
        /// </summary>
        int MessageId
        {
            // Stable id shown in the grids; use it for grouping rather than the text.
            get;
        }

        /// <summary>
        /// Text that describe the warning. This is only a text that have
        /// the same purpose as id - to describe the warnings, one is though
        /// shown in a real UI grid while the other is query-able through
        /// a programming interface.
        /// </summary>
        string Message
        {
            // Text of the warning.
            get;
        }


        /// <summary>
        /// Severity, i.e. if the warning is an error, warning or low-error.
        /// </summary>
        WarningSeverity Severity
        {
            // Used with the EqualOrHigher filters in IWellAnalysisResult.
            get;
        }


        /// <summary>
        /// Warning to what type of type of warning it is, i.e.
        /// well or region. This parameter indicates if the RegionIndex
        /// are useful or not.
        /// </summary>
        WarningType Type
        {
            // Tells whether RegionIndex has a meaning.
            get;
        }
    }
}
