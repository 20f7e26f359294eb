/*
 * Draws a pyrogram series as a polyline clipped to the plot area: it builds the axes' pixel box,
 * sets it as the clip, maps each timestamp and intensity pair to pixels, keeps segments with at
 * least one end inside the box, and then restores the earlier clip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Drawing.Imaging;
using PririRa.Gui.UserControls.PyroChartControl;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    [TypeConverter(typeof(PyrogramPlotTypeConverter))]
	public class PyrogramPlot : LinePlot
	{
		public PyrogramPlot() { }


        /***
        * Draws the line plot using vectors
        */
        public override void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            // Pixel y grows downward, so y_axis._end is the top and _begin minus _end is the
            // height; inflating by one turns a 100 by 50 box into 102 by 52, so lines lying on the
            // edges stay visible.
            Rectangle graphBox = new Rectangle(x_axis._begin, y_axis._end, x_axis._end - x_axis._begin, y_axis._begin - y_axis._end);
            graphBox.Inflate(1, 1);

            Region oldClip = g.Clip;
            g.Clip = new Region(graphBox);
            Brush brush = new SolidBrush(_color);
            Pen pen = new Pen(brush, 1.0f);
            // Nothing is drawn unless both series exist, have equal non-zero length, and the y
            // axis is not inverted.
            if (y_axis._begin - y_axis._end >= 0 && _intensities != null && _timeStamp != null &&
                                        _intensities.Count == _timeStamp.Count && _timeStamp.Count > 0)
            {
                PointF prevFPoint = new PointF(x_axis.WorldToPixel(_timeStamp[0]), y_axis.WorldToPixel(_intensities[0]));
                Point prevPoint = new Point((int)prevFPoint.X, (int)prevFPoint.Y);  // int value of prevFPoint;
                List<PointF> drawPoints = new List<PointF>(_timeStamp.Count);

                for (int i = 1; i < _timeStamp.Count; i++)
                {
                    PointF curPoint = new PointF(x_axis.WorldToPixelF(_timeStamp[i]), y_axis.WorldToPixelF(_intensities[i]));
                    
                    Point curIntPoint = new Point((int)curPoint.X,(int)curPoint.Y);

                    // A segment is kept when either end lies inside the box; the clip region trims
                    // any part that falls outside it.
                    if (graphBox.Contains(curIntPoint) || graphBox.Contains(prevPoint))
                    {
                        /* The first point in to draw is the previous one. */
                        if (i == 1)
                        {
                            drawPoints.Add(prevFPoint);
                        }
                        //Draw the current point
                        drawPoints.Add(curPoint);
                    }
                    /* Keep track of the previous point. */
                    prevFPoint = curPoint;
                    prevPoint = curIntPoint;
                }

                /* Must have at least 2 points to draw. */
                if (drawPoints.Count > 1)
                {
                    g.DrawLines(pen, drawPoints.ToArray());
                }

            }
            // Restores the clip saved before drawing, so later items are not confined to the plot
            // box.
            g.Clip = oldClip;

        }
    }

    class PyrogramPlotTypeConverter : ExpandableObjectConverter
    {
    }
}
