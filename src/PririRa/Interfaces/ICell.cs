using System.Drawing;
using System.Windows.Forms;
namespace PririRa.Interfaces
{
    /// <summary>
    /// One well on the plate grid: its position, look, text and mouse handling.
    /// </summary>
    public interface ICell
    {

        /// <summary>
        /// Gets and sets if the cell is active or not
        /// </summary>
        bool Active
        {
            // Active marks the cell that has focus; Selected covers a multi-cell choice.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the color to use on the active border
        /// </summary>
        System.Drawing.Color ActiveColor
        {
            get;
            set;
        }


        /// <summary>
        /// Gets and sets the backgroundcolor for the cell
        /// </summary>
        Color BackColor
        {
            get;
            set;
        }

        /// <summary>
        /// Accessor for the cell number
        /// </summary>
        int CellNumber
        {
            // Read-only; a cell keeps the same number for its whole life.
            get;
        }

        /// <summary>
        /// Accessor for the client rectangle of the control
        /// </summary>
        Rectangle ClientRect
        {
            // Area in control coordinates that Draw paints and mouse hits are tested against.
            get;
        }

        /// <summary>
        /// Accessor for the column
        /// </summary>
        int Column
        {
            // Column and Row give the grid position; CellNumber is the well index.
            get;
        }


        /// <summary>
        /// Copys the active part to the cell sent in as argument
        /// </summary>
        /// <param name="c">The cell that will get the text</param>
        void CopyActivePartTo(ICell c);


        /// <summary>
        /// Copys the active part to the cell sent in as argument and increases the active part with one
        /// </summary>
        /// <param name="c">The cell that will get the text and increases the text with one</param>
        void CopyAndIncreaseActivePartTo(ICell c);


        /// <summary>
        /// Makes the cell to draw it self on the graphics object sent in as argument
        /// </summary>
        /// <param name="g"></param>
        void Draw(Graphics g);


        /// <summary>
        /// If true then the user can edit the text on the control
        /// </summary>
        bool EditEnabled
        {
            // When false, GetEditRect and SetText should not be used for user edits.
            get;
        }

        /// <summary>
        /// Gets and sets if the cell is enabled or not
        /// </summary>
        bool Enabled
        {
            // A disabled cell should not react to MouseDown or selection.
            get;
            set;
        }


        /// <summary>
        /// Rectangle to show the edit control
        /// </summary>
        /// <returns>The client Rectangle to show the edit control in</returns>
        Rectangle GetEditRect();

        /// <summary>
        /// Gets the text that the cell is showing
        /// </summary>
        /// <returns>The text that the cell is showing</returns>
        string GetText();

        /// <summary>
        /// Gets and sets the highlightcolor for the highlight border
        /// </summary>
        Color HighlightColor
        {
            // Border color used when Highlighted is true.
            get;
            set;
        }

        /// <summary>
        /// Determines if the cell is highlighted
        /// </summary>
        bool Highlighted
        {
            // Highlight is meant for hover and is separate from Active and Selected.
            get;
            set;
        }

        /// <summary>
        /// Executes the mouse down click event for the cell
        /// </summary>
        /// <param name="x"> x position in cell where mouse-down</param>
        /// <param name="y"> y position in cell where mouse-down</param>
        void MouseDown(int x, int y);


        /// <summary>
        /// Method to propagate movements over the plate to the cell
        /// </summary>
        void MouseMove(int x, int y);

        /// <summary>
        /// Accessor for the row the cell is located
        /// </summary>
        int Row
        {
            // Row index, counted along the y axis of the plate.
            get;
        }

        /// <summary>
        /// Gets and sets if the cell is selected or not
        /// </summary>
        bool Selected
        {
            // Selection, separate from Active and Highlighted.
            get;
            set;
        }

        /// <summary>
        /// Sets the text the cell should be showing
        /// </summary>
        /// <param name="text"> The text to show</param>
        void SetText(string text);
    }
}
