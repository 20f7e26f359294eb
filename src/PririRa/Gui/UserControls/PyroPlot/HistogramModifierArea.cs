using System.Drawing;
using System.Windows.Forms;

using PririRa.Gui.UserControls.PyroChartControl;

namespace PririRa.Gui.UserControls.PyroPlot
{
    /// <summary>
    /// Class that defines a histogram modifier area.
    /// </summary>
    public class HistogramModifierArea : ISelectable
    {
        #region members

        /// <summary>
        /// The reactangle/area.
        /// </summary>
        private Rectangle mArea;

        /// <summary>
        /// Dispensation (index) of the histogram, that was added to.
        /// </summary>
        private int mDispensation;

        /// <summary>
        /// The cursor shape to show, if mouse is over rectangle.
        /// </summary>
        private Cursor mCursor;

        /// <summary>
        /// The tooltip text to show if mouse is moved over area.
        /// </summary>
        private string mToolTipText;

        #endregion


        #region constructor

        /// <summary>
        /// Constructs a new area using the given dispensation and
        /// a Rectangle struct with position (x,y) and size (width, height).
        /// </summary>
        /// <param name="dispensation">dispensation to what the histogram belongs</param>
        /// <param name="area">The Area specifiing the rectangle.</param>
        public HistogramModifierArea(int dispensation, Rectangle area)
        {
            // HSplit is the default because the area is for dragging a histogram bar up or down;
            // callers can replace it through MouseOverCursor.
            mCursor = Cursors.HSplit;
            // Starts as an empty string rather than null, which per the ToolTipText remarks means
            // no tool tip is shown until one is assigned.
            mToolTipText = string.Empty;
            // The dispensation is stored as given and is not range-checked here, so callers must
            // pass a valid index into the histogram.
            mDispensation = dispensation;
            // Rectangle is a struct, so the area keeps its own copy and later changes to the
            // caller's variable do not move it.
            mArea = area;
        }

        /// <summary>
        /// Constructs a new area using the given dispensation and
        /// the parameters x, y, width and height.
        /// </summary>
        /// <param name="dispensation">dispensation to what the histogram belongs</param>
        /// <param name="x">X position in the plot.</param>
        /// <param name="y">Y position in the plot.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        public HistogramModifierArea(int dispensation, int x, int y, int width, int height)
        {
            // Same defaults as the Rectangle constructor, so both overloads give areas that act
            // alike.
            mCursor = Cursors.HSplit;
            mToolTipText = string.Empty;
            mDispensation = dispensation;
            // Width and height are not checked; zero or negative sizes give a rectangle that
            // cannot contain any point.
            mArea = new Rectangle(x, y, width, height);
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the Area.
        /// </summary>
        /// <value>
        /// The Area.
        /// </value>
        public Rectangle Area
        {
            // Returns a copy of the struct; changing a field of the result does not change the
            // area, so assign a whole Rectangle through the setter instead.
            get { return mArea; }
            set { mArea = value; }
        }
        #endregion


        #region ISelectable Member

        /// <summary>
        /// Returns the area as bounding rectangle.
        /// </summary>
        /// <returns></returns>
        public Rectangle GetBoundingRectangle()
        {
            // The hit area and the bounding rectangle are the same, since the area draws nothing
            // of its own.
            return mArea;
        }

        /// <summary>
        /// The area is not drawn highlighted.
        /// </summary>
        /// <param name="g">The Graphics.</param>
        public void DrawHighlighted(Graphics g)
        {
        }

        /// <summary>
        /// The area is not drawn normally.
        /// </summary>
        /// <param name="g">The Graphics.</param>
        public void DrawNormal(Graphics g)
        {
        }

        /// <summary>
        /// Gets or sets the tool tip text.
        /// </summary>
        /// <value>
        /// The tool tip text.
        /// </value>
        /// <remarks>
        /// Should be an empty string if tool tip should not be shown.
        /// </remarks>
        public string ToolTipText
        {
            get { return mToolTipText; }
            set { mToolTipText = value; }
        }

        /// <summary>
        /// Gets or sets the cursor shown while the mouse is over the area.
        /// </summary>
        /// <value>
        /// The mouse over cursor.
        /// </value>
        public Cursor MouseOverCursor
        {
            get { return mCursor; }
            set { mCursor = value; }
        }

        /// <summary>
        /// Gets or sets the dispensation identfied by an index.
        /// </summary>
        /// <value>
        /// The dispensation.
        /// </value>
        public int Dispensation
        {
            get { return mDispensation; }
            set { mDispensation = value; }
        }

        #endregion
    }
    
}
