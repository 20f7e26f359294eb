namespace PririRa.Gui.UserControls.PlateSetupControl
{
    using System.Collections.Generic;
    using PririRa.Interfaces;

    /// <summary>
    /// The plate control's event delegates (they stand in the other version's PlateSetupControl, with Cell for ICell).
    /// </summary>
    public partial class PlateSetupControl
    {
        public delegate void cellContentChangedDelegate(int cell);
        public delegate void clipboardCopyDelegate(int cell_number);
        public delegate void clipboardPasteDelegate(List<ICell> cells);
        public delegate void copyCellDelegate(ICell from, List<ICell> to);
        public delegate void deleteCellDelegate(List<ICell> selection);
        public delegate void loadEntryDelegate(int cell);
        public delegate void loadEntryFromFileDelegate(List<ICell> cells, string file_name);
        public delegate void selectedCellChangedDelegate(int cell_number);
    }
}
