using System.Drawing;

using PririRa.Gui.UserControls.PyroChartControl;

namespace PririRa.Gui.UserControls.PyroPlot
{
    /// <summary>
    /// Class that defines a reference peak.
    /// </summary>
    public class ReferencePeakPlot : ShapePlot
    {
        #region members

        /// <summary>
        /// The reference peak index, the reference peak is each dispensation
        /// observed in the graphics.
        /// </summary>
        private int mObservedIndex;

        #endregion

        #region constructor

        /// <summary>
        /// Constructs a new ReferencePeakPlot using the given BaseShape.
        /// </summary>
        /// <param name="shape">The BaseShape.</param>
        /// <param name="dispIdx">The dispensation index.</param>
        public ReferencePeakPlot(BaseShape shape, int dispIdx)
            : base(shape)
        {
            // Only the dispensation index is kept here; shape and position handling stay in
            // ShapePlot.
            mObservedIndex = dispIdx;
        }

        /// <summary>
        /// Constructs a new ReferencePeakPlot using the given BaseShape
        /// and Position.
        /// </summary>
        /// <param name="shape">The BaseShape.</param>
        /// <param name="position">The Position.</param>
        /// <param name="dispIdx">The dispensation index.</param>
        public ReferencePeakPlot(BaseShape shape, PointF position, int dispIdx)
            : base(shape, position)
        {
            // The index is stored unchecked and exposed as DispensationIndex, so it must match the
            // dispensation the peak is placed at.
            mObservedIndex = dispIdx;
        }

        #endregion

        /// <summary>
        /// Gets or sets the index of the reference peak.
        /// </summary>
        /// <value>
        /// The observed index.
        /// </value>
        public int DispensationIndex
        {
            // DispensationIndex reads and writes mObservedIndex; the two names refer to one value.
            get { return mObservedIndex; }
            set { mObservedIndex = value; }
        }
    }
}
