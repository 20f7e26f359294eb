using System;
using System.Collections.Generic;

using PririRa.Exceptions;
using PririRa.Gui.UserControls.PyroChartControl.Properties;

using System.ComponentModel;
using System.Drawing;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Class <c>DataPlot</c> is the base class of any data plot.
    /// </summary>
    public abstract class DataPlot : BasePlot, IDrawable
    {
        #region Protected Members

        /// <summary>
        /// Holds all value pairs of the plot.
        /// </summary>
        protected List<float> _timeStamp = new List<float>();

        /// <summary>
        /// Holds all intensity values of the plot.
        /// </summary>
        protected List<float> _intensities = new List<float>();

        /// <summary>
        /// Holds the color of the plot.
        /// </summary>
        protected Color _color = Color.Black;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <c>DataPlot</c> class.
        /// </summary>
        public DataPlot()
        {
        }
        #endregion

        /// <summary>
        /// Draws the data plot in the PyroChart by accepting
        /// <c>Axis</c> parameters for both the x- and y-axis.
        /// </summary>
        /// <param name="g">The <c>Graphics</c> object used for rendering.</param>
        /// <param name="x_axis">x-axis for the plot.</param>
        /// <param name="y_axis">y-axis for the plot.</param>
        public abstract void Draw(Graphics g, Axis x_axis, Axis y_axis);

        /// <summary>
        /// Checks if the <c>DataPlot</c> has any value pairs.
        /// </summary>
        /// <returns>Return <c>True</c> corresponding to plot has value pairs, <c>False</c> otherwise</returns>
        public bool HasValues()
        {
            // A plot counts as empty if either list is null or empty. Equal length is not checked
            // here; SetValues enforces it.
            if (this._timeStamp == null || this._intensities == null)
                return false;

            if (this._timeStamp.Count == 0 || this._intensities.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Sets all the value pairs for the plot
        /// </summary>
        public virtual void SetValues(List<float> timeStamps, List<float> intensities)
        {
            // Both lists must be non-null and the same length. They are stored by reference, so
            // later changes to them show up in the plot.
            if (timeStamps == null || intensities == null)
                throw new PyroChartException(ExceptionMessages.TimstampsAndIntensitiesAreNull);

            if (timeStamps.Count != intensities.Count)
                throw new PyroChartException(ExceptionMessages.TimestampsAndIntensitiesLengthDiffer);

            this._timeStamp = timeStamps;
            this._intensities = intensities;
        }

        #region Properties

        /// <summary>
        /// Gets the number of the data points in the plot.
        /// </summary>
        [Browsable(false)]
        public int NrOfValues { get { return _timeStamp.Count; } }

        /// <summary>
        /// Gets the timestamps in the plot.
        /// </summary>
        [Browsable(false)]
        public List<float> TimeStamps { get { return _timeStamp; } }
        
        /// <summary>
        /// Gets the intensities in the plot.
        /// </summary>
        [Browsable(false)]
        public List<float> Intensities { get { return _intensities; } }

        /// <summary>
        /// Gets or sets the color of the plot.
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        #endregion

    }
}
