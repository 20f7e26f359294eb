using System;
using System.Drawing;
using System.Windows.Forms;

namespace PririRa.Gui.UserControls.PyroChartControl
{
	/// <summary>
	/// Summary description for TrianglePlot.
	/// </summary>
	public class TrianglePlot : BaseShape, IDrawable
	{
		/* Total number of disps in region */
		public int dispcount;

		/* Index of this disp in the region */
		public int dispIndex;

		/* Floating point position in world coordinates. */
		public PointF _floatPosition = new PointF(-1.0f, -1.0f);

		/* Point used to calculate position */
		private PointF _worldPosition = new PointF(-1.0f, -1.0f);

		public TrianglePlot(): base(){}
		public TrianglePlot(int size):base(size){}
		public TrianglePlot(int size, Color color):base(size, color){}

		public int TotalDisps
		{
			get;
			set;
		}

		public int DispsIndex
		{
			get;
			set;
		}

        public override void Draw(Graphics g)
        {
            if (_size != -1)
            {
                //Draw Triangle
                float x = _worldPosition.X;
                float y = _worldPosition.Y;
                // The triangle tip is at the position and its base is 7 pixels lower and 14 pixels
                // wide.
                int adjacent = 7;

                PointF point1 = new PointF(x, y); // 1st point of the triangle
                PointF point2 = new PointF(x - adjacent, y + adjacent); // 2nd point of the triangle
                PointF point3 = new PointF(x + adjacent, y + adjacent); // 3rd point of the triangle

                PointF[] pointarray = new PointF[] { point1, point2, point3 };

                g.FillPolygon(Brushes.Black, pointarray);
            }

        }

		/// <summary>
		/// Draw function that takes axis
		/// </summary>
		public void Draw(Graphics g, Axis x_axis, Axis y_axis)
		{			
			// Only x follows the world value; y is set below from the x axis line.
			_worldPosition.X = x_axis.WorldToPixel(_floatPosition.X);
            float charHeight = g.MeasureString("X", x_axis.AxisFont).Height;
            // The marker sits one text line below the x axis, moved 3 pixels up, so it stays clear
            // of the axis labels.
            _worldPosition.Y = x_axis._begin_point.Y + charHeight - 3;

			// A negative world x, such as the starting value -1, means no position is set, so
			// nothing is drawn.
			if(_floatPosition.X >= 0.0f)
			{
 				Draw(g);
			}
		}//Draw func

		//Overriden Clone 
		public override object Clone()
		{
			// Only size, color, position and the filled flag are copied; the world x position and
			// the disp counts are not.
			TrianglePlot triPlot = new TrianglePlot(this._size, this._color);
			triPlot._position = this._position;
			triPlot._filled = this._filled;

			return(triPlot);
		}
	}//class

 
}//ns(namespace)
