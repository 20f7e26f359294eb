using System.Collections.Generic;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// Supplies the chart elements that respond to hover and highlighting.
    /// </summary>
    public interface ISelectableProvider
    {
        /// <summary>
        /// Gets the selectables.
        /// </summary>
        List<ISelectable> GetSelectables();
    }
}
