/*
 * Builds a fixed-size options panel for the pyrogram report: a well choice, the pyrograms per page
 * as columns and rows, orientation and sort order. The controls are created with their defaults in
 * the constructor. Nothing is stored besides the controls themselves. Each read-only property
 * reads the live control state, so a caller sees the user's current choice.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.Base.Reports.Report
{
    /// <summary>
    /// Main options of the pyrogram report: which wells, pyrograms per page (columns x rows),
    /// orientation and sort order.
    /// </summary>
    public class PyrogramReportMainControl : UserControl
    {
        private RadioButton rbAllWells = new RadioButton();
        private RadioButton rbSelectedWells = new RadioButton();
        private NumericUpDown nudColumns = new NumericUpDown();
        private NumericUpDown nudRows = new NumericUpDown();
        private CheckBox cbLandscape = new CheckBox();
        private CheckBox cbSortByRow = new CheckBox();

        public PyrogramReportMainControl()
        {
            GroupBox gbWells = new GroupBox();
            gbWells.Text = "Wells";
            gbWells.SetBounds(8, 8, 340, 70);
            rbAllWells.Text = "All wells";
            // All wells starts checked, so SelectedWells is false until the user picks the other
            // option.
            rbAllWells.Checked = true;
            rbAllWells.SetBounds(12, 20, 150, 20);
            rbSelectedWells.Text = "Selected wells";
            rbSelectedWells.SetBounds(12, 42, 150, 20);
            gbWells.Controls.Add(rbAllWells);
            // Both radio buttons are placed in gbWells rather than on this control, which makes
            // them one exclusive group.
            gbWells.Controls.Add(rbSelectedWells);

            Label lblColumns = new Label();
            lblColumns.Text = "Columns per page";
            lblColumns.SetBounds(8, 92, 150, 20);
            nudColumns.SetBounds(170, 90, 60, 20);
            // Columns range from 1 to 4 (default 2) and rows from 1 to 8 (default 3). A page
            // therefore holds 1 to 32 pyrograms, 2 x 3 = 6 by default.
            nudColumns.Minimum = 1;
            nudColumns.Maximum = 4;
            nudColumns.Value = 2;
            Label lblRows = new Label();
            lblRows.Text = "Rows per page";
            lblRows.SetBounds(8, 122, 150, 20);
            nudRows.SetBounds(170, 120, 60, 20);
            nudRows.Minimum = 1;
            nudRows.Maximum = 8;
            nudRows.Value = 3;
            cbLandscape.Text = "Landscape";
            cbLandscape.SetBounds(8, 152, 200, 20);
            cbSortByRow.Text = "Sort by row";
            // Sorting by row is on by default, and landscape is off.
            cbSortByRow.Checked = true;
            cbSortByRow.SetBounds(8, 178, 200, 20);

            Controls.AddRange(new Control[] { gbWells, lblColumns, nudColumns, lblRows, nudRows, cbLandscape, cbSortByRow });
            Size = new Size(364, 210);
        }

        public bool SelectedWells
        {
            get { return rbSelectedWells.Checked; }
        }

        public int Columns
        {
            // NumericUpDown.Value is a decimal. The cast drops any fraction, and the control keeps
            // the value between Minimum and Maximum.
            get { return (int)nudColumns.Value; }
        }

        public int Rows
        {
            get { return (int)nudRows.Value; }
        }

        public bool Landscape
        {
            get { return cbLandscape.Checked; }
        }

        public bool SortByRow
        {
            get { return cbSortByRow.Checked; }
        }
    }
}
