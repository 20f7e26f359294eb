namespace PririRa.Analysis.Structures
{
    using System.Collections.Generic;

    /// <summary>
    /// Read-only contract; callers get the warnings raised by a drop sensor check.
    /// </summary>
    public interface IDropSensorResults
    {
        /// <summary>
        /// Gets the _warnings list.
        /// </summary>        
        List<Warning> Warnings
        {
            get;
        }
    }
}
