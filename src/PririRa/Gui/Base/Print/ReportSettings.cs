namespace PririRa.Gui.Base.Print
{
#if GUI_DUPLICATE_COPY // one copy built: IReportSettings stands in IReportSettings.cs
    /// <summary>
    /// The plain report options a print job reads; each is a two-way choice held as a bool.
    /// </summary>
    public interface IReportSettings
    {
        bool Landscape { get; set; }
        bool AllWells { get; set; }
        bool SortedByRows { get; set; }
    }
#endif
	
    public class ReportSettings : IReportSettings
    {
        private bool _landscape;
        private bool _allWells;
        private bool _sortedByRows;

        /// <summary>
        /// Determine if the report should have portrait or landscape oriantation
        /// </summary>
        public bool Landscape {
            get { return _landscape; }
            set { _landscape = value; }
        }
        /// <summary>
        /// Determine if the report should contain all wells or only the selected ones.
        /// </summary>
        public bool AllWells {
            get { return _allWells; }
            set { _allWells = value; }
        }
        /// <summary>
        /// Determine if the report should be sorted by rows or columns
        /// </summary>
        public bool SortedByRows {
            get { return _sortedByRows; }
            set { _sortedByRows = value; }
        }

        public ReportSettings()
        {
            // Reports sort by rows unless told otherwise; landscape and all-wells start false, so
            // portrait and only the selected wells.
            _sortedByRows = true;
        }
    }
}
