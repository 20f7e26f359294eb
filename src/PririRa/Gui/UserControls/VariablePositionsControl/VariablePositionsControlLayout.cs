/*
 * Computes the pixel geometry of a table-like control: a header strip above one fixed-height row
 * per position, each row split into five columns (number, name, type, analyze, level bar) with
 * spacing between them. Column widths are proportional: a column's weight times the owning
 * control's current width, divided by the sum of all column weights plus five spacing weights,
 * then rounded. Row rectangles combine these widths with a top offset built from the header height
 * and the row index. Nothing is cached: every width reads Size, which reads the control's Width,
 * so results follow resizes at once.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PririRa.Gui.UserControls.VariablePositionsControl
{
	public class VariablePositionsControlLayout
	{
		private int _headerHeight;
		private int _nrPositions;
		private int _fixedSpacingInBetweenVariablePositions;
		private VariablePositionsControl _ctrl;
		private bool drawLevelBar = true;
		private bool drawType = true;

		/// <summary>
		/// Every row is 40 pixels tall. The between-row spacing field is not assigned in this
		/// class, so it stays 0 and rows sit directly below each other.
		/// </summary>
		private int _fixedVariablePositionHeight = 40;
		private int _positionNumberWidthWeight = 10;
		private int _positionNameWidthWeight = 30;
		private int _positionTypeWidthWeight = 1;
		private int _levelBarWidthWeight = 50;
		private int _analyzeWidthWeight = 1;
		private int _columnSpacingWeight = 1;

		/// <summary>
		/// The parameter order puts the analyze weight before the level bar weight, which differs
		/// from the field order, so callers must pass them in this order.
		/// </summary>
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
			get
			{
				return _headerHeight;
			}
			set
			{
				_headerHeight = value;
			}
		}

		public bool DrawLevelBar
		{
			get
			{
				return drawLevelBar;
			}
			set
			{
				drawLevelBar = value;
			}
		}

		public bool DrawType
		{
			get
			{
				return drawType;
			}
			set
			{
				drawType = value;
			}
		}


		public int NrPositions
		{
			get
			{
				return _nrPositions;
			}
			set
			{
				_nrPositions = value;
			}
		}

		public int ColumnSpacing
		{
			get
			{
				// The getter returns pixels scaled from the spacing weight, while the setter
				// stores the raw weight rather than a pixel value.
				return Convert.ToInt32(Math.Round(((decimal)(_columnSpacingWeight * Size.Width) / (decimal)TotalWidth), 0));
			}
			set
			{
				_columnSpacingWeight = value;
			}
		}


		public int VariablePositionHeight()
		{
			return _fixedVariablePositionHeight;
		}

		public int VariablePositionTop(int position)
		{
			// Row tops step by row height plus spacing below the header; with header 30 and
			// spacing 0, position 2 starts at 30 + 2 * 40 = 110.
			return (Location.Y + HeaderHeight + position * (VariablePositionHeight() + _fixedSpacingInBetweenVariablePositions));
		}

		public Rectangle VariablePositionRectangle(int positionNumber)
		{
			// Uses 0 where VariablePositionTop uses Location.Y; since Location is always (0,0),
			// both give the same top. The rectangle spans the full control width.
			return new Rectangle(Location.X, 0 + HeaderHeight + (VariablePositionHeight() + _fixedSpacingInBetweenVariablePositions) * positionNumber,
			                     Size.Width, VariablePositionHeight());
		}


		public Size Size
		{
			get
			{
				// The header height is counted twice and one extra row is added; with header 30, 3
				// positions and spacing 0, height is 60 + 4 * 40 = 220.
				var height = _headerHeight * 2;
				height += _fixedSpacingInBetweenVariablePositions * NrPositions;
				height += VariablePositionHeight() * (NrPositions + 1);
				return new Size(_ctrl.Width, height);
			}
		}

		public Size MinimalSize
		{
			get
			{
				int width = 600;
				// Only the width is fixed at 600; the height still follows the number of
				// positions.
				return new Size(width, Size.Height);
			}
		}

		public Point Location
		{
			get
			{
				return new Point(0, 0);
			}
		}


		private int PositionNumberWidthWeight
		{
			get
			{
				return _positionNumberWidthWeight;
			}
			set
			{
				_positionNumberWidthWeight = value;
			}
		}

		private int PositionNameWidthWeight
		{
			get
			{
				return _positionNameWidthWeight;
			}
			set
			{
				_positionNameWidthWeight = value;
			}
		}

		private int PositionTypeWidthWeight
		{
			get
			{
				return _positionTypeWidthWeight;
			}
			set
			{
				_positionTypeWidthWeight = value;
			}
		}

		private int LevelBarWidthWeight
		{
			get
			{
				return _levelBarWidthWeight;
			}
			set
			{
				_levelBarWidthWeight = value;
			}
		}

		private int AnalyzeWidthWeight
		{
			get
			{
				return _analyzeWidthWeight;
			}
			set
			{
				_analyzeWidthWeight = value;
			}
		}


		private int TotalWidth
		{
			get
			{
				// The spacing weight is counted five times, once per column; the defaults give 10
				// + 30 + 1 + 1 + 50 + 5 = 97. Weights of hidden columns stay in this sum.
				return (PositionNumberWidthWeight + PositionNameWidthWeight + PositionTypeWidthWeight + AnalyzeWidthWeight + LevelBarWidthWeight + _columnSpacingWeight * 5);
			}
		}

		public int PositionNumberWidth
		{
			get
			{
				// With the default weights and a 970 pixel wide control, this is 10 * 970 / 97 =
				// 100 pixels.
				return Convert.ToInt32(Math.Round(((decimal)(PositionNumberWidthWeight * Size.Width) / (decimal)TotalWidth), 0));
			}
		}

		public int PositionNameWidth
		{
			get
			{
				return Convert.ToInt32(Math.Round(((decimal)(PositionNameWidthWeight * Size.Width) / (decimal)TotalWidth), 0));
			}
		}

		public int PositionTypeWidth
		{
			get
			{
				// A hidden type column gets 0 width, but its weight remains in TotalWidth, so the
				// other columns do not widen to fill the gap.
				if (!DrawType)
				{
					return 0;
				}
				return Convert.ToInt32(Math.Round(((decimal)(PositionTypeWidthWeight * Size.Width) / (decimal)TotalWidth), 0));
			}
		}

		public int AnalyzeWidth
		{
			get
			{
				return Convert.ToInt32(Math.Round(((decimal)(AnalyzeWidthWeight * Size.Width) / (decimal)TotalWidth), 0));
			}
		}

		public int LevelBarWidth
		{
			get
			{
				if (!DrawLevelBar)
				{
					return 0;
				}
				return Convert.ToInt32(Math.Round(((decimal)(LevelBarWidthWeight * Size.Width) / (decimal)TotalWidth), 0));
			}
		}

		public int[] ColumnWidths
		{
			get
			{
				return new int[]
					        {
						        PositionNumberWidth,
						        PositionNameWidth,
						        PositionTypeWidth,
						        AnalyzeWidth,
						        LevelBarWidth
					        };
			}
		}

		public string[] ColumnNames
		{
			get
			{
				// The names are in the same index order as ColumnWidths, so index c names the
				// header drawn by ColumnHeaderRectangle(c).
				return new string[]
					        {
						        "Position",
						        "Name",
						        "Type",
						        "Analyze",
						        "Methylation Ranges"
					        };
			}
		}

		public Rectangle PositionNumberRectangle(int position)
		{
			var left = Location.X;
			return new Rectangle(left, VariablePositionTop(position), PositionNumberWidth, VariablePositionHeight());
		}

		public Rectangle PositionNameRectangle(int position)
		{
			// Each column's left edge is the sum of the widths before it plus one spacing per
			// preceding column.
			var left = Location.X + PositionNumberWidth + ColumnSpacing;
			return new Rectangle(left, VariablePositionTop(position), PositionNameWidth, VariablePositionHeight());
		}

		public Rectangle PositionNameTextBoxRectangle(int position)
		{
			var gap = 20;
			var width = PositionNameRectangle(position).Width;
			var height = gap;
			// The 20 pixel box is centered vertically in the row: (40 - 20) / 2 puts it 10 pixels
			// below the row top.
			var top = PositionNameRectangle(position).Top + (PositionNameRectangle(position).Height - gap) / 2;
			var left = PositionNameRectangle(position).Left;
			return new Rectangle(left, top, width, height);
		}

		public Rectangle PositionTypeRectangle(int position)
		{
			var left = Location.X + PositionNumberWidth + PositionNameWidth + 2 * ColumnSpacing;
			return new Rectangle(left, VariablePositionTop(position), PositionTypeWidth, VariablePositionHeight());
		}

		public Rectangle AnalyzeRectangle(int position)
		{
			var left = Location.X + PositionNumberWidth + PositionNameWidth + PositionTypeWidth + 3 * ColumnSpacing;
			return new Rectangle(left, VariablePositionTop(position), AnalyzeWidth, VariablePositionHeight());
		}

		public Rectangle AnalyzeCheckBoxRectangle(int position)
		{
			var width = 15;
			var height = 14;

			// Math.Round on a decimal uses round-half-to-even. With the default 10 pixel analyze
			// column, (10 - 15) / 2 = -2.5 rounds to -2, so the 15 pixel box extends past the
			// column's left edge.
			var left = AnalyzeRectangle(position).Left + Convert.ToInt32(Math.Round((AnalyzeRectangle(position).Width - width) / 2m, 0));
			var top = AnalyzeRectangle(position).Top + Convert.ToInt32(Math.Round((AnalyzeRectangle(position).Height - height) / 2m, 0));
			return new Rectangle(left, top, width, height);
		}

		public Rectangle LevelBarRectangle(int position)
		{
			var left = Location.X + PositionNumberWidth + PositionNameWidth + PositionTypeWidth + AnalyzeWidth + 4 * ColumnSpacing;
			return new Rectangle(left, VariablePositionTop(position), LevelBarWidth, VariablePositionHeight());
		}

		public Rectangle ColumnHeaderRectangle(int c)
		{
			int x = 0;
			for (var i = 0; i < c; i++)
			{
				// Sums the widths and spacings of all earlier columns, rebuilding ColumnWidths on
				// each pass. c must be 0 to 4, or indexing ColumnWidths throws.
				x += ColumnWidths[i] + ColumnSpacing;
			}
			return new Rectangle(x, Location.Y, ColumnWidths[c], _headerHeight);
		}
	}
}
