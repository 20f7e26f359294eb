using System;

namespace Sellezo.PyroSmart.PlugIns
{
    public interface IPlugInReportHost : IPlugInHost
    {
        // Gets well cell array list
        Int32[] GetCellArrayList();
        /// <summary>
        /// Tells plugins whether to work on the selected wells only.
        /// </summary>
        bool AnalyzeSelectedWells { get; }
    }
} 
