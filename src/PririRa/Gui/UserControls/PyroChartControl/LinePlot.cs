using System;
using System.Collections.Generic;

using System.Drawing;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Class <c>LinePlot</c> represents a plot as a series of lines
    /// that connects every data point.
    /// </summary>
    public class LinePlot : DataPlot
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <c>LinePlot</c> class.
        /// </summary>
        public LinePlot()
        {
        }
        #endregion

        #region Draw Method

        /// <summary>
        /// Renders the line plot in the PyroChart by accepting
        /// <c>Axis</c> parameters for both the x- and y-axis.
        /// </summary>
        /// <param name="g">The <c>Graphics</c> object used for rendering.</param>
        /// <param name="x_axis">x-axis for the plot.</param>
        /// <param name="y_axis">y-axis for the plot.</param>
        public override void Draw(Graphics g, Axis x_axis, Axis y_axis)
        {
            // A small rectangle outside the bounds to clip
            Rectangle clip_rect = new Rectangle(
                x_axis._begin,
                y_axis._end,
                x_axis._end - x_axis._begin,
                y_axis._begin - y_axis._end
                );
            clip_rect.Inflate(1, 1);

            // Save old g.Clip
            Region oldClip = g.Clip;

            g.Clip = new Region(clip_rect);

            Brush brush = new SolidBrush(_color);
            Pen pen = new Pen(brush, 1);

            // Requires equal-length, non-empty lists and a y axis whose begin pixel is not above
            // its end pixel.
            if (y_axis._begin-y_axis._end >=0 && _intensities != null && _timeStamp != null && _intensities.Count == _timeStamp.Count && _timeStamp.Count > 0 )
            {
                // Only the first point uses the integer WorldToPixel; the remaining points use
                // WorldToPixelF.
                PointF prevPoint = new PointF(x_axis.WorldToPixel(_timeStamp[0]), y_axis.WorldToPixel(_intensities[0]));
                Point prevPointI = new Point((int)prevPoint.X, (int)prevPoint.Y);

                List<PointF> points = new List<PointF>(_timeStamp.Count);
                for (int index = 1; index < _timeStamp.Count; index++)
                {
                    PointF currPoint = new PointF(x_axis.WorldToPixelF(_timeStamp[index]), y_axis.WorldToPixelF(_intensities[index]));
                    Point currPointI = new Point((int)currPoint.X, (int)currPoint.Y);

                    // If one of either the current or the last point is 
                    // within the bounds we must draw the line
                    if (clip_rect.Contains(currPointI) || clip_rect.Contains(prevPointI))
                    {
                        // Add the first of the two points if this is the 
                        // first pair that satisfy the comparison
                        if (points.Count == 0)
                        {
                            points.Add(prevPoint);
                        }
                        points.Add(currPoint);
                    }

                    prevPoint = currPoint;
                    prevPointI = currPointI;
                } // for index

                // DrawLines needs at least two points.
                if (points.Count > 1)
                {
                    g.DrawLines(pen, points.ToArray());
                } // if points
            } // if plot has points

            // Reset g.Clip
            g.Clip = oldClip;

        } // Draw

        #endregion
    }
}
