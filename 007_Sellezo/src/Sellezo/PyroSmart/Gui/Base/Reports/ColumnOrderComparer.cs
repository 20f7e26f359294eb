/*
 * Sorts integer well positions column by column for reports, splitting each into a row index and a
 * column using the UltraFine plate's column count.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    public class ColumnOrderComparer : IComparer<int>
    {
        public int Compare(int x, int y)
        {
            int ret = 0;

            int x_index = x / PlateFormat.NrColumns(PlateFormats.UltraFine);
            int x_column = x % PlateFormat.NrColumns(PlateFormats.UltraFine);
            int y_index = y / PlateFormat.NrColumns(PlateFormats.UltraFine);
            int y_column = y % PlateFormat.NrColumns(PlateFormats.UltraFine);

            // The column decides first and the row breaks ties: with N columns, N-1 (row 0, last
            // column) sorts after N (row 1, column 0). Equal inputs keep 0.
            if ((x_column < y_column) || ((x_column == y_column) && (x_index < y_index)))
                ret = -1;

            if ((x_column > y_column) || ((x_column == y_column) && (x_index > y_index)))
                ret = 1;

            return ret;
        }
    }
}
