using System.Collections.Generic;

using PririRa.Gui.UserControls.PyroChartControl;

namespace PririRa.Gui.UserControls.PyroPlot
{
    /// <summary>
    /// HeaderPlot that also stores a list of all polymorphism indexes.
    /// </summary>
    /// <remarks>
    /// Since this is a <see cref="HeaderPlot"/> this can only be shown
    /// in conjunction wit a <see cref="ResultArea"/>.
    /// </remarks>
    public class ResultPlot : HeaderPlot
    {
        #region members

        /// <summary>
        /// Indices into the sequence which are polymorphic.
        /// </summary>
        private List<int> mPolymorphismIndexes;

        #endregion

        #region constructor

        /// <summary>
        /// Constructs a new ResultPlot
        /// </summary>
        /// <param name="dispIdx">dispensation (idx) that the plot belongs to</param>
        public ResultPlot(int dispIdx) : base (dispIdx)
        {
            // Starts as an empty list, so a new plot lists no polymorphic positions and callers
            // can add to it without a null check.
            mPolymorphismIndexes = new List<int>();
        }
        #endregion

        /// <summary>
        /// Gets or sets the polymorphism indexes.
        /// </summary>
        /// <value>
        /// The polymorphism indexes.
        /// </value>
        public List<int> PolymorphismIndexes
        {
            // Returns the live list, so additions by callers change this plot directly.
            get { return mPolymorphismIndexes; }
            // The setter accepts any list, including null, which would replace the empty default
            // the constructor creates.
            set { mPolymorphismIndexes = value; }
        }
    }
}
