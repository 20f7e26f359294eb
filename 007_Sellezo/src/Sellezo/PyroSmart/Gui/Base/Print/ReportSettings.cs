/*
 * Stores three report print flags (landscape, all wells, sorted by rows) as plain read/write
 * properties that implement IReportSettings, with no checks on assignment.
 */
using Sellezo.Pyrosmart.Gui.Base.Utilities;
using System.Windows.Forms;
using Sellezo.PyroSmart.Data;
using Sellezo.PyroSmart.GuiUtils;
using Sellezo.PyroSmart.Analysis;

namespace Sellezo.PyroSmart.Gui.Base.Print {
    public class ReportSettings : IReportSettings{

        private bool _landscape;
        /// <summary>
        /// Starts as true, so a new instance sorts by rows unless a caller clears it; the other two
        /// flags start false.
        /// </summary>
        private bool _sorted_by_rows = true;

        private bool _all_wells;

        public bool Landscape
        {
            set { _landscape = value; }
            get { return _landscape; }
        }

        public bool AllWells
        {
            set { _all_wells = value; }
            get { return _all_wells; }
        }

        public bool SortedByRows
        {
           set { _sorted_by_rows = value; }
           get { return _sorted_by_rows; }
        }


    }
}
