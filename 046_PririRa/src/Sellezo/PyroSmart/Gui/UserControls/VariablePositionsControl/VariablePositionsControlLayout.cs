/*
 * Computes the pixel geometry of a table: a header band, then one fixed-height row per position,
 * and each row split into five columns (number, name, type, analyze, level bar). Column widths are
 * integer weights scaled by the owning control's current width. Every getter reads _ctrl.Width
 * again, so results follow resizing without any cached state. Row tops come from
 * VariablePositionTop, and cell rectangles add the earlier column widths and spacings from left to
 * right. The checkbox and text box rectangles centre fixed-size controls inside their cells.
 * NrPositions and HeaderHeight must be set before heights and tops mean anything.
 */
using System;
using Sellezo.PyroSmart.Utils;
using CPG = Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.Exceptions;
using System.Drawing;

namespace Sellezo.PyroSmart.Gui.UserControls.VariablePositionsControl
{
    /// <summary>
    /// This class deals with the layout of the VariablePositionsControl.
    /// 
    /// It knows such things as:
    /// 
    /// - where everything is
    /// - how big everything is
    /// - how many rows of variable positions there are
    /// </summary>
    public class VariablePositionsControlLayout
    {
        /// <summary>
        /// Each row is 40 px high. No constructor or setter changes this.
        /// </summary>
        private int _fixedVariablePositionHeight = 40;
        private int _headerHeight;
        private int _nrPositions;

        private int _positionNumberWidthWeight = 10;
        private int _positionNameWidthWeight = 30;
        private int _positionTypeWidthWeight = 1;
        private int _levelBarWidthWeight = 50;
        private int _analyzeWidthWeight = 1;
        private int _columnSpacingWeight = 1;

        /// <summary>
        /// Zero gap, so consecutive rows touch each other.
        /// </summary>
        private int _fixedSpacingInBetweenVariablePositions = 0;

        private bool drawLevelBar = true;
        private bool drawType = true;

        private VariablePositionsControl _ctrl;
       
        public VariablePositionsControlLayout(int positionNumberWidthWeight, int positionNameWidthWeight, int positionTypeWidthWeight, int analyzeWidthWeight, int levelBarWidthWeight, int columnSpacingWeight, int headerHeight, VariablePositionsControl ctrl)
        {
            _positionNumberWidthWeight = positionNumberWidthWeight;
            _positionNameWidthWeight = positionNameWidthWeight;
            _positionTypeWidthWeight = positionTypeWidthWeight;
            _levelBarWidthWeight = levelBarWidthWeight;
            _analyzeWidthWeight = analyzeWidthWeight;
            _columnSpacingWeight = columnSpacingWeight;
            _headerHeight = headerHeight;
            _ctrl = ctrl;
        }

        public int HeaderHeight
        {
            get { return _headerHeight; }
            set { _headerHeight = value; }
        }

        public bool DrawLevelBar
        {
            get { return drawLevelBar; }
            set { drawLevelBar = value; }
        }

        public bool DrawType
        {
            get { return drawType; }
            set { drawType = value; }
        }
        public int NrPositions
        {
            get { return _nrPositions; }
            set { _nrPositions = value; }
        }

        public int ColumnSpacing
        {
            // The spacing weight is scaled like a column width. With weights 10, 30, 1, 1, 50 and
            // spacing 1, TotalWidth is 97, so a 970 px control gives 10 px spacing. The setter
            // takes a weight, not pixels.
            get { return Convert.ToInt32(Math.Round((decimal)_columnSpacingWeight * Size.Width / TotalWidth)); }
            set { _columnSpacingWeight = value; }
        }
   
        /// <summary>
        /// Obtains the height of a VariablePosition
        /// </summary>
        public int VariablePositionHeight()
        {
            return _fixedVariablePositionHeight;
        }

        public int VariablePositionTop(int position)
        {
            // Location.Y is always 0. With a 30 px header, position 2 starts at 30 + 2 * 40 = 110.
            return Location.Y + _headerHeight + position * (VariablePositionHeight() + _fixedSpacingInBetweenVariablePositions);
        }

        public Rectangle VariablePositionRectangle(int positionNumber)
        {
            // The rectangle spans the full control width. Its top matches VariablePositionTop
            // because Location is the origin.
            return new Rectangle( this.Location.X, this.HeaderHeight + ( VariablePositionHeight() + _fixedSpacingInBetweenVariablePositions ) * positionNumber, this.Size.Width, this.VariablePositionHeight());
        }

        public Size Size
        {
            get {
                // The header height is counted twice, and NrPositions + 1 rows are added, the
                // extra row for labels. A 30 px header with 5 positions gives 60 + 240 = 300 px.
                Int32 height = _headerHeight * 2;
                height += _fixedSpacingInBetweenVariablePositions * NrPositions;
                height += VariablePositionHeight() * (NrPositions + 1); // Additional is for the addition of labels

                return new Size(_ctrl.Width, height);
            }
        }

        public Size MinimalSize
        {
            get
            {
                Int32 minWidth = 600;
                // The width is fixed at 600 px, while the height follows Size.
                return new Size(minWidth, Size.Height);
            }
        }

        public Point Location {
            // The origin is fixed, so every rectangle is relative to the control's own client
            // area.
            get { return new Point(0, 0); }
        }

        private int PositionNumberWidthWeight
        {
            get { return _positionNumberWidthWeight; }
            set { _positionNumberWidthWeight = value; }
        }

        private int PositionNameWidthWeight
        {
            get { return _positionNameWidthWeight; }
            set { _positionNameWidthWeight = value; }
        }

        private int PositionTypeWidthWeight
        {
            get { return _positionTypeWidthWeight; }
            set { _positionTypeWidthWeight = value; }
        }


        private int LevelBarWidthWeight
        {
            get { return _levelBarWidthWeight; }
            set { _levelBarWidthWeight = value; }
        }

        private int AnalyzeWidthWeight
        {
            get { return _analyzeWidthWeight; }
            set { _analyzeWidthWeight = value; }
        }

        private int TotalWidth
        {
            get
            {
                // The sum counts five spacing weights. The cell rectangles use at most four
                // spacings, and any pixels left over stay to the right of the level bar. If every
                // weight is zero, the width getters divide by zero and throw.
                return PositionNumberWidthWeight + PositionNameWidthWeight + PositionTypeWidthWeight + AnalyzeWidthWeight + LevelBarWidthWeight + _columnSpacingWeight * 5;
            }
        }
        
		 public int PositionNumberWidth
        {
			get
			{
				// Each column is rounded on its own with Math.Round on a decimal, which rounds
				// halves to even. The widths therefore need not add up exactly to the control
				// width.
				return Convert.ToInt32(Math.Round((decimal)PositionNumberWidthWeight*Size.Width/TotalWidth));
			}
        }

         public int PositionNameWidth
        {
            get
            {
                return Convert.ToInt32(Math.Round((decimal)PositionNameWidthWeight * Size.Width / TotalWidth));
            }
        }

        public int PositionTypeWidth
        {

                get
                {
                    // A hidden type column returns 0, but its weight stays in TotalWidth. The
                    // other columns keep their size, and the spacing around the empty slot
                    // remains.
                    if (!DrawType) { return 0; }
                    return Convert.ToInt32(Math.Round((decimal)PositionTypeWidthWeight * Size.Width / TotalWidth));
                }

        }

        public int AnalyzeWidth
        {
            get { return Convert.ToInt32(Math.Round((decimal)AnalyzeWidthWeight * Size.Width / TotalWidth)); }
        }

        public int LevelBarWidth
        {
            get {
                // Like the type column, the level bar weight is still counted when the bar is
                // hidden.
                if ( !DrawLevelBar) { return 0; }
                return Convert.ToInt32(Math.Round((decimal)LevelBarWidthWeight * Size.Width / TotalWidth));
            }
        }

        public int[] ColumnWidths 
        {
            get
            {

                // The indices match ColumnNames and the left-to-right order used by the cell
                // rectangles and ColumnHeaderRectangle.
                int[] cw = new int[5];
                cw[0] = PositionNumberWidth;
                cw[1] = PositionNameWidth;
                cw[2] = PositionTypeWidth;
                cw[3] = AnalyzeWidth;
                cw[4] = LevelBarWidth;

                return cw;
            }
        }

        public string[] ColumnNames
        {
            get
            {
                string[] cw = new string[5];
                cw[0] = "Position";
                cw[1] = "Name";
                cw[2] = "Type";
                cw[3] = "Analyze";
                cw[4] = "Methylation Ranges";

                return cw;
            }
        }

		public Rectangle PositionNumberRectangle( int position )
        {

            // get left
			int left = this.Location.X;

			// get width
			
			return new Rectangle(left, VariablePositionTop(position), PositionNumberWidth, VariablePositionHeight() );
        }

		public Rectangle PositionNameRectangle(int position)
        {
            // get left
            int left = Location.X + PositionNumberWidth + ColumnSpacing;

            // get width

            return new Rectangle(left, VariablePositionTop(position), PositionNameWidth, VariablePositionHeight());
        }

        public Rectangle PositionNameTextBoxRectangle(int position)
        {
            int textBoxHeight = 20;

            // The 20 px text box is centred vertically in the 40 px row, so it sits 10 px below
            // the row top.
            int top = PositionNameRectangle(position).Top + (PositionNameRectangle(position).Height - textBoxHeight)/2;

            return new Rectangle(PositionNameRectangle(position).Left, top, PositionNameRectangle(position).Width, textBoxHeight);
        }

		public Rectangle PositionTypeRectangle( int position )
        {
            // get left
			int left = Location.X + PositionNumberWidth + PositionNameWidth + 2 * ColumnSpacing;

            // get width

            return new Rectangle(left, VariablePositionTop(position), PositionTypeWidth, VariablePositionHeight());
        }

		public Rectangle AnalyzeRectangle(int position)
        {
            // get left
			int left = Location.X + PositionNumberWidth + PositionNameWidth + PositionTypeWidth + 3 * ColumnSpacing;

            // get width

            return new Rectangle(left, VariablePositionTop(position), AnalyzeWidth, VariablePositionHeight());
        }

        public Rectangle AnalyzeCheckBoxRectangle(int position)
        {
            int ctrlWidth = 15;
            int ctrlHeight = 14;
            int left;
            int top;

            // The 15x14 box is centred in the analyze cell. With a 10 px cell, (10 - 15) / 2 =
            // -2.5 rounds to -2, so the box overhangs the cell by 2 px on the left. Vertically it
            // sits (40 - 14) / 2 = 13 px down.
            left = AnalyzeRectangle(position).Left + Convert.ToInt32(Math.Round((decimal)(AnalyzeRectangle(position).Width - ctrlWidth) / 2, 0));
            top = AnalyzeRectangle(position).Top + Convert.ToInt32(Math.Round((decimal)(AnalyzeRectangle(position).Height - ctrlHeight) / 2, 0));

            return new Rectangle(left, top, ctrlWidth, ctrlHeight);
        }

        public Rectangle LevelBarRectangle( int position)
        {
            // get left
			int left = Location.X  + PositionNumberWidth + PositionNameWidth + PositionTypeWidth + AnalyzeWidth + 4*ColumnSpacing;

            // get width

            return new Rectangle(left, VariablePositionTop(position), LevelBarWidth, VariablePositionHeight());
        }

        public Rectangle ColumnHeaderRectangle(int c)
        {
            Int32 columnLeft = 0; 
            // This adds the width plus one spacing for each earlier column. ColumnWidths is
            // rebuilt on every pass. c must be from 0 to 4, or indexing the array throws.
            for (int i = 0; i < c; i++)
            {
                columnLeft += this.ColumnWidths[i] + this.ColumnSpacing;
            }

            return new Rectangle(columnLeft, this.Location.Y, this.ColumnWidths[c], _headerHeight); 
        }
        
    }
}
