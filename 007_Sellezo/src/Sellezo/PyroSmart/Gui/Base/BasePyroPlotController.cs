using System.Windows.Forms;

using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot.Commands;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot.Items;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot.Markers;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot.Series;
using Sellezo.PyroSmart.Utils;


namespace Sellezo.PyroSmart.Gui.Base
{
    /// <summary>
    /// Applies a PyroPlot to pyrogram control.
    /// </summary>
    public abstract class BasePyroPlotController : IBasePyroPlotController 
    {
        #region Variables
        
        /// <summary>
        /// Default constructor for BasePyroPlotController.
        /// </summary>
        public BasePyroPlotController(int wellNr)
        {
            // The well number is fixed for the controller's lifetime, because _wellNr is readonly.
            _wellNr = wellNr;
        }

        /// <summary>
        /// The well identifier.
        /// </summary>
        protected readonly int _wellNr;

        /// <summary>
        /// WellNr.
        /// </summary>
        public int WellNr
        {
            get { return _wellNr; }
        }

        /// <summary>
        /// Dirty.
        /// </summary>
        protected bool _dirty;

        /// <summary>
        /// Dirty.
        /// </summary>
        public bool Dirty
        {
            get { return _dirty; }
            // Only derived controllers can change Dirty or Edited, while outside code can only
            // read them.
            protected set { _dirty = value; }
        }

        /// <summary>
        /// True if the plot for this well has been edited.
        /// </summary>
        protected bool _edited;

        /// <summary>
        /// True if the plot for this well has been edited.
        /// </summary>
        public bool Edited
        {
            get { return _edited; }
            protected set { _edited = value; }
        }

        #endregion

        #region Interface resources

        /// <summary>
        /// Transfers the data of the well to the given plot.
        /// </summary>
        public abstract void TransferWellDataToPlot(PyroPlotControl pyroPlot);

        /// <summary>
        /// The references peak selection commands set to this property.
        /// </summary>
        public virtual bool[] ReferencePeaks
        {
            // The base setter discards the value, so reference peaks have no effect unless a
            // derived controller overrides this property.
            set
            {
            }
        }

        #endregion
    }
}
